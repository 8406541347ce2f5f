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
		PAC_USCMS_MN,
		/// <summary>
		/// QE13 (ForeignSimple edition choice)
		/// </summary>
		QE13,
		/// <summary>
		/// New (ForeignSimple edition choice)
		/// </summary>
		New,
		/// <summary>
		/// West (ForeignSimple edition choice)
		/// </summary>
		West,
		/// <summary>
		/// Rcif (first try of a domestic M-NET connection, fast connect)
		/// </summary>
		Rcif,
		/// <summary>
		/// Rcif2020 (second try of a domestic M-NET connection)
		/// </summary>
		Rcif2020,
		/// <summary>
		/// MNコンバータ（MQTT中継の固定値）
		/// </summary>
		MN_CONVERTER,
		/// <summary>
		/// PAC-IF013B-USB（ローカル接続のみ）
		/// </summary>
		PAC_IF013B_USB,
		/// <summary>
		/// PAC-YG66DCA（ローカル接続のみ）
		/// </summary>
		PAC_YG66DCA,
		/// <summary>
		/// PAC-YG66FAA（リモート接続可）
		/// </summary>
		PAC_YG66FAA
	}
}
