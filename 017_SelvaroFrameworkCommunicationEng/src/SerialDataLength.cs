namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// データ長
	/// </summary>
	public enum SerialDataLength {
		/// <summary>
		/// Each value equals its data bit count, so an int cast gives it directly.
		/// </summary>
		Bit_7 = 7,
		Bit_8 = 8,
	}
}
