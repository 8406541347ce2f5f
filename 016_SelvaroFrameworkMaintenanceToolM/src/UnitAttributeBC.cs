/*
 * Holds branch controller data read from the unit: capacity code, BC version, pre-error count,
 * error data, and a map of which addresses connect under which controlling address. Setters fill
 * these after monitoring. The offline setter rebuilds the map by parsing stored monitor command
 * strings with MnetCommandsAnalyzer and choosing a check method. The lookup method then searches
 * that map for the key whose list holds a given indoor address. NewBranchNumber and IsNewBC are
 * derived from the stored capacity and kisyu codes.
 */
using RefrigerantCircuitDiagramLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// 分岐ユニット（ブランチコントローラ）機能情報(23-XX)を格納するクラス
	/// </summary>
	public class UnitAttributeBC : UnitAttribute, IBranchController, IErrorDataSetting
	{
		#region プロパティ

		/// <summary>
		/// Capacity code, returned by Capacity, decoded by NewBranchNumber and set only through
		/// SetCapacity.
		/// </summary>
		private int _capacity;
		private int _bcver;

		/// <summary>
		/// 故障情報データ数
		/// </summary>
		public int ErrorHistoryInitialCount
        {
			// Fixed at 10 for every unit.
			get { return 10; }
		}
		/// <summary>
		/// 異容数判定プロパティ
		/// (室内XXシリーズのものか)
		/// 常にfalse
		/// </summary>
		public bool IsIndoorUnitSeries
		{
			get { return false; }
		}

		/// <summary>
		/// ユニット属性情報の名称を返す
		/// </summary>
		public override string AttributeName
		{
			get { return yu.pua(); }
		}

		public int BcVersion
        {
			get { return _bcver; }
		}

		/// <summary>
		/// QJ閾値（QJ統合確認用）
		/// </summary>
		public int QjThreshold { get; set; }

		/// <summary>
		/// プレエラーデータ数（メイン接続機ICごと）
		/// </summary>
		public int PreErrorDataNum { get; private set; }

		/// <summary>
		/// 故障バイナリデータ.（故障して停止しているときのみ。初回監視以前は空もあり得る。）
		/// </summary>
		public string ErrorCode { get; private set; }

		/// <summary>
		/// 新型分岐機（ブランチコントローラ）判定プロパティ
		/// </summary>
		public bool IsNewBC => this.KisyuCode == 0x11;

		/// <summary>
		/// 新型分岐機（ブランチコントローラ）の場合の分岐数。それ以外の場合は0を返す
		/// </summary>
		public int NewBranchNumber
		{
			get
			{
				// Maps the capacity code to a branch count: 104 gives 4, 106 gives 6, 108 gives 8
				// and 1012 gives 12. Any other code, including the initial 999, gives 0.
				switch (this._capacity)
				{
					case 104:
						return 4;
					case 106:
						return 6;
					case 108:
						return 8;
					case 1012:
						return 12;
					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// キャパコード
		/// </summary>
		public int Capacity
		{
			get { return _capacity; }
		}

		/// <summary>
		/// 新規分岐機（ブランチコントローラ）での接続情報監視方法 デフォルトは「アドレス按分」
		/// </summary>
		public eConnectionInfoCheckMethods ConnectionCheckMethod { get; private set; } = eConnectionInfoCheckMethods.Address;

		/// <summary>
		/// Keyed by controlling address, with each list holding the addresses found under it.
		/// SetBcConnectionMonitorInfo replaces the whole map rather than merging into it.
		/// </summary>
		public Dictionary<int?, List<int?>> ConnectionAdrs { get; private set; } = new Dictionary<int?, List<int?>>();

		public List<string> ConnectionMonitorCommands { get; private set; } = new List<string>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// Leaves _capacity and _bcver at 0 rather than 999, and the base fields unset.
		/// </summary>
		public UnitAttributeBC()
        {

        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="adr">アドレス</param>
		/// <param name="mtNetPackage">MainteToolNetLibrary</param>
		public UnitAttributeBC(int adr, MainteToolNetLibrary mtNetPackage)
		{
			// ユニットアドレスを設定する
			this._address = adr;

			// 属性コードを初期化する
			this._attributeCode = 999;

			// 機種コードを初期化する
			this._kisyuCode = 999;

			// 型式コードを初期化する
			this._typeCode = 999;

			// 工場店指定コードを初期化する
			this._factoryPlaceCode = 999;

			// 接続情報クラスを初期化する
			this._connectInfo = new ConnectInfo();

			this._capacity = 999;

			// 制御通信世代を初期化する
			this._monitorCommGeneration = 0;

			// 市場タイプを初期化する
			this._mSpec = 999;

			// IUソフトウエアバージョンを初期化する
			this._softwareVersion = yu.pxd();

			// サブマイコンバージョンを初期化する
			this._subSoftwareVersion = yu.pxd();

			// ユニットの型式コードを初期化する
			this._unitType = yu.pxd();

			// ユニットの型式名称を初期化する
			this._unitTypeName = string.Empty;

			// MainteToolNetLibraryを設定する
			this._mtNetPackage = mtNetPackage;

			this._bcver = 999;
		}
		#endregion

		#region メソッド

		public void SetBcVersion(int bcVer)
        {
			_bcver = bcVer;
        }

		/// <summary>
		/// 簡素ビルマルチBCかどうかの判定
		/// </summary>
		public static bool IsSimplifiedBC(UnitAttribute unit)
		{
			// All three codes must match; a unit that differs in any one of them is not treated as
			// simplified.
			return unit.AttributeCode == 0x84 && unit.KisyuCode == 0x06 && unit.TypeCode == 0x31;
		}

		/// <summary>
		/// プレエラーデータ数
		/// </summary>
		public void SetPreErrorDataNum(int preErrorDataNum)
		{
			this.PreErrorDataNum = preErrorDataNum;
		}

		/// <summary>
		/// 故障バイナリデータ
		/// </summary>
		public void SetErrorCode(string errorCode)
        {
			this.ErrorCode = errorCode;
        }

		/// <summary>
		/// 書式はconnectionAdrs[<空気調和機器/ブランチコントローラのアドレス>][<接続データ/BSユニットブランチアドレスのDictionary>] = <BS接続アドレス>
		/// </summary>
		public void SetBcConnectionMonitorInfo(Dictionary<int?, List<int?>> connectionAdrs, eConnectionInfoCheckMethods connectionCheckMethod)
		{
			this.ConnectionCheckMethod = connectionCheckMethod;
			// The caller's dictionary is stored as is, so later changes to it show through
			// ConnectionAdrs.
			this.ConnectionAdrs = connectionAdrs;
		}

		public void SetBcConnectionMonitorInfoOffLine(IEnumerable<string> connectionMonitorCommands)
		{
			this.ConnectionMonitorCommands.Clear();
			// Blank and whitespace-only strings are dropped before parsing, so they take no
			// position.
			this.ConnectionMonitorCommands.AddRange(connectionMonitorCommands.Where(a => !string.IsNullOrWhiteSpace(a)));
			Dictionary<int?, List<int?>> connectionAdrs = new Dictionary<int?, List<int?>>();
			eConnectionInfoCheckMethods connectionCheckMethod = eConnectionInfoCheckMethods.Address;
			// Positions start at 1 and advance only after a command parses as something other than
			// Address.
			int iPos = 1;
			foreach (string s in this.ConnectionMonitorCommands)
			{
				// && binds tighter than ||, so the result becomes Unable and the loop stops on a
				// parse failure at any position, or on any method other than Monitor from position
				// 2 on. For example, commands that parse as Monitor and then Address end as
				// Unable.
				if (Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.ConnectionInfoMonRes(s, iPos, connectionAdrs, out int? controlAddress, out connectionCheckMethod) != Command.MnetCommandAnalyzerResult.OK || iPos >= 2 && connectionCheckMethod != eConnectionInfoCheckMethods.Monitor)
				{
					connectionCheckMethod = eConnectionInfoCheckMethods.Unable;
					break;
				}
				// An Address result ends the loop at once, and any later commands are ignored.
				if (connectionCheckMethod == eConnectionInfoCheckMethods.Address)
				{
					break;
				}
				iPos++;
			}

			//T6Gの新規分岐器だけは例外処理
			if (this.KisyuCode == 0x11 && !this.ConnectionMonitorCommands.Any())
			{
				// Reached only for kisyu 0x11 with no usable commands. Without it, the loop that
				// never ran would leave the method at Address.
				connectionCheckMethod = eConnectionInfoCheckMethods.Unable;
			}
			// The same dictionary passed to every parse call is stored here together with the
			// chosen method.
			this.SetBcConnectionMonitorInfo(connectionAdrs, connectionCheckMethod);
		}

		/// <summary>
		/// T-6G新型機BC専用、監視情報から接続先室内機の制御アドレスを取得する試作関数
		/// </summary>
		public int? GetConnectedBcBsAddressWithMonitor(int icAddress)
		{
			// Returns the first key, in dictionary enumeration order, whose list contains
			// icAddress. Returns null when none does, including when the map is empty.
			foreach (KeyValuePair<int?, List<int?>> kvp in this.ConnectionAdrs)
			{
				if (kvp.Value.Contains(icAddress))
				{
					return kvp.Key;
				}
			}
			return null;
		}

		/// <summary>
		/// キャパコードをセット
		/// </summary>
		/// <param name="capa"></param>
		public void SetCapacity(int capa)
		{
			this._capacity = capa;
		}

		#endregion
	}
}
