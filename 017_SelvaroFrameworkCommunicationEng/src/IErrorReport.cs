using System.IO.Ports;
namespace Selvaro.Framework.CommunicationEngine.Kernel.Mnet {
	/// <summary>
	/// 機能毎の詳細状態
	/// </summary>
	public interface IErrorReport {
		/// <summary>
		/// 機能取得：ソフトウェア更新ファイル識別情報
		/// </summary>
		/// <param name="version">ソフトウェア識別情報</param>
		bool MonVersion(out string version);

		/// <summary>
		/// 機能取得：モード確認
		/// </summary>
		/// <param name="mnMode">メンテナンスモードタイプ(組)</param>
		/// <param name="mnModel">メンテナンスモード対象機種(分タ)</param>
		bool MonMode(out MNModeType mnMode, out MNModel mnModel);

		/// <summary>
		/// 機能設定：メンテナンスモード設定
		/// </summary>
		/// <param name="mnMode">メンテナンスモード</param>
		bool SetMode(MNModeType mnMode);

		/// <summary>
		/// 機能取得：MNETアドレスの取得
		/// </summary>
		bool MonMnetAddress(out int address);

		/// <summary>
		/// 機能設定：MNETアドレスの設定
		/// </summary>
		/// <param name="address">MNETアドレス</param>
		bool SetMnetAddress(int address);

		///<summary>
		/// [Mシリーズタイプのみ] 機能取得：モデム接続時設定情報(*Model)
		/// </summary>
		/// <param name="callingTime">自動アラーム通報までの時間</param>
		/// <param name="redialInterval">再通報までの時間</param>
		/// <param name="enableRetry">
		/// true  再通報が有効 (値は 0 or 1)
		/// false 再通報が無効 (値は 2)
		/// </param>
		/// <param name="redialCount">再通報回数</param>
		/// <param name="responseTimeoutTime">応答時間監視時間</param>
		/// <param name="serverOrToolSelection">サーバー接続かツール接続タイプ</param>
		/// <param name="dataResendCount">データの再送回数</param>
		bool MonModem(out int callingTime, out int redialInterval, out bool enableRetry, out int redialCount, out int responseTimeoutTime, out ServerOrTool serverOrToolSelection, out int dataResendCount);
		
		///<summary>
		/// [Mシリーズタイプのみ] 機能設定：モデム接続時設定(*Model)
		/// </summary>
		/// <param name="callingTime">自動アラーム通報までの時間</param>
		/// <param name="redialInterval">再通報までの時間(5から99の範囲)</param>
		/// <param name="enableRetry">
		/// true  再通報が有効 (値は 0 or 1)
		/// false 再通報が無効 (値は 2)
		/// </param>
		/// <param name="redialCount">再通報回数</param>
		/// <param name="responseTimeoutTime">応答時間監視時間</param>
		/// <param name="dataResendCount">データの再送回数</param>
		bool SetModem(int callingTime, int redialInterval, bool enableRetry, int redialCount, int responseTimeoutTime, int dataResendCount);

		///<summary>
		/// [Mシリーズタイプのみ] 機能取得：モデム電話番号(*Model)
		/// </summary>
		///<param name="tone">トーンタイプ</param>
		///<param name="enableInactivityTimeout">
		/// true  無通信時のタイムアウト処理を行う
		/// false 無通信時のタイムアウト処理を行わない
		/// </param>
		///<param name="sRegisterNo">Sレジスフタ番号</param>
		///<param name="timeoutTime">無通信処理時間(1から18の範囲)</param>
		///<param name="phoneNo">モデムが呼出す電話番号</param>
		bool MonTelNo(out MNConverterModemTone tone, out bool enableInactivityTimeout, out int sRegisterNo, out int timeoutTime, out string phoneNo);
		
		///<summary>
		/// [Mシリーズタイプのみ] 機能設定：モデム電話番号(*Model)
		/// </summary>
		/// <param name="tone">トーンの種類</param>
		/// <param name="enableInactivityTimeout">
		/// true  無通信時のタイムアウト処理を行う
		/// false 無通信時のタイムアウト処理を行わない (値は 32～127 の範囲)
		/// </param>
		/// <param name="sRegisterNo">
		/// Ｓレジススタ番号、無通信タイムアウトを行う場合は、
		/// 実際にプロッセッサで使用していないレジスタの番号を１桁で指定する。
		/// 但しS11、S12、S13、S14を使用している場合、誤動作の原因となる
		/// </param>
		/// <param name="timeoutTime">無通信処理時間(1から18の範囲)</param>
		/// <param name="phoneNo">電話番号</param>
		bool SetTelNo(MNConverterModemTone tone, bool enableInactivityTimeout, int sRegisterNo, int timeoutTime, string phoneNo);
		
		/// <summary>
		/// 機能取得：表示テキストの受信
		/// </summary>
		/// <param name="text">最大半角100文字の表示テキスト</param>
		bool MonText(out string text);

		/// <summary>
		/// 機能設定：表示テキストの設定
		/// </summary>
		/// <param name="text">最大半角100文字の表示テキスト</param>
		bool SetText(string text);

		/// <summary>
		/// 機能取得：異常コード通報設定
		/// </summary>
		/// <param name="target">エラーコードタイプ</param>
		/// <param name="errorCodeList">エラーコードリスト</param>
		bool MonErrorCode(out ErrorReportTarget target, out string[] errorCodeList);

		/// <summary>
		/// 機能設定：異常コード通報設定
		/// </summary>
		/// <param name="target">エラーコードタイプ</param>
		/// <param name="errorCodeList">エラーコードリスト(16コード)</param>
		bool SetErrorCode(ErrorReportTarget target, string[] errorCodeList);

		/// <summary>
		/// 機能取得：マスクコード通報設定
		/// </summary>
		/// <param name="maskCodeList">マスクコード(6行)</param>
		bool MonMaskCode(out string[] maskCodeList);

		/// <summary>
		/// 機能設定：マスクコード通報設定
		/// </summary>
		/// <param name="maskCodeList">マスクコード(6行)</param>
		bool SetMaskCode(string[] maskCodeList);

		/// <summary>
		/// 機能取得：接続可能ユニット確認
		/// </summary>
		/// <param name="unitList">接続可否フラグ(48ユニット)</param>
		bool MonUnit(out bool[] unitList);

		/// <summary>
		/// 機能設定：接続可能ユニット確認
		/// </summary>
		/// <param name="unitList">接続可否フラグ(48ユニット)(true: 接続可能 false: 接続不可能)</param>
		bool SetUnit(bool[] unitList);

		/// <summary>
		///  機能設定：接続可能ユニットのクリア
		/// </summary>
		bool ClearUnit();

		/// <summary>
		/// 機能取得：最短アラーム発信間隔受信
		/// </summary>
		/// <param name="minReportTime">最短アラーム発信間隔(分)</param>
		bool MonReportTime(out int minReportTime);

		/// <summary>
		/// 機能設定：最短アラーム発信間隔設定
		/// </summary>
		/// <param name="minimumReportTime">最短アラーム発信間隔(分)</param>
		bool SetReportTime(int minimumReportTime);

		/// <summary>
		/// 機能設定：自動アラームの停止
		/// </summary>
		bool DisableErrorReport();

		/// <summary>
		/// 機能要求：異常コードの通報要求
		/// </summary>
		bool ReqErrorReport();

		/// <summary>
		/// 機能取得：自動異常通報結果取得
		/// </summary>
		/// <param name="retReportResult">結果コード</param>
		/// <param name="timeout">CDアドレスを指定した場合の応答要求間隔時間</param>
		bool MonErrorReport(out ErrorReportResult retReportResult, int timeout);

		/// <summary>
		/// 機能取得：過去アラーム情報取得
		/// </summary>
		/// <param name="reportHistory">過去のアラーム情報(10件)</param>
		bool MonErrorLog(out ErrorReportHistoryRecord[] reportHistory);

		/// <summary>
		/// 機能設定：過去アラーム情報のクリア
		/// </summary>
		bool ClearErrorLog();

		///<summary>
		/// 機能要求：MNC(CMS-MNF)本体のリセット
		///</summary>
		bool ReqMncReset();

		/// <summary>
		/// 機能設定：(D[8]) RS232C通信の通報専用シリアルプロトコル設定
		/// </summary>
		/// <param name="baudRate">MNC{CMS-MNF)本体に設定されているボーレートを設定</param>
		/// <param name="parity">MNCに設定しているパリティ</param>
		/// <param name="dataBits">MNCに設定しているデータビット</param>
		/// <param name="stopBits">MNCに設定しているストッフビット</param>
		/// <param name="timeout">10ms位の応答時間を設定</param>
		bool SetSerialProtocol(SerialDataBaudRate baudRate, Parity parity, SerialDataLength dataBits, StopBits stopBits, int timeout);
	}
}
