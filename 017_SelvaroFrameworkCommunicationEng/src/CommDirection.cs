/*
 * Names the transfer directions Tx and Rx, plus Highest and Lowest, as fixed integer values.
 */
namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	public enum CommDirection : int
	{
		Tx			= 0,
		Rx			= 1,
		Highest		= -1,
		Lowest		= 2
	}
}
