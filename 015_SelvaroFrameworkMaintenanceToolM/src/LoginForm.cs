/*
 * Shows a modal password prompt, unless the keep-password setting is on and the saved, encrypted
 * password still passes LoginPasswordManager.CheckPassword; in that case ShowLoginForm returns OK
 * without opening any window. When the prompt does open, the Shown handler briefly pins it on top,
 * focuses the password box and starts a background worker that only waits. The worker's completion
 * handler runs on the UI thread, calls the caller's hide callback and then pulls this form to the
 * foreground. OK checks the typed password, saves its encrypted form and the keep flag through
 * SettingManager, and closes the dialog; a wrong password leaves it open.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ログインフォームに関するクラスです。
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// 確認ウインドウの非表示デリゲード
        /// </summary>
        public delegate void HideTitleWindowProc();

        /// <summary>
        /// 確認ウインドウの非表示デリゲード
        /// </summary>
        private HideTitleWindowProc m_proc;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        private Label messageLbl;
        private Label passwordLbl;
        private TextBox passwordTb;
        private Button okBtn;
        private Button cancelBtn;
        private CheckBox keepPasswordCb;
        /// <summary>
        /// Used only as a delay: DoWork sleeps off the UI thread, and RunWorkerCompleted does the
        /// real work back on the UI thread.
        /// </summary>
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// ウィンドウ検索API
        /// </summary>
        /// <param name="lpClassName">構造体クラス名</param>
        /// <param name="lpWindowName">構造体ウィンドウ名</param>
        /// <returns>ウィンドウハンドル</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName); // 対象はクラス名も可.

        /// <summary>
        /// 指定されたプロセスがフォアグラウンド ウィンドウを設定できるようにします。
        /// </summary>
        /// <param name="dwProcessId">プロセス</param>
        /// <returns>stat</returns>
        [DllImport("user32.dll")]
        private static extern bool AllowSetForegroundWindow(IntPtr dwProcessId);

        /// <summary>
        /// 指定したウィンドウのアクティブ化の種類を変更します。
        /// ハンドルには、他スレッドのアプリケーション ウィンドウも指定できます。
        /// 非アクティブ状態のウィンドウを指定した場合、ウィンドウはアクティブになります。
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>stat</returns>
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        private static extern IntPtr SetActiveWindow(IntPtr hWnd);

        /// <summary>
        /// スレッドに作成されたウィンドウをフォアグラウンドに設定します。
        /// フォアグラウンドスレッドとは、ユーザーが最も直近で操作しているスレッドです。
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>stat</returns>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ログインフォームを表示します。
        /// </summary>
        /// <param name="proc">非表示メソッド</param>
        /// <returns>ダイアログの結果</returns>
        public DialogResult ShowLoginForm(HideTitleWindowProc proc)
        {
            // Starts true, so the dialog is shown unless a saved password proves valid below.
            bool isShowMessageDialog = true;
            // Stays OK when the dialog is skipped, so a valid stored password counts as a
            // successful login.
            DialogResult ret = DialogResult.OK;
            SettingManager sm = new SettingManager();

            // 前回パスワードを保持する設定の場合、チェックする
            if (sm.GetKeeyLoginPasswordFlag())
            {
                // The stored value is only consulted when the keep flag is on, and the prompt is
                // skipped only if it decrypts to a password that CheckPassword accepts.
                isShowMessageDialog = !LoginPasswordManager.CheckPassword(
                    LoginPasswordManager.Decrypt(sm.GetLoginPassword()));
            }

            if (isShowMessageDialog)
            {
                this.TopMost = true;

                // Stored before ShowDialog because backgroundWorker1_RunWorkerCompleted calls it
                // after Shown; when the dialog is skipped, the callback is neither stored nor
                // called.
                m_proc = proc;

                ret = ShowDialog();
            }

            return ret;
        }

        /// <summary>
        /// ロード イベントを処理します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// Shown イベントを処理します。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void LoginForm_Shown(object sender, EventArgs e)
        {
            // TopMostをTrue→Falseとすることで、
            // 最前面表示された状態をBackGround扱いに変更している
            this.TopMost = true;

            // Blocks the UI thread for 100 ms between the two TopMost assignments, so the window
            // is raised on top before it drops back to normal z-order.
            Thread.Sleep(100);

            this.TopMost = false;
      
            Refresh();

            ActiveControl = passwordTb;

            // Starts the 500 ms wait; its completion handler then hides the other window and
            // refocuses this one.
            this.backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// OK ボタン押下処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OkBtn_Click(object sender, System.EventArgs e)
        {
            string password = passwordTb.Text;

            // On failure nothing is saved and DialogResult stays unset, so the modal dialog stays
            // open for another try.
            if (LoginPasswordManager.CheckPassword(password))
            {
                // 認証が通ったら、パスワードを暗号化して保存する
                string cryptData = LoginPasswordManager.Encrypt(password);

                SettingManager sm = new SettingManager();
                sm.SetLoginPassword(cryptData);
                // ShowLoginForm reads this flag on its next call to decide whether the saved
                // password may skip the prompt.
                sm.SetKeeyLoginPasswordFlag(this.keepPasswordCb.Checked);

                // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this,
                    Resources.Wrong_Password,
                    Resources.Message_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// キャンセル ボタン押下処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            // cancelBtn also has DialogResult Cancel and is the form's CancelButton, so both
            // Escape and the button end the dialog with Cancel.
            DialogResult = DialogResult.Cancel;
        }
        #region BackgroundWorker
        /// <summary>
        /// バックグラウンド処理を行います。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">バックグランドWorkerイベントデータ</param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // ウィンドウを表示してすぐに非表示
            // にはできないので非表示を反映させる
            Thread.Sleep(500);
        }

        /// <summary>
        /// 終了処理を行います。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">バックグランドWorker実行終了イベント引数</param>
        private void backgroundWorker1_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // 確認ウインドウの非表示処理を呼び出す
            m_proc();

            // Looks up a top-level window whose title equals this form's Text.
            IntPtr hWnd = FindWindow(null, Text);

            // A zero handle means no window matched; the foreground calls are then skipped, but
            // focus and DoEvents still run.
            if (hWnd != IntPtr.Zero)
            {
                AllowSetForegroundWindow(hWnd);
                SetActiveWindow(hWnd);
                SetForegroundWindow(hWnd);
            }

            passwordTb.Focus();
            // Processes pending messages so the activation and focus change are handled before
            // this handler returns.
            Application.DoEvents();
        }
        #endregion BackgroundWorker

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            this.messageLbl = new Label();
            this.passwordLbl = new Label();
            this.passwordTb = new TextBox();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.keepPasswordCb = new CheckBox();
            this.backgroundWorker1 = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // messageLbl
            // 
            resources.ApplyResources(this.messageLbl, "messageLbl");
            this.messageLbl.ForeColor = Color.Blue;
            this.messageLbl.Name = "messageLbl";
            // 
            // passwordLbl
            // 
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            this.passwordLbl.Name = "passwordLbl";
            // 
            // passwordTb
            // 
            resources.ApplyResources(this.passwordTb, "passwordTb");
            this.passwordTb.Name = "passwordTb";
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.CancelBtn_Click);
            // 
            // keepPasswordCb
            // 
            resources.ApplyResources(this.keepPasswordCb, "keepPasswordCb");
            this.keepPasswordCb.Name = "keepPasswordCb";
            this.keepPasswordCb.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.keepPasswordCb);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.passwordTb);
            this.Controls.Add(this.passwordLbl);
            this.Controls.Add(this.messageLbl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.LoginForm_Load);
            this.Shown += new EventHandler(this.LoginForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
