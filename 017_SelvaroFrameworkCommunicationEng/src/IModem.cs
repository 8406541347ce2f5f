using System.Collections.Generic;
namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// Modem機種に実装が必要なメソッド
	/// </summary>
	public interface IModem {
		/// <summary>
		/// ATコマンドの送信を行う
		/// </summary>
		/// <param name="sendCommand">ATコマンド</param>
		/// <param name="retCommand">応答電文群</param>
		bool SendATCommand(string sendCommand, out string[] retCommand);
		/// <summary>
		/// ATコマンドの送信を行う
		/// </summary>
		/// <param name="sendCommand">ATコマンド</param>
		/// <param name="retCommand">応答電文群</param>
		bool SendATCommand(string sendCommand, out List<string> retCommand);
		/// <summary>
		/// モデムを使用してサーバへの任意のATコマンドによるダイアルアップ接続を行う
		/// </summary>
		/// <param name="telNo">電話番号</param>
		/// <param name="tone">ダイアル方式(トーン又はパルス)</param>
		/// <param name="callback">
		/// 途中経過を知らせるコールバック
		/// 引数としてObject型のUserStateが定義される
		/// UserStateは、次のように整形され、得られる。
		/// ダイアル開始	Dialing 440,150
		/// 通話中			Connecting
		/// 通話可能		Connect
		/// </param>
		bool ModemDial(string telNo, MNConverterModemTone tone, System.Action<object> callback);
		/// <summary>
		/// モデムの回線を切断する
		/// </summary>
		bool ModemHangUp();
	}
}
