/*
 * Shows a selectable request grid and passes the IDs of the chosen rows to OnUploadRequest
 * subscribers. On Load it creates an OfflineMainForm, moves its Grid into _displayPanel and
 * borrows its title and icon. A selection handler caps the selection at ten rows and enables
 * Upload only while at least one row is selected. Cancel and failed uploads clear feedExitRequest
 * so closing skips the exit dialog. Any other close asks through ExitDialogForm and may record an
 * ExitException. The borrowed form is disposed in FormClosed.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Forms
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  public class OperationDataListForm : Form
  {

    /// <summary>Upload要求時イベント</summary>
    public event Action<IEnumerable<string>> OnUploadRequest;

    /// <summary>
    /// 発生したエラーを取得する
    /// </summary>
    public Exception Exception
    {
      get;
      private set;
    }
    /// <summary>
    /// Created in Load and disposed in FormClosed. Its Grid is re-parented into _displayPanel for
    /// this form's lifetime.
    /// </summary>
    private OfflineMainForm offlineMainForm;

    /// <summary>終了要求が正常な状態から行われたものかを取得または設定する。</summary>
    private bool feedExitRequest = true;

    public OperationDataListForm()
    {
      this.InitializeComponent();

      this.Load += this.OperationDataListForm_Load;
      this.FormClosing += this.OperationDataListForm_FormClosing;
      this.FormClosed += this.OperationDataListForm_FormClosed;
    }

    /// <summary>Basic選択画面の読み込み時の処理を定義する。</summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント</param>
    private void OperationDataListForm_Load(object sender, EventArgs e)
    {
      this.offlineMainForm = new OfflineMainForm(false);
      this.offlineMainForm.ShowHidden();
      this.Text = this.offlineMainForm.Text;
      this.Icon = this.offlineMainForm.Icon;
      this._displayPanel.Controls.Add(this.offlineMainForm.Grid);
      this.offlineMainForm.Grid.Dock = DockStyle.Fill;
      // Removing the context menu leaves the grid's original menu out of this form.
      this.offlineMainForm.Grid.ContextMenuStrip = null;
      this.offlineMainForm.Grid.SelectionChanged += this.Grid_SelectionChanged;
      this.setStatus();
      DpiSetting.ResetFontSize(this);
    }

    /// <summary>選択行数を10行までに制限する。</summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント</param>
    private void Grid_SelectionChanged(object sender, EventArgs e)
    {
      var grid = sender as DataGridView;
      // Unsubscribing first matters because deselecting rows below raises SelectionChanged again,
      // which would re-enter this handler.
      grid.SelectionChanged -= Grid_SelectionChanged;

      // Each pass deselects one row until ten remain. With 13 selected, i runs 13, 12, 11, so
      // three rows are deselected.
      for (var i = grid.SelectedRows.Count; i > 10 ; i--)
      {
        grid.SelectedRows[0].Selected = false;
      }
      this.setStatus();
      grid.SelectionChanged += Grid_SelectionChanged;
    }

    /// <summary>アップロードボタンの状態を操作する。</summary>
    private void setStatus()
    {
      this.UploadRaagButton.Enabled = this.offlineMainForm.Grid.SelectedRows.Count > 0;
    }

    private void OperationDataListForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // False when closing follows the cancel button or a failed upload, so no exit confirmation
      // is shown; nor on a close with OK (the resume's choice of a monitoring).
      if(!this.feedExitRequest || this.DialogResult == DialogResult.OK) { return; }
      // Cancel keeps the form open. Any other choice closes it with Abort and an ExitException.
      // That exception's status is ModeSelect for SelectMode and Exit otherwise.
      var exitForm = new ExitDialogForm();
      exitForm.ShowDialog();
      if(exitForm.Selection == MainProcess.ExitSelection.Cancel)
      {
        e.Cancel = true;
        return;
      }
      this.DialogResult = DialogResult.Abort;
      this.Exception = new ExitException
      {
        Status = exitForm.Selection == MainProcess.ExitSelection.SelectMode ? ExitException.eStatus.ModeSelect : ExitException.eStatus.Exit,
      };
    }

    /// <summary>
    /// フォームで使用していたリソースをすべて破棄する。
    /// </summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント</param>
    private void OperationDataListForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      this.offlineMainForm.Dispose();
    }

    /// <summary>アップロードを行うアップロードで選択しているフォルダIDを渡す</summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント</param>
    private void upload_Click(object sender, EventArgs e)
    {
      if(this.OnUploadRequest != null)
      {
        try
        {
          // The IDs are passed in the reverse of the order GetSelectedRequestID returns them. On
          // success this method sets no DialogResult, so the form stays open unless a subscriber
          // closes it.
          var ids = ((IEnumerable<string>)this.offlineMainForm.GetSelectedRequestID()).Reverse<string>();
          this.OnUploadRequest(ids);
        }
        catch(Exception ex)
        {
          this.Exception = ex;
          // Cleared so the close started by DialogResult skips the exit dialog.
          // It is cleared first: Mono raises FormClosing in the DialogResult setter.
          this.feedExitRequest = false;
          this.DialogResult = DialogResult.Abort;
        }
      }
    }

    /// <summary>Basic選択画面終了処理を行う。</summary>
    /// <param name="sender">イベント送信オブジェクト</param>
    /// <param name="e">イベント</param>
    private void CancelButton_Click(object sender, EventArgs e)
    {
      // Clearing this first makes FormClosing return without showing the exit dialog.
      this.feedExitRequest = false;
      this.DialogResult = DialogResult.Cancel;
      this.Close();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationDataListForm));
      this.CancelButton = new System.Windows.Forms.Button();
      this.UploadRaagButton = new System.Windows.Forms.Button();
      this._displayPanel = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // _cancelButton
      // 
      resources.ApplyResources(this.CancelButton, "_cancelButton");
      this.CancelButton.Name = "_cancelButton";
      this.CancelButton.UseVisualStyleBackColor = true;
      this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
      // 
      // _uploadButton
      // 
      resources.ApplyResources(this.UploadRaagButton, "_uploadButton");
      this.UploadRaagButton.Name = "_uploadButton";
      this.UploadRaagButton.UseVisualStyleBackColor = true;
      this.UploadRaagButton.Click += new System.EventHandler(this.upload_Click);
      // 
      // _displayPanel
      // 
      resources.ApplyResources(this._displayPanel, "_displayPanel");
      this._displayPanel.Name = "_displayPanel";
      // 
      // OperationDataListForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.CancelButton);
      this.Controls.Add(this.UploadRaagButton);
      this.Controls.Add(this._displayPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "OperationDataListForm";
      this.ResumeLayout(false);

    }

    private IContainer components = null;
    private Panel _displayPanel;
    private Button UploadRaagButton;
    /// <summary>
    /// The new modifier hides Form.CancelButton, so the designer's assignments to this.CancelButton
    /// set this field and not the form's Escape-key button.
    /// </summary>
    private new Button CancelButton;
    #endregion
  }
}
