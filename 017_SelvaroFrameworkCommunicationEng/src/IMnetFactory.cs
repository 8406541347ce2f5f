namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// Mnetドライバのファクトリメソッドを定義するインターフェース
	/// </summary>
	public interface IMnetFactory {
		/// <summary>
		/// Mnetドライバのインスタンスを作成。
		/// </summary>
		/// <param name="mnetParam">ドライバの種類を指定するパラメータ</param>
		/// <returns>作成したドライバのインスタンス</returns>
		IMnet CreateMnet(ref MnetTypeParam mnetParam, string secretKey);
	}
}
