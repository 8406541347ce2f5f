namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet.G50Family {
	/// <summary>
	/// G50メール経由のMnet
	/// </summary>
	public interface IMnetMail {
	}
}
