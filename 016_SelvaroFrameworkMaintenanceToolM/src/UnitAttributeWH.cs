using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// WH型の属性管理クラス
	/// </summary>
	public class UnitAttributeWH : UnitAttribute, IOperationStatus, IIndoorSeries, IGroupUnit
	{
		#region "メンバー変数"

		/// <summary>
		/// 能力値
		/// </summary>
		private int _capacity;

		/// <summary>
		/// 運転状態
		/// </summary>
		private UpdateOperationStatus.OperationStatus _operationStatus;

		/// <summary>
		/// 前回異常件数
		/// </summary>  
		private int _preErrorDataNum;

		/// <summary>
		/// 異常コード
		/// </summary>
		private string _errorCode;

		/// <summary>
		/// 分岐NO
		/// </summary>
		private int _branchNo;

		/// <summary>
		/// グループNO
		/// </summary>
		private int _groupNo;

		/// <summary>
		/// 吸込空気温度
		/// </summary>
		private double _tempAirIntake;

		/// <summary>
		/// 設定空気温度
		/// </summary>
		private double _tempAirSet;

		/// <summary>
		/// 0.5℃刻み設定の対応有無
		/// 18N以降はALL.5℃単位で送受信を行うが、下位互換保持用にこの値は利用する
		/// </summary>
		private bool _isHalfStepEnabled;

		/// <summary>
		/// スリムタイプの種別
		/// </summary>
		private int _slimReibaiType;

		/// <summary>
		/// オン／オフ
		/// </summary>
		private int _onOff;

		/// <summary>
		/// モード
		/// </summary>
		private int _mode;

		#endregion

		#region "プロパティ"

		/// <summary>
		/// 属性名
		/// </summary>
		public override string AttributeName => (string)BoxedObjectCache.WH;

		/// <summary>
		/// 能力値取得処理
		/// </summary>
		public int Capacity
		{
			get
			{
				return this._capacity;
			}
		}

		/// <summary>
		/// 前回異常件数
		/// </summary>  
		public int PreErrorDataNum
		{
			get
			{
				return this._preErrorDataNum;
			}
		}

		/// <summary>
		/// 運転状態
		/// </summary>
		public UpdateOperationStatus.OperationStatus OperationStatus
		{
			get
			{
				return this._operationStatus;
			}
		}

		/// <summary>
		/// 異常コード
		/// </summary>
		public string ErrorCode
		{
			get
			{
				return this._errorCode;
			}
		}

		/// <summary>
		/// 分岐NO
		/// </summary>
		public int BranchNo
		{
			get
			{
				return this._branchNo;
			}
		}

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
		/// 吸込空気温度
		/// </summary>
		public double TempAirIntake
		{
			get
			{
				return this._tempAirIntake;
			}
		}

		/// <summary>
		/// 設定空気温度
		/// </summary>
		public double TempAirSet
		{
			get
			{
				return this._tempAirSet;
			}
		}

		/// <summary>
		/// 0.5℃刻み設定の対応有無
		/// 18N以降はALL.5℃単位で送受信を行うが、下位互換保持用にこの値は利用する
		/// </summary>
		public bool IsHalfStepEnabled
		{
			get
			{
				return this._isHalfStepEnabled;
			}
		}
		/// <summary>
		/// スリムタイプの種別
		/// </summary>
		public int SlimReibaiType
		{
			get
			{
				return this._slimReibaiType;
			}
		}

		/// <summary>
		/// オン／オフ
		/// </summary>
		public int OnOff
		{
			get
			{
				return this._onOff;
			}
		}

		/// <summary>
		/// モード
		/// </summary>
		public int Mode
		{
			get
			{
				return this._mode;
			}
		}
		#endregion

		#region "コンストラクタ"

		/// <summary>コンストラクタ</summary>
		/// <param name="adr">アドレス</param>
		/// <param name="mtNetPackage">MtNetLibraryクラスのインスタンス</param>
		public UnitAttributeWH(int adr, MainteToolNetLibrary mtNetPackage)
		{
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

			// Every reading starts at 999, meaning not yet obtained, and CanDispTempAirSet relies
			// on this. _isHalfStepEnabled and _slimReibaiType keep their defaults of false and 0,
			// and _errorCode stays null.
			this._operationStatus = UpdateOperationStatus.OperationStatus.Stop;
			this._capacity = 999;
			this._preErrorDataNum = 0;
			this._branchNo = 999;
			this._groupNo = 999;
			this._tempAirIntake = 999;
			this._tempAirSet = 999;
			this._onOff = 999;
			this._mode = 999;
		}
		#endregion

		#region "モニタ情報セット"

		/// <summary>
		/// 運転状態
		/// </summary>
		/// <param name="operationStatus">運転状態</param>
		public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
		{
			this._operationStatus = operationStatus;
		}

		/// <summary>
		/// 能力値
		/// </summary>
		/// <param name="capacity">能力値</param>
		public void SetCapacity(int capacity)
		{
			this._capacity = capacity;
		}

		/// <summary>
		/// 前回異常件数
		/// </summary>
		/// <param name="preErrorDataNum">前回異常件数</param>
		public void SetPreErrorDataNum(int preErrorDataNum)
		{
			this._preErrorDataNum = preErrorDataNum;
		}

		/// <summary>
		/// 履歴エリア全件数(10件)を返します。
		/// インドア製品は必ず10件です。
		/// </summary>
		public int ErrorHistoryNum
		{
			// Fixed at 10 regardless of what the unit reports.
			get { return 10; }
		}

		/// <summary>
		/// 異常コード
		/// </summary>
		/// <param name="errorCode">異常コード</param>
		public void SetErrorCode(string errorCode)
		{
			this._errorCode = errorCode;
		}

		/// <summary>
		/// 分岐NO
		/// </summary>
		/// <param name="branchNo">分岐NO</param>
		public void SetBranchNo(int branchNo)
		{
			this._branchNo = branchNo;
		}
		/// <summary>
		/// グループNo
		/// </summary>
		/// <param name="groupNo">グループNo</param>
		public void SetGroupNo(int groupNo)
		{
			this._groupNo = groupNo;
		}
		/// <summary>
		/// 吸込空気温度
		/// </summary>
		/// <param name="tempAirIntake">吸込空気温度</param>
		public void SetTempAirIntake(double tempAirIntake)
		{
			this._tempAirIntake = tempAirIntake;
		}

		/// <summary>
		/// 設定温度
		/// </summary>
		/// <param name="tempAirSet">設定温度</param>
		public void SetTempAirSet(double tempAirSet)
		{
			this._tempAirSet = tempAirSet;
		}

		/// <summary>
		/// 暖房半ステップ刻み設定対応機種かどうかを設定する
		/// </summary>
		/// <param name="isHalfStepEnabled">暖房半ステップ刻み設定対応機種かどうか</param>
		public void SetIsHalfStepEnabled(bool isHalfStepEnabled)
		{
			this._isHalfStepEnabled = isHalfStepEnabled;
		}
		/// <summary>
		/// スリムタイプの側板の有無を設定する
		/// </summary>
		/// <param name="slimReibaiType">スリムタイプの側板の有無を</param>
		public void SetSlimReibaiType(int slimReibaiType)
		{
			this._slimReibaiType = slimReibaiType;
		}
		#endregion

		#region "属性ごとの機能を返すメソッド"

		/// <summary>
		/// 分岐NOの取得可否を返す
		/// </summary>
		/// <returns>分岐NOの取得可否（取得可→true、取得不可→false）</returns>
		public bool HasBunkiNo()
		{
			return true;
		}

		/// <summary>
		/// 現在の設定温度の表示可否を返す
		/// </summary>
		/// <returns>現在の設定温度の表示可否（可→true、不可→false）</returns>
		public bool CanDispTempAirSet()
		{
			// The set temperature stays hidden until a value below the 999 default is stored. Any
			// value of 999 or more also counts as unset.
			return this.TempAirSet < 999;
		}
		#endregion

		/// <summary>
		/// オン／オフ
		/// </summary>
		/// <param name="onOff">オン／オフ</param>
		public void SetOnOff(int onOff)
		{
			// SetOnOff, SetMode and SetTempAirSet are the IIndoorSeries setters the VC monitor
			// calls after an operate reply.
			this._onOff = onOff;
		}

		/// <summary>
		/// モード
		/// </summary>
		/// <param name="mode">モード</param>
		public void SetMode(int mode)
		{
			this._mode = mode;
		}

		/// <summary>
		///	吸込空気温度を画面に応じて変換して返す
		/// </summary>
		/// <returns> 吸込空気温度</returns>
		public double GetTempAirIntake()
		{
			// A display type other than Celsius or Fahrenheit leaves this at 0.
			double tempAir = 0; //単位を単位に合わせた温度

			ValueDisplayTypeModel valueDisplayTypeModel = this._mtNetPackage.ValueDispType;

			switch (valueDisplayTypeModel.TempDispType)
			{
				case ValueDisplayTypeModel.TempDisplayType.Celsius:

					tempAir = this._tempAirIntake;   //単位を単位に合わせた温度
					break;
				case ValueDisplayTypeModel.TempDisplayType.Fahrenheit:

					// Converts to Fahrenheit and rounds half up to one decimal. For example, 22.3
					// gives 72.14; then 721.4 + 0.5 = 721.9, which truncates to 721, so the result
					// is 72.1. For negative results the cast truncates toward zero. The 999
					// default converts too, to 1830.2.
					tempAir = (int)((this._tempAirIntake * 9 / 5 + 32) * 10.0 + 0.5) / 10.0;
					break;
			}
			return tempAir;
		}

		/// <summary>
		///	設定空気温度を画面に応じて変換して返す
		/// </summary>
		/// <returns> 設定空気温度</returns>
		public double GetTempAirSet()
		{
			var dispType = new ValueDisplayType(this._mtNetPackage);
			
			// Set-temperature conversion goes to ValueDisplayType, which is built fresh from the
			// package settings on each call.
			return dispType.ConvertTempValueCurrentSettingForBUWH(this._tempAirSet);
		}
	}
}
