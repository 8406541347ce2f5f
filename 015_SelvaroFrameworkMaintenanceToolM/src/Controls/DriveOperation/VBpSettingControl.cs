namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation
{
    /// <summary>
    ///  VBp（10～16HP）バルブ設定画面コントロールクラス。VBhと同じく並びの順に弁番号を振る。
    /// </summary>
    public class VBpSettingControl : AbstractVBSettingControl, IValveSettingControl
    {
        private System.Windows.Forms.Panel settingPanel;

        public VBpSettingControl()
        {
            InitializeComponent();
            for (int i = 0; i < vbControlArray.Length; i++)
            {
                vbControlArray[i].Initialize(null, i);
            }
        }

        private void InitializeComponent()
        {
            this.settingPanel = new System.Windows.Forms.Panel();
            this.vbControlArray = new VBControl[8];
            this.settingPanel.SuspendLayout();
            this.SuspendLayout();
            for (int i = 0; i < this.vbControlArray.Length; i++)
            {
                this.vbControlArray[i] = new VBControl();
                this.vbControlArray[i].Name = "vbControl" + (i + 1);
                this.vbControlArray[i].Location = new System.Drawing.Point(10 + (i % 4) * 150, 10 + (i / 4) * 130);
                this.vbControlArray[i].Size = new System.Drawing.Size(140, 120);
                this.settingPanel.Controls.Add(this.vbControlArray[i]);
            }
            this.settingPanel.Location = new System.Drawing.Point(0, 0);
            this.settingPanel.Size = new System.Drawing.Size(620, 270);
            this.settingPanel.Name = "settingPanel";
            this.Controls.Add(this.settingPanel);
            this.Controls.SetChildIndex(this.settingPanel, 0);
            this.Name = "VBpSettingControl";
            this.settingPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
