using RIOTM = Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    partial class IODataSettingControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button m_buttonSetting;
        private AHCDataGrid m_datagrid;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonSetting = new System.Windows.Forms.Button();
            this.m_datagrid = new AHCDataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.m_datagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonSetting
            // 
            this.m_buttonSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_buttonSetting.Location = new System.Drawing.Point(3, 558);
            this.m_buttonSetting.Name = "m_buttonSetting";
            this.m_buttonSetting.Size = new System.Drawing.Size(120, 31);
            this.m_buttonSetting.TabIndex = 4;
            this.m_buttonSetting.Text = RIOTM.BUTTON_IO_DATABASE_SET_TEXT_FREEDOM;
            this.m_buttonSetting.UseVisualStyleBackColor = true;
            this.m_buttonSetting.Click += new System.EventHandler(this.OnSetIODataButtonClick);
            // 
            // m_datagrid
            // 
            this.m_datagrid.AllowUserToAddRows = false;
            this.m_datagrid.AllowUserToDeleteRows = false;
            this.m_datagrid.AllowUserToResizeRows = false;
            this.m_datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_datagrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_datagrid.Location = new System.Drawing.Point(0, 0);
            this.m_datagrid.MultiSelect = false;
            this.m_datagrid.Name = "m_datagrid";
            this.m_datagrid.RowHeadersVisible = false;
            this.m_datagrid.RowTemplate.Height = 21;
            this.m_datagrid.ShowCellToolTips = false;
            this.m_datagrid.Size = new System.Drawing.Size(1002, 549);
            this.m_datagrid.TabIndex = 3;
            // 
            // IODataSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_buttonSetting);
            this.Controls.Add(this.m_datagrid);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "IODataSettingControl";
            this.Size = new System.Drawing.Size(1002, 592);
            ((System.ComponentModel.ISupportInitialize)(this.m_datagrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
