/*
 * This part of UnitAttribute holds display flags that are set only through internal setters, the
 * shared final step of individual monitoring, and helpers that build unit type text. Version
 * checks read the leading two characters of _softwareVersion with the VisualBasic Val and Left
 * functions. The outdoor type name is laid into a 36-character blank string at fixed positions
 * through SetStrTo.
 */
using System;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Strings;
using static Selvaro.Framework.CommunicationEngine.Mnet.CommunicationWord;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	///   ユニット属性情報：個別監視とユニット種別名の補助
	/// </summary>
	public abstract partial class UnitAttribute
	{
		/// <summary>
		/// MNET仕様コード
		/// </summary>
		public static class ModelSpec
		{
			/// <summary>内部制御（コードはツリーにないので、どのユニットも該当しない値）</summary>
			public const int InternalControl = -1;
		}

		/// <summary>時刻を表示できるか</summary>
		public bool CanTimeShow { get; private set; }

		/// <summary>新チラーの異常履歴形式か</summary>
		public bool IsNewChillerErrorHistory { get; private set; }

		internal void SetCanTimeShow(bool canTimeShow)
		{
			CanTimeShow = canTimeShow;
		}

		internal void SetIsNewChillerErrorHistory(bool isNewChillerErrorHistory)
		{
			IsNewChillerErrorHistory = isNewChillerErrorHistory;
		}

		/// <summary>
		/// 個別監視の共通後処理：監視の完了を記録する
		/// </summary>
		internal void IndividualMonitorAfterProcess(IndividualMonitorMode monitorMode)
		{
			SetIndividualComplete(monitorMode);
		}

		/// <summary>
		/// MC（ROMバージョン4）か
		/// </summary>
		public bool IsMcVer4()
		{
			// Val of the first two characters gives the major version. For example, "0412" yields
			// 4 and matches, while "12" yields 12. The ?? turns a null version into an empty
			// string, which Val reads as 0.
			return _attributeCode == (int)AttributeCodes.MC && (int)Val(Left(_softwareVersion ?? "", 2)) == 4;
		}

		/// <summary>
		/// 機種コードの名称（機種コードの定義名、定義がなければ空）
		/// </summary>
		private string GetKisyuNameByKisyuCode()
		{
			// IsDefined is checked first because ToString on a value outside eKisyuCodes would
			// print the bare number instead of a name.
			return Enum.IsDefined(typeof(eKisyuCodes), _kisyuCode) ? ((eKisyuCodes)_kisyuCode).ToString() : "";
		}

		/// <summary>
		/// 室外機系（OC・BC・IU・OS・HB・HS）のユニット種別名：機種ラベル、アドレス、ROMバージョン
		/// </summary>
		private string MakeUnitTypeNameForOutDoorUnit()
		{
			// With no loader the label is empty instead of a call through null.
			string label = _monTblLoader != null ? _monTblLoader.GetKisyuLabel(this) : "";
			string sSpace = Space(36);
			sSpace = SetStrTo(sSpace, 2, 4, label);
			sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
			// Val drops leading zeros, so a version starting "04" shows its major part as 4.
			sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));
			return sSpace;
		}

		/// <summary>
		/// スリム室内機の機種名（機種ラベル。属性1・2は表のない補正で使わない）
		/// </summary>
		private string MakeSlimIndoorTypeName(int kisyuCode, int attr1, int attr2)
		{
			// kisyuCode, attr1 and attr2 are not read. The result depends only on the loader and
			// this unit.
			return _monTblLoader != null ? _monTblLoader.GetKisyuLabel(this) : "";
		}
	}
}
