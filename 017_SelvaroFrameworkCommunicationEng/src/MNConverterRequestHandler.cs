namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// 個別アドレス宛の転送要求を受け取るデリゲート
	/// </summary>
	/// <param name="sender">イベント発行者</param>
	/// <param name="e">情報</param>
	public delegate void MNConverterRequestHandler(object sender, MNConverterRequestArgs e);
}
