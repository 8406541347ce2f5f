namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNコンバータ接続タイプ
	/// </summary>
	public enum MNConverterConnect
	{
		/// <summary>
		/// RS232C型
		/// </summary>
		RS232C		= 0,
		/// <summary>
		/// モデム型
		/// </summary>
		modem,
		/// <summary>
		/// MQTT中継（AnakoStatus の設定ファイル）
		/// </summary>
		ANAKO
	}
}
