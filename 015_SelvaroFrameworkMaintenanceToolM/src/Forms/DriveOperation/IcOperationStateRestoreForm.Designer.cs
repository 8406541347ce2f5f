using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
  partial class IcOperationStateRestoreForm
  {
    /// <summary>
    /// 必要なデザイナー変数
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナー サポートに必要なメソッド
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IcOperationStateRestoreForm));
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.buttonStoreExec = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.convexPanel = new ConvexPanel();
      this.listView = new System.Windows.Forms.ListView();
      this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderAttribute = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderKisyu = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderKisyuName = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderStoreDateTime = new System.Windows.Forms.ColumnHeader();
      this.buttonRestoreSetting = new System.Windows.Forms.Button();
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.menuStrip.SuspendLayout();
      this.convexPanel.SuspendLayout();
      this.SuspendLayout();
      //
      // menuStrip
      //
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
      this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.menuStrip.Size = new System.Drawing.Size(604, 28);
      this.menuStrip.TabIndex = 0;
      //
      // editToolStripMenuItem
      //
      resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
      this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem});
      this.editToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
      //
      // selectAllToolStripMenuItem
      //
      resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
      this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
      this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
      this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.buttonAllSelect_Click);
      //
      // buttonStoreExec
      //
      resources.ApplyResources(this.buttonStoreExec, "buttonStoreExec");
      this.buttonStoreExec.Location = new System.Drawing.Point(220, 373);
      this.buttonStoreExec.Margin = new System.Windows.Forms.Padding(4);
      this.buttonStoreExec.Size = new System.Drawing.Size(120, 30);
      this.buttonStoreExec.TabIndex = 3;
      this.buttonStoreExec.UseVisualStyleBackColor = true;
      this.buttonStoreExec.Click += new System.EventHandler(this.buttonStoreExec_Click);
      //
      // buttonCancel
      //
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Enabled = false;
      this.buttonCancel.Location = new System.Drawing.Point(348, 373);
      this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
      this.buttonCancel.Size = new System.Drawing.Size(120, 30);
      this.buttonCancel.TabIndex = 4;
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.btCancel_Click);
      //
      // buttonClose
      //
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.Location = new System.Drawing.Point(476, 373);
      this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
      this.buttonClose.Size = new System.Drawing.Size(120, 30);
      this.buttonClose.TabIndex = 5;
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.btClose_Click);
      //
      // convexPanel
      //
      this.convexPanel.Controls.Add(this.listView);
      this.convexPanel.Location = new System.Drawing.Point(6, 36);
      this.convexPanel.Margin = new System.Windows.Forms.Padding(4);
      this.convexPanel.Size = new System.Drawing.Size(590, 329);
      this.convexPanel.TabIndex = 1;
      //
      // listView
      //
      this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress,
            this.columnHeaderAttribute,
            this.columnHeaderKisyu,
            this.columnHeaderKisyuName,
            this.columnHeaderStoreDateTime});
      this.listView.FullRowSelect = true;
      this.listView.HideSelection = false;
      this.listView.Location = new System.Drawing.Point(12, 9);
      this.listView.Margin = new System.Windows.Forms.Padding(4);
      this.listView.Size = new System.Drawing.Size(570, 303);
      this.listView.TabIndex = 0;
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      //
      // columnHeaderAddress
      //
      resources.ApplyResources(this.columnHeaderAddress, "columnHeaderAddress");
      this.columnHeaderAddress.Width = 70;
      //
      // columnHeaderAttribute
      //
      resources.ApplyResources(this.columnHeaderAttribute, "columnHeaderAttribute");
      this.columnHeaderAttribute.Width = 70;
      //
      // columnHeaderKisyu
      //
      resources.ApplyResources(this.columnHeaderKisyu, "columnHeaderKisyu");
      this.columnHeaderKisyu.Width = 70;
      //
      // columnHeaderKisyuName
      //
      resources.ApplyResources(this.columnHeaderKisyuName, "columnHeaderKisyuName");
      this.columnHeaderKisyuName.Width = 180;
      //
      // columnHeaderStoreDateTime
      //
      resources.ApplyResources(this.columnHeaderStoreDateTime, "columnHeaderStoreDateTime");
      this.columnHeaderStoreDateTime.Width = 176;
      //
      // buttonRestoreSetting
      //
      resources.ApplyResources(this.buttonRestoreSetting, "buttonRestoreSetting");
      this.buttonRestoreSetting.Location = new System.Drawing.Point(220, 373);
      this.buttonRestoreSetting.Margin = new System.Windows.Forms.Padding(4);
      this.buttonRestoreSetting.Size = new System.Drawing.Size(120, 30);
      this.buttonRestoreSetting.TabIndex = 2;
      this.buttonRestoreSetting.UseVisualStyleBackColor = true;
      this.buttonRestoreSetting.Click += new System.EventHandler(this.btRestoreSetting_Click);
      //
      // backgroundWorker
      //
      this.backgroundWorker.WorkerReportsProgress = true;
      this.backgroundWorker.WorkerSupportsCancellation = true;
      this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgW_DoWork);
      this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgW_ProgressChanged);
      this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgW_RunWorkerCompleted);
      //
      // IcOperationStateRestoreForm
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(604, 411);
      this.ControlBox = false;
      this.Controls.Add(this.buttonRestoreSetting);
      this.Controls.Add(this.convexPanel);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonStoreExec);
      this.Controls.Add(this.menuStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MainMenuStrip = this.menuStrip;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Load += new System.EventHandler(this.IcOperationStateRestoreForm_Load);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.convexPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    private System.Windows.Forms.Button buttonStoreExec;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.ListView listView;
    private System.Windows.Forms.ColumnHeader columnHeaderAddress;
    private System.Windows.Forms.ColumnHeader columnHeaderAttribute;
    private System.Windows.Forms.ColumnHeader columnHeaderKisyu;
    private System.Windows.Forms.ColumnHeader columnHeaderKisyuName;
    private System.Windows.Forms.ColumnHeader columnHeaderStoreDateTime;
    private ConvexPanel convexPanel;
    private System.Windows.Forms.Button buttonRestoreSetting;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
  }
}
