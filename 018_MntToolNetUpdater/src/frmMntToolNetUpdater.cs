/*
 * Shows a small progress dialog while one update command runs on a worker task, then closes
 * itself. The command name and parameters in MntToolNetUpdaterParam select a
 * MntToolNetUpdateCommand method in runCommand. Unknown names, too few parameters and exceptions
 * are recorded through SetExitValue. The worker reports progress through reportProgress, which
 * posts bar updates to the UI thread and returns the flag the Cancel button sets. When Visible is
 * false the form never appears, but SetVisibleCore still starts the command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MntToolNetUpdater
{
    /// <summary>
    /// 更新処理の進捗画面 (コマンドを別スレッドで実行し、終了したら閉じる)
    /// </summary>
    public class frmMntToolNetUpdater : Form
    {
        /// <summary>
        /// 起動パラメータ
        /// </summary>
        public class MntToolNetUpdaterParam
        {
            /// <summary>コマンド</summary>
            public string Command;
            /// <summary>画面を表示するか</summary>
            public bool Visible;
            /// <summary>日本語表示</summary>
            public bool IsJp;
            /// <summary>コマンドパラメータ</summary>
            public List<string> Params = new List<string>();
        }

        /// <summary>
        /// キャンセルを受け付けるコマンド
        /// </summary>
        private const string CANCELABLE_COMMAND = "ConvertTxRx";

        private readonly MntToolNetUpdaterParam _param;
        private readonly Label lblMessage = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// キャンセル要求
        /// </summary>
        private volatile bool _cancel;

        /// <summary>
        /// 最後に表示した進捗(%)
        /// </summary>
        private int _lastPercent = -1;

        public frmMntToolNetUpdater(MntToolNetUpdaterParam param)
        {
            _param = param;
            // Only ConvertTxRx gets a filling bar and a visible Cancel button; other commands get
            // a marquee bar, which ignores the values reportProgress sets.
            bool cancelable = _param.Command == CANCELABLE_COMMAND;

            Text = "MntToolNetUpdater";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = _param.Visible;
            ClientSize = new Size(360, 110);

            lblMessage.SetBounds(12, 12, 336, 20);
            lblMessage.Text = _param.IsJp ? "データベースを更新しています..." : "Updating the database...";
            progressBar.SetBounds(12, 38, 336, 22);
            progressBar.Style = cancelable ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            btnCancel.SetBounds(273, 72, 75, 26);
            btnCancel.Text = _param.IsJp ? "キャンセル" : "Cancel";
            btnCancel.Visible = cancelable;
            // The click only sets the flag and disables the button. The running command sees the
            // request the next time it calls reportProgress, so cancelling takes effect only at
            // those calls.
            btnCancel.Click += (sender, e) => { _cancel = true; btnCancel.Enabled = false; };
            Controls.AddRange(new Control[] { lblMessage, progressBar, btnCancel });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DpiSetting.ResetFontSize(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A shown form starts the command here, and a hidden one starts it from SetVisibleCore
            // instead, so the command starts once on either path.
            startCommand();
        }

        protected override void SetVisibleCore(bool value)
        {
            // 非表示指定の時は画面を出さずにハンドルだけ作って処理を始める
            if (!_param.Visible && value)
            {
                // The handle check stops later visibility requests from starting the command
                // again. The handle must exist before startCommand because BeginInvoke needs it.
                if (!IsHandleCreated)
                {
                    CreateHandle();
                    startCommand();
                }
                // Forcing false keeps the window from ever being shown.
                value = false;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// コマンドを別スレッドで実行し、終了したら画面を閉じる
        /// </summary>
        private void startCommand()
        {
            // The command runs off the UI thread so the dialog keeps painting; closing goes
            // through BeginInvoke because Close must run on the UI thread.
            Task.Run(() =>
            {
                try
                {
                    if (!runCommand(new MntToolNetUpdateCommand(), _param.Params))
                    {
                        // False from runCommand means the name matched no case or there were too
                        // few parameters.
                        MntToolNetUpdateCommand.SetExitValue(MntUpdateExitCode.ErrorParams, string.Format("Unknown command or missing parameters: {0}", _param.Command));
                    }
                }
                catch (Exception ex)
                {
                    MntToolNetUpdateCommand.SetExitValue(ex, ex.Message);
                }
                finally
                {
                    // The finally closes the form after success, a parameter error or an exception
                    // alike.
                    BeginInvoke(Close);
                }
            });
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <returns>false:不明なコマンドまたはパラメータ不足</returns>
        private bool runCommand(MntToolNetUpdateCommand command, List<string> p)
        {
            // Each case needs a minimum parameter count. ConvertTxRx gets every parameter after
            // the first two as one list: with a, b, c, d it gets a, b and [c, d], and with exactly
            // two it gets an empty list.
            switch (_param.Command)
            {
                case "TestDb" when p.Count >= 1: command.TestDb(p[0]); return true;
                case "Init" when p.Count >= 2: command.Init(p[0], p[1], reportProgress); return true;
                case "Marge" when p.Count >= 2: command.Marge(p[0], p[1], reportProgress); return true;
                case "CanConvertVer40" when p.Count >= 2: command.CanConvertVer40(p[0], p[1], reportProgress); return true;
                case "ConvertTxRx" when p.Count >= 2: command.ConvertTxRx(p[0], p[1], p.GetRange(2, p.Count - 2), reportProgress); return true;
                case "UpdateSetting" when p.Count >= 1: command.UpdateSetting(p[0]); return true;
                case "Decision_MntDB_And_Verup" when p.Count >= 2: command.Decision_MntDB_And_Verup(p[0], p[1], reportProgress); return true;
                case "UpdateAuth" when p.Count >= 2: command.UpdateAuth(p[0], p[1]); return true;
                case "RecreateMainDb" when p.Count >= 2: command.RecreateMainDb(p[0], p[1]); return true;
                default: return false;
            }
        }

        /// <summary>
        /// 進捗通知 (画面へは1%ごとに反映)
        /// </summary>
        /// <param name="ratio">進捗率 0～1</param>
        /// <returns>true:キャンセル</returns>
        private bool reportProgress(double ratio)
        {
            // Truncation makes 0.999 give 99 and 1.0 give 100. A percent is posted only when it
            // changes, so a run from 0 to 1 posts about 101 updates instead of one per call.
            int percent = (int)(ratio * 100);
            if (percent != _lastPercent)
            {
                _lastPercent = percent;
                // Clamping keeps the value inside the bar's default 0 to 100 range, outside which
                // ProgressBar throws. BeginInvoke posts without waiting, so the worker is not held
                // up by the UI.
                BeginInvoke((Action)(() => progressBar.Value = Math.Max(0, Math.Min(100, percent))));
            }
            // The flag is returned on every call, so the command can poll for cancellation even
            // when the percent has not changed.
            return _cancel;
        }
    }
}
