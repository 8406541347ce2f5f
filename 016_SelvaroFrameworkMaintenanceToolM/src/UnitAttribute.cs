/*
 * Holds everything the maintenance tool knows about one unit on the M-NET bus, and turns it into
 * display names, database records and device queries. The codes, versions and capability flags
 * start at sentinel values in the constructor. They are then filled in through the Set* methods as
 * monitoring proceeds, or restored together by FromDB, which mirrors ToDB. Display names come from
 * GetUnitTypeName and GetKisyuLabel. These use the monitor table loader, which is either taken
 * from the MainteToolNetLibrary when `_mtNetPackage` is assigned or created lazily, and fall back
 * to fixed-width text layouts. ReadUnitTypeName fetches the type name from the device by one of
 * three polling strategies. IndividualMonitor, UpdateUnitOperationStatus and UpdateUnitPowerStatus
 * all delegate to the IIndividualMonitor, so SetIIndividualMonitor must be called before any of
 * them.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Strings;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MonitorTableLoader;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties.Resources;
using static Selvaro.Framework.CommunicationEngine.Mnet.CommunicationWord;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitInformationManagement;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	///   ユニット属性情報をハンドリングするためのクラス
	/// </summary>
	public abstract partial class UnitAttribute : IUnitAttributeBase, IUnitCodeInformation
	{
		#region define

		/// <summary>内部設定ビット定義</summary>
		[Flags]
		public enum InternalBitKind : int
		{
			/// <summary>ユニット種別名を機器から取得して上書きする</summary>
			OverrideTypeName = (1 << 0),
			/// <summary>品番SF16MKのスリムタイプとして対応する</summary>
			UsePacSf16Mk = (1 << 1),
			/// <summary>AIC(Active IC)</summary>
			IdentificationAIC = (1 << 2)
		}

		#endregion

		#region constants

		private readonly int ACK_RCV;
		#endregion

		#region memberFields

		/// <summary>ユニットアドレス</summary>
		protected int _address;
		/// <summary>ユニット機種</summary>
		protected int _model;
		/// <summary>ユニット属性コード</summary>
		protected int _attributeCode;
		/// <summary>機種コード</summary>
		protected int _kisyuCode;
		/// <summary>機種種別コード</summary>
		protected int _typeCode;
		/// <summary>工場生産場所コード</summary>
		protected int _factoryPlaceCode;
		/// <summary>ソフトウエアバージョン</summary>
		protected string _softwareVersion;
		/// <summary>補助ソフトウエアバージョン</summary>
		protected string _subSoftwareVersion;
		/// <summary>ユニット電源状態</summary>
		protected ePowerStatus _unitPowerStatus;
		/// <summary>接続情報</summary>
		protected ConnectInfo _connectInfo;
		/// <summary>監視通信世代</summary>
		protected float _monitorCommGeneration;
		/// <summary>MNET仕様</summary>
		protected int _mSpec;
		/// <summary>ユニットROMサブNo</summary>
		protected string _unitSubNo;
		/// <summary>ユニット種別</summary>
		protected string _unitType;
		/// <summary>ユニット種別名</summary>
		protected string _unitTypeName;
		/// <summary>
		/// 内部ビット
		/// </summary>
		protected int _internalBit;
		/// <summary>ユニット属性検索応答</summary>
		protected string _unitAttrRes;
		/// <summary>Mバージョン</summary>
		protected string _mVersion;
		/// <summary>まとめ監視対応フラグ</summary>
		protected bool _canLumpMonitor;
		/// <summary>まとめ監視対応フラグの有効/無効を示すフラグ</summary>
		protected bool _canIdentificationIndividualResponse;
		/// <summary>個別監視クラス</summary>
		protected IIndividualMonitor _iIndividualMonitor;
		/// <summary>個別監視が実行済みか</summary>
		protected IndividualMonitorStatus _isSearchCompleted;
		/// <summary>運転/停止・リセットの使用可否状態</summary>
		protected IUnitEnables _iUnitEnables;
		/// <summary>
		/// MainteToolNetLibInstance
		/// </summary>
		private MainteToolNetLibrary _mtNetPackage2;
		/// <summary>
		/// MainteToolNetLibInstance
		/// </summary>
		protected MainteToolNetLibrary _mtNetPackage
		{
			get
			{
				return _mtNetPackage2;
			}
			// Assigning the library also replaces the table loader with the library's MonDataFile,
			// so the loader always follows the library set here. Assigning null throws a
			// NullReferenceException when MonDataFile is read.
			set
			{
				_mtNetPackage2 = value;
				this._monTblLoader = _mtNetPackage2.MonDataFile;
			}
		}
		/// <summary>
		/// モニタテーブル読み込みインスタンス
		/// </summary>
		private MonitorTableLoader _monTblLoader;
		/// <summary>
		/// モニタテーブル読み込みインスタンス
		/// </summary>
		internal MonitorTableLoader MonTblLoader
		{
			// Write-only hook that lets internal code replace the loader taken from the library.
			// Setting it to null makes GetKisyuLabelFromTable and GetUnitTypeName create and load
			// a fresh loader on their next call.
			set { _monTblLoader = value; }
		}
		/// <summary>日付時刻MON対応</summary>
		protected bool _canDateTimeMon;
		/// <summary>エラー表示対応</summary>
		protected bool _canErrorStateDisp;
		/// <summary>異常履歴コマンド変更</summary>
		protected bool _isNewErrHistoryCommand;
		/// <summary>メモリ拡張DIPスイッチ表示</summary>
		protected bool _isMemoryExpansion;
		/// <summary>水冷媒IC</summary>
		protected bool _waterRefrigerantIc;
		/// <summary>流量制御弁あり</summary>
		protected bool _hasFlowControlValve;
		/// <summary>Kimukoh対応</summary>
		protected bool _hasKimuKohSupport;
		/// <summary>前エラー監視、記憶前エラー監視の対応状況</summary>
		protected bool _canPreErrorMonitor;
		/// <summary>CRC機種名テーブル</summary>
		private readonly Dictionary<int, string> _crcxTypeNoTable = new Dictionary<int, string>();
		/// <summary>Mex機種名テーブル</summary>
		private readonly Dictionary<int, string> _sMexTypeNoTable = new Dictionary<int, string>();

		#endregion

		/// <summary>ユニットの表示名を取得します。</summary>
		/// <returns>ユニットの表示名を返却します。</returns>
		public abstract String AttributeName { get; }

		/// <summary>ユニット属性情報モニタテーブル</summary>
		public UnitAtrTbl UnitAtrTableRecord { get { return _monTblLoader.SearchUnitAtrTbl(this); } }

		private UnitAttrExtendedBase _extendedData;

		/// <summary>減容設定テーブル</summary>
		public UnitAttrExtendedBase ExtendedData
		{
			get
			{
				return _extendedData;
			}
			// Any previous extended data is disposed and cleared before the new value is stored,
			// so this object owns it; a replaced instance must not be used afterwards.
			set
			{
				if (_extendedData != null)
				{
					_extendedData.Dispose();
					_extendedData = null;
				}
				_extendedData = value;
			}
		}

		/// <summary>DIP情報</summary>
		public MonitorDipSwitchModel DipSwitchInfo
		{
			get { return _dipSwitchInfo; }
		}

		/// <summary>テーブルファイル読込用ユニット属性<br/>参照:MonitorTableLoader.GetTableAttributeName</summary>
		public string TableAttributeName { get { return MonitorTableLoader.GetTableAttributeName(this, null); } }

		#region PreErrorMonitor

		/// <summary>
		/// 個別監視結果が完了済か
		/// </summary>
		public bool IsSearchCompeleted
		{
			get
			{
				// Only the Normal and Detail results count as complete; a Simple-mode result does
				// not.
				return (this._isSearchCompleted == IndividualMonitorStatus.DetailComplete) || (this._isSearchCompleted == IndividualMonitorStatus.NormalComplete);
			}
		}

		/// <summary>
		/// 何かしらの個別監視したかどうか
		/// </summary>
		public bool IsSearched
		{
			get
			{
				// Unlike IsSearchCompeleted, this also accepts SimpleComplete, so it is true after
				// a monitoring run of any mode.
				return (this._isSearchCompleted == IndividualMonitorStatus.DetailComplete)
						|| (this._isSearchCompleted == IndividualMonitorStatus.NormalComplete)
						|| (this._isSearchCompleted == IndividualMonitorStatus.SimpleComplete);
			}
		}

		/// <summary>
		/// 個別監視の状態
		/// </summary>
		public IndividualMonitorStatus SearchCompeletedStatus
		{
			get { return this._isSearchCompleted; }
		}
		#endregion

		/// <summary>MainteToolNetLibraryインスタンスを取得します。</summary>
		/// <returns>MainteToolNetLibraryインスタンスを返却します。</returns>
		public MainteToolNetLibrary MainteToolNetLibrary
		{
			get
			{
				return _mtNetPackage;
			}
		}

		/// <summary>ユニット存在情報を取得します。</summary>
		/// <returns>存在する場合にTrueを返却します。</returns>
		public bool ExistsUnit
		{
			// 999 is the value the address constructor puts into every code field, so a unit
			// counts as absent until SetUnitAttributeCode or FromDB stores a real attribute code.
			get { return AttributeCode != 999; }
		}

		/// <summary>
		///   ユニットアドレス 0-255
		/// </summary>
		public int Address
		{
			get { return _address; }
		}

		/// <summary>
		///   ユニット機種
		/// </summary>
		public int Model
		{
			get { return _model; }
		}

		/// <summary>
		///   ユニット属性コードを取得します。0～255
		/// </summary>
		public int AttributeCode
		{
			get { return _attributeCode; }
		}

		/// <summary>
		///   機種コードを取得します。
		/// </summary>
		public int KisyuCode
		{
			get { return _kisyuCode; }
		}


		/// <summary>
		///   シリアル番号を取得します。
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		///   機種種別コードを取得します。
		/// </summary>
		public int TypeCode
		{
			get { return _typeCode; }
		}

		/// <summary>
		///   工場生産場所コードを取得します。
		/// </summary>
		public int FactoryPlaceCode
		{
			get { return _factoryPlaceCode; }
		}

		/// <summary>
		///   ユニット自身を含む接続機器の情報を取得します。
		/// </summary>
		public ConnectInfo ConnectInfo
		{
			get { return _connectInfo; }
		}

		/// <summary>
		///   監視情報の世代を取得します。
		/// </summary>
		public float MonitorCommGeneration
		{
			get { return _monitorCommGeneration; }
		}

		/// <summary>
		///   MNET仕様を取得します。
		/// </summary>
		public int MSpec
		{
			get { return _mSpec; }
		}

		/// <summary>
		///   ROMバージョンを取得します。
		/// </summary>
		public string SoftwareVersion
		{
			get { return _softwareVersion; }
		}


		/// <summary>
		///   補助ROMバージョンを取得します。
		/// </summary>
		public string SubSoftwareVersion
		{
			get { return _subSoftwareVersion; }
		}


		/// <summary>
		///   ユニットROMサブNoを取得します。
		/// </summary>
		public string SubNo
		{
			get { return _unitSubNo; }
		}

		/// <summary>
		///   ユニット種別を取得します。
		/// </summary>
		public string UnitType
		{
			get { return _unitType; }
		}

		/// <summary>
		///   ユニット電源状態を取得します。
		/// </summary>
		public ePowerStatus UnitPowerStatus
		{
			get { return _unitPowerStatus; }
		}

		/// <summary>
		/// 間接ユニットのステータス
		/// </summary>
		public UnitInformationManagement.IndirectUnitInfo IndirectUnits { get; private set; } = new UnitInformationManagement.IndirectUnitInfo(UnitInformationManagement.IndirectUnitInfo.eStatus.Unknown);

		/// <summary>
		/// 通信仕様バージョン
		/// </summary>
		public int SpecVersion { get; protected set; }

		/// <summary>
		///   ユニット種別名を取得します。
		/// </summary>
		public string UnitTypeName
		{
			get { return _unitTypeName; }
		}

		/// <summary>
		///   製品ブランド対応のユニット種別名を取得します。
		/// </summary>
		public string ProductBrandUnitTypeName
		{
			get
			{
				// The checks run in this order: no type name gives "", no brand table or an
				// identification override gives the plain name, and a cached brand name is
				// returned as it stands.
				if (String.IsNullOrEmpty(_unitTypeName)) { return ""; }
				if (this.MainteToolNetLibrary.ProductBrandModels.Count == 0) { return UnitTypeName; }
				if (IsOverrideTypeNameByUnitIdentification) { return UnitTypeName; }
				if (!String.IsNullOrEmpty(_productBrandUnitTypeName)) { return _productBrandUnitTypeName; }

				// The plain name is cached first so that it remains the answer when the brand
				// table has no entry. For example, if ProductBrandModels maps "A" to "B", the
				// first call caches "B" and later calls return it until SetUnitTypeName clears the
				// cache.
				_productBrandUnitTypeName = _unitTypeName;

				string tmp = "";
				if (this.MainteToolNetLibrary.ProductBrandModels.TryGetValue(_unitTypeName, out tmp))
				{
					_productBrandUnitTypeName = tmp;
				}
				return _productBrandUnitTypeName;
			}
		}

		/// <summary>
		/// 内部設定ビット
		/// </summary>
		public int InternalBit
		{
			get { return _internalBit; }
		}

		/// <summary>
		/// ユニット種別名を機器から取得して上書きするユニットか判定する。
		/// </summary>
		public bool IsOverrideTypeName
		{
			// OverrideTypeName is bit 0, whose value is 1, so comparing with 1 is the same mask
			// test used by the other two flag properties.
			get { return (_internalBit & (int)InternalBitKind.OverrideTypeName) == 1; }
		}

		/// <summary>
		/// 品番SF16MKのスリムタイプとして対応するユニットか判定する。
		/// </summary>
		public bool IsUsePacSf16Mk
		{
			get { return (_internalBit & (int)InternalBitKind.UsePacSf16Mk) == (int)InternalBitKind.UsePacSf16Mk; }
		}

		/// <summary>
		/// AICか判定する
		/// </summary>
		public bool IsIdentificationAIC
		{
			get
			{
				return (_internalBit & (int)InternalBitKind.IdentificationAIC) == (int)InternalBitKind.IdentificationAIC;
			}
		}

		/// <summary>
		/// ユニット識別機能で取得したユニット種別名で上書きするか判定する。
		/// </summary>
		public bool IsOverrideTypeNameByUnitIdentification
		{
			// Any write state other than No counts, so a name obtained through unit identification
			// takes precedence over table names and brand mapping.
			get { return WriteSts_TypeName != UnitIdFunc_WriteSts.No; }
		}

		/// <summary>
		///   ユニット属性検索応答を取得します。
		/// </summary>
		public string UnitAttrRes
		{
			get { return _unitAttrRes ?? ""; }
		}

		/// <summary>
		/// A null value means not yet determined. Once true or false has been cached, the value is
		/// kept for the life of the object, and a later SetUnitAttrRes does not clear it.
		/// </summary>
		private bool? _canFunctionSettingBackUp;
		/// <summary>
		/// 機種が機能設定バックアップに対応しているか
		/// </summary>
		public bool CanFunctionSettingBackUp
		{
			get
			{
				if (_canFunctionSettingBackUp.HasValue)
				{
					return _canFunctionSettingBackUp.Value;
				}
				// An empty response returns false without caching, so the answer can still be
				// computed after the response arrives.
				if (string.IsNullOrEmpty(this.UnitAttrRes))
				{
					return false;
				}

				_canFunctionSettingBackUp = false;
				MnetCommand cmd = new MnetCommand(this.UnitAttrRes);
				// Responses with eight or fewer operands leave the cached value false.
				if (cmd.OP.Count > 7)
				{
					// The eighth operand, prefixed with ValidDigit2, is converted by Val, and bit
					// 0x10 of the result marks support.
					if (((int)Val(ValidDigit2 + cmd.OP[7]) & 0x10) != 0)
					{
						// 対応している場合
						_canFunctionSettingBackUp = true;
					}
				}

				return _canFunctionSettingBackUp.Value;
			}
		}

		/// <summary>
		///   ユニット種別名書込要求状態を取得します。
		/// </summary>
		public UnitIdFunc_WriteSts WriteSts_TypeName
		{
			get;
			set;
		}

		/// <summary>
		///   シリアル番号書込要求状態を取得します。
		/// </summary>
		public UnitIdFunc_WriteSts WriteSts_SerialNumber
		{
			get;
			set;
		}

		/// <summary>
		///   ユニット種別名書込応答状態を取得します。
		/// </summary>
		public UnitIdFunc_WriteResponseSts WriteResponseSts_TypeName
		{
			get;
			set;
		}

		/// <summary>
		///   シリアル番号書込応答状態を取得します。
		/// </summary>
		public UnitIdFunc_WriteResponseSts WriteResponseSts_SerialNumber
		{
			get;
			set;
		}

		/// <summary>
		///   Mバージョンを取得します。
		/// </summary>
		public string MVersion
		{
			get { return _mVersion; }
		}

		/// <summary>
		///   まとめ監視に対応しているか
		/// </summary>
		public bool CanUseLumpMonitor
		{
			get { return _canLumpMonitor; }
		}

		/// <summary>
		/// まとめ監視対応フラグの有効/無効を示すフラグ（対応しているがOFFでは個別応答できない場合 true）
		/// </summary>
		public bool CanIdentificationIndividualResponse
		{
			get { return _canIdentificationIndividualResponse; }
		}

		/// <summary>
		/// 運転/停止・リセットの使用可否状態
		/// </summary>
		public IUnitEnables IUnitEnables
		{
			get { return this._iUnitEnables; }
		}

		/// <summary>
		/// エラー表示が可能なユニットか
		/// </summary>
		public bool CanErrorStateDisp
		{
			get { return _canErrorStateDisp; }
		}

		/// <summary>
		/// 異常履歴コマンドが変更となっているか
		/// </summary>
		public bool IsNewErrHistoryCommand
		{
			get { return _isNewErrHistoryCommand; }
		}

		/// <summary>
		/// 日付時刻MONをサポートしているか
		/// </summary>
		public bool CanDateTimeMon
		{
			get { return _canDateTimeMon; }
		}


		/// <summary>
		/// メモリ拡張DIPスイッチ表示をするユニットか
		/// </summary>
		public bool IsMemoryExpansion
		{
			get { return _isMemoryExpansion; }
		}

		private bool _canClassicOperationMonitor;
		/// <summary>
		/// 「運転状態監視（従来版）」対応フラグ
		/// </summary>
		public bool CanClassicOperationMonitor
		{
			get { return _canClassicOperationMonitor; }
			internal set { _canClassicOperationMonitor = value; }
		}

		private bool _canTrendOperationMonitor;
		/// <summary>
		/// 「運転状態監視（トレンド機能付き）」対応フラグ
		/// </summary>
		public bool CanTrendOperationMonitor
		{
			get { return _canTrendOperationMonitor; }
			internal set { _canTrendOperationMonitor = value; }
		}

		/// <summary>
		/// 前ｴﾗｰ監視、記憶前ｴﾗｰ監視の対応状況
		/// </summary>
		public bool CanPreErrorMonitor
		{
			get { return _canPreErrorMonitor; }
		}

		private MonitorDipSwitchModel _dipSwitchInfo;

		/// <summary>
		/// 製品ブランドの機種名称
		/// </summary>
		private string _productBrandUnitTypeName;

		/// <summary>
		///   コンストラクタ
		///   指定されたものFを初期化し、新しいインスタンスを生成します。
		/// </summary>
		public UnitAttribute()
		{
			// Identification states start at No and NotAvailable, which keeps
			// IsOverrideTypeNameByUnitIdentification false until identification data is set.
			SerialNumber = "";
			WriteSts_TypeName = UnitIdFunc_WriteSts.No;
			WriteSts_SerialNumber = UnitIdFunc_WriteSts.No;
			WriteResponseSts_TypeName = UnitIdFunc_WriteResponseSts.NotAvailable;
			WriteResponseSts_SerialNumber = UnitIdFunc_WriteResponseSts.NotAvailable;
		}

		/// <summary>
		///   コンストラクタ
		///   指定されたものFを初期化し、新しいインスタンスを生成します。
		/// </summary>
		/// <param name="adr">ユニットアドレス</param>
		/// <param name="mtNetPackage">MainteToolNetLibインスタンス</param>
		public UnitAttribute(int adr, MainteToolNetLibrary mtNetPackage)
			: this()
		{
			// Assigning through the `_mtNetPackage` property also binds the table loader to this
			// library.
			_address = adr;
			_mtNetPackage = mtNetPackage;
			// 999 serves as the unknown value for the codes and for the MNET spec. ExistsUnit and
			// IsUnderM3Unit both treat it that way.
			_attributeCode = 999;
			_kisyuCode = 999;
			_typeCode = 999;
			_factoryPlaceCode = 999;
			_connectInfo = new ConnectInfo();
			_monitorCommGeneration = 0.0f;
			_mSpec = 999;
			// The version strings start as ValidDigit1 rather than null, so the Left and Mid
			// formatting in GetUnitTypeName has a string to work on.
			_softwareVersion = ValidDigit1;
			_subSoftwareVersion = ValidDigit1;
			_unitType = ValidDigit1;
			_unitTypeName = "";
		}

		/// <summary>
		///   ユニットの属性コードをセットします。
		/// </summary>
		/// <param name="address">ユニットアドレス 0～255</param>
		/// <param name="attributeCode">ユニット属性コード 0～255</param>
		/// <param name="kisyuCode">機種コード 0～255</param>
		/// <param name="factoryPlaceCode">工場生産場所コード</param>
		public void SetUnitAttributeCode(int address, int attributeCode, int kisyuCode, int factoryPlaceCode)
		{
			// The values are stored without any range check, even though the parameters are
			// documented as 0–255. ToDB later narrows them to byte and short.
			_address = address;
			_attributeCode = attributeCode;
			_kisyuCode = kisyuCode;
			_factoryPlaceCode = factoryPlaceCode;
		}

		/// <summary>
		///   ユニットの情報をセットします。
		/// </summary>
		/// <param name="typeCode">機種種別コード</param>
		/// <param name="mSpec">MNET仕様</param>
		/// <param name="softwareVersion">ROMバージョン</param>
		/// <param name="subSoftwareVersion">補助ROMバージョン</param>
		/// <param name="subNo">ユニットROMサブNo</param>
		/// <param name="unitType">ユニット種別</param>
		public void SetUnitInformation(int typeCode, int mSpec, String softwareVersion, String subSoftwareVersion, String subNo, String unitType)
		{
			_typeCode = typeCode;
			_mSpec = mSpec;
			_softwareVersion = softwareVersion;
			_subSoftwareVersion = subSoftwareVersion;
			_unitSubNo = subNo;
			_unitType = unitType;
		}

		/// <summary>
		///   監視情報の世代情報を設定します。
		/// </summary>
		/// <param name="monitorCommGeneration">監視情報の世代</param>
		public void SetMonitorCommGeneration(float monitorCommGeneration)
		{
			_monitorCommGeneration = monitorCommGeneration;
		}

		/// <summary>
		///   ユニット種別名を設定します。
		/// </summary>
		/// <param name="unitTypeName">ユニット種別名</param>
		public void SetUnitTypeName(string unitTypeName)
		{
			_unitTypeName = unitTypeName;
			// Clearing the cached brand name makes ProductBrandUnitTypeName look the new name up
			// again on its next call.
			_productBrandUnitTypeName = "";		// 再検索
		}

		/// <summary>
		///   内部設定ビットをセットする。
		/// </summary>
		/// <param name="internalBit">内部設定ビット</param>
		public void SetInternalBit(int internalBit)
		{
			_internalBit = internalBit;
		}

		/// <summary>
		///   品番SF16MKのスリムタイプとして対応するユニットに設定する。
		/// </summary>
		public void SetUsePacSf16Mk()
		{
			// OR-ing keeps the bits already set. No method clears a single flag, but
			// SetInternalBit can replace the whole value.
			_internalBit |= (int)InternalBitKind.UsePacSf16Mk;
		}

		/// <summary>
		///   ユニット種別名を機器から取得して上書きするユニットに設定する。
		/// </summary>
		/// <param name="newUnitTypeName">機器から取得したユニット種別名</param>
		public void SetOverrideUnitTypeName(string newUnitTypeName)
		{
			// The flag is set before the name is stored, so IsOverrideTypeName is already true by
			// the time SetUnitTypeName clears the brand cache.
			_internalBit |= (int)InternalBitKind.OverrideTypeName;
			SetUnitTypeName(newUnitTypeName);
		}

		/// <summary>
		///   AICだと判別する
		/// </summary>
		public void SetIdentificationAIC()
		{
			_internalBit |= (int)InternalBitKind.IdentificationAIC;
		}

		/// <summary>
		///   ユニット属性検索応答をセットします。
		/// </summary>
		/// <param name="unitAttrRes">ユニット属性検索応答</param>
		public void SetUnitAttrRes(string unitAttrRes)
		{
			UnitAtrInfo unitAtrInfo;
			// The response is parsed once here to refresh the flow valve, water refrigerant,
			// Kimukoh and spec version values. The raw text is stored afterwards for
			// GetUnitAtrInfo and CanFunctionSettingBackUp.
			UnitAtrMonRes(unitAttrRes, out unitAtrInfo);
			this._hasFlowControlValve = unitAtrInfo.HasFlowControlValve;
			this._waterRefrigerantIc = unitAtrInfo.WaterRefrigerantIc;
			this._hasKimuKohSupport = unitAtrInfo.HasKimuKohSupport;
			this.SpecVersion = unitAtrInfo.SpecVersion;
			this._unitAttrRes = unitAttrRes;
		}


		/// <summary>
		/// ユニット属性情報を取得
		/// </summary>
		/// <returns></returns>
		public UnitAtrInfo GetUnitAtrInfo()
		{
			UnitAtrInfo unitAtrInfo;
			// The stored response is parsed again on every call; no parsed result is kept.
			UnitAtrMonRes(this._unitAttrRes, out unitAtrInfo);
			return unitAtrInfo;
		}

		/// <summary>
		///   ユニット機種をセットします。
		/// </summary>
		/// <param name="model">ユニット機種</param>
		public void SetModel(int model)
		{
			this._model = model;
		}


		/// <summary>
		///   ユニットの接続情報をセットします。
		///   自ユニットが含まれていた場合は削除する。
		/// </summary>
		/// <param name="connectInfo">接続情報</param>
		public void SetConnectInfo(ConnectInfo connectInfo)
		{
			// In MellaNia and Parser modes the tool's own M-NET address is removed first. The passed
			// ConnectInfo object itself is modified and then kept.
			if (this.MainteToolNetLibrary.MtNetMode == MtNetModeKind.MellaNia || this.MainteToolNetLibrary.MtNetMode == MtNetModeKind.Parser)
			{
				connectInfo.Delete(this.MainteToolNetLibrary.GetSelfMnetAddress());
			}
			this._connectInfo = connectInfo;
		}

		/// <summary>
		///   ユニットの電源状態をセットします。
		/// </summary>
		/// <param name="status">ユニット電源状態</param>
		public void SetUnitPowerStatus(ePowerStatus status)
		{
			_unitPowerStatus = status;
		}

		/// <summary>
		///   Mバージョンをセットします。
		/// </summary>
		/// <param name="mVersion">Mバージョン</param>
		public void SetMVersion(string mVersion)
		{
			_mVersion = mVersion;
		}

		/// <summary>
		///   まとめ監視対応されるか
		/// </summary>
		/// <param name="canLumpMonitor">対応されるならTrueを設定する。</param>
		public void SetCanLumpMonitor(bool canLumpMonitor)
		{
			// The one-argument overload always resets the individual-response flag to false.
			this.SetCanLumpMonitor(canLumpMonitor, false);
		}

		/// <summary>
		/// まとめ監視対応されるかを返却します。
		/// </summary>
		/// <param name="canLumpMonitor">See Overload.</param>
		/// <param name="canIdentificationIndividualResponse">まとめ監視対応フラグの有効/無効を示すフラグ。対応しているがOFFでは、個別応答できない場合 True</param>
		public void SetCanLumpMonitor(bool canLumpMonitor, bool canIdentificationIndividualResponse)
		{
			_canLumpMonitor = canLumpMonitor;
			this._canIdentificationIndividualResponse = canIdentificationIndividualResponse;
		}

		/// <summary>
		/// 前エラー監視、記憶前エラー監視の対応状況を設定する。
		/// </summary>
		/// <param name="canPreErrorMonitor"></param>
		public void SetCanPreErrorMonitor(bool canPreErrorMonitor)
		{
			this._canPreErrorMonitor = canPreErrorMonitor;
		}

		/// <summary>
		/// 運転/停止およびリセットの使用可否状態を設定する
		/// </summary>
		internal void SetIUnitEnables(IUnitEnables outValue)
		{
			this._iUnitEnables = outValue;
		}
		/// <summary>
		/// エラー表示が可能なユニットか設定する
		/// </summary>
		internal void SetCanErrorStateDisp(bool outValue)
		{
			this._canErrorStateDisp = outValue;
		}

		/// <summary>
		/// 異常履歴コマンドが変更となっているか設定する
		/// </summary>
		internal void SetNewErrHistoryCommand(bool outValue)
		{
			this._isNewErrHistoryCommand = outValue;
		}

		/// <summary>
		/// 日付時刻MONをサポートするか設定する
		/// </summary>
		internal void SetCanDateTimeMon(bool outValue)
		{
			this._canDateTimeMon = outValue;
		}

		/// <summary>
		/// メモリ拡張DIPスイッチ表示をするユニットか設定する
		/// </summary>
		internal void SetIsMemoryExpansion(bool outValue)
		{
			this._isMemoryExpansion = outValue;
		}

		/// <summary>
		/// 個別監視クラスの型が等しいか
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool IsIndividualMonitorType(Type type)
		{
			// This throws a NullReferenceException if SetIIndividualMonitor has not yet been
			// called.
			return type == this._iIndividualMonitor.GetType();
		}

		/// <summary>
		/// BCに属している室内ユニットを取得
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Units> GetConnectedCs()
		{
			// Each directly connected unit is looked up in the full attribute table. Units with
			// attribute code 136 are kept, their own connection lists are flattened, and the
			// entries with code 157 are kept. Distinct then drops repeated entries using the
			// default equality of Units.
			return ConnectInfo.UnitList.Select(u => MainteToolNetLibrary.UnitInfoManager.UnitAttributeInfo[u.Address])
									   .Where(u => u.AttributeCode == 136)
									   .SelectMany(u => u.ConnectInfo.UnitList)
									   .Where(u => u.AttributeCode == 157)
									   .Distinct();
		}

		/// <summary>
		/// DIPスイッチ情報を設定する
		/// </summary>
		/// <param name="address"></param>
		/// <param name="idRes"></param>
		internal void SetIdentificationInfo(int address, FunctionIdentifyMonResModel idRes)
		{
			MonitorDipSwitchModel dipInfo = null;
			// The DIP switch data is read from the device only when both lump monitoring and DIP
			// auto-save are reported. In every other case the stored info is reset to null, which
			// also discards earlier data.
			if (idRes.CanLumpMonitor && idRes.CanDipSwitchAutoSave)
			{
				MonitorDipSwitch dipSwitch = new MonitorDipSwitch(MainteToolNetLibrary);
				var board = dipSwitch.GetBoardKind(address);
				dipInfo = dipSwitch.SendDipSwitchMonitor(address, board);
			}
			_dipSwitchInfo = dipInfo;
		}

		/// <summary>
		/// 出力するすべてのファイル情報を取得する
		/// </summary>
		/// <returns></returns>
		public List<Database.OutputFileInfoModel> GetOutputFileInfoModel()
		{
			// At most one entry is added, namely the DIP switch text when it is available.
			List<Database.OutputFileInfoModel> results = new List<Database.OutputFileInfoModel>();

			Database.OutputFileInfoModel model;
			if (GetLumpMonitorDipSwitchMonitoredData(out model))
			{
				results.Add(model);
			}

			return results;
		}

		/// <summary>
		/// まとめ監視のDIPスイッチ監視データを取得する
		/// </summary>
		/// <returns></returns>
		private bool GetLumpMonitorDipSwitchMonitoredData(out Database.OutputFileInfoModel model)
		{
			// The out parameter is set to an empty model before any early return, so callers
			// always receive a non-null object.
			model = new Database.OutputFileInfoModel();
			if (DipSwitchInfo == null)
			{
				return false;
			}

			MonitorDipSwitch dipSw = new MonitorDipSwitch(this.MainteToolNetLibrary);

			// GetTempFileName creates an empty file. The finally block deletes this path even when
			// OutputText or reading throws, but only this path, not a different outFilepath that
			// OutputText might return.
			string tempFilePath = System.IO.Path.GetTempFileName();
			try
			{
				string outFilepath = dipSw.OutputText(tempFilePath, this, DipSwitchInfo.Board.BoardKindToString(), DipSwitchInfo, null);
				if (String.IsNullOrEmpty(outFilepath)
					|| !File.Exists(outFilepath))
				{
					return false;
				}

				string outData = "";
				using (StreamReader sr = new StreamReader(outFilepath))
				{
					outData = sr.ReadToEnd();
				}

				model = new Database.OutputFileInfoModel()
				{
					FileKind = 0,
					UnitAdrs = this.Address,
					OutputData = outData,
					MonitorDateTime = DipSwitchInfo.MonitorDateTime,
				};
			}
			finally
			{
				//一時ファイルの削除
				File.Delete(tempFilePath);
			}

			// A read that succeeds but yields only whitespace still reports false.
			return !String.IsNullOrWhiteSpace(model.OutputData);
		}

		/// <summary>
		/// DB転送用オブジェクトに変換します
		/// </summary>
		/// <param name="requestID"></param>
		/// <returns></returns>
		public Database.UnitInfoModel ToDB(string requestID)
		{
			// The casts to byte and short keep only the low bits of larger values. An address of
			// 256, for example, is stored as 0. The sentinel 999 fits into short unchanged.
			Database.UnitInfoModel model = new Database.UnitInfoModel();
			model.RequestID = requestID;
			model.UnitAdrs = (byte)this._address;
			model.UnitAttrCode = (short)this._attributeCode;
			model.UnitKisyuCode = (short)this._kisyuCode;
			model.MonCommGene = this._monitorCommGeneration;
			model.UnitTypeCode = (short)this._typeCode;
			model.LocationCode = (short)this._factoryPlaceCode;
			model.MNETver = (short)this._mSpec;
			model.RomVerMain = this._softwareVersion;
			model.RomVerSub = this._subSoftwareVersion;
			model.UnitRomSubNo = this._unitSubNo;
			model.UnitType = this._unitType;
			model.UnitTypeName = this._unitTypeName;
			model.LumpMonitorEnabled = GetLumpMonitorEnabled();
			model.PreErrorDataNum = 0;
			model.IncidentStatus = "";

			// This is an if/else-if chain, so IOperationStatus takes precedence over
			// IErrorDataSetting, and only units matching neither get capacity 999.
			if (this is IOperationStatus)
			{
				model.UnitCapa = (short)((IOperationStatus)this).Capacity;
				model.PreErrorDataNum = (short)((IOperationStatus)this).PreErrorDataNum;
			}
			else if (this is IErrorDataSetting)
			{
				model.PreErrorDataNum = (short)((IErrorDataSetting)this).PreErrorDataNum;
			}
			else
			{
				model.UnitCapa = 999;
				model.PreErrorDataNum = 0;
			}

			// This check runs after the chain above, so for a branch controller its capacity
			// overwrites whatever the chain stored.
			if (this is IBranchController)
			{
				model.QjThreshold = ((IBranchController)this).QjThreshold;
				model.UnitCapa = (short)((IBranchController)this).Capacity;
				var tmp = this as UnitAttributeBC;
				if (tmp != null)
				{
					model.ConnectionMonitorCommands = MakeConnectionMonitorCommands(tmp.ConnectionMonitorCommands);
				}
			}
			model.InternalBit = this.InternalBit;
			model.UnitAttrRes = this.UnitAttrRes;
			model.SerialNumber = this.SerialNumber;
			model.WriteSts_TypeName = (int)this.WriteSts_TypeName;
			model.WriteSts_SerialNumber = (int)this.WriteSts_SerialNumber;

			if (this is IIndoorSeries)
			{
				model.BunkiNo = (short)((IIndoorSeries)this).BranchNo;
				model.GroupNo = (short)((IIndoorSeries)this).GroupNo;
			}
			else
			{
				model.BunkiNo = 999;
				model.GroupNo = 999;
			}

			// Each connected unit is written as "address,attribute" formatted with ValidDigit3 and
			// followed by a space, so the string ends with a space. FromDB splits this back into
			// pairs.
			StringBuilder tempStr = new StringBuilder();
			foreach (Units unit in this._connectInfo.UnitList)
			{
				tempStr.Append(unit.Address.ToString(ValidDigit3)).Append(",");
				tempStr.Append(unit.AttributeCode.ToString(ValidDigit3)).Append(" ");
			}
			model.ConnectInfo = tempStr.ToString();

			// A new list is created on every call, so repeated conversions never share the
			// indirect unit entries.
			model.IndirectUnitInfo = new Database.DataBaseModelList<Database.IndirectUnitInfoModel>();
			model.IndirectUnitInfo.AddRange(IndirectUnits.ToDBModel(requestID, this._address));

			return model;
		}

		/// <summary>
		/// まとめ監視のデータベース保存用データを取得する
		/// </summary>
		/// <param name="canUseLumpMonitor"></param>
		/// <param name="canIdentificationIndividualResponse"></param>
		/// <returns></returns>
		public static short GetLumpMonitorEnabled(bool canUseLumpMonitor, bool canIdentificationIndividualResponse)
		{
			// The two flags are packed into one value: both true gives -3, only lump gives -1,
			// only individual response gives -2, and neither gives 0.
			// IsIdentificationIndividualResponse reads the second flag back from -3 or -2.
			if (canUseLumpMonitor)
			{
				if (canIdentificationIndividualResponse)
				{
					return -3;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				if (canIdentificationIndividualResponse)
				{
					return -2;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// まとめ監視のデータベース保存用データを取得する
		/// </summary>
		/// <returns></returns>
		private short GetLumpMonitorEnabled()
		{
			return GetLumpMonitorEnabled(this.CanUseLumpMonitor, this.CanIdentificationIndividualResponse);
		}


		/// <summary>
		/// 間接ユニットを文字列連結をする
		/// </summary>
		/// <param name="commands"></param>
		/// <returns></returns>
		public string MakeConnectionMonitorCommands(IEnumerable<string> commands)
		{
			// The commands are joined with single spaces; FromDB splits on the same character to
			// restore the list.
			return String.Join(" ", commands);
		}

		/// <summary>
		/// DBオブジェクトから変換します
		/// </summary>
		/// <param name="unitModel"></param>
		public void FromDB(Database.UnitInfoModel unitModel)
		{
			// The fields are overwritten with the stored values without validation. The capacity
			// and branch values are pushed through the interface setters below.
			_address = unitModel.UnitAdrs;
			_attributeCode = unitModel.UnitAttrCode;
			_factoryPlaceCode = unitModel.LocationCode;
			_kisyuCode = unitModel.UnitKisyuCode;
			_monitorCommGeneration = unitModel.MonCommGene;
			_mSpec = unitModel.MNETver;
			_softwareVersion = unitModel.RomVerMain;
			_subSoftwareVersion = unitModel.RomVerSub;
			_unitSubNo = unitModel.UnitRomSubNo;
			_typeCode = unitModel.UnitTypeCode;
			_unitType = unitModel.UnitType;
			_unitTypeName = unitModel.UnitTypeName;
			_canLumpMonitor = unitModel.IsLumpMonitor();
			_canIdentificationIndividualResponse = IsIdentificationIndividualResponse(unitModel.LumpMonitorEnabled);


			// Unlike the else-if chain in ToDB, these are independent checks, so a class
			// implementing several interfaces receives every matching setter.
			if (this is IOperationStatus)
			{
				((IOperationStatus)this).SetCapacity(unitModel.UnitCapa);
				((IOperationStatus)this).SetPreErrorDataNum(unitModel.PreErrorDataNum);
			}

			if (this is IErrorDataSetting)
			{
				((IErrorDataSetting)this).SetPreErrorDataNum(unitModel.PreErrorDataNum);
			}

			if (this is IIndoorSeries)
			{
				((IIndoorSeries)this).SetBranchNo(unitModel.BunkiNo);
				((IIndoorSeries)this).SetGroupNo(unitModel.GroupNo);
			}

			if (this is IBranchController)
			{
				((IBranchController)this).QjThreshold = unitModel.QjThreshold;
				((IBranchController)this).SetCapacity(unitModel.UnitCapa);

				var tmp = this as UnitAttributeBC;
				if (tmp != null)
				{
					// Splitting an empty command string yields a single empty entry, which is
					// passed on unchanged.
					tmp.SetBcConnectionMonitorInfoOffLine(unitModel.ConnectionMonitorCommands.Split(' ').ToList());
				}
			}

			this.SetInternalBit(unitModel.InternalBit);
			// Calling SetUnitAttrRes rather than assigning the field re-derives the flags and
			// SpecVersion from the stored response.
			this.SetUnitAttrRes(unitModel.UnitAttrRes);
			this.SerialNumber = unitModel.SerialNumber;
			this.WriteSts_TypeName = (UnitIdFunc_WriteSts)unitModel.WriteSts_TypeName;
			this.WriteSts_SerialNumber = (UnitIdFunc_WriteSts)unitModel.WriteSts_SerialNumber;

			// Entries are added to the existing connection info rather than replacing it, so
			// loading into an object that already has entries keeps those entries.
			foreach (string info in unitModel.ConnectInfo.Split(' '))
			{
				int commaPos = info.IndexOf(',');
				// A comma position greater than 0 skips the empty token left by the trailing
				// space, as well as tokens without an address part.
				if (commaPos > 0)
				{
					// Right takes as many characters as the address part is long, so the attribute
					// is read correctly when both fields have the same width. For example,
					// "012,157" has its comma at 3, so Left gives "012" and Right gives "157".
					int adr = (int)Val(ValidDigit2 + Left(info, commaPos));
					int attrCode = (int)Val(ValidDigit2 + Right(info, commaPos));
					this._connectInfo.Add(adr, attrCode);
				}
			}

			IndirectUnits.FromDBModel(unitModel.IndirectUnitInfo);
		}

		/// <summary>
		/// 個別応答情報が有効なデータを取得する
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private bool IsIdentificationIndividualResponse(short value)
		{
			if (value == -3
				|| value == -2)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		///   個別監視情報を更新します。
		/// </summary>
		public void IndividualMonitor(IndividualMonitorMode monitorMode = IndividualMonitorMode.Normal)
		{
			// The work is delegated entirely to the individual monitor object, which must have
			// been set through SetIIndividualMonitor first.
			this._iIndividualMonitor.IndividualMonitor(monitorMode);
		}

		/// <summary>
		/// 注目ユニットの個別監視が必要な場合に個別応答監視を実行する
		/// </summary>
		/// <param name="monMode"></param>
		public void IndividualMonitorIfRequired(IndividualMonitorMode monMode)
		{
			if (this.IsIndividualMonitorRequired(monMode))
			{
				this.IndividualMonitor(monMode);
			}
		}

		/// <summary>
		/// 個別応答監視が必要
		/// </summary>
		/// <param name="monMode"></param>
		/// <returns></returns>
		public bool IsIndividualMonitorRequired(IndividualMonitorMode monMode)
		{
			// The modes rank Simple < Normal < Detail, and monitoring is needed while the recorded
			// result is below the requested mode. For example, Normal with SimpleComplete returns
			// true, while Simple with NormalComplete returns false.
			switch (monMode)
			{
				case IndividualMonitorMode.Simple:
					if (this.SearchCompeletedStatus == IndividualMonitorStatus.Unsearched)
					{
						return true;
					}
					break;
				case IndividualMonitorMode.Normal:
					if (this.SearchCompeletedStatus == IndividualMonitorStatus.Unsearched
						|| this.SearchCompeletedStatus == IndividualMonitorStatus.SimpleComplete)
					{
						return true;
					}
					break;
				case IndividualMonitorMode.Detail:
					if (this.SearchCompeletedStatus == IndividualMonitorStatus.Unsearched
						|| this.SearchCompeletedStatus == IndividualMonitorStatus.SimpleComplete
						|| this.SearchCompeletedStatus == IndividualMonitorStatus.NormalComplete)
					{
						return true;
					}
					break;
				default:
					break;
			}

			return false;
		}

		/// <summary>
		/// 個別監視クラスを設定する
		/// </summary>
		/// <param name="outValue"></param>
		internal void SetIIndividualMonitor(IIndividualMonitor outValue)
		{
			this._iIndividualMonitor = outValue;
		}

		/// <summary>
		/// 個別応答監視が完了した
		/// </summary>
		internal void SetIndividualComplete(IndividualMonitorMode inValue)
		{
			// A mode outside the three cases leaves Unsearched, so such a call resets the state to
			// unmonitored.
			IndividualMonitorStatus isComplete = IndividualMonitorStatus.Unsearched;
			switch (inValue)
			{
				case IndividualMonitorMode.Simple:
					isComplete = IndividualMonitorStatus.SimpleComplete;
					break;
				case IndividualMonitorMode.Normal:
					isComplete = IndividualMonitorStatus.NormalComplete;
					break;
				case IndividualMonitorMode.Detail:
					isComplete = IndividualMonitorStatus.DetailComplete;
					break;
			}
			_isSearchCompleted = isComplete;
		}

		/// <summary>
		///   ユニットの運転状態を更新します。
		/// </summary>
		public void UpdateUnitOperationStatus()
		{
			this._iIndividualMonitor.UpdateUnitOperationStatus();
		}


		/// <summary>
		///   ユニットの電源状態を更新します。
		/// </summary>
		public void UpdateUnitPowerStatus()
		{
			this._iIndividualMonitor.UpdateUnitPowerStatus();
		}

		/// <summary>
		/// BC⇔SVユニットの接続情報を取得する
		/// </summary>
		/// <param name="unitAtr"></param>
		/// <returns>key:接続先アドレス value:SVアドレスの一覧</returns>
		public Dictionary<int, SortedSet<int>> GetConnectedSvFromBc(UnitAttribute unitAtr)
		{
			// Works on the unitAtr argument, not on this object, and returns an empty map whenever
			// a step finds nothing.
			var connectInfo = new Dictionary<int?, List<int?>>();
			var icUnitsToBeRemovedFromBCConnectedUnit = new List<int>();
			var svCONList = new Dictionary<int, SortedSet<int>>();

			if (!(unitAtr is IBranchController))
			{
				return svCONList;
			}

			// The path starts at the first unit with attribute code 131 in the given controller's
			// list. From that unit's own list it then takes the units with codes 128, 166 and 172,
			// plus the first unit with code 132.
			var bcSv = unitAtr.ConnectInfo.UnitList.Find(u => u.AttributeCode == 131);
			if (bcSv == null) { return svCONList; }

			// These Where queries are deferred, so they are evaluated again on each Any call
			// inside the loop below.
			var icUnits = unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bcSv.Address].ConnectInfo.UnitList.Where(u => u.AttributeCode == 128);
			var condensorUnits = unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bcSv.Address].ConnectInfo.UnitList.Where(u => u.AttributeCode == 166);
			var svUnits = unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bcSv.Address].ConnectInfo.UnitList.Where(u => u.AttributeCode == 172);
			var bc = unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bcSv.Address].ConnectInfo.UnitList.Find(u => u.AttributeCode == 132);

			if (bc == null) { return svCONList; }

			var bcConnectionMonitorInfo = unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bc.Address] as UnitAttributeNONE;
			// A placeholder UnitAttributeNONE stops the search. Any type other than NONE or
			// UnitAttributeBC would make the cast below throw.
			if (bcConnectionMonitorInfo != null) { return svCONList; }

			var tempBc = (UnitAttributeBC)unitAtr.MainteToolNetLibrary.UnitAttributeInfo[bc.Address];

			// Keys equal to the 132 unit or to a 166 unit collect the code-172 addresses among
			// their values. Code-172 keys with no code-128 address among their values are gathered
			// separately. For example, with ConnectionAdrs {bc:[51,52], 51:[], 52:[10]}, where 51
			// and 52 have code 172 and 10 has code 128, key bc collects [51,52], and only 51 is
			// gathered.
			foreach (var item in tempBc.ConnectionAdrs)
			{
				if (item.Key.Value == bc.Address || condensorUnits.Any(u => u.Address == item.Key))
				{
					if (connectInfo.ContainsKey(item.Key))
					{
						connectInfo[item.Key].AddRange(item.Value.Where(p => svUnits.Any(u => u.Address == p)));
					}
					else
					{
						connectInfo[item.Key] = item.Value.Where(p => svUnits.Any(u => u.Address == p)).ToList();
					}
				}
				else if (svUnits.Any(u => u.Address == item.Key))
				{
					if (!item.Value.Any(p => icUnits.Any(u => u.Address == p)))
					{
						icUnitsToBeRemovedFromBCConnectedUnit.Add(item.Key.Value);
					}
				}
			}
			icUnitsToBeRemovedFromBCConnectedUnit.Sort();
			// Each gathered address is filed under every collected key whose list contains it.
			// Continuing the example, the result is {bc:{51}}. Sorting first and using SortedSet
			// keep each set in ascending order.
			foreach (var svAdr in icUnitsToBeRemovedFromBCConnectedUnit)
			{

				if (connectInfo.Values.Any(p => p.Contains(svAdr)))
				{
					foreach (var key in connectInfo.Where(p => p.Value.Contains(svAdr)).Select(p => p.Key))
					{
						if (svCONList.ContainsKey(key.Value))
						{
							svCONList[key.Value].Add(svAdr);
						}
						else
						{
							svCONList[key.Value] = new SortedSet<int> { svAdr };
						}
					}
				}
			}

			return svCONList;
		}

		/// <summary>
		/// 機種ラベルをゲットする
		/// </summary>
		/// <returns></returns>
		public string GetKisyuLabel(bool isConvPbUnitTypeName = false)
		{
			// An identification or lump-monitor name, when one exists, wins over any
			// attribute-code rule.
			if (this._canLumpMonitor && !String.IsNullOrEmpty(this.UnitTypeName))
			{
				return isConvPbUnitTypeName ? this.ProductBrandUnitTypeName : this.UnitTypeName;
			}

			switch (this._attributeCode)
			{
				case 132:
				case 166:
					// Attribute codes 132 and 166 use the type-name path only when lump monitoring
					// is on; otherwise they fall back to the table like the default case.
					if (this._canLumpMonitor)
					{
						return isConvPbUnitTypeName ? this.MainteToolNetLibrary.ProductBrandModels.ConvertUnitTypeName(GetKisyuLabelFromUnitTypeName()) : GetKisyuLabelFromUnitTypeName();
					}
					return isConvPbUnitTypeName ? this.MainteToolNetLibrary.ProductBrandModels.ConvertUnitTypeName(GetKisyuLabelFromTable()) : GetKisyuLabelFromTable();
				case 131:
				case 155:
				case 167:
				case 168:
				case 169:
					return isConvPbUnitTypeName ? this.MainteToolNetLibrary.ProductBrandModels.ConvertUnitTypeName(GetKisyuLabelFromUnitTypeName()) : GetKisyuLabelFromUnitTypeName();
				default:
					return isConvPbUnitTypeName ? this.MainteToolNetLibrary.ProductBrandModels.ConvertUnitTypeName(GetKisyuLabelFromTable()) : GetKisyuLabelFromTable();
			}
		}

		/// <summary>
		///   機種名を取得します。
		/// </summary>
		/// <param name="unitTypeName"></param>
		/// <returns>機種名を返却します。</returns>
		public bool ExtractKisyLabelFromUnitTypeName(string unitTypeName, out string kisyuLabel)
		{
			kisyuLabel = "";

			// The marker is getAdrString() with MHEADER removed, searched for with ordinal
			// comparison. Everything before it, trimmed, is the label. For example, a marker found
			// at index 10 keeps characters 0–9. A null name throws.
			int adrIndex = unitTypeName.IndexOf(getAdrString().Replace(MHEADER, ""), StringComparison.Ordinal);
			if (adrIndex > -1)
			{
				kisyuLabel = unitTypeName.Remove(adrIndex).Trim();
				return true;
			}

			return false;
		}

		/// <summary>
		/// ユニット種別名から機種ラベルを取得する
		/// </summary>
		private string GetKisyuLabelFromUnitTypeName()
		{

			// GetUnitTypeName(false) skips the brand conversion, because GetKisyuLabel applies
			// ConvertUnitTypeName to the result itself.
			var unitTypeName = GetUnitTypeName(false);
			if(String.IsNullOrEmpty(unitTypeName))
			{
				// An empty name falls back to the outdoor-unit name builder.
				return MakeUnitTypeNameForOutDoorUnit();
			}

			string kisyuLabel;
			if( ExtractKisyLabelFromUnitTypeName(unitTypeName, out kisyuLabel) )
			{
				unitTypeName = kisyuLabel;
			}

			return unitTypeName;
		}

		/// <summary>
		/// モニタテーブルまたは機種コードから機種ラベルを取得する
		/// </summary>
		private string GetKisyuLabelFromTable()
		{
			// These unit kinds get a fixed label before any table lookup.
			if (this.IsKimukoh()
				|| this.IsHVRFIC())
			{
				return "Kimuko-";
			}

			// 品番Slimを設定する
			if (this.IsMds())
			{
				return this.GetMdsUnitTypeName();
			}

			// When no loader has been set, one is created from the global language and option
			// settings and loaded once. It is then kept in the field for later calls.
			if (this._monTblLoader == null)
			{
				this._monTblLoader = new MonitorTableLoader(English.IsEnglish, Options.IsDevelop, Options.IsUS);
				this._monTblLoader.LoadTableFile();
			}

			string retVal = this._monTblLoader.GetKisyuLabel(this);
			if (!String.IsNullOrEmpty(retVal))
			{
				return retVal;
			}

			// When the table gives no label, the name is derived from the kisyu code.
			return this.GetKisyuNameByKisyuCode();
		}

		/// <summary>
		/// 品番Slimの機種名称を設定する
		/// </summary>
		/// <returns></returns>
		private string GetMdsUnitTypeName()
		{
			var ctrl = this as IOperationStatus;
			// Only units that report themselves as Mds and implement IOperationStatus get a name;
			// for any other unit the result is "".
			if (!this.IsMds() || ctrl == null)
			{
				return "";
			}

			string unitType = "";
			Dictionary<int, string> dict = new Dictionary<int, string>();
			// Kisyu codes other than 138 and 141 keep an empty prefix and an empty table, so the
			// result is "".
			switch (this.KisyuCode)
			{
				case 138:
					unitType = "Slim CRC";
					dict = this._crcxTypeNoTable;
					break;
				case 141:
					unitType = "Slim Mex";
					dict = this._sMexTypeNoTable;
					break;
			}

			// A table entry keyed by the unit's capacity is appended to the prefix when one
			// exists; without one, only the prefix is returned.
			if (dict.ContainsKey(ctrl.Capacity))
			{
				unitType += dict[ctrl.Capacity];
			}

			return unitType;
		}

		/// <summary>
		///   機種種別名を取得します。
		/// </summary>
		/// <param name="isConvPbUnitTypeName">処理形態を製品ブランド採用する場合はここにTrueを指定する。</param>
		/// <returns></returns>
		public string GetUnitTypeName(bool isConvPbUnitTypeName = false)
		{
			// Because && binds tighter than ||, the lump-monitor case needs a non-empty name,
			// while either override flag is enough even when the name is empty.
			if (IsOverrideTypeName || IsOverrideTypeNameByUnitIdentification || _canLumpMonitor && this.UnitTypeName != "")
			{
				//ソフトウェア・バージョン
				string mainSw = (int)Val(Left(_softwareVersion, 2)) + "." + Mid(_softwareVersion, 3, 2);

				//補助ソフトウェア・バージョン
				string subSw = (int)Val(Left(_subSoftwareVersion, 2)) + "." + Mid(_subSoftwareVersion, 3, 2);

				// Versions are shown as the numeric value of the first two characters, a dot, then
				// characters 3–4. For example, "0512" becomes "5.12".
				string name = isConvPbUnitTypeName ? this.ProductBrandUnitTypeName : this.UnitTypeName;
				// The form without the sub version is used only when the formatted sub version is
				// exactly "255.255".
				if (subSw == "255.255")
				{
					//機種言語名	「UNIT」	アドレス	メインROMバージョン
					name = String.Format("{0} {1}{2} SW ver.{3}", name, getAdrString(), _address.ToString(ValidDigit5), mainSw);
				}
				else
				{
					//機種言語名	「UNIT」	アドレス	メインROMバージョン	補助ROMバージョン
					name = String.Format("{0} {1}{2} SW ver.{3}(sw.{4})", name, getAdrString(), _address.ToString(ValidDigit5), mainSw, subSw);
				}
				return name;
			}

			if (this._monTblLoader == null)
			{
				this._monTblLoader = new MonitorTableLoader(English.IsEnglish, Options.IsDevelop, Options.IsUS);
				this._monTblLoader.LoadTableFile();
			}

			// The table returns a template, and its placeholders are filled below.
			String unittypename = _monTblLoader.GetDisplayUnitType(this);

			// Capacity comes from IOperationStatus first, then from IBranchController, and stays 0
			// for other units.
			if (unittypename != "")
			{

				int capacity = 0;
				if (this is IOperationStatus)
				{
					capacity = ((IOperationStatus)this).Capacity;
				}
				else if (this is IBranchController)
				{
					capacity = ((IBranchController)this).Capacity;
				}

				unittypename = unittypename.Replace(TEXT_CAPACITY, capacity.ToString());
				unittypename = unittypename.Replace(TEXT_ADDRESS, _address.ToString(ValidDigit5));
				unittypename = unittypename.Replace(TEXT_MAIN_VERSION, Val(Left(_softwareVersion, 2)) + "." + Mid(_softwareVersion, 3, 2));
				unittypename = unittypename.Replace(TEXT_SUB_VERSION, Val(Left(_subSoftwareVersion, 2)) + "." + Mid(_subSoftwareVersion, 3, 2));
				unittypename = unittypename.Replace(TEXT_CAPACITY3, Right(capacity.ToString(ValidDigit3), 2));
				unittypename = unittypename.Replace(TEXT_CH_CAPACITY1, ConvCHCapa(capacity));
				unittypename = isConvPbUnitTypeName ? this.MainteToolNetLibrary.ProductBrandModels.ConvertOperationMonitorUnitTypeName(this, unittypename) : unittypename;
			}
			else
			{

				// When the table has no template, a fixed-width text is built per attribute code.
				// Attribute codes not matched by any branch return the empty table result.
				if (_attributeCode == 131 || _attributeCode == 132 || _attributeCode == 152 ||
					 _attributeCode == 155 || _attributeCode == 167 || _attributeCode == 168)
				{
					return MakeUnitTypeNameForOutDoorUnit();
				}
				// PAC SF20 スリム型
				else if (_attributeCode == 130)
				{
					String sSpace = Space(36);

					// Only the first three characters of the unit type are compared to choose
					// between the two resource texts.
					if (Left(_unitType, 3) == "SF2")
					{
						unittypename = LST_TEXT.LstText11007;
					}
					else
					{
						unittypename = LST_TEXT.LST_TEXT17001;
					}


					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}

					// Right(Space(4) + capacity, 4) right-aligns the capacity in four characters;
					// for example, 80 becomes "  80".
					sSpace = SetStrTo(sSpace, 25, 13, Right(Space(4) + capacity, 4) + Properties.Resources.UnitAttribute_004);
					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));
					unittypename = sSpace;
				}
				else if (_attributeCode == 145)
				{
					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}

					String sSpace = Space(36);

					if (_kisyuCode == 131)
					{
						unittypename = LST_TEXT.LST_TEXT17015;
						sSpace = SetStrTo(sSpace, 25, 13, Right(Space(4) + capacity, 4) + _unitType);//ユニット種別
					}
					else
					{
						unittypename = LST_TEXT.LST_TEXT11008;
						sSpace = SetStrTo(sSpace, 25, 13, Right(Space(4) + capacity, 4) + _unitType);//ユニット種別
					}
					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;
				}
				else if (_attributeCode == 147)
				{
					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}
					String sSpace = Space(36);

					unittypename = LST_TEXT.LST_TEXT17017;

					// InStr gives the 1-based position of the first "/". For example, with "AB/C"
					// and capacity 80, iBun is 3 and the field becomes "AB/" + "80" + "/C",
					// because Mid starts at the slash itself.
					int iBun = InStr(_unitType, "/", CompareMethod.Text);
					sSpace = SetStrTo(sSpace, 25, 13, Left(_unitType, iBun) + Left(capacity.ToString(), 4) + Mid(_unitType, iBun));//ユニット種別
					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;
				}
				else if (_attributeCode == 133)
				{
					String sSpace = Space(36);

					unittypename = LST_TEXT.LST_TEXT17016;

					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;

				}
				else if (_attributeCode == 146)
				{
					String sSpace = Space(36);

					unittypename = LST_TEXT.LST_TEXT17015;

					// Type code 17 leaves the capacity and unit type field blank.
					if (_typeCode != 17)
					{
						int capacity = 0;
						if (this is IOperationStatus)
						{
							capacity = ((IOperationStatus)this).Capacity;
						}
						sSpace = SetStrTo(sSpace, 25, 13, Right(Space(4) + capacity, 4) + _unitType);
					}

					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;

				}
				else if (_attributeCode == 128 && _kisyuCode == 239)
				{
					//ヒートポンプ
					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}
					String sSpace = Space(36);

					sSpace = SetStrTo(sSpace, 2, 2, HEATPUMP);
					sSpace = SetStrTo(sSpace, 6, 7, SER + Right(_address.ToString(ValidDigit5), 3));
					sSpace = SetStrTo(sSpace, 14, 11, Properties.Resources.UnitAttribute_003 + capacity.ToString(ValidDigit8));
					sSpace = SetStrTo(sSpace, 28, 8, LST_TEXT.LST_TEXT17006 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;
				}
				else if (_attributeCode == 128 && (_kisyuCode >= 33 && _kisyuCode <= 36))
				{
					// Both attributes default to 1, and English mode keeps them at 1.
					int iAttr1 = 1;
					int iAttr2 = 1;

					if (!English.IsEnglish
						&& this is IIndoorSeries)
					{
						// Each mask followed by a division yields 0 or 1: bit 4 of SlimReibaiType
						// gives iAttr1 and bit 5 gives iAttr2. For example, 48 gives 1 and 1, and
						// 16 gives 1 and 0.
						iAttr1 = (16 & ((IIndoorSeries)this).SlimReibaiType) / 16;
						iAttr2 = (32 & ((IIndoorSeries)this).SlimReibaiType) / 32;

						// Factory code 2 with a sub version of at least 10 (for example, "1005"
						// gives 1005 / 100 = 10) forces iAttr2 to 1.
						if (_factoryPlaceCode == 2 && (int)Val(SubSoftwareVersion) / 100 >= 10)
						{
							iAttr2 = 1;
						}
					}

					// This branch uses a 60-character layout and returns directly, skipping the
					// common return at the end.
					String sSpace = Space(60);

					var tempUnittypename = MakeSlimIndoorTypeName(KisyuCode, iAttr1, iAttr2);
					// The version field starts at column 27 in English and 26 otherwise, and its
					// width shrinks to match, so it always ends at column 49.
					int iAdj = English.IsEnglish ? 27 : 26;
					sSpace = SetStrTo(sSpace, 2, tempUnittypename.Length, tempUnittypename);
					sSpace = SetStrTo(sSpace, 16, 9, getAdrString() + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, iAdj, 50 - iAdj, Properties.Resources.UnitAttribute_005 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2) + Properties.Resources.UnitAttribute_006 + Val(Left(_subSoftwareVersion, 2)) + GetDecimalPoint() + MidB(_subSoftwareVersion, 3, 2));
					return sSpace;
				}
				else if (_attributeCode == 128 && _kisyuCode == 87)
				{
					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}
					String sSpace = Space(36);

					// SetStrTo replaces characters in place, so the version text placed at column
					// 16 overwrites any part of the name field that reaches that column.
					sSpace = SetStrTo(sSpace, 2, 15, MAKEUP_COOLING + Right(capacity.ToString(), 4) + LST_TEXT.LST_TEXT17025);
					sSpace = SetStrTo(sSpace, 20, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));
					unittypename = sSpace;
				}
				else if (_attributeCode == 128 && _kisyuCode == 0x1B)
				{
					String sSpace = Space(36);

					unittypename = LST_TEXT.LST_TEXT17015;

					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}

					sSpace = SetStrTo(sSpace, 25, 13, Right(Space(4) + capacity, 4) + _unitType);
					sSpace = SetStrTo(sSpace, 2, 4, unittypename);
					sSpace = SetStrTo(sSpace, 6, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
					sSpace = SetStrTo(sSpace, 16, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

					unittypename = sSpace;
				}
				else if (_attributeCode == 127)
				{
					int capacity = 0;
					if (this is IOperationStatus)
					{
						capacity = ((IOperationStatus)this).Capacity;
					}

					// For attribute 127, only kisyu 17 with type 1 builds a layout; every other
					// unit keeps the empty table result.
					if (_kisyuCode == 17 && _typeCode == 1)
					{
						String sSpace = Space(38);

						if (English.IsEnglish)
						{
							// Adding 100 and keeping the last two digits zero-pads the capacity;
							// for example, 5 gives "105" and then "05".
							sSpace = SetStrTo(sSpace, 2, 8, LST_TEXT.LST_TEXT17009 + Right((100 + capacity).ToString(), 2) + LST_TEXT.LST_TEXT17010);
						}
						else
						{
							sSpace = SetStrTo(sSpace, 2, 12, LST_TEXT.LST_TEXT17011 + Right((100 + capacity).ToString(), 2) + LST_TEXT.LST_TEXT17009);
						}

						sSpace = SetStrTo(sSpace, 16, 9, Properties.Resources.UnitAttribute_001 + _address.ToString(ValidDigit5));
						sSpace = SetStrTo(sSpace, 28, 9, LST_TEXT.LST_TEXT17004 + Val(Left(_softwareVersion, 2)) + GetDecimalPoint() + MidB(_softwareVersion, 3, 2));

						unittypename = sSpace;
					}
				}
			}

			return unittypename;
		}
		/// <summary>
		///   機種キーを取得します。
		///   ユーティリティ名キー設定からのUnitType参照用
		/// </summary>
		/// <returns>属性コード+機種コード+工場生産場所+仕様コード+種別コード</returns>
		public string GetUnitKey()
		{
			// The key is attribute and kisyu as two hex digits each, the low hex digit of the
			// factory code and of the MNET spec, then the type code in decimal. For example, 128,
			// 33, 2, 5, 12 gives "80212512".
			string unitkey = string.Format("{0:X2}{1:X2}{2:X1}{3:X1}{4}", _attributeCode, _kisyuCode, _factoryPlaceCode & 0xF, _mSpec & 0xF, _typeCode);

			// Type codes above 255 widen only the attribute code to four hex digits; the type code
			// stays decimal. For example, type 300 gives "00802125300".
			if (this.TypeCode > 0xff)
			{
				unitkey = string.Format("{0:X4}{1:X2}{2:X1}{3:X1}{4}", _attributeCode, _kisyuCode, _factoryPlaceCode & 0xF, _mSpec & 0xF, _typeCode);
			}

			return unitkey;
		}


		/// <summary>
		/// 接続機器に応じた方法でユニットからユニット種別名を読み出す
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		internal string ReadUnitTypeName(int address)
		{
			try
			{
				// The read method depends on the connected device. Any exception raised during
				// communication is swallowed and reported as "", the same as an unsupported
				// device.
				switch (this._mtNetPackage.OpeMode.ConnectDevice)
				{
					case OperateMode.ConnectDeviceType.MnConverter:
						return this.ReadUnitTypeNameByLumpPolling(address);
					case OperateMode.ConnectDeviceType.G50:
						if (this._mtNetPackage.IsG50Protocol())
						{
							return this.ReadUnitTypeNameByLumpPolling(address);
						}
						else
						{
							return this.ReadUnitTypeNameByMultiPolling(address);
						}
					case OperateMode.ConnectDeviceType.DataStorage:
						return this.ReadUnitTypeNameByPolling(address);
					default:
						return "";
				}
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// ユニット種別名要求を一括で送信し、全応答を受信する
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		private string ReadUnitTypeNameByLumpPolling(int address)
		{
			// One request asks for every part of the name in a single session, and the response
			// set must pass the completeness check.
			SessionInfo info = MnetCommandsGenerator.UnitTypeMonReq(address);

			int failedCounter = 0;

			SessionInfo responseInfo = null;
			do
			{
				CommandSet cmdSet = this._mtNetPackage.MonManager.MultiPolling(new CommandSet(info));

				if (cmdSet[0].HasResponse()
					&& IsValidUnitTypeMonResList(cmdSet[0].ResponseCommands))
				{
					responseInfo = cmdSet[0];
					break;
				}

				// A G50 connection gets a single attempt; other devices try up to three times
				// before giving up.
				if (this._mtNetPackage.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
				{
					return "";
				}

				failedCounter++;
			} while (failedCounter < 3);

			if (responseInfo == null)
			{
				return "";
			}

			return JoinUnitTypeName(responseInfo.ResponseCommands);
		}

		/// <summary>
		/// ユニット種別名要求を番号ごとにまとめて送信する
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		private string ReadUnitTypeNameByMultiPolling(int address)
		{
			List<String> responses = new List<string>();
			// Request number 1 is sent first because its response states how many parts the name
			// has.
			SessionInfo buf = MnetCommandsGenerator.UnitTypeMonReq(address, 1);
			SessionInfo responseInfo = this._mtNetPackage.MonManager.MultiPolling(new CommandSet(buf))[0];

			if (!responseInfo.HasResponse())
			{
				return "";
			}
			// If any response is not a unit type response, the read is abandoned.
			if (responseInfo.ResponseCommands.Find(x => !x.StartsWith(MnetRecieveCommands.UnitTypeMonRes)) != null)
			{
				return "";
			}

			int endNo = this.GetUnitTypeMonResCount(responseInfo.ResponseCommands[0]);

			CommandSet reqs = new CommandSet();
			// The remaining parts, 2 through the total, are sent together in one command set. For
			// a total of 1 the set stays empty.
			for (int reqNo = 2; reqNo <= endNo; reqNo++)
			{
				reqs.Add(MnetCommandsGenerator.UnitTypeMonReq(address, reqNo));
			}

			var responseSets = this._mtNetPackage.MonManager.MultiPolling(reqs);

			// A single missing response fails the whole read, so a partial name is never returned.
			if (responseSets.Commands.Find(x => !x.HasResponse()) != null)
			{
				return "";
			}

			responses = new List<string>();
			responses.Add(responseInfo.ResponseCommands[0]);
			responseSets.Commands.ForEach(n => responses.Add(n.ResponseCommands[0]));

			if (!this.IsValidUnitTypeMonResList(responses))
			{
				return "";
			}

			return this.JoinUnitTypeName(responses);
		}

		/// <summary>
		/// ユニット種別名要求を1件ずつ送信する
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		private string ReadUnitTypeNameByPolling(int address)
		{
			// Each part is requested with its own polling call, starting with number 1 to learn
			// the total.
			SessionInfo buf = MnetCommandsGenerator.UnitTypeMonReq(address, 1);

			string response = this._mtNetPackage.MonManager.Polling(buf.RequestCommand, buf.SendAddress);

			if (String.IsNullOrEmpty(response))
			{
				return "";
			}
			if (!response.StartsWith(MnetRecieveCommands.UnitTypeMonRes))
			{
				return "";
			}

			List<String> responses = new List<string>();
			responses.Add(response);

			int endNo = this.GetUnitTypeMonResCount(response);

			for (int reqNo = 2; reqNo <= endNo; reqNo++)
			{
				buf = MnetCommandsGenerator.UnitTypeMonReq(address, reqNo);

				string responseWork = this._mtNetPackage.MonManager.Polling(buf.RequestCommand, buf.SendAddress);

				// An empty answer to any later part aborts the read. The prefix check for the
				// later parts happens in IsValidUnitTypeMonResList.
				if (String.IsNullOrEmpty(responseWork))
				{
					return "";
				}

				responses.Add(responseWork);
			}

			if (!this.IsValidUnitTypeMonResList(responses))
			{
				return "";
			}

			return this.JoinUnitTypeName(responses);
		}

		/// <summary>
		/// ユニット種別名応答の総数を取得する
		/// </summary>
		/// <param name="response"></param>
		/// <returns></returns>
		private int GetUnitTypeMonResCount(string response)
		{
			MnetCommand buf = new MnetCommand(response);

			// The fourth operand is parsed as hex and its low nibble is the number of parts. For
			// example, "23" gives 0x23, which means 3 parts.
			return int.Parse(buf.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier) & 0xf;
		}

		/// <summary>
		/// ユニット種別名応答の番号を取得する
		/// </summary>
		/// <param name="response"></param>
		/// <returns></returns>
		private int GetUnitTypeMonResNo(string response)
		{
			MnetCommand buf = new MnetCommand(response);

			// The high nibble of the same operand is this part's sequence number; for "23" that is
			// part 2.
			return int.Parse(buf.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier) >> 4 & 0xf;
		}

		/// <summary>
		/// ユニット種別名応答がすべて揃っているか
		/// </summary>
		/// <param name="responses"></param>
		/// <returns></returns>
		private bool IsValidUnitTypeMonResList(List<string> responses)
		{
			if (responses.Find(x => !x.StartsWith(MnetRecieveCommands.UnitTypeMonRes)) != null)
			{
				return false;
			}

			// The total is read from the first response, and the number of responses must match it
			// exactly.
			int endNo = this.GetUnitTypeMonResCount(responses[0]);

			if (endNo != responses.Count)
			{
				return false;
			}

			// Sorting changes the caller's list in place. This puts the parts in sequence order
			// for the check below, and JoinUnitTypeName then concatenates them in that sorted
			// order.
			responses.Sort();
			for (int i = 1; i <= endNo; i++)
			{
				// Position i must hold part i. For example, a three-part set must contain parts 1,
				// 2 and 3, each exactly once.
				if (i != this.GetUnitTypeMonResNo(responses[i - 1]))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// ユニット種別名応答を連結する
		/// </summary>
		/// <param name="responses"></param>
		/// <returns></returns>
		private string JoinUnitTypeName(List<string> responses)
		{
			StringBuilder unitName = new StringBuilder();
			// The name text of each response is appended in list order, so the caller must pass a
			// list already sorted by IsValidUnitTypeMonResList.
			responses.ForEach(response => { string unitNameBuf; MnetCommandsAnalyzer.UnitTypeMonRes(response, out unitNameBuf); unitName.Append(unitNameBuf); });

			return unitName.ToString();
		}

		/// <summary>
		/// ユニット識別情報監視
		/// </summary>
		/// <param name="hasUnitIdentificationFunction"></param>
		/// <param name="monitorMode"></param>
		/// <param name="isIndirectOnly"></param>
		public void MonitorUnitIdentificationInfo(bool hasUnitIdentificationFunction, IndividualMonitorMode monitorMode, bool isIndirectOnly = false)
		{
			// 対応していないユニットは以降の処理を実施しない
			if (!hasUnitIdentificationFunction)
			{
				return;
			}

			// A new management object is created per call, and it communicates through this unit's
			// library.
			UnitInformationManagement unitInformation = new UnitInformationManagement(this.MainteToolNetLibrary);

			// With isIndirectOnly set, the unit's own identification data is not read again, and
			// only the indirect units are refreshed in Detail mode.
			if (!isIndirectOnly)
			{
				MonitorInfo idInfo = unitInformation.MonitorUnitIdentificationInfo(this.Address);
				this.SetUnitIdentificationInfo(idInfo);
			}

			if (monitorMode == IndividualMonitorMode.Detail)
			{
				// Detail mode replaces the indirect unit collection entirely before reading
				// identification data for each of those units.
				this.IndirectUnits = unitInformation.MonitorIndirectUnits(this.Address);
				unitInformation.MonitorUnitIdInfoForIndirectUnit(this.Address, this.IndirectUnits);
			}
		}

		/// <summary>
		/// ユニット識別情報を設定
		/// </summary>
		/// <param name="idInfo"></param>
		public void SetUnitIdentificationInfo(MonitorInfo idInfo)
		{
			// SetUnitTypeName also clears the cached brand name. Setting a write state other than
			// No then makes the identification name take precedence.
			this.SetUnitTypeName(idInfo.TypeName);
			this.WriteSts_TypeName = idInfo.WriteSts_TypeName;
			this.WriteResponseSts_TypeName = idInfo.WriteResponseSts_TypeName;
			this.SerialNumber = idInfo.SerialNumber;
			this.WriteSts_SerialNumber = idInfo.WriteSts_SerialNumber;
			this.WriteResponseSts_SerialNumber = idInfo.WriteResponseSts_SerialNumber;
		}

		/// <summary>
		/// バージョン表示を省略するか
		/// </summary>
		/// <returns></returns>
		private bool IsVersionOmitted()
		{
			return false;
		}

		/// <summary>
		/// 文字列の指定位置に文字列を埋め込む
		/// </summary>
		/// <param name="baseString">元の文字列</param>
		/// <param name="startPos">開始位置（1始まり）</param>
		/// <param name="length">埋め込む長さ</param>
		/// <param name="insertString">埋め込む文字列</param>
		/// <returns></returns>
		private string SetStrTo(string baseString, int startPos, int length, string insertString)
		{
			string result = "";
			// startPos is 1-based, and only characters up to startPos - 1 are kept in front of the
			// inserted text.
			int headLength = startPos - 1;
			// `length` only limits how many base characters are replaced; the whole insertString
			// is still inserted. For example, inserting "ABCDEF" with length 4 at position 2 of a
			// 36-character string gives 1 + 6 + 31 = 38 characters.
			int insertLength = insertString.Length > length ? length : insertString.Length;
			int tailPos = headLength + insertLength + 1;
			// A start position of 1 or a base string that is too short gives "". Later SetStrTo
			// calls on that result also return "".
			if (headLength > 0 && baseString.Length >= headLength && baseString.Length >= tailPos)
			{
				result = Mid(baseString, 1, headLength) + insertString + Mid(baseString, tailPos);
			}
			return result;
		}

		/// <summary>
		/// 室外機の能力コードを名称化
		/// </summary>
		/// <param name="capa"></param>
		/// <returns></returns>
		public string ConvCHCapa(int capa)
		{
			var ret = "";
			// Capacity codes 101, 150 and 300 share the standard suffix. Any code without a case,
			// for example 0, gets the no-table suffix.
			switch (capa)
			{
				//冷暖	標準
				case 101:
				case 150:
				case 300:
					ret = LST_TEXT.LAB_CHSUFFIX;
					break;
				//冷暖	低騒音型
				case 102:
					ret = LST_TEXT.LAB_CHSUFFIX_Silent;
					break;
				//冷暖	HTSF
				case 201:
					ret = LST_TEXT.LAB_CHSUFFIX_HTSF;
					break;
				case 202:
					ret = LST_TEXT.LAB_CHSUFFIX_ShortCity;
					break;
				//その他全て
				default:
					ret = LST_TEXT.LAB_CHSUFFIX_NoTable;
					break;
			}

			return ret;
		}

		/// <summary>
		/// 機種コード66～74の室外ユニットか
		/// </summary>
		/// <returns></returns>
		internal bool IsOutdoorKisyuCode66To74()
		{
			bool ret = false;
			// True only for attribute codes 131 or 155 with kisyu codes 66 to 74 inclusive.
			if (_attributeCode == 131 || _attributeCode == 155)
			{
				if (_kisyuCode >= 66 && _kisyuCode <= 74)
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// 冷凍機ユニットか
		/// </summary>
		/// <returns></returns>
		public bool IsRefrigeratingUnit()
		{
			if (_attributeCode == 131 || _attributeCode == 155)
			{
				// Kisyu codes 64 to 79 count, except 66, 70 and 71. IsRefrigeratingUnit2 applies
				// the same range without these exclusions.
				if (64 <= _kisyuCode && _kisyuCode <= 79)
				{
					int kisyu = KisyuCode;
					if (kisyu == 66 || kisyu == 70 || kisyu == 71)
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 冷凍機ユニットか（機種コード範囲のみで判定）
		/// </summary>
		/// <returns></returns>
		public bool IsRefrigeratingUnit2()
		{
			if (_attributeCode == 131 || _attributeCode == 155)
			{
				if (64 <= _kisyuCode && _kisyuCode <= 79)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 冷媒回路図上の冷凍機ユニットか
		/// </summary>
		/// <returns></returns>
		public bool IsRefrigerantCircuitRefrigeratorUnit()
		{
			// Unlike the two checks above, this one accepts attribute 131 only, not 155.
			if (_attributeCode == 131 && 64 <= _kisyuCode && _kisyuCode <= 79)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 機種コード81,82の室内ユニットか
		/// </summary>
		/// <returns></returns>
		internal bool IsIndoorKisyuCode81Or82()
		{
			if (_attributeCode != 128)
			{
				return false;
			}
			if (_kisyuCode == 81 || _kisyuCode == 82)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// まとめ監視される換気ユニットか
		/// </summary>
		/// <returns></returns>
		public bool IsLumpMonitoredVentilationUnit()
		{
			// Code 128 additionally requires the static IC support check to pass. Codes 129, 132,
			// 137 and 166 need only both lump-monitor flags.
			switch (_attributeCode)
			{
				case 128:
					if (!UnitAttributeIC.IsIndividualIdentificationMonitorSupportable(_kisyuCode, _typeCode))
					{
						return false;
					}
					if (CanUseLumpMonitor && CanIdentificationIndividualResponse)
					{
						return true;
					}
					return false;
				case 129:
				case 132:
				case 137:
				case 166:
					if (CanUseLumpMonitor && CanIdentificationIndividualResponse)
					{
						return true;
					}
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// 新メモリDIPスイッチ監視に対応しているか
		/// </summary>
		/// <param name="adr"></param>
		/// <returns></returns>
		internal bool CanNewMemoryDipSwitchMonitor(int adr)
		{
			SessionInfo info = MnetCommandsGenerator.NewMemoryDipSWMonReq(adr);
			// The request is polled directly at the given address. An empty answer, or one equal
			// to MemoryMon followed by CGA regardless of letter case, means the unit does not
			// support it.
			string strResult = _mtNetPackage.MonManager.Polling(info.RequestCommand, adr);

			if (string.IsNullOrEmpty(strResult)
				|| strResult.ToUpper() == (MnetRecieveCommands.MemoryMon + CGA))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 機能識別応答を既定値で作成し、既定で判定できるユニットか返却する
		/// </summary>
		internal bool IsDefaultFunctionIdentification(string unitTypeMonRes, out FunctionIdentifyMonResModel id)
		{
			// The defaults describe a unit without lump monitoring, with 10 pre-error records and
			// no maintenance-command pre-error monitor. Callers receive this model even when false
			// is returned.
			id = new FunctionIdentifyMonResModel()
			{
				CanLumpMonitor = false,
				CanIdentificationIndividualResponse = false
				,
				PreErrorDataCount = 10,
				IsMultiplePreErrorData = false
				,
				CanPreErrorMonitorByMaintenanceCommand = false
			};
			// A response that starts with the EcoV converter word is decided from the defaults,
			// and so is attribute 131 with kisyu 8 to 10.
			if (!String.IsNullOrEmpty(unitTypeMonRes)
				&& unitTypeMonRes.StartsWith(CommunicationWord.EcoV_Converter))
			{
				return true;
			}

			if (_attributeCode == 131)
			{
				switch (KisyuCode)
				{
					case 8:
					case 9:
					case 10:
						return true;
					default:
						return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Pumyユニットか
		/// </summary>
		/// <returns></returns>
		public bool IsPumyUnit()
		{
			if (_attributeCode != 131)
			{
				return false;
			}
			// The raw kisyu code is cast to eKisyuCodes, so any value compares without error.
			eKisyuCodes kisyu = (eKisyuCodes)_kisyuCode;
			if (kisyu == eKisyuCodes.IC_Slim || kisyu == eKisyuCodes.OC_Slim_Inverter_R410A)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 種別名を持たないPumyユニットか
		/// </summary>
		/// <returns></returns>
		public bool IsTypeNameLessPumyUnit()
		{
			if (IsPumyUnit())
			{
				// Only type codes 214 and 215 count, and an identification name overrides the
				// missing type name.
				if (TypeCode == 214 || TypeCode == 215)
				{
					return !IsOverrideTypeNameByUnitIdentification;
				}
			}
			return false;
		}

		public static bool IsDTR(int attr, int kisyu)
		{
			// Attribute 176 matches kisyu 113 to 115, and attribute 178 matches kisyu 6; any other
			// attribute is false.
			switch (attr)
			{
				case 176:
					if (kisyu >= 113 && kisyu <= 115)
					{
						return true;
					}
					break;
				case 178:
					if (kisyu == 6)
					{
						return true;
					}
					break;
			}
			return false;
		}

		public bool IsEcovBrineCooler()
		{
			// Attribute 176 with kisyu 116, or 178 with kisyu 7, is true; any other pair is false.
			switch (_attributeCode)
			{
				case 176:
					if (_kisyuCode == 116)
					{
						return true;
					}
					break;
				case 178:
					if (_kisyuCode == 7)
					{
						return true;
					}
					break;
				default:
					return false;
			}
			return false;
		}

		public static bool IsEcovOutdoor(int attributeCode, int kisyuCode)
		{
			if (attributeCode == 131 || attributeCode == 155)
			{
				// Kisyu 67 or 72 to 74 under attribute 131 or 155 is true; 68 to 71 are not
				// included.
				if (kisyuCode == 67 || (kisyuCode >= 72 && kisyuCode <= 74))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsEcovOutdoor()
		{
			return IsEcovOutdoor(AttributeCode, KisyuCode);
		}

		public bool IsRAC_MSeries()
		{
			if (_attributeCode != 128)
			{
				return false;
			}
			if (_kisyuCode == 124)
			{
				return true;
			}
			return false;
		}

		public static bool IsSlim_By2184KisyuCode(int kisyuCode)
		{
			// The code is cast to eKisyuCodes and compared with the two slim members.
			eKisyuCodes kisyu = (eKisyuCodes)kisyuCode;
			if (kisyu == eKisyuCodes.IC_Slim || kisyu == eKisyuCodes.IC_P_series)
			{
				return true;
			}
			return false;
		}

		public static bool IsSlim_ByDBKisyuCode(int kisyuCode)
		{
			// Inclusive range 33 to 36, the same range used for the slim indoor layout in
			// GetUnitTypeName.
			if (kisyuCode >= 33 && kisyuCode <= 36)
			{
				return true;
			}
			return false;
		}

		public static bool IsPacSf16MkSlim_By2184KisyuCode(int kisyuCode, int typeCode, out int newTypeCode)
		{
			// The out value is the input type code unless the match succeeds. For example, kisyu
			// 12 with type 81 yields true and 35.
			newTypeCode = typeCode;
			if (kisyuCode != 12)
			{
				return false;
			}
			if (typeCode == 81 || typeCode == 82)
			{
				newTypeCode = 35;
				return true;
			}
			return false;
		}

		public static bool IsUnderM3Unit(int mSpec)
		{
			// The 999 unknown sentinel counts as below M3, as does any spec below 4.
			return mSpec >= 999 || mSpec < 4;
		}

		public static bool IsCityMultiOutdoor(int attributeCode, int kisyuCode)
		{
			// This is the complement, within attributes 131 and 155, of the 64 to 79 range used by
			// IsRefrigeratingUnit2.
			return (attributeCode == 131 || attributeCode == 155) && (64 > kisyuCode || kisyuCode > 79);
		}

		public bool IsCityMultiOutdoor()
		{
			return IsCityMultiOutdoor(_attributeCode, _kisyuCode);
		}

		public static bool IsQAHV(int attributeCode, int kisyuCode, int typeCode)
		{
			// Attribute 176 needs kisyu 32, attribute 177 needs kisyu 1 to 4, and both need type
			// 3, 4 or 8.
			int[] kisyuCodes = new int[] { 1, 2, 3, 4 };
			int[] typeCodes = new int[] { 3, 4, 8 };
			switch (attributeCode)
			{
				case 176:
					return kisyuCode == 32 && typeCodes.Contains(typeCode);
				case 177:
					return kisyuCodes.Contains(kisyuCode) && typeCodes.Contains(typeCode);
				default:
					return false;
			}
		}

		public bool IsQAHV()
		{
			return IsQAHV(AttributeCode, KisyuCode, TypeCode);
		}

		public static bool IsHbcVertical(int attributeCode, int kisyuCode, int typeCode)
		{
			switch (attributeCode)
			{
				case 167:
					// Attribute 167 needs kisyu 4 with type 7 or 9; attribute 168 needs kisyu 5
					// with type 16.
					return kisyuCode == 4 && (typeCode == 7 || typeCode == 9);
				case 168:
					return kisyuCode == 5 && typeCode == 16;
				default:
					return false;
			}
		}

		public bool IsHbcVertical()
		{
			return IsHbcVertical(AttributeCode, KisyuCode, TypeCode);
		}

		public static bool IsHbcVerticalSeparate(int attributeCode, int kisyuCode, int specVer)
		{
			// Unlike IsHbcVertical, this check uses the spec version parsed from the attribute
			// response, so it stays false until SetUnitAttrRes has run.
			return attributeCode == 167 && (kisyuCode == 4 && specVer == 33);
		}

		public bool IsHbcVerticalSeparate()
		{
			return IsHbcVerticalSeparate(AttributeCode, KisyuCode, SpecVersion);
		}

		public static bool IsIcFu(int attributeCode, int typeCode)
		{
			// Attribute 128 with type code 127 is true.
			return attributeCode == 128 && typeCode == 127;
		}

		public bool IsIcFu()
		{
			return IsIcFu(AttributeCode, TypeCode);
		}

		/// <summary>
		/// These virtual checks return false in this class; unit-specific subclasses may override
		/// them.
		/// </summary>
		public virtual bool HasVentilationUnitFunctionModel()
		{
			return false;
		}

		public virtual bool IsDOAS()
		{
			return false;
		}

		public virtual bool IsDOAS_Step3()
		{
			return false;
		}

		public virtual bool IsKimukoh()
		{
			return false;
		}

		public virtual bool IsHVRFIC()
		{
			return false;
		}

		/// <summary>
		/// The instance check does not call the static IsMds below, so in this class it returns
		/// false whatever the codes are.
		/// </summary>
		public virtual bool IsMds()
		{
			return false;
		}

		public static bool IsMds(int attributeCode, int kisyCode)
		{
			// Attribute 128 with kisyu 138 or 141 is true; these are the two codes handled by
			// GetMdsUnitTypeName.
			if (attributeCode != 128)
			{
				return false;
			}
			switch (kisyCode)
			{
				case 138:
				case 141:
					return true;
				default:
					return false;
			}
		}

		public virtual bool IsRmd()
		{
			// Unlike IsMds, the instance version delegates to the static code check: attribute 127
			// with kisyu 97.
			return IsRmd(this.AttributeCode, this.KisyuCode);
		}

		public static bool IsRmd(int attributeCode, int kisyCode)
		{
			if (attributeCode != 127)
			{
				return false;
			}
			switch (kisyCode)
			{
				case 97:
					return true;
				default:
					return false;
			}
		}
		public virtual bool IsHVRFSV()

		{ return false; }

		public static bool IsHVRFSV(int attributeCode, int KisyCode)
		{
			// Attribute 172 with kisyu 1 or 2 is true.
			if (attributeCode != 172)
			{
				return false;
			}
			switch (KisyCode)
			{
				case 1:
				case 2:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// データ収集監視要求
		/// </summary>
		/// <returns></returns>
		public bool DataCollectionMonitor(out bool isCollecting, out bool isNothing)
		{
			isCollecting = false;
			isNothing = false;

			// A unit without the AIC bit is reported as ready without any communication, with both
			// out values false.
			if (!this.IsIdentificationAIC)
			{
				return true;
			}

			SessionInfo sessionInfo = MnetCommandsGenerator.MaintenanceCommand9501Req(this._address);
			string response = this._mtNetPackage.MonManager.Polling(sessionInfo.RequestCommand, this._address);

			// When the response cannot be analysed, the unit is treated as still collecting and
			// false is returned.
			if (CollectingDataMonRes(response, out isCollecting, out isNothing) != MnetCommandAnalyzerResult.OK)
			{
				isCollecting = true;
				return false;
			}

			// True only when the unit is neither collecting nor reporting no data.
			return !(isCollecting || isNothing);
		}
	}
}
