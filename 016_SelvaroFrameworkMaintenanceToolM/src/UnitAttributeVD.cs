/*
 * Attribute holder for VD units. The constructor fills the inherited fields with 999 or empty
 * placeholders and sets the group number to 999. The group number and error code change only
 * through their setters, which IndividualMonitorVD calls after parsing replies.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;


namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// VD型の属性管理クラス
	/// </summary>
	public class UnitAttributeVD : UnitAttribute
	{
		#region "メンバー変数"

		/// <summary>
		/// グループNO
		/// </summary>
		private int _groupNo;

		/// <summary>
		/// 異常コードのCD値
		/// </summary>
		private string _errorCode;

		#endregion

		#region "プロパティ"

		/// <summary>
		/// 属性名
		/// </summary>
		public override string AttributeName => (string)BoxedObjectCache.VD;

		/// <summary>
		/// グループNOプロパティ
		/// </summary>
		public int GroupNo
		{
			get
			{
				return this._groupNo;
			}
		}

		/// <summary>
		/// 異常コード
		/// </summary>
		public string ErrorCode
		{
			get
			{
				// Null until SetErrorCode runs, because the constructor does not set it.
				return this._errorCode;
			}
		}
		#endregion

		#region "コンストラクタ"

		/// <summary>コンストラクタ</summary>
		/// <param name="adr">アドレス</param>
		/// <param name="mtNetPackage"MtNetLibraryクラスのインスタンス></param>
		public UnitAttributeVD(int adr, MainteToolNetLibrary mtNetPackage)
		{
			// The 999 values act as placeholders for codes that have not been read yet.
			this._address = adr;
			this._attributeCode = 999;
			this._kisyuCode = 999;
			this._typeCode = 999;
			this._factoryPlaceCode = 999;
			this._connectInfo = new ConnectInfo();
			this._monitorCommGeneration = 0.0F;
			this._mSpec = 999;
			this._softwareVersion = (string)BoxedObjectCache.Empty;
			this._subSoftwareVersion = (string)BoxedObjectCache.Empty;
			this._unitType = (string)BoxedObjectCache.Empty;
			this._unitTypeName = "";
			this._mtNetPackage = mtNetPackage;

			// While this is 999, IndividualMonitorVD skips the error-code and connect-info stage.
			this._groupNo = 999;
		}
		#endregion

		#region "モニタ情報セット"

		/// <summary>
		/// グループNo
		/// </summary>
		/// <param name="groupNo">グループNo</param>
		public void SetGroupNo(int groupNo)
		{
			// No range check is done, so any value is stored, including 999.
			this._groupNo = groupNo;
		}

		/// <summary>
		/// 異常コード
		/// </summary>
		/// <param name="errorCode">異常コード</param>
		public void SetErrorCode(string errorCode)
		{
			this._errorCode = errorCode;
		}
		#endregion
	}
}
