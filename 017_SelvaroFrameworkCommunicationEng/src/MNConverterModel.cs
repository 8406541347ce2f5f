namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNコンバータ機種タイプ
	/// </summary>
	public enum MNConverterModel
	{
		/// <summary>
		/// 旧機種
		/// </summary>
		CMS_MNF				= 0,
		/// <summary>
		/// 参考①不明
		/// </summary>
		CMS_MNF_B,
		/// <summary>
		/// M-3プロセッサ用
		/// </summary>
		CMS_MNG_E,
		/// <summary>
		/// 参考②NC特注専用
		/// </summary>
		PAC_USCMS_MN_1,
		/// <summary>
		/// PAC-USCMS-MN
		/// </summary>
		PAC_USCMS_MN
	}
}
