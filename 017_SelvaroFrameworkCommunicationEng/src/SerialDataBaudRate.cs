/*
 * Lists the serial line speeds; each value equals its rate in bits per second, so casting to int
 * gives the number directly.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// 通信速度
	/// </summary>
	public enum SerialDataBaudRate {
		Bps_150		= 150,
		Bps_300		= 300,
		Bps_600		= 600,
		Bps_1200	= 1200,
		Bps_2400	= 2400,
		Bps_4800	= 4800,
		Bps_9600	= 9600,
		Bps_14400	= 14400,
		Bps_19200	= 19200,
		Bps_38400	= 38400,
		Bps_57600	= 57600,
	}
}
