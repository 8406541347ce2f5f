/*
 * Shows a login dialog that takes an ID and a password and hands them to OnLoginRequest
 * subscribers to decide. The second constructor fills the ID field in one of two modes: from the
 * saved past login ID (editable, with a remember checkbox), or from the given loginId (read-only,
 * checkbox hidden). On success the dialog stores LoginID, saves or clears the remembered ID in
 * editable mode, and closes with OK. A thrown exception is kept in Exception and the result
 * becomes Abort.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Forms
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
  using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;

  /// <summary>
  /// ユーザ認証画面。
  /// </summary>
  public class AuthenticationForm : AbstractForm
  {
    /// <summary>
    /// ログイン要求時イベント。
    /// </summary>
    public event Func<string, string, bool> OnLoginRequest;

    /// <summary>
    /// 例外情報
    /// </summary>
    public Exception Exception
    {
      get;
      private set;
    }

    /// <summary>
    /// ログインユーザ名を返却する。
    /// </summary>
    public string LoginID
    {
      get;
      private set;
    }

    public AuthenticationForm()
    {
      this.InitializeComponent();

      // Each check counts input as valid when it does not match the pattern, so the patterns from
      // the message resources describe invalid input.
      InputValidator.RegisterNoMsg(this.loginIDTextBox, isValidLoginID);
      InputValidator.RegisterNoMsg(this.passwordTextBox, isValidPassword);
      this.passwordTextBox.PasswordChar = '*';
    }

    /// <summary>
    /// 指定したログイン名、パスワードを初期設定にしたフォームを使用して、
    /// <see cref="AuthenticationForm"/> クラスの新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="loginId">ログインID</param>
    /// <param name="isFirstLogin">2回目以降のログインか否か</param>
    public AuthenticationForm(string loginId, bool isFirstLogin) : this()
    {
      // LoginID must be set before initialize, because in read-only mode initLoginID copies it
      // into the text box.
      this.LoginID = loginId;
      this.initialize(isFirstLogin);
    }

    private bool isValidLoginID(string input)
    {
      return !System.Text.RegularExpressions.Regex.IsMatch(input,
              string.Format(ValteFen.Message.get("LoginIDTextBoxRegex"), this.loginIDTextBox.MaxLength));
    }

    private bool isValidPassword(string input)
    {
      return !System.Text.RegularExpressions.Regex.IsMatch(input,
              ValteFen.Message.get("PasswordRegex"));
    }

    /// <summary>
    /// ユーザ認証フォームテキストボックステキスト変更時イベント処理。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void userAuthenticationFormTextBoxTextChangedEvent(object sender, EventArgs e)
    {
      this.formStatusControl();
    }

    /// <summary>
    /// ユーザ認証フォーム「OK」ボタンクリック時イベント処理。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void formOKButtonClickEvent(object sender, EventArgs e)
    {
      var id = this.loginIDTextBox.Text;
      var password = this.passwordTextBox.Text;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        // For a delegate with several subscribers, Invoke returns the last subscriber's result.
        // With no subscriber or a false result, the dialog stays open for another try, and finally
        // still restores the cursor.
        if (null == OnLoginRequest || !OnLoginRequest.Invoke(id, password))
        {
          return;
        }

        this.LoginID = this.loginIDTextBox.Text;
        // The text box is writable only in the saved-ID mode, so the remember setting is saved
        // only there.
        if (!this.loginIDTextBox.ReadOnly)
        {
          // idを記憶する
          this.saveID(this.rememberIDCheckbox.Checked, this.LoginID);
        }

        this.DialogResult = DialogResult.OK;
        this.Close();
      }
      catch (Exception ex)
      {
        this.Exception = ex;
        // Setting DialogResult closes a form shown with ShowDialog, so the caller can read
        // Exception after an Abort.
        this.DialogResult = DialogResult.Abort;
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// ユーザ認証フォーム「キャンセル」ボタンクリック時イベント処理。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void formCancelButtonClickEvent(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// ユーザーIDの記憶情報を保存する。
    /// </summary>
    /// <param name="remember">記憶状態</param>
    /// <param name="id">ユーザーID</param>
    private void saveID(bool remember, string id)
    {
      var setting = new SettingManager();
      var savedId = string.Empty;

      // When the box is unchecked, an empty string is saved in place of the ID.
      if (remember)
      {
        savedId = id;
      }

      setting.savePastLoginID(savedId);
    }

    /// <summary>
    /// ユーザ認証フォーム制御。
    /// </summary>
    /// <param name="isFirstLogin">ログイン回数</param>
    private void initialize(bool isFirstLogin)
    {
      // initLoginID runs first so initRememberID sees the filled text box. formStatusControl runs
      // last because setting Text to an unchanged value raises no TextChanged to update the OK
      // button.
      this.initLoginID(isFirstLogin);
      this.initRememberID(isFirstLogin);
      this.initCancelButton(isFirstLogin);

      this.formStatusControl();
    }

    /// <summary>
    /// ユーザ認証フォーム「ユーザーID」状態制御。
    /// </summary>
    /// <param name="isFirstLogin">ログイン回数</param>
    private void initRememberID(bool isFirstLogin)
    {
      if (isFirstLogin)
      {
        // The box starts checked only if a saved ID was loaded. An empty saved ID leaves it
        // unchecked.
        this.rememberIDCheckbox.Checked = !string.IsNullOrEmpty(this.loginIDTextBox.Text);
        this.rememberIDCheckbox.Visible = true;
      }
      else
      {
        this.rememberIDCheckbox.Visible = false;
      }
    }

    /// <summary>
    /// ユーザ認証フォーム「ユーザーID」テキストボックス、ラベル状態制御。
    /// </summary>
    /// <param name="isFirstLogin">ログイン回数</param>
    private void initLoginID(bool isFirstLogin)
    {
      if (isFirstLogin)
      {
        var setting = new SettingManager();
        // The saved ID comes from the same store that saveID writes.
        this.loginIDTextBox.Text = setting.getPastLoginID();
        this.loginIDTextBox.ReadOnly = false;
      }
      else
      {
        this.loginIDTextBox.Text = this.LoginID;
        this.loginIDTextBox.ReadOnly = true;
      }
    }

    /// <summary>
    /// ユーザ認証フォーム状態制御。
    /// </summary>
    private void formStatusControl()
    {
      var loginID_isEmpty = string.IsNullOrEmpty(this.loginIDTextBox.Text);
      var password_isEmpty = string.IsNullOrEmpty(this.passwordTextBox.Text);
      // OK is enabled only when both fields are non-empty. For example, ID "abc" with an empty
      // password keeps it disabled.
      if (!loginID_isEmpty && !password_isEmpty)
      {
        this.okButton.Enabled = true;
      }
      else
      {
        this.okButton.Enabled = false;
      }
    }

    /// <summary>
    /// ユーザ認証フォーム「キャンセル」状態制御。
    /// </summary>
    /// <param name="isFirstLogin">ログイン回数</param>
    private void initCancelButton(bool isFirstLogin)
    {
      if (isFirstLogin)
      {
        // Each mode reads a different caption key from the message resources for this button.
        this.cancelButton.Text = ValteFen.Message.get("Label.Ok.Fist");
      }
      else
      {
        this.cancelButton.Text = ValteFen.Message.get("Label.Cancel");
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナによって生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationForm));
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.rememberIDCheckbox = new System.Windows.Forms.CheckBox();
      this.passwordTextBox = new System.Windows.Forms.TextBox();
      this.passwordLabel = new System.Windows.Forms.Label();
      this.loginIDTextBox = new System.Windows.Forms.TextBox();
      this.loginIDLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.formCancelButtonClickEvent);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.formOKButtonClickEvent);
      // 
      // rememberIDCheckbox
      // 
      resources.ApplyResources(this.rememberIDCheckbox, "rememberIDCheckbox");
      this.rememberIDCheckbox.Name = "rememberIDCheckbox";
      this.rememberIDCheckbox.UseVisualStyleBackColor = true;
      // 
      // passwordTextBox
      // 
      resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
      this.passwordTextBox.Name = "passwordTextBox";
      this.passwordTextBox.TextChanged += new System.EventHandler(this.userAuthenticationFormTextBoxTextChangedEvent);
      // 
      // passwordLabel
      // 
      resources.ApplyResources(this.passwordLabel, "passwordLabel");
      this.passwordLabel.Name = "passwordLabel";
      // 
      // loginIDTextBox
      // 
      resources.ApplyResources(this.loginIDTextBox, "loginIDTextBox");
      this.loginIDTextBox.Name = "loginIDTextBox";
      this.loginIDTextBox.TextChanged += new System.EventHandler(this.userAuthenticationFormTextBoxTextChangedEvent);
      // 
      // loginIDLabel
      // 
      resources.ApplyResources(this.loginIDLabel, "loginIDLabel");
      this.loginIDLabel.Name = "loginIDLabel";
      // 
      // AuthenticationForm
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.rememberIDCheckbox);
      this.Controls.Add(this.passwordTextBox);
      this.Controls.Add(this.passwordLabel);
      this.Controls.Add(this.loginIDTextBox);
      this.Controls.Add(this.loginIDLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "AuthenticationForm";
      this.ShowIcon = true;
      this.ShowInTaskbar = true;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Holds designer components, released in Dispose.
    /// </summary>
    private IContainer components = null;
    private Label loginIDLabel;
    private TextBox loginIDTextBox;
    private Label passwordLabel;
    private TextBox passwordTextBox;
    private CheckBox rememberIDCheckbox;
    private Button okButton;
    private Button cancelButton;
    #endregion
  }
}
