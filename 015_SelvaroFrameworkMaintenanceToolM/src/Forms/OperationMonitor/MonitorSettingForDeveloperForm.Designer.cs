using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    partial class MonitorSettingForDeveloperForm
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSettingForDeveloperForm));
            this.label1 = new System.Windows.Forms.Label();
            this.groupControlUnitList = new System.Windows.Forms.GroupBox();
            this._c1gList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupSettingCycle = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCycle = new System.Windows.Forms.TextBox();
            this.radioAutoCycle = new System.Windows.Forms.RadioButton();
            this.radioFixedCycle = new System.Windows.Forms.RadioButton();
            this.radioManCycle = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupControlUnitList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._c1gList)).BeginInit();
            this.groupSettingCycle.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupControlUnitList
            // 
            this.groupControlUnitList.Controls.Add(this._c1gList);
            resources.ApplyResources(this.groupControlUnitList, "groupControlUnitList");
            this.groupControlUnitList.Name = "groupControlUnitList";
            this.groupControlUnitList.TabStop = false;
            // 
            // _c1gList
            // 
            resources.ApplyResources(this._c1gList, "_c1gList");
            this._c1gList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
            this._c1gList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this._c1gList.Name = "_c1gList";
            this._c1gList.Rows.Count = 1;
            this._c1gList.Rows.DefaultSize = 21;
            this._c1gList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._c1gList.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this._c1gList.StyleInfo = resources.GetString("_c1gList.StyleInfo");
            this._c1gList.UseCompatibleTextRendering = true;
            this._c1gList.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this._FlexGrid_BeforeMouseDown);
            this._c1gList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this._FlexGrid_AfterEdit);
            // 
            // groupSettingCycle
            // 
            this.groupSettingCycle.Controls.Add(this.label2);
            this.groupSettingCycle.Controls.Add(this.txtCycle);
            this.groupSettingCycle.Controls.Add(this.radioAutoCycle);
            this.groupSettingCycle.Controls.Add(this.radioFixedCycle);
            this.groupSettingCycle.Controls.Add(this.radioManCycle);
            resources.ApplyResources(this.groupSettingCycle, "groupSettingCycle");
            this.groupSettingCycle.Name = "groupSettingCycle";
            this.groupSettingCycle.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtCycle
            // 
            resources.ApplyResources(this.txtCycle, "txtCycle");
            this.txtCycle.Name = "txtCycle";
            this.txtCycle.Validating += new System.ComponentModel.CancelEventHandler(this.NumericMonitoringCycle_텍스트_변경완료처리);
            // 
            // radioAutoCycle
            // 
            resources.ApplyResources(this.radioAutoCycle, "radioAutoCycle");
            this.radioAutoCycle.Name = "radioAutoCycle";
            this.radioAutoCycle.TabStop = true;
            this.radioAutoCycle.UseVisualStyleBackColor = true;
            this.radioAutoCycle.CheckedChanged += new System.EventHandler(this.radioManCycle_CheckedChanged);
            // 
            // radioFixedCycle
            // 
            resources.ApplyResources(this.radioFixedCycle, "radioFixedCycle");
            this.radioFixedCycle.Name = "radioFixedCycle";
            this.radioFixedCycle.TabStop = true;
            this.radioFixedCycle.UseVisualStyleBackColor = true;
            this.radioFixedCycle.CheckedChanged += new System.EventHandler(this.radioFixedCycle_CheckedChanged);
            // 
            // radioManCycle
            // 
            resources.ApplyResources(this.radioManCycle, "radioManCycle");
            this.radioManCycle.Name = "radioManCycle";
            this.radioManCycle.TabStop = true;
            this.radioManCycle.UseVisualStyleBackColor = true;
            this.radioManCycle.Click += new System.EventHandler(this.radioAutoCycle_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // column1
            // 
            resources.ApplyResources(this.column1, "column1");
            this.column1.Name = "column1";
            this.column1.ReadOnly = true;
            // 
            // column2
            // 
            resources.ApplyResources(this.column2, "column2");
            this.column2.Name = "column2";
            this.column2.ReadOnly = true;
            // 
            // column3
            // 
            resources.ApplyResources(this.column3, "column3");
            this.column3.Name = "column3";
            this.column3.ReadOnly = true;
            // 
            // MonitorSettingForDeveloperForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupSettingCycle);
            this.Controls.Add(this.groupControlUnitList);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MonitorSettingForDeveloperForm";
            this.Shown += new System.EventHandler(this.MonitorSettingForDeveloperForm_Shown);
            this.groupControlUnitList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._c1gList)).EndInit();
            this.groupSettingCycle.ResumeLayout(false);
            this.groupSettingCycle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private GroupBox groupControlUnitList;
        private GroupBox groupSettingCycle;
        private Label label2;
        private TextBox txtCycle;
        private RadioButton radioAutoCycle;
        private RadioButton radioFixedCycle;
        private RadioButton radioManCycle;
        private Button okButton;
        private Button cancelButton;
        private C1.Win.C1FlexGrid.C1FlexGrid _c1gList;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
    }
}
