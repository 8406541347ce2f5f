namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class EnvMcSettingForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvMcSettingForm));
            this.tempGroupBox = new System.Windows.Forms.GroupBox();
            this.lowertempDetectionTextBox = new C1.Win.C1Input.C1TextBox();
            this.lowerCancelltempness = new C1.Win.C1Input.C1TextBox();
            this.tempCancellationAlarmTextBox = new C1.Win.C1Input.C1TextBox();
            this.tempOffsetTextBox = new C1.Win.C1Input.C1TextBox();
            this.lowertempMeasRangeLimitTextBox = new C1.Win.C1Input.C1TextBox();
            this.tempDetectionTextBox = new C1.Win.C1Input.C1TextBox();
            this.uppertempMeasRangeLimitTextBox = new C1.Win.C1Input.C1TextBox();
            this.tempLabel1 = new System.Windows.Forms.Label();
            this.tempLabel2 = new System.Windows.Forms.Label();
            this.tempLabel3 = new System.Windows.Forms.Label();
            this.tempLabel4 = new System.Windows.Forms.Label();
            this.tempLabel5 = new System.Windows.Forms.Label();
            this.tempLabel6 = new System.Windows.Forms.Label();
            this.tempLabel7 = new System.Windows.Forms.Label();
            this.tempLabel8 = new System.Windows.Forms.Label();
            this.tempLabel9 = new System.Windows.Forms.Label();
            this.upperTempCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.tempCategoryLabel = new System.Windows.Forms.Label();
            this.upperTempUseConfigcheckBox = new System.Windows.Forms.CheckBox();
            this.timeGroupBox = new System.Windows.Forms.GroupBox();
            this.measuredTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.changeTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.setEnvMcSettingButton = new System.Windows.Forms.Button();
            this.humidityGroupBox = new System.Windows.Forms.GroupBox();
            this.lowerhumidityDetectionTextBox = new C1.Win.C1Input.C1TextBox();
            this.lowerCancelhumidityAlarmTextBox = new C1.Win.C1Input.C1TextBox();
            this.humidityCancellationAlarmTextBox = new C1.Win.C1Input.C1TextBox();
            this.humidityOffsetTextBox = new C1.Win.C1Input.C1TextBox();
            this.lowerhumidityLimitTextBox = new C1.Win.C1Input.C1TextBox();
            this.humidityDetectionTextBox = new C1.Win.C1Input.C1TextBox();
            this.upperhumidityLimitTextBox = new C1.Win.C1Input.C1TextBox();
            this.humidityLabel1 = new System.Windows.Forms.Label();
            this.humidityLabel2 = new System.Windows.Forms.Label();
            this.humidityLabel3 = new System.Windows.Forms.Label();
            this.humidityLabel4 = new System.Windows.Forms.Label();
            this.humidityLabel5 = new System.Windows.Forms.Label();
            this.humidityLabel6 = new System.Windows.Forms.Label();
            this.humidityLabel7 = new System.Windows.Forms.Label();
            this.humidityLabel8 = new System.Windows.Forms.Label();
            this.humidityLabel9 = new System.Windows.Forms.Label();
            this.upperHumidityCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.humidityCategoryLabel = new System.Windows.Forms.Label();
            this.upperHumidityUseConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.tempGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowertempDetectionTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerCancelltempness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCancellationAlarmTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempOffsetTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowertempMeasRangeLimitTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempDetectionTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uppertempMeasRangeLimitTextBox)).BeginInit();
            this.timeGroupBox.SuspendLayout();
            this.humidityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerhumidityDetectionTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerCancelhumidityAlarmTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityCancellationAlarmTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityOffsetTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerhumidityLimitTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityDetectionTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperhumidityLimitTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tempGroupBox
            // 
            this.tempGroupBox.Controls.Add(this.lowertempDetectionTextBox);
            this.tempGroupBox.Controls.Add(this.lowerCancelltempness);
            this.tempGroupBox.Controls.Add(this.tempCancellationAlarmTextBox);
            this.tempGroupBox.Controls.Add(this.tempOffsetTextBox);
            this.tempGroupBox.Controls.Add(this.lowertempMeasRangeLimitTextBox);
            this.tempGroupBox.Controls.Add(this.tempDetectionTextBox);
            this.tempGroupBox.Controls.Add(this.uppertempMeasRangeLimitTextBox);
            this.tempGroupBox.Controls.Add(this.tempLabel1);
            this.tempGroupBox.Controls.Add(this.tempLabel2);
            this.tempGroupBox.Controls.Add(this.tempLabel3);
            this.tempGroupBox.Controls.Add(this.tempLabel4);
            this.tempGroupBox.Controls.Add(this.tempLabel5);
            this.tempGroupBox.Controls.Add(this.tempLabel6);
            this.tempGroupBox.Controls.Add(this.tempLabel7);
            this.tempGroupBox.Controls.Add(this.tempLabel8);
            this.tempGroupBox.Controls.Add(this.tempLabel9);
            this.tempGroupBox.Controls.Add(this.upperTempCategoryComboBox);
            this.tempGroupBox.Controls.Add(this.tempCategoryLabel);
            this.tempGroupBox.Controls.Add(this.upperTempUseConfigcheckBox);
            resources.ApplyResources(this.tempGroupBox, "tempGroupBox");
            this.tempGroupBox.Name = "tempGroupBox";
            this.tempGroupBox.TabStop = false;
            // 
            // lowertempDetectionTextBox
            // 
            this.lowertempDetectionTextBox.DataType = typeof(double);
            this.lowertempDetectionTextBox.DisplayFormat.CustomFormat = resources.GetString("lowertempDetectionTextBox.DisplayFormat.CustomFormat");
            this.lowertempDetectionTextBox.DisplayFormat.EmptyAsNull = false;
            this.lowertempDetectionTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempDetectionTextBox.DisplayFormat.FormatType")));
            this.lowertempDetectionTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowertempDetectionTextBox.DisplayFormat.Inherit")));
            this.lowertempDetectionTextBox.EditFormat.CustomFormat = resources.GetString("lowertempDetectionTextBox.EditFormat.CustomFormat");
            this.lowertempDetectionTextBox.EditFormat.EmptyAsNull = false;
            this.lowertempDetectionTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempDetectionTextBox.EditFormat.FormatType")));
            this.lowertempDetectionTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowertempDetectionTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.lowertempDetectionTextBox, "lowertempDetectionTextBox");
            this.lowertempDetectionTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowertempDetectionTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowertempDetectionTextBox.ErrorInfo.ShowErrorMessage")));
            this.lowertempDetectionTextBox.Name = "lowertempDetectionTextBox";
            this.lowertempDetectionTextBox.ParseInfo.CustomFormat = resources.GetString("lowertempDetectionTextBox.ParseInfo.CustomFormat");
            this.lowertempDetectionTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempDetectionTextBox.ParseInfo.FormatType")));
            this.lowertempDetectionTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowertempDetectionTextBox.ParseInfo.Inherit")));
            this.lowertempDetectionTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowertempDetectionTextBox.ParseInfo.NumberStyle")));
            this.lowertempDetectionTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowertempDetectionTextBox.PostValidation.Intervals")))});
            this.lowertempDetectionTextBox.ShortcutsEnabled = false;
            this.lowertempDetectionTextBox.ShowContextMenu = false;
            // 
            // lowerCancelltempness
            // 
            this.lowerCancelltempness.DataType = typeof(double);
            this.lowerCancelltempness.DisplayFormat.CustomFormat = resources.GetString("lowerCancelltempness.DisplayFormat.CustomFormat");
            this.lowerCancelltempness.DisplayFormat.EmptyAsNull = false;
            this.lowerCancelltempness.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelltempness.DisplayFormat.FormatType")));
            this.lowerCancelltempness.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerCancelltempness.DisplayFormat.Inherit")));
            this.lowerCancelltempness.EditFormat.CustomFormat = resources.GetString("lowerCancelltempness.EditFormat.CustomFormat");
            this.lowerCancelltempness.EditFormat.EmptyAsNull = false;
            this.lowerCancelltempness.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelltempness.EditFormat.FormatType")));
            this.lowerCancelltempness.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerCancelltempness.EditFormat.Inherit")));
            resources.ApplyResources(this.lowerCancelltempness, "lowerCancelltempness");
            this.lowerCancelltempness.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowerCancelltempness.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowerCancelltempness.ErrorInfo.ShowErrorMessage")));
            this.lowerCancelltempness.Name = "lowerCancelltempness";
            this.lowerCancelltempness.ParseInfo.CustomFormat = resources.GetString("lowerCancelltempness.ParseInfo.CustomFormat");
            this.lowerCancelltempness.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelltempness.ParseInfo.FormatType")));
            this.lowerCancelltempness.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowerCancelltempness.ParseInfo.Inherit")));
            this.lowerCancelltempness.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowerCancelltempness.ParseInfo.NumberStyle")));
            this.lowerCancelltempness.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowerCancelltempness.PostValidation.Intervals")))});
            this.lowerCancelltempness.ShortcutsEnabled = false;
            this.lowerCancelltempness.ShowContextMenu = false;
            // 
            // tempCancellationAlarmTextBox
            // 
            this.tempCancellationAlarmTextBox.DataType = typeof(double);
            this.tempCancellationAlarmTextBox.DisplayFormat.CustomFormat = resources.GetString("tempCancellationAlarmTextBox.DisplayFormat.CustomFormat");
            this.tempCancellationAlarmTextBox.DisplayFormat.EmptyAsNull = false;
            this.tempCancellationAlarmTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempCancellationAlarmTextBox.DisplayFormat.FormatType")));
            this.tempCancellationAlarmTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempCancellationAlarmTextBox.DisplayFormat.Inherit")));
            this.tempCancellationAlarmTextBox.EditFormat.CustomFormat = resources.GetString("tempCancellationAlarmTextBox.EditFormat.CustomFormat");
            this.tempCancellationAlarmTextBox.EditFormat.EmptyAsNull = false;
            this.tempCancellationAlarmTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempCancellationAlarmTextBox.EditFormat.FormatType")));
            this.tempCancellationAlarmTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempCancellationAlarmTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.tempCancellationAlarmTextBox, "tempCancellationAlarmTextBox");
            this.tempCancellationAlarmTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.tempCancellationAlarmTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("tempCancellationAlarmTextBox.ErrorInfo.ShowErrorMessage")));
            this.tempCancellationAlarmTextBox.Name = "tempCancellationAlarmTextBox";
            this.tempCancellationAlarmTextBox.ParseInfo.CustomFormat = resources.GetString("tempCancellationAlarmTextBox.ParseInfo.CustomFormat");
            this.tempCancellationAlarmTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempCancellationAlarmTextBox.ParseInfo.FormatType")));
            this.tempCancellationAlarmTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("tempCancellationAlarmTextBox.ParseInfo.Inherit")));
            this.tempCancellationAlarmTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("tempCancellationAlarmTextBox.ParseInfo.NumberStyle")));
            this.tempCancellationAlarmTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("tempCancellationAlarmTextBox.PostValidation.Intervals")))});
            this.tempCancellationAlarmTextBox.ShortcutsEnabled = false;
            this.tempCancellationAlarmTextBox.ShowContextMenu = false;
            // 
            // tempOffsetTextBox
            // 
            this.tempOffsetTextBox.DataType = typeof(double);
            this.tempOffsetTextBox.DisplayFormat.CustomFormat = resources.GetString("tempOffsetTextBox.DisplayFormat.CustomFormat");
            this.tempOffsetTextBox.DisplayFormat.EmptyAsNull = false;
            this.tempOffsetTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempOffsetTextBox.DisplayFormat.FormatType")));
            this.tempOffsetTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempOffsetTextBox.DisplayFormat.Inherit")));
            this.tempOffsetTextBox.EditFormat.CustomFormat = resources.GetString("tempOffsetTextBox.EditFormat.CustomFormat");
            this.tempOffsetTextBox.EditFormat.EmptyAsNull = false;
            this.tempOffsetTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempOffsetTextBox.EditFormat.FormatType")));
            this.tempOffsetTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempOffsetTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.tempOffsetTextBox, "tempOffsetTextBox");
            this.tempOffsetTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.tempOffsetTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("tempOffsetTextBox.ErrorInfo.ShowErrorMessage")));
            this.tempOffsetTextBox.Name = "tempOffsetTextBox";
            this.tempOffsetTextBox.ParseInfo.CustomFormat = resources.GetString("tempOffsetTextBox.ParseInfo.CustomFormat");
            this.tempOffsetTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempOffsetTextBox.ParseInfo.FormatType")));
            this.tempOffsetTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("tempOffsetTextBox.ParseInfo.Inherit")));
            this.tempOffsetTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("tempOffsetTextBox.ParseInfo.NumberStyle")));
            this.tempOffsetTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("tempOffsetTextBox.PostValidation.Intervals")))});
            this.tempOffsetTextBox.ShortcutsEnabled = false;
            this.tempOffsetTextBox.ShowContextMenu = false;
            // 
            // lowertempMeasRangeLimitTextBox
            // 
            this.lowertempMeasRangeLimitTextBox.DataType = typeof(double);
            this.lowertempMeasRangeLimitTextBox.DisplayFormat.CustomFormat = resources.GetString("lowertempMeasRangeLimitTextBox.DisplayFormat.CustomFormat");
            this.lowertempMeasRangeLimitTextBox.DisplayFormat.EmptyAsNull = false;
            this.lowertempMeasRangeLimitTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempMeasRangeLimitTextBox.DisplayFormat.FormatType")));
            this.lowertempMeasRangeLimitTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowertempMeasRangeLimitTextBox.DisplayFormat.Inherit")));
            this.lowertempMeasRangeLimitTextBox.EditFormat.CustomFormat = resources.GetString("lowertempMeasRangeLimitTextBox.EditFormat.CustomFormat");
            this.lowertempMeasRangeLimitTextBox.EditFormat.EmptyAsNull = false;
            this.lowertempMeasRangeLimitTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempMeasRangeLimitTextBox.EditFormat.FormatType")));
            this.lowertempMeasRangeLimitTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowertempMeasRangeLimitTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.lowertempMeasRangeLimitTextBox, "lowertempMeasRangeLimitTextBox");
            this.lowertempMeasRangeLimitTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowertempMeasRangeLimitTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowertempMeasRangeLimitTextBox.ErrorInfo.ShowErrorMessage")));
            this.lowertempMeasRangeLimitTextBox.Name = "lowertempMeasRangeLimitTextBox";
            this.lowertempMeasRangeLimitTextBox.ParseInfo.CustomFormat = resources.GetString("lowertempMeasRangeLimitTextBox.ParseInfo.CustomFormat");
            this.lowertempMeasRangeLimitTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowertempMeasRangeLimitTextBox.ParseInfo.FormatType")));
            this.lowertempMeasRangeLimitTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowertempMeasRangeLimitTextBox.ParseInfo.Inherit")));
            this.lowertempMeasRangeLimitTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowertempMeasRangeLimitTextBox.ParseInfo.NumberStyle")));
            this.lowertempMeasRangeLimitTextBox.PostValidation.AllowDbNull = false;
            this.lowertempMeasRangeLimitTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowertempMeasRangeLimitTextBox.PostValidation.Intervals")))});
            this.lowertempMeasRangeLimitTextBox.ShortcutsEnabled = false;
            this.lowertempMeasRangeLimitTextBox.ShowContextMenu = false;
            // 
            // tempDetectionTextBox
            // 
            this.tempDetectionTextBox.DataType = typeof(double);
            this.tempDetectionTextBox.DisplayFormat.CustomFormat = resources.GetString("tempDetectionTextBox.DisplayFormat.CustomFormat");
            this.tempDetectionTextBox.DisplayFormat.EmptyAsNull = false;
            this.tempDetectionTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempDetectionTextBox.DisplayFormat.FormatType")));
            this.tempDetectionTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempDetectionTextBox.DisplayFormat.Inherit")));
            this.tempDetectionTextBox.EditFormat.CustomFormat = resources.GetString("tempDetectionTextBox.EditFormat.CustomFormat");
            this.tempDetectionTextBox.EditFormat.EmptyAsNull = false;
            this.tempDetectionTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempDetectionTextBox.EditFormat.FormatType")));
            this.tempDetectionTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("tempDetectionTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.tempDetectionTextBox, "tempDetectionTextBox");
            this.tempDetectionTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.tempDetectionTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("tempDetectionTextBox.ErrorInfo.ShowErrorMessage")));
            this.tempDetectionTextBox.Name = "tempDetectionTextBox";
            this.tempDetectionTextBox.ParseInfo.CustomFormat = resources.GetString("tempDetectionTextBox.ParseInfo.CustomFormat");
            this.tempDetectionTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("tempDetectionTextBox.ParseInfo.FormatType")));
            this.tempDetectionTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("tempDetectionTextBox.ParseInfo.Inherit")));
            this.tempDetectionTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("tempDetectionTextBox.ParseInfo.NumberStyle")));
            this.tempDetectionTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("tempDetectionTextBox.PostValidation.Intervals")))});
            this.tempDetectionTextBox.ShortcutsEnabled = false;
            this.tempDetectionTextBox.ShowContextMenu = false;
            // 
            // uppertempMeasRangeLimitTextBox
            // 
            this.uppertempMeasRangeLimitTextBox.DataType = typeof(double);
            this.uppertempMeasRangeLimitTextBox.DisplayFormat.CustomFormat = resources.GetString("uppertempMeasRangeLimitTextBox.DisplayFormat.CustomFormat");
            this.uppertempMeasRangeLimitTextBox.DisplayFormat.EmptyAsNull = false;
            this.uppertempMeasRangeLimitTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("uppertempMeasRangeLimitTextBox.DisplayFormat.FormatType")));
            this.uppertempMeasRangeLimitTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("uppertempMeasRangeLimitTextBox.DisplayFormat.Inherit")));
            this.uppertempMeasRangeLimitTextBox.EditFormat.CustomFormat = resources.GetString("uppertempMeasRangeLimitTextBox.EditFormat.CustomFormat");
            this.uppertempMeasRangeLimitTextBox.EditFormat.EmptyAsNull = false;
            this.uppertempMeasRangeLimitTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("uppertempMeasRangeLimitTextBox.EditFormat.FormatType")));
            this.uppertempMeasRangeLimitTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("uppertempMeasRangeLimitTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.uppertempMeasRangeLimitTextBox, "uppertempMeasRangeLimitTextBox");
            this.uppertempMeasRangeLimitTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.uppertempMeasRangeLimitTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("uppertempMeasRangeLimitTextBox.ErrorInfo.ShowErrorMessage")));
            this.uppertempMeasRangeLimitTextBox.Name = "uppertempMeasRangeLimitTextBox";
            this.uppertempMeasRangeLimitTextBox.ParseInfo.CustomFormat = resources.GetString("uppertempMeasRangeLimitTextBox.ParseInfo.CustomFormat");
            this.uppertempMeasRangeLimitTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("uppertempMeasRangeLimitTextBox.ParseInfo.FormatType")));
            this.uppertempMeasRangeLimitTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("uppertempMeasRangeLimitTextBox.ParseInfo.Inherit")));
            this.uppertempMeasRangeLimitTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("uppertempMeasRangeLimitTextBox.ParseInfo.NumberStyle")));
            this.uppertempMeasRangeLimitTextBox.PostValidation.AllowDbNull = false;
            this.uppertempMeasRangeLimitTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("uppertempMeasRangeLimitTextBox.PostValidation.Intervals")))});
            this.uppertempMeasRangeLimitTextBox.ShortcutsEnabled = false;
            this.uppertempMeasRangeLimitTextBox.ShowContextMenu = false;
            // 
            // tempLabel1
            // 
            resources.ApplyResources(this.tempLabel1, "tempLabel1");
            this.tempLabel1.Name = "tempLabel1";
            // 
            // tempLabel2
            // 
            resources.ApplyResources(this.tempLabel2, "tempLabel2");
            this.tempLabel2.Name = "tempLabel2";
            // 
            // tempLabel3
            // 
            resources.ApplyResources(this.tempLabel3, "tempLabel3");
            this.tempLabel3.Name = "tempLabel3";
            // 
            // tempLabel4
            // 
            resources.ApplyResources(this.tempLabel4, "tempLabel4");
            this.tempLabel4.Name = "tempLabel4";
            // 
            // tempLabel5
            // 
            resources.ApplyResources(this.tempLabel5, "tempLabel5");
            this.tempLabel5.Name = "tempLabel5";
            // 
            // tempLabel6
            // 
            resources.ApplyResources(this.tempLabel6, "tempLabel6");
            this.tempLabel6.Name = "tempLabel6";
            // 
            // tempLabel7
            // 
            resources.ApplyResources(this.tempLabel7, "tempLabel7");
            this.tempLabel7.Name = "tempLabel7";
            // 
            // tempLabel8
            // 
            resources.ApplyResources(this.tempLabel8, "tempLabel8");
            this.tempLabel8.Name = "tempLabel8";
            // 
            // tempLabel9
            // 
            resources.ApplyResources(this.tempLabel9, "tempLabel9");
            this.tempLabel9.Name = "tempLabel9";
            // 
            // upperTempCategoryComboBox
            // 
            this.upperTempCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upperTempCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.upperTempCategoryComboBox, "upperTempCategoryComboBox");
            this.upperTempCategoryComboBox.Name = "upperTempCategoryComboBox";
            this.upperTempCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.CategoryComboBox_SelectedIndexChanged);
            // 
            // tempCategoryLabel
            // 
            resources.ApplyResources(this.tempCategoryLabel, "tempCategoryLabel");
            this.tempCategoryLabel.Name = "tempCategoryLabel";
            // 
            // upperTempUseConfigcheckBox
            // 
            resources.ApplyResources(this.upperTempUseConfigcheckBox, "upperTempUseConfigcheckBox");
            this.upperTempUseConfigcheckBox.Name = "upperTempUseConfigcheckBox";
            this.upperTempUseConfigcheckBox.UseVisualStyleBackColor = true;
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Controls.Add(this.measuredTimeDateTimePicker);
            this.timeGroupBox.Controls.Add(this.changeTimeCheckBox);
            resources.ApplyResources(this.timeGroupBox, "timeGroupBox");
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.TabStop = false;
            // 
            // measuredTimeDateTimePicker
            // 
            resources.ApplyResources(this.measuredTimeDateTimePicker, "measuredTimeDateTimePicker");
            this.measuredTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.measuredTimeDateTimePicker.Name = "measuredTimeDateTimePicker";
            this.measuredTimeDateTimePicker.ShowUpDown = true;
            this.measuredTimeDateTimePicker.ValueChanged += new System.EventHandler(this.MeasuredTime_ValueChanged);
            // 
            // changeTimeCheckBox
            // 
            resources.ApplyResources(this.changeTimeCheckBox, "changeTimeCheckBox");
            this.changeTimeCheckBox.Name = "changeTimeCheckBox";
            this.changeTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // setEnvMcSettingButton
            // 
            resources.ApplyResources(this.setEnvMcSettingButton, "setEnvMcSettingButton");
            this.setEnvMcSettingButton.Name = "setEnvMcSettingButton";
            this.setEnvMcSettingButton.UseVisualStyleBackColor = true;
            this.setEnvMcSettingButton.Click += new System.EventHandler(this.SetEnvMcSettingButton_Click);
            // 
            // humidityGroupBox
            // 
            this.humidityGroupBox.Controls.Add(this.lowerhumidityDetectionTextBox);
            this.humidityGroupBox.Controls.Add(this.lowerCancelhumidityAlarmTextBox);
            this.humidityGroupBox.Controls.Add(this.humidityCancellationAlarmTextBox);
            this.humidityGroupBox.Controls.Add(this.humidityOffsetTextBox);
            this.humidityGroupBox.Controls.Add(this.lowerhumidityLimitTextBox);
            this.humidityGroupBox.Controls.Add(this.humidityDetectionTextBox);
            this.humidityGroupBox.Controls.Add(this.upperhumidityLimitTextBox);
            this.humidityGroupBox.Controls.Add(this.humidityLabel1);
            this.humidityGroupBox.Controls.Add(this.humidityLabel2);
            this.humidityGroupBox.Controls.Add(this.humidityLabel3);
            this.humidityGroupBox.Controls.Add(this.humidityLabel4);
            this.humidityGroupBox.Controls.Add(this.humidityLabel5);
            this.humidityGroupBox.Controls.Add(this.humidityLabel6);
            this.humidityGroupBox.Controls.Add(this.humidityLabel7);
            this.humidityGroupBox.Controls.Add(this.humidityLabel8);
            this.humidityGroupBox.Controls.Add(this.humidityLabel9);
            this.humidityGroupBox.Controls.Add(this.upperHumidityCategoryComboBox);
            this.humidityGroupBox.Controls.Add(this.humidityCategoryLabel);
            this.humidityGroupBox.Controls.Add(this.upperHumidityUseConfigCheckBox);
            resources.ApplyResources(this.humidityGroupBox, "humidityGroupBox");
            this.humidityGroupBox.Name = "humidityGroupBox";
            this.humidityGroupBox.TabStop = false;
            // 
            // lowerhumidityDetectionTextBox
            // 
            this.lowerhumidityDetectionTextBox.DataType = typeof(double);
            this.lowerhumidityDetectionTextBox.DisplayFormat.CustomFormat = resources.GetString("lowerhumidityDetectionTextBox.DisplayFormat.CustomFormat");
            this.lowerhumidityDetectionTextBox.DisplayFormat.EmptyAsNull = false;
            this.lowerhumidityDetectionTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityDetectionTextBox.DisplayFormat.FormatType")));
            this.lowerhumidityDetectionTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerhumidityDetectionTextBox.DisplayFormat.Inherit")));
            this.lowerhumidityDetectionTextBox.EditFormat.CustomFormat = resources.GetString("lowerhumidityDetectionTextBox.EditFormat.CustomFormat");
            this.lowerhumidityDetectionTextBox.EditFormat.EmptyAsNull = false;
            this.lowerhumidityDetectionTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityDetectionTextBox.EditFormat.FormatType")));
            this.lowerhumidityDetectionTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerhumidityDetectionTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.lowerhumidityDetectionTextBox, "lowerhumidityDetectionTextBox");
            this.lowerhumidityDetectionTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowerhumidityDetectionTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowerhumidityDetectionTextBox.ErrorInfo.ShowErrorMessage")));
            this.lowerhumidityDetectionTextBox.Name = "lowerhumidityDetectionTextBox";
            this.lowerhumidityDetectionTextBox.ParseInfo.CustomFormat = resources.GetString("lowerhumidityDetectionTextBox.ParseInfo.CustomFormat");
            this.lowerhumidityDetectionTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityDetectionTextBox.ParseInfo.FormatType")));
            this.lowerhumidityDetectionTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowerhumidityDetectionTextBox.ParseInfo.Inherit")));
            this.lowerhumidityDetectionTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowerhumidityDetectionTextBox.ParseInfo.NumberStyle")));
            this.lowerhumidityDetectionTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowerhumidityDetectionTextBox.PostValidation.Intervals")))});
            this.lowerhumidityDetectionTextBox.ShortcutsEnabled = false;
            this.lowerhumidityDetectionTextBox.ShowContextMenu = false;
            // 
            // lowerCancelhumidityAlarmTextBox
            // 
            this.lowerCancelhumidityAlarmTextBox.DataType = typeof(double);
            this.lowerCancelhumidityAlarmTextBox.DisplayFormat.CustomFormat = resources.GetString("lowerCancelhumidityAlarmTextBox.DisplayFormat.CustomFormat");
            this.lowerCancelhumidityAlarmTextBox.DisplayFormat.EmptyAsNull = false;
            this.lowerCancelhumidityAlarmTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelhumidityAlarmTextBox.DisplayFormat.FormatType")));
            this.lowerCancelhumidityAlarmTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerCancelhumidityAlarmTextBox.DisplayFormat.Inherit")));
            this.lowerCancelhumidityAlarmTextBox.EditFormat.CustomFormat = resources.GetString("lowerCancelhumidityAlarmTextBox.EditFormat.CustomFormat");
            this.lowerCancelhumidityAlarmTextBox.EditFormat.EmptyAsNull = false;
            this.lowerCancelhumidityAlarmTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelhumidityAlarmTextBox.EditFormat.FormatType")));
            this.lowerCancelhumidityAlarmTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerCancelhumidityAlarmTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.lowerCancelhumidityAlarmTextBox, "lowerCancelhumidityAlarmTextBox");
            this.lowerCancelhumidityAlarmTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowerCancelhumidityAlarmTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowerCancelhumidityAlarmTextBox.ErrorInfo.ShowErrorMessage")));
            this.lowerCancelhumidityAlarmTextBox.Name = "lowerCancelhumidityAlarmTextBox";
            this.lowerCancelhumidityAlarmTextBox.ParseInfo.CustomFormat = resources.GetString("lowerCancelhumidityAlarmTextBox.ParseInfo.CustomFormat");
            this.lowerCancelhumidityAlarmTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerCancelhumidityAlarmTextBox.ParseInfo.FormatType")));
            this.lowerCancelhumidityAlarmTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowerCancelhumidityAlarmTextBox.ParseInfo.Inherit")));
            this.lowerCancelhumidityAlarmTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowerCancelhumidityAlarmTextBox.ParseInfo.NumberStyle")));
            this.lowerCancelhumidityAlarmTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowerCancelhumidityAlarmTextBox.PostValidation.Intervals")))});
            this.lowerCancelhumidityAlarmTextBox.ShortcutsEnabled = false;
            this.lowerCancelhumidityAlarmTextBox.ShowContextMenu = false;
            // 
            // humidityCancellationAlarmTextBox
            // 
            this.humidityCancellationAlarmTextBox.DataType = typeof(double);
            this.humidityCancellationAlarmTextBox.DisplayFormat.CustomFormat = resources.GetString("humidityCancellationAlarmTextBox.DisplayFormat.CustomFormat");
            this.humidityCancellationAlarmTextBox.DisplayFormat.EmptyAsNull = false;
            this.humidityCancellationAlarmTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityCancellationAlarmTextBox.DisplayFormat.FormatType")));
            this.humidityCancellationAlarmTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityCancellationAlarmTextBox.DisplayFormat.Inherit")));
            this.humidityCancellationAlarmTextBox.EditFormat.CustomFormat = resources.GetString("humidityCancellationAlarmTextBox.EditFormat.CustomFormat");
            this.humidityCancellationAlarmTextBox.EditFormat.EmptyAsNull = false;
            this.humidityCancellationAlarmTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityCancellationAlarmTextBox.EditFormat.FormatType")));
            this.humidityCancellationAlarmTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityCancellationAlarmTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.humidityCancellationAlarmTextBox, "humidityCancellationAlarmTextBox");
            this.humidityCancellationAlarmTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.humidityCancellationAlarmTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("humidityCancellationAlarmTextBox.ErrorInfo.ShowErrorMessage")));
            this.humidityCancellationAlarmTextBox.Name = "humidityCancellationAlarmTextBox";
            this.humidityCancellationAlarmTextBox.ParseInfo.CustomFormat = resources.GetString("humidityCancellationAlarmTextBox.ParseInfo.CustomFormat");
            this.humidityCancellationAlarmTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityCancellationAlarmTextBox.ParseInfo.FormatType")));
            this.humidityCancellationAlarmTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("humidityCancellationAlarmTextBox.ParseInfo.Inherit")));
            this.humidityCancellationAlarmTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("humidityCancellationAlarmTextBox.ParseInfo.NumberStyle")));
            this.humidityCancellationAlarmTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("humidityCancellationAlarmTextBox.PostValidation.Intervals")))});
            this.humidityCancellationAlarmTextBox.ShortcutsEnabled = false;
            this.humidityCancellationAlarmTextBox.ShowContextMenu = false;
            // 
            // humidityOffsetTextBox
            // 
            this.humidityOffsetTextBox.DataType = typeof(double);
            this.humidityOffsetTextBox.DisplayFormat.CustomFormat = resources.GetString("humidityOffsetTextBox.DisplayFormat.CustomFormat");
            this.humidityOffsetTextBox.DisplayFormat.EmptyAsNull = false;
            this.humidityOffsetTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityOffsetTextBox.DisplayFormat.FormatType")));
            this.humidityOffsetTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityOffsetTextBox.DisplayFormat.Inherit")));
            this.humidityOffsetTextBox.EditFormat.CustomFormat = resources.GetString("humidityOffsetTextBox.EditFormat.CustomFormat");
            this.humidityOffsetTextBox.EditFormat.EmptyAsNull = false;
            this.humidityOffsetTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityOffsetTextBox.EditFormat.FormatType")));
            this.humidityOffsetTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityOffsetTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.humidityOffsetTextBox, "humidityOffsetTextBox");
            this.humidityOffsetTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.humidityOffsetTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("humidityOffsetTextBox.ErrorInfo.ShowErrorMessage")));
            this.humidityOffsetTextBox.Name = "humidityOffsetTextBox";
            this.humidityOffsetTextBox.ParseInfo.CustomFormat = resources.GetString("humidityOffsetTextBox.ParseInfo.CustomFormat");
            this.humidityOffsetTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityOffsetTextBox.ParseInfo.FormatType")));
            this.humidityOffsetTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("humidityOffsetTextBox.ParseInfo.Inherit")));
            this.humidityOffsetTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("humidityOffsetTextBox.ParseInfo.NumberStyle")));
            this.humidityOffsetTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("humidityOffsetTextBox.PostValidation.Intervals")))});
            this.humidityOffsetTextBox.ShortcutsEnabled = false;
            this.humidityOffsetTextBox.ShowContextMenu = false;
            // 
            // lowerhumidityLimitTextBox
            // 
            this.lowerhumidityLimitTextBox.DataType = typeof(double);
            this.lowerhumidityLimitTextBox.DisplayFormat.CustomFormat = resources.GetString("lowerhumidityLimitTextBox.DisplayFormat.CustomFormat");
            this.lowerhumidityLimitTextBox.DisplayFormat.EmptyAsNull = false;
            this.lowerhumidityLimitTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityLimitTextBox.DisplayFormat.FormatType")));
            this.lowerhumidityLimitTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerhumidityLimitTextBox.DisplayFormat.Inherit")));
            this.lowerhumidityLimitTextBox.EditFormat.CustomFormat = resources.GetString("lowerhumidityLimitTextBox.EditFormat.CustomFormat");
            this.lowerhumidityLimitTextBox.EditFormat.EmptyAsNull = false;
            this.lowerhumidityLimitTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityLimitTextBox.EditFormat.FormatType")));
            this.lowerhumidityLimitTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("lowerhumidityLimitTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.lowerhumidityLimitTextBox, "lowerhumidityLimitTextBox");
            this.lowerhumidityLimitTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.lowerhumidityLimitTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("lowerhumidityLimitTextBox.ErrorInfo.ShowErrorMessage")));
            this.lowerhumidityLimitTextBox.Name = "lowerhumidityLimitTextBox";
            this.lowerhumidityLimitTextBox.ParseInfo.CustomFormat = resources.GetString("lowerhumidityLimitTextBox.ParseInfo.CustomFormat");
            this.lowerhumidityLimitTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("lowerhumidityLimitTextBox.ParseInfo.FormatType")));
            this.lowerhumidityLimitTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("lowerhumidityLimitTextBox.ParseInfo.Inherit")));
            this.lowerhumidityLimitTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("lowerhumidityLimitTextBox.ParseInfo.NumberStyle")));
            this.lowerhumidityLimitTextBox.PostValidation.AllowDbNull = false;
            this.lowerhumidityLimitTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("lowerhumidityLimitTextBox.PostValidation.Intervals")))});
            this.lowerhumidityLimitTextBox.ShortcutsEnabled = false;
            this.lowerhumidityLimitTextBox.ShowContextMenu = false;
            // 
            // humidityDetectionTextBox
            // 
            this.humidityDetectionTextBox.DataType = typeof(double);
            this.humidityDetectionTextBox.DisplayFormat.CustomFormat = resources.GetString("humidityDetectionTextBox.DisplayFormat.CustomFormat");
            this.humidityDetectionTextBox.DisplayFormat.EmptyAsNull = false;
            this.humidityDetectionTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityDetectionTextBox.DisplayFormat.FormatType")));
            this.humidityDetectionTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityDetectionTextBox.DisplayFormat.Inherit")));
            this.humidityDetectionTextBox.EditFormat.CustomFormat = resources.GetString("humidityDetectionTextBox.EditFormat.CustomFormat");
            this.humidityDetectionTextBox.EditFormat.EmptyAsNull = false;
            this.humidityDetectionTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityDetectionTextBox.EditFormat.FormatType")));
            this.humidityDetectionTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("humidityDetectionTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.humidityDetectionTextBox, "humidityDetectionTextBox");
            this.humidityDetectionTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.humidityDetectionTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("humidityDetectionTextBox.ErrorInfo.ShowErrorMessage")));
            this.humidityDetectionTextBox.Name = "humidityDetectionTextBox";
            this.humidityDetectionTextBox.ParseInfo.CustomFormat = resources.GetString("humidityDetectionTextBox.ParseInfo.CustomFormat");
            this.humidityDetectionTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("humidityDetectionTextBox.ParseInfo.FormatType")));
            this.humidityDetectionTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("humidityDetectionTextBox.ParseInfo.Inherit")));
            this.humidityDetectionTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("humidityDetectionTextBox.ParseInfo.NumberStyle")));
            this.humidityDetectionTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("humidityDetectionTextBox.PostValidation.Intervals")))});
            this.humidityDetectionTextBox.ShortcutsEnabled = false;
            this.humidityDetectionTextBox.ShowContextMenu = false;
            // 
            // upperhumidityLimitTextBox
            // 
            this.upperhumidityLimitTextBox.DataType = typeof(double);
            this.upperhumidityLimitTextBox.DisplayFormat.CustomFormat = resources.GetString("upperhumidityLimitTextBox.DisplayFormat.CustomFormat");
            this.upperhumidityLimitTextBox.DisplayFormat.EmptyAsNull = false;
            this.upperhumidityLimitTextBox.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("upperhumidityLimitTextBox.DisplayFormat.FormatType")));
            this.upperhumidityLimitTextBox.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("upperhumidityLimitTextBox.DisplayFormat.Inherit")));
            this.upperhumidityLimitTextBox.EditFormat.CustomFormat = resources.GetString("upperhumidityLimitTextBox.EditFormat.CustomFormat");
            this.upperhumidityLimitTextBox.EditFormat.EmptyAsNull = false;
            this.upperhumidityLimitTextBox.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("upperhumidityLimitTextBox.EditFormat.FormatType")));
            this.upperhumidityLimitTextBox.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(resources.GetObject("upperhumidityLimitTextBox.EditFormat.Inherit")));
            resources.ApplyResources(this.upperhumidityLimitTextBox, "upperhumidityLimitTextBox");
            this.upperhumidityLimitTextBox.ErrorInfo.ErrorAction = C1.Win.C1Input.ErrorActionEnum.ResetValue;
            this.upperhumidityLimitTextBox.ErrorInfo.ShowErrorMessage = ((bool)(resources.GetObject("upperhumidityLimitTextBox.ErrorInfo.ShowErrorMessage")));
            this.upperhumidityLimitTextBox.Name = "upperhumidityLimitTextBox";
            this.upperhumidityLimitTextBox.ParseInfo.CustomFormat = resources.GetString("upperhumidityLimitTextBox.ParseInfo.CustomFormat");
            this.upperhumidityLimitTextBox.ParseInfo.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(resources.GetObject("upperhumidityLimitTextBox.ParseInfo.FormatType")));
            this.upperhumidityLimitTextBox.ParseInfo.Inherit = ((C1.Win.C1Input.ParseInfoInheritFlags)(resources.GetObject("upperhumidityLimitTextBox.ParseInfo.Inherit")));
            this.upperhumidityLimitTextBox.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)(resources.GetObject("upperhumidityLimitTextBox.ParseInfo.NumberStyle")));
            this.upperhumidityLimitTextBox.PostValidation.AllowDbNull = false;
            this.upperhumidityLimitTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            ((C1.Win.C1Input.ValueInterval)(resources.GetObject("upperhumidityLimitTextBox.PostValidation.Intervals")))});
            this.upperhumidityLimitTextBox.ShortcutsEnabled = false;
            this.upperhumidityLimitTextBox.ShowContextMenu = false;
            // 
            // humidityLabel1
            // 
            resources.ApplyResources(this.humidityLabel1, "humidityLabel1");
            this.humidityLabel1.Name = "humidityLabel1";
            // 
            // humidityLabel2
            // 
            resources.ApplyResources(this.humidityLabel2, "humidityLabel2");
            this.humidityLabel2.Name = "humidityLabel2";
            // 
            // humidityLabel3
            // 
            resources.ApplyResources(this.humidityLabel3, "humidityLabel3");
            this.humidityLabel3.Name = "humidityLabel3";
            // 
            // humidityLabel4
            // 
            resources.ApplyResources(this.humidityLabel4, "humidityLabel4");
            this.humidityLabel4.Name = "humidityLabel4";
            // 
            // humidityLabel5
            // 
            resources.ApplyResources(this.humidityLabel5, "humidityLabel5");
            this.humidityLabel5.Name = "humidityLabel5";
            // 
            // humidityLabel6
            // 
            resources.ApplyResources(this.humidityLabel6, "humidityLabel6");
            this.humidityLabel6.Name = "humidityLabel6";
            // 
            // humidityLabel7
            // 
            resources.ApplyResources(this.humidityLabel7, "humidityLabel7");
            this.humidityLabel7.Name = "humidityLabel7";
            // 
            // humidityLabel8
            // 
            resources.ApplyResources(this.humidityLabel8, "humidityLabel8");
            this.humidityLabel8.Name = "humidityLabel8";
            // 
            // humidityLabel9
            // 
            resources.ApplyResources(this.humidityLabel9, "humidityLabel9");
            this.humidityLabel9.Name = "humidityLabel9";
            // 
            // upperHumidityCategoryComboBox
            // 
            this.upperHumidityCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upperHumidityCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.upperHumidityCategoryComboBox, "upperHumidityCategoryComboBox");
            this.upperHumidityCategoryComboBox.Name = "upperHumidityCategoryComboBox";
            this.upperHumidityCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.CategoryComboBox_SelectedIndexChanged);
            // 
            // humidityCategoryLabel
            // 
            resources.ApplyResources(this.humidityCategoryLabel, "humidityCategoryLabel");
            this.humidityCategoryLabel.Name = "humidityCategoryLabel";
            // 
            // upperHumidityUseConfigCheckBox
            // 
            resources.ApplyResources(this.upperHumidityUseConfigCheckBox, "upperHumidityUseConfigCheckBox");
            this.upperHumidityUseConfigCheckBox.Name = "upperHumidityUseConfigCheckBox";
            this.upperHumidityUseConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // EnvMcSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.humidityGroupBox);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.setEnvMcSettingButton);
            this.Controls.Add(this.timeGroupBox);
            this.Controls.Add(this.tempGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvMcSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.EnvMcSettingForm_Load);
            this.tempGroupBox.ResumeLayout(false);
            this.tempGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowertempDetectionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerCancelltempness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCancellationAlarmTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempOffsetTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowertempMeasRangeLimitTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempDetectionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uppertempMeasRangeLimitTextBox)).EndInit();
            this.timeGroupBox.ResumeLayout(false);
            this.timeGroupBox.PerformLayout();
            this.humidityGroupBox.ResumeLayout(false);
            this.humidityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerhumidityDetectionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerCancelhumidityAlarmTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityCancellationAlarmTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityOffsetTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowerhumidityLimitTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.humidityDetectionTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upperhumidityLimitTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox tempGroupBox;
        private System.Windows.Forms.GroupBox timeGroupBox;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button setEnvMcSettingButton;
        private System.Windows.Forms.ComboBox upperTempCategoryComboBox;
        private System.Windows.Forms.Label tempCategoryLabel;
        private System.Windows.Forms.CheckBox upperTempUseConfigcheckBox;
        private System.Windows.Forms.Label tempLabel1;
        private System.Windows.Forms.Label tempLabel2;
        private System.Windows.Forms.Label tempLabel3;
        private System.Windows.Forms.Label tempLabel4;
        private System.Windows.Forms.Label tempLabel5;
        private System.Windows.Forms.Label tempLabel6;
        private System.Windows.Forms.Label tempLabel7;
        private System.Windows.Forms.Label tempLabel8;
        private System.Windows.Forms.Label tempLabel9;
        private C1.Win.C1Input.C1TextBox lowertempDetectionTextBox;
        private C1.Win.C1Input.C1TextBox lowerCancelltempness;
        private C1.Win.C1Input.C1TextBox tempCancellationAlarmTextBox;
        private C1.Win.C1Input.C1TextBox tempOffsetTextBox;
        private C1.Win.C1Input.C1TextBox lowertempMeasRangeLimitTextBox;
        private C1.Win.C1Input.C1TextBox tempDetectionTextBox;
        private C1.Win.C1Input.C1TextBox uppertempMeasRangeLimitTextBox;
        private System.Windows.Forms.GroupBox humidityGroupBox;
        private C1.Win.C1Input.C1TextBox lowerhumidityDetectionTextBox;
        private C1.Win.C1Input.C1TextBox lowerCancelhumidityAlarmTextBox;
        private C1.Win.C1Input.C1TextBox humidityCancellationAlarmTextBox;
        private C1.Win.C1Input.C1TextBox humidityOffsetTextBox;
        private C1.Win.C1Input.C1TextBox lowerhumidityLimitTextBox;
        private C1.Win.C1Input.C1TextBox humidityDetectionTextBox;
        private C1.Win.C1Input.C1TextBox upperhumidityLimitTextBox;
        private System.Windows.Forms.Label humidityLabel1;
        private System.Windows.Forms.Label humidityLabel2;
        private System.Windows.Forms.Label humidityLabel3;
        private System.Windows.Forms.Label humidityLabel4;
        private System.Windows.Forms.Label humidityLabel5;
        private System.Windows.Forms.Label humidityLabel6;
        private System.Windows.Forms.Label humidityLabel7;
        private System.Windows.Forms.Label humidityLabel8;
        private System.Windows.Forms.Label humidityLabel9;
        private System.Windows.Forms.ComboBox upperHumidityCategoryComboBox;
        private System.Windows.Forms.Label humidityCategoryLabel;
        private System.Windows.Forms.CheckBox upperHumidityUseConfigCheckBox;
        private System.Windows.Forms.CheckBox changeTimeCheckBox;
        private System.Windows.Forms.DateTimePicker measuredTimeDateTimePicker;
    }
}
