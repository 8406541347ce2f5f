namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// MNコンバータ接続時の保存先（DatabaseManagerが実装する）
	/// </summary>
	public interface IMnetMNStorage {
	}
}
