namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// メンテナンスモード対象機種
	/// </summary>
	public enum MNModel
	{
		/// <summary>
		/// 不明機種
		/// </summary>
		UnKnown	=0,
		/// <summary>
		/// MNG
		/// </summary>
		CMS_MNG_E,
		/// <summary>
		/// 参考②不明
		/// </summary>
		PAC_USCMS_MN_1,
		/// <summary>
		/// 参考①不明
		/// </summary>
		CB_57MNJ,
		/// <summary>
		/// 旧機種
		/// </summary>
		CMS_MNF,
		/// <summary>
		/// 参考①不明
		/// </summary>
		CMS_MNF_B
	}
}
