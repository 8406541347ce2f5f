namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

    /// <summary>
    ///設定用画面その物を保持する <see langword="UserControl"/>の派生クラスです。<br/>
    /// DOAS略線図対象機器が選択されている場合に使用します。
    /// </summary>
    public partial class DriveOperationFormPanel_DoasStep3
    {
        /// <summary> 
        /// 必要なデザイナー変数です。  
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 運転 ON/OFF
        /// </summary>
        private OnOffSettingControl onOffSettingControl1;
        /// <summary>
        /// モード指示(冷房／除湿)
        /// </summary>
        private DOAS_Step3ModeSettingControl dOAS_Step3ModeSettingControl1;
        /// <summary>
        /// 温度設定（室内冷房／除湿）
        /// </summary>
        private DOAS_Step3TempSetSettingControl dOAS_Step3TempSetSettingControl1;
        /// <summary>
        /// 室内冷房
        /// </summary>
        private Label label1;
        /// <summary>
        /// 室内除湿
        /// </summary>
        private Label label2;
        /// <summary>
        /// 吹出風速
        /// </summary>
        private WindVelocitySettingControl windVelocitySettingControl1;
        /// <summary>
        /// 膨張弁
        /// </summary>
        private ValveOpenSettingControl valveOpenSettingControl;

        /// <summary> 
        /// 使用されているリソースに後片付けをします。  
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationFormPanel_DoasStep3));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dOAS_Step3TempSetSettingControl1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.DOAS_Step3TempSetSettingControl();
            this.dOAS_Step3ModeSettingControl1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.DOAS_Step3ModeSettingControl();
            this.onOffSettingControl1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.OnOffSettingControl();
            this.windVelocitySettingControl1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.WindVelocitySettingControl();
            this.valveOpenSettingControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation.ValveOpenSettingControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dOAS_Step3TempSetSettingControl1
            // 
            resources.ApplyResources(this.dOAS_Step3TempSetSettingControl1, "dOAS_Step3TempSetSettingControl1");
            this.dOAS_Step3TempSetSettingControl1.IsActive = true;
            this.dOAS_Step3TempSetSettingControl1.Name = "dOAS_Step3TempSetSettingControl1";
            // 
            // dOAS_Step3ModeSettingControl1
            // 
            resources.ApplyResources(this.dOAS_Step3ModeSettingControl1, "dOAS_Step3ModeSettingControl1");
            this.dOAS_Step3ModeSettingControl1.IsActive = true;
            this.dOAS_Step3ModeSettingControl1.Mode = Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperationDisplayModel.Mode.Cool;
            this.dOAS_Step3ModeSettingControl1.Name = "dOAS_Step3ModeSettingControl1";
            // 
            // onOffSettingControl1
            // 
            resources.ApplyResources(this.onOffSettingControl1, "onOffSettingControl1");
            this.onOffSettingControl1.IsActive = true;
            this.onOffSettingControl1.Name = "onOffSettingControl1";
            // 
            // windVelocitySettingControl1
            // 
            resources.ApplyResources(this.windVelocitySettingControl1, "windVelocitySettingControl1");
            this.windVelocitySettingControl1.IsActive = true;
            this.windVelocitySettingControl1.Name = "windVelocitySettingControl1";
            this.windVelocitySettingControl1.WindVelocityType = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ICFunctionMonitorModel.ICFunctionWindVelocityType.DOAS;
            // 
            // valveOpenSettingControl
            // 
            resources.ApplyResources(this.valveOpenSettingControl, "valveOpenSettingControl");
            this.valveOpenSettingControl.IsActive = true;
            this.valveOpenSettingControl.IsSetting = true;
            this.valveOpenSettingControl.Name = "valveOpenSettingControl";
            this.valveOpenSettingControl.ValveLevel = 40;
            this.valveOpenSettingControl.ValveLevelMax = 3000;
            this.valveOpenSettingControl.ValveLevelMin = 40;
            this.valveOpenSettingControl.ValveLevelStep = 10;
            this.valveOpenSettingControl.ValveStatus = DriveOperationDisplayModel.LevFix.Any;
            // 
            // DriveOperationFormPanel_DoasStep3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.valveOpenSettingControl);
            this.Controls.Add(this.windVelocitySettingControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dOAS_Step3TempSetSettingControl1);
            this.Controls.Add(this.dOAS_Step3ModeSettingControl1);
            this.Controls.Add(this.onOffSettingControl1);
            this.Name = "DriveOperationFormPanel_DoasStep3";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
