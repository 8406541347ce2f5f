/*
 * This part of UnitAttribute stores individual-response indoor unit data and answers model lookups
 * through ref parameters. Each lookup writes only some of its ref arguments, taken from the
 * kisyuCode argument and from fields such as _typeCode, _unitType, _factoryPlaceCode and
 * _softwareVersion. It leaves the rest exactly as the caller passed them, so callers must preset
 * those arguments to usable defaults. SearchMainUnitInformation and SetCommGenerationAndModelName
 * change nothing.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	public abstract partial class UnitAttribute
	{
		private int _groupNo;
		private int _applicationVer;
		private string _iuModel;
		private string _iuSkind;
		private string _preErrorPath;
		private string _capacityModel;

		/// <summary>
		///   個別応答型室内機の機種情報を設定します。引数の型が機種情報の SetUnitInformation と同じため別名とします。
		/// </summary>
		public void SetIndividualUnitInformation(int _groupNo, int _applicationVer, string _iuModel, string _iuSkind, string _preErrorPath, string _capacityModel)
		{
			// The parameters shadow the fields of the same names, so the this. qualifier is
			// required. Without it each line would assign a parameter to itself and the fields
			// would stay unset.
			this._groupNo = _groupNo;
			this._applicationVer = _applicationVer;
			this._iuModel = _iuModel;
			this._iuSkind = _iuSkind;
			this._preErrorPath = _preErrorPath;
			this._capacityModel = _capacityModel;
		}

		/// <summary>
		///   室内機の機種情報を取得し直します。機種テーブルはツリーにないため、ユニット自身の機種コードと
		///   機種種別コードを返し、容量・サブNo・ユニット種別は呼出し元の値のままとします。
		/// </summary>
		public void GetIUKisyu(int adr, int attributeCode, int kisyuCode, ref int capacity, ref int kisyu, ref int typeCode, ref string subNo, ref string unitType)
		{
			// kisyu is taken from the kisyuCode argument, not from a stored field, so the caller
			// gets back whatever code it passed in.
			kisyu = kisyuCode;
			typeCode = _typeCode;
		}

		/// <summary>
		///   主ユニット情報を検索します。主ユニットのテーブルはツリーにないため一致は無く、呼出し元の値のままとします。
		/// </summary>
		public void SearchMainUnitInformation(int adr, int attributeCode, int kisyuCode, ref int mainGroup, ref int mainSeqNo, ref int subSeqNo, ref string bpgCode, ref string mainUnitName)
		{
		}

		/// <summary>
		///   ネットワーク型式から機種情報を取り出します。型式のテーブルはツリーにないため、ユニット自身の機種コードと
		///   保持しているユニット種別を返し、容量・MNET仕様・工場コードは呼出し元の値のままとします。
		/// </summary>
		public void OutputCodeFromUnitNetModel(int adr, int attributeCode, int kisyuCode, ref int capacity, ref int mSpec, ref int kisyu, ref string unitTypeName, ref string factoryCode)
		{
			kisyu = kisyuCode;
			unitTypeName = _unitType;
		}

		/// <summary>
		///   監視情報の世代と型式名を設定します。世代を決める表はツリーにないため、ユニットは保持している世代と
		///   設定済みのユニット種別名のままとします。
		/// </summary>
		internal void SetCommGenerationAndModelName(int adr, MnetCommandsAnalyzer.FunctionIdentifyMonResModel analyzeResult)
		{
		}

		/// <summary>
		///   ユニット情報を取得します。ユニット自身の保持している機種種別コード・工場コード・機種コード・
		///   ROMバージョン・ユニット種別を返します。
		/// </summary>
		public void GetUnitInformation(int adr, int attributeCode, int kisyuCode, ref int typeCode, ref int factoryCode, ref int kisyu, ref string version, ref string model)
		{
			// Values are read from the fields as they stand at the call. For an OC, OS, RC, CH or
			// IC unit not yet updated after construction, typeCode and factoryCode come back as
			// MnetConst.NullCode, and version and model as MnetConst.NullString.
			typeCode = _typeCode;
			factoryCode = _factoryPlaceCode;
			kisyu = kisyuCode;
			version = _softwareVersion;
			model = _unitType;
		}
	}
}
