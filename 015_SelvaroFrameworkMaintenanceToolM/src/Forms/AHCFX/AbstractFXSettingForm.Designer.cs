namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHCFX
{
    partial class AbstractFXSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractFXSettingForm));
            this.buttonSystemProfile = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonCut = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageMonitorOperation = new System.Windows.Forms.TabPage();
            this.FXMonitorOperationDataGrid = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX.FXMonitorOperationDataGrid();
            this.tabPageIO = new System.Windows.Forms.TabPage();
            this.FXIODataGrid = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHCFX.FXIODataGrid();
            this.tabControlSettings.SuspendLayout();
            this.tabPageMonitorOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FXMonitorOperationDataGrid)).BeginInit();
            this.tabPageIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FXIODataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSystemProfile
            // 
            this.buttonSystemProfile.Location = new System.Drawing.Point(886, 12);
            this.buttonSystemProfile.Name = "buttonSystemProfile";
            this.buttonSystemProfile.Size = new System.Drawing.Size(120, 31);
            this.buttonSystemProfile.TabIndex = 12;
            this.buttonSystemProfile.Text = "システムチェック";
            this.buttonSystemProfile.UseVisualStyleBackColor = true;
            this.buttonSystemProfile.Click += new System.EventHandler(this.buttonSystemCheck_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(760, 12);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(120, 31);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "ヘルプ";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(886, 697);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 31);
            this.buttonClose.TabIndex = 44;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(642, 697);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 31);
            this.buttonSave.TabIndex = 43;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.FileSaveButton_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(516, 697);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(120, 31);
            this.buttonLoad.TabIndex = 42;
            this.buttonLoad.Text = "読込";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.FileLoadButton_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(390, 656);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(120, 31);
            this.buttonUpdate.TabIndex = 24;
            this.buttonUpdate.Text = "更新";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Location = new System.Drawing.Point(138, 656);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(120, 31);
            this.buttonPaste.TabIndex = 22;
            this.buttonPaste.Text = "貼付け";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.Location = new System.Drawing.Point(264, 656);
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.Size = new System.Drawing.Size(120, 31);
            this.buttonCut.TabIndex = 23;
            this.buttonCut.Text = "切取り";
            this.buttonCut.UseVisualStyleBackColor = true;
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(12, 656);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(120, 31);
            this.buttonCopy.TabIndex = 21;
            this.buttonCopy.Text = "コピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(390, 697);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(120, 31);
            this.buttonPrint.TabIndex = 41;
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageMonitorOperation);
            this.tabControlSettings.Controls.Add(this.tabPageIO);
            this.tabControlSettings.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F);
            this.tabControlSettings.ItemSize = new System.Drawing.Size(330, 24);
            this.tabControlSettings.Location = new System.Drawing.Point(0, 53);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(1020, 588);
            this.tabControlSettings.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSettings.TabIndex = 0;
            this.tabControlSettings.SelectedIndexChanged += new System.EventHandler(this.tabControlSettings_SelectedIndexChanged);
            // 
            // tabPageMonitorOperation
            // 
            this.tabPageMonitorOperation.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMonitorOperation.Controls.Add(this.FXMonitorOperationDataGrid);
            this.tabPageMonitorOperation.Location = new System.Drawing.Point(4, 28);
            this.tabPageMonitorOperation.Name = "tabPageMonitorOperation";
            this.tabPageMonitorOperation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMonitorOperation.Size = new System.Drawing.Size(1012, 556);
            this.tabPageMonitorOperation.TabIndex = 1;
            this.tabPageMonitorOperation.Text = "集中コントローラ用レジスタ設定";
            // 
            // FXMonitorOperationDataGrid
            // 
            this.FXMonitorOperationDataGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FXMonitorOperationDataGrid.ColumnInfo = resources.GetString("FXMonitorOperationDataGrid.ColumnInfo");
            this.FXMonitorOperationDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FXMonitorOperationDataGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.KeyboardFocus | C1.Win.C1FlexGrid.EditFlags.KeepSelection | C1.Win.C1FlexGrid.EditFlags.KeyboardCell | C1.Win.C1FlexGrid.EditFlags.EditOnEnterKey | C1.Win.C1FlexGrid.EditFlags.EditOnF2Key | C1.Win.C1FlexGrid.EditFlags.EditOnKeyPress;
            this.FXMonitorOperationDataGrid.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F);
            this.FXMonitorOperationDataGrid.Location = new System.Drawing.Point(3, 3);
            this.FXMonitorOperationDataGrid.Name = "FXMonitorOperationDataGrid";
            this.FXMonitorOperationDataGrid.Rows.Count = 13;
            this.FXMonitorOperationDataGrid.Rows.DefaultSize = 21;
            this.FXMonitorOperationDataGrid.SettingList = null;
            this.FXMonitorOperationDataGrid.Size = new System.Drawing.Size(1006, 550);
            this.FXMonitorOperationDataGrid.StyleInfo = resources.GetString("FXMonitorOperationDataGrid.StyleInfo");
            this.FXMonitorOperationDataGrid.TabIndex = 0;
            this.FXMonitorOperationDataGrid.UseCompatibleTextRendering = true;
            this.FXMonitorOperationDataGrid.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.FXMonitorOperationDataGrid_BeforeScroll);
            // 
            // tabPageIO
            // 
            this.tabPageIO.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageIO.Controls.Add(this.FXIODataGrid);
            this.tabPageIO.Location = new System.Drawing.Point(4, 28);
            this.tabPageIO.Name = "tabPageIO";
            this.tabPageIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIO.Size = new System.Drawing.Size(1012, 556);
            this.tabPageIO.TabIndex = 2;
            this.tabPageIO.Text = "ユニット操作/モニタ用レジスタ設定";
            // 
            // FXIODataGrid
            // 
            this.FXIODataGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FXIODataGrid.ColumnInfo = resources.GetString("FXIODataGrid.ColumnInfo");
            this.FXIODataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FXIODataGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.KeyboardFocus | C1.Win.C1FlexGrid.EditFlags.KeepSelection | C1.Win.C1FlexGrid.EditFlags.KeyboardCell | C1.Win.C1FlexGrid.EditFlags.EditOnEnterKey | C1.Win.C1FlexGrid.EditFlags.EditOnF2Key | C1.Win.C1FlexGrid.EditFlags.EditOnKeyPress;
            this.FXIODataGrid.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F);
            this.FXIODataGrid.Location = new System.Drawing.Point(3, 3);
            this.FXIODataGrid.Name = "FXIODataGrid";
            this.FXIODataGrid.Rows.Count = 13;
            this.FXIODataGrid.Rows.DefaultSize = 21;
            this.FXIODataGrid.SettingList = null;
            this.FXIODataGrid.Size = new System.Drawing.Size(1006, 550);
            this.FXIODataGrid.StyleInfo = resources.GetString("FXIODataGrid.StyleInfo");
            this.FXIODataGrid.TabIndex = 1;
            this.FXIODataGrid.UseCompatibleTextRendering = true;
            this.FXIODataGrid.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.FXIODataGrid_BeforeScroll);
            // 
            // AbstractAHCFXInitializeSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.buttonSystemProfile);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.buttonCut);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.tabControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AbstractAHCFXInitializeSettingForm";
            this.ShowInTaskbar = true;
            this.Text = "AbstractAHCFXInitializeSettingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AbstractFXInitializeSettingForm_FormClosing);
            this.Shown += new System.EventHandler(this.AbstractAHCFXInitializeSettingForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AbstractAHCFXInitializeSettingForm_KeyDown);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageMonitorOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FXMonitorOperationDataGrid)).EndInit();
            this.tabPageIO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FXIODataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonSystemProfile;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Button buttonCut;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageMonitorOperation;
        private Controls.AHCFX.FXMonitorOperationDataGrid FXMonitorOperationDataGrid;
        private System.Windows.Forms.TabPage tabPageIO;
        private Controls.AHCFX.FXIODataGrid FXIODataGrid;
    }
}
