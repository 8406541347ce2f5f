/*
 * Fixed texts for the LEV fault diagnosis logs and screens. Each read-only property returns a
 * constant string that repeats its own name, with underscores shown as spaces, so no text depends
 * on culture or on a resource file. The properties take no arguments and hold no state, so they
 * can be read in any order.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// Log and screen texts of the LEV fault diagnosis. Their texts are not in the tree, so each is the words of its name.
    /// </summary>
    public static class LanguageResources
    {
        /// <summary>
        /// Unlike the others, this name's camel-case words are split apart, and every word after
        /// the first is put in lower case.
        /// </summary>
        public static string OccurrenceDistribution_Text_WaterFlowRate => "Occurrence distribution text water flow rate";
        /// <summary>
        /// アドレス in this text is a plain word, not a slot. The string has no {0}-style placeholder,
        /// so string.Format on it returns the text unchanged and no address value appears.
        /// </summary>
        public static string TESTOperationの判定ができません_室外機アドレス_アドレス => "TESTOperationの判定ができません 室外機アドレス アドレス";
        public static string コントロールモード取得失敗_アドレス => "コントロールモード取得失敗 アドレス";
        /// <summary>
        /// This and every later サイクルログ text start with the same first word, so the log lines of one
        /// diagnosis cycle share a common prefix.
        /// </summary>
        public static string サイクルログ_2回目のLEV診断 => "サイクルログ 2回目のLEV診断";
        public static string サイクルログ_LEV診断1完了 => "サイクルログ LEV診断1完了";
        public static string サイクルログ_LEV診断1開始 => "サイクルログ LEV診断1開始";
        public static string サイクルログ_LEV診断2完了 => "サイクルログ LEV診断2完了";
        public static string サイクルログ_LEV診断2開始 => "サイクルログ LEV診断2開始";
        public static string サイクルログ_LEV診断対象室内機を取得できませんでした_アドレス_アドレス => "サイクルログ LEV診断対象室内機を取得できませんでした アドレス アドレス";
        public static string サイクルログ_RCと室内機で非混在グループを判定_リモコンアドレス_室内機 => "サイクルログ RCと室内機で非混在グループを判定 リモコンアドレス 室内機";
        public static string サイクルログ_SCと室内機で非混在グループを判定_RCアドレス_室内機 => "サイクルログ SCと室内機で非混在グループを判定 RCアドレス 室内機";
        public static string サイクルログ_TESTOperationが正常な状態でないため_学習リセットを行いません => "サイクルログ TESTOperationが正常な状態でないため 学習リセットを行いません";
        public static string サイクルログ_グループ判定完了_時の室内機アドレスと温LEV開度 => "サイクルログ グループ判定完了 時の室内機アドレスと温LEV開度";
        public static string サイクルログ_グループ判定時の室内機アドレスと温LEV開度 => "サイクルログ グループ判定時の室内機アドレスと温LEV開度";
        public static string サイクルログ_グループ判定結果 => "サイクルログ グループ判定結果";
        public static string サイクルログ_コネクタ故障判定機能未実装 => "サイクルログ コネクタ故障判定機能未実装";
        public static string サイクルログ_サイクルキャンセル => "サイクルログ サイクルキャンセル";
        public static string サイクルログ_サイクル開始 => "サイクルログ サイクル開始";
        /// <summary>
        /// In the longest name each underscore becomes a space. Words such as 値, 度C and Pulse stay
        /// literal, so the text names the fields without carrying their values.
        /// </summary>
        public static string サイクルログ_パラメータ_室内機吸い込み温度_故障チェック強化_開度_R2_開閉故障診断_室内機_アドレス_室内吸い込み温度_値_度C_開故障閾値_値_度C_通常運転時温LEV開度_値_Pulse_判定結果_結果 => "サイクルログ パラメータ 室内機吸い込み温度 故障チェック強化 開度 R2 開閉故障診断 室内機 アドレス 室内吸い込み温度 値 度C 開故障閾値 値 度C 通常運転時温LEV開度 値 Pulse 判定結果 結果";
        public static string サイクルログ_パラメータ_室内機温度_IN_閉塞故障診断_室内機_アドレス => "サイクルログ パラメータ 室内機温度 IN 閉塞故障診断 室内機 アドレス";
        public static string サイクルログ_パラメータ_室内機温度_運転サーミスタ_S_閉塞故障診断_室内機_アドレス_室内吸い込み温度_値_度C_閾値_値_度C_運転温度_値_度C_判定結果_結果 => "サイクルログ パラメータ 室内機温度 運転サーミスタ S 閉塞故障診断 室内機 アドレス 室内吸い込み温度 値 度C 閾値 値 度C 運転温度 値 度C 判定結果 結果";
        /// <summary>
        /// This text and the next differ only in R2 against S.
        /// </summary>
        public static string サイクルログ_パラメータ_通常運転時温LEV開度_かさぶた時の温LEV開度_R2_開閉故障診断_室内機_アドレス_通常運転時温LEV開度_値_Pulse_かさぶた時の温LEV開度_値_Pulse_閾値_値_Pulse_判定結果_結果 => "サイクルログ パラメータ 通常運転時温LEV開度 かさぶた時の温LEV開度 R2 開閉故障診断 室内機 アドレス 通常運転時温LEV開度 値 Pulse かさぶた時の温LEV開度 値 Pulse 閾値 値 Pulse 判定結果 結果";
        public static string サイクルログ_パラメータ_通常運転時温LEV開度_かさぶた時の温LEV開度_S_開閉故障診断_室内機_アドレス_通常運転時温LEV開度_値_Pulse_かさぶた時の温LEV開度_値_Pulse_閾値_値_Pulse_判定結果_結果 => "サイクルログ パラメータ 通常運転時温LEV開度 かさぶた時の温LEV開度 S 開閉故障診断 室内機 アドレス 通常運転時温LEV開度 値 Pulse かさぶた時の温LEV開度 値 Pulse 閾値 値 Pulse 判定結果 結果";
        public static string サイクルログ_凝縮温度_値_度C_から_判定基準 => "サイクルログ 凝縮温度 値 度C から 判定基準";
        public static string サイクルログ_吸込温度_アドレス_アドレス_値_度C => "サイクルログ 吸込温度 アドレス アドレス 値 度C";
        public static string サイクルログ_吸込温度_値_度C_から_判定基準 => "サイクルログ 吸込温度 値 度C から 判定基準";
        public static string サイクルログ_子機リモコンアドレスの取得 => "サイクルログ 子機リモコンアドレスの取得";
        public static string サイクルログ_子機リモコンアドレスの取得完了 => "サイクルログ 子機リモコンアドレスの取得完了";
        public static string サイクルログ_学習リセット => "サイクルログ 学習リセット";
        public static string サイクルログ_安定化時間_値_秒間待機 => "サイクルログ 安定化時間 値 秒間待機";
        /// <summary>
        /// Open Lock, Remo Lock and the other Latin words of the name keep their case and their
        /// order.
        /// </summary>
        public static string サイクルログ_室内機診断結果_IC_R2_Open_Lock_室内機_アドレス_診断結果_値_解除判定により_閉故障診断_解除 => "サイクルログ 室内機診断結果 IC R2 Open Lock 室内機 アドレス 診断結果 値 解除判定により 閉故障診断 解除";
        public static string サイクルログ_室内機診断結果_IC_R2_Remo_Lock_室内機_アドレス_診断結果_値 => "サイクルログ 室内機診断結果 IC R2 Remo Lock 室内機 アドレス 診断結果 値";
        /// <summary>
        /// These three texts differ only in the word between 除外 and 室内機.
        /// </summary>
        public static string サイクルログ_室内機送信失敗_除外_インポート閉塞_室内機_アドレス => "サイクルログ 室内機送信失敗 除外 インポート閉塞 室内機 アドレス";
        public static string サイクルログ_室内機送信失敗_除外_冷房開塞_室内機_アドレス => "サイクルログ 室内機送信失敗 除外 冷房開塞 室内機 アドレス";
        public static string サイクルログ_室内機送信失敗_除外_暖房閉塞_室内機_アドレス => "サイクルログ 室内機送信失敗 除外 暖房閉塞 室内機 アドレス";
        public static string サイクルログ_室外機が120分たったのでコントロールモードを再び取得 => "サイクルログ 室外機が120分たったのでコントロールモードを再び取得";
        public static string サイクルログ_室外機に紐付くグループを確認します => "サイクルログ 室外機に紐付くグループを確認します";
        public static string サイクルログ_室外機に紐付くグループを確認完了 => "サイクルログ 室外機に紐付くグループを確認完了";
        public static string サイクルログ_室外機台数リセットに失敗ため_安定化待機をスキップします => "サイクルログ 室外機台数リセットに失敗ため 安定化待機をスキップします";
        public static string サイクルログ_室外機台数リセットに成功_安定化待機へ => "サイクルログ 室外機台数リセットに成功 安定化待機へ";
        public static string サイクルログ_室外機接続の単一系のグループが0でした => "サイクルログ 室外機接続の単一系のグループが0でした";
        public static string サイクルログ_室外機接続の単一系グループが1つ => "サイクルログ 室外機接続の単一系グループが1つ";
        public static string サイクルログ_複数室外機エラー_室外機_アドレス => "サイクルログ 複数室外機エラー 室外機 アドレス";
        public static string サイクルログ_設定内容と現状の比較によるグループ化完了 => "サイクルログ 設定内容と現状の比較によるグループ化完了";
        public static string サイクルログ_設定内容と現状の比較による非混在グループを判定_グループ_室内機 => "サイクルログ 設定内容と現状の比較による非混在グループを判定 グループ 室内機";
        /// <summary>
        /// 値 appears twice as a plain word, the same as in the name. There is no placeholder for
        /// either value.
        /// </summary>
        public static string サイクルログ_診断開始前TESTOperation_室外機アドレス_アドレス_値_値 => "サイクルログ 診断開始前TESTOperation 室外機アドレス アドレス 値 値";
        public static string サイクルログ_診断開始時にTESTOperationが異常な状態のためLEV診断を中止_室外機アドレス_アドレス_値_値 => "サイクルログ 診断開始時にTESTOperationが異常な状態のためLEV診断を中止 室外機アドレス アドレス 値 値";
        public static string サイクルログ_送信から_値_秒が経過_平均圧力判定 => "サイクルログ 送信から 値 秒が経過 平均圧力判定";
        public static string サイクルログ_送信から_値_秒経過後_平均圧力判定 => "サイクルログ 送信から 値 秒経過後 平均圧力判定";
        public static string サイクルログ_送信内容から室内機をグループ化 => "サイクルログ 送信内容から室内機をグループ化";
        public static string サイクルログ_送信内容を取得できませんでした_アドレス => "サイクルログ 送信内容を取得できませんでした アドレス";
        public static string データ通信エラーのため_運転監視失敗_室外機接続_室内機属性_アドレス_アドレス => "データ通信エラーのため 運転監視失敗 室外機接続 室内機属性 アドレス アドレス";
        public static string データ通信タイムアウトなどの理由_運転監視終了_室外機接続_室内機_アドレス_アドレス => "データ通信タイムアウトなどの理由 運転監視終了 室外機接続 室内機 アドレス アドレス";
        /// <summary>
        /// Returns the word ハイフン itself, not a hyphen character.
        /// </summary>
        public static string ハイフン => "ハイフン";
        public static string ハイフン_開故障 => "ハイフン 開故障";
        /// <summary>
        /// The two trailing underscores are dropped instead of turned into spaces, so the text ends
        /// in RT with no trailing blank.
        /// </summary>
        public static string 凝縮器RT__ => "凝縮器RT";
        public static string 台 => "台";
        public static string 子機リモコンアドレスの取得失敗_室外機_アドレス => "子機リモコンアドレスの取得失敗 室外機 アドレス";
        public static string 子機リモコンアドレスの取得成功_室外機_アドレス_CHアドレス => "子機リモコンアドレスの取得成功 室外機 アドレス CHアドレス";
        public static string 学習リセットの失敗を確認_室外機の再送信を行います => "学習リセットの失敗を確認 室外機の再送信を行います";
        public static string 学習リセットの成功を確認 => "学習リセットの成功を確認";
        /// <summary>
        /// Same as 凝縮器RT__: the trailing underscores are not kept.
        /// </summary>
        public static string 室内機熱交RT__ => "室内機熱交RT";
        /// <summary>
        /// The digits in the name stay as they are, so 0, 1, 2 and 3 appear as plain text among the
        /// words.
        /// </summary>
        public static string 室内機送信_アドレス_0_OnやOff_1_0_暖房_冷房_1_学習リセット_2_0_学習リセット解除_3_実行_なし => "室内機送信 アドレス 0 OnやOff 1 0 暖房 冷房 1 学習リセット 2 0 学習リセット解除 3 実行 なし";
        public static string 診断モード判定_アドレス_以降のログは監視開始時点のログです => "診断モード判定 アドレス 以降のログは監視開始時点のログです";
        public static string 診断モード判定結果_アドレス_診断モード => "診断モード判定結果 アドレス 診断モード";
        /// <summary>
        /// This text and the next differ only in their last word: 0 against アドレス.
        /// </summary>
        public static string 送信失敗_アドレス_0 => "送信失敗 アドレス 0";
        public static string 送信失敗_アドレス_アドレス => "送信失敗 アドレス アドレス";
        /// <summary>
        /// Neither this name nor the next has an underscore, so each text equals its name exactly.
        /// </summary>
        public static string 閉故障診断 => "閉故障診断";
        public static string 開故障診断 => "開故障診断";
    }
}
