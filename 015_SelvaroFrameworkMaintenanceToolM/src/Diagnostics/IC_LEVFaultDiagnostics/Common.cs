using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics.IC_LEVFaultDiagnostics
{
    /// <summary>
    /// ログ出力用拡張メソッド
    /// 他ファイルのクラスから同ネームスペースの拡張メソッドとして使用
    /// </summary>
    internal static class ProcessLog
    {
        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="log">ログ出力クラス</param>
        /// <param name="funcName">機能名</param>
        /// <param name="address">室内アドレス</param>
        /// <param name="format">メッセージ</param>
        /// <param name="param">メッセージパラメーター</param>
        public static void DiagLog(this ILogOutput log, string funcName, int address, string format, params object[] param)
        {
            // The caller's format is expanded first, so literal braces in it must be written as {{
            // }} even with no params. For example, ("Start", 3, "ok") logs "Start IC-LEV異常診断 室内機3
            // ok", with two spaces before the message.
            log.OutputLog(string.Format("{0} IC-LEV異常診断 室内機{1}  {2}", funcName, address, string.Format(format, param)));
        }
    }

    /// <summary>
    /// 診断条件クラス
    /// </summary>
    public class DiagSettings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagSettings()
        {
            // The all-addresses flag starts true while the address list starts empty.
            IsAllAddressSelected = true;
            SelectedAddresses = new System.Collections.Generic.List<int>();
            // This holds construction time in local time and is not refreshed unless reassigned.
            StartDateTime = DateTime.Now;
            // The default folder sits beside the running executable.
            OutputFolderPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ICLEVDiag");
        }

        /// <summary>
        /// 全アドレス選択フラグ
        /// </summary>
        public bool IsAllAddressSelected { get; set; }

        /// <summary>
        /// 選択アドレスリスト
        /// </summary>
        public System.Collections.Generic.IEnumerable<int> SelectedAddresses { get; set; }

        /// <summary>
        /// 診断実行開始日時
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// CSVファイル出力先フォルダパス
        /// 規定値は、アプリケーション実行フォルダ\ICLEVDiag
        /// </summary>
        public string OutputFolderPath { get; set; }
    }
}
