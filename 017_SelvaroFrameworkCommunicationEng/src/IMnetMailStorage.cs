namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// G50メール接続時の保存先（DatabaseManagerが実装する）
	/// </summary>
	public interface IMnetMailStorage {
	}
}
