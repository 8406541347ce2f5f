/*
 * Shows the function settings read back from one unit, chosen by its address, in a read-only grid.
 * The constructor builds the monitor with a release level picked from the type of the current
 * configuration object. On Load the form checks the address, rebuilds the monitor tables, gets the
 * unit's model, downloads its values and fills the grid, closing itself after a message if any
 * step fails. Changing the address downloads into the new unit's model first and only switches the
 * form over on success, and Refresh downloads the current unit again. Each download runs on a
 * worker thread while a modal wait form blocks the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ユーザーリモコン機能モニター画面
    /// </summary>
    public class FuFunctionMonitorForm : Form
    {
        /// <summary>
        /// Shown in the value column when a setting has no valid value.
        /// </summary>
        const string NONE_STRING = "-";

        /// <summary>
        /// Built once in the constructor and used for every check, lookup and download.
        /// </summary>
        private FuFunctionMonitor FuFunctionMonitor;
        /// <summary>
        /// Address of the unit currently shown; it changes only after a successful download for a
        /// new address.
        /// </summary>
        private int MonitorUnitAddress;
        /// <summary>
        /// Stays null until Load fetches it, and is replaced only when an address change downloads
        /// successfully.
        /// </summary>
        private FuFunctionModel MonitorFuFuncModel;

        private IContainer components = null;
        private Panel PanelUnit;
        private GradientLabel LblUnitName;
        private GradientLabel LblUnitNameTitle;
        private GradientLabel LblAddress;
        private GradientLabel LblAddressTitle;
        private Button BtnAddrChange;
        private DataGridView DataGridViewFuFunc;
        private Button BtnClose;
        private Button BtnRefresh;
        private DataGridViewTextBoxColumn ColumnNumber;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnSetValue;
        private DataGridViewTextBoxColumn ColumnFuncNo;
        private DataGridViewTextBoxColumn ColumnFuncName;
        private DataGridViewTextBoxColumn ColumnValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">対象ユニット</param>
        public FuFunctionMonitorForm(int address)
        {
            InitializeComponent();

            FuFunctionMonitor
                = new FuFunctionMonitor(MainProcess.mtNetLibrary
                                      , GetFunctionReleaseLevel()
                                    );
            this.MonitorUnitAddress = address;

            // The address is padded to three digits, so 5 is shown as "005".
            this.LblAddress.Text = this.MonitorUnitAddress.ToString("000");
            this.LblUnitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.MonitorUnitAddress].AttributeName;
        }

        /// <summary>
        /// 機能レベルを指定する。
        /// </summary>
        private FuFunctionSetting.FuFunctionReleaseLevel GetFunctionReleaseLevel()
        {
            FuFunctionSetting.FuFunctionReleaseLevel targetFunctionReleaseLevel;
            // Each branch tests the concrete type of the configuration object in turn, and the
            // first match decides the level; an unmatched type, or a null object, falls through to
            // None.
            if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationDomesticBrinobex)
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.DomesticBrinobex;
            }
            else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationDomesticNormal)
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.DomesticAdvanced;
            }
            else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationDomesticSimple)
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.DomesticStandard;
            }
            else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationForeignNormal)
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.ForeignAdvanced;
            }
            else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationForeignSimple)
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.ForeignStandard;
            }
            else
            {
                targetFunctionReleaseLevel = FuFunctionSetting.FuFunctionReleaseLevel.None;
            }
            return targetFunctionReleaseLevel;
        }

        /// <summary>
        /// 機能情報モニター一覧を表示する。
        /// </summary>
        private void DispMonitorList()
        {
            // Clearing first means a refresh or address change replaces the rows instead of
            // appending to them.
            this.DataGridViewFuFunc.Rows.Clear();
            foreach (FuFunctionSetting monitorSetting in this.MonitorFuFuncModel.FuFunctionSettingList)
            {
                // Settings that are not to be displayed get no row, and the rows follow the order
                // of FuFunctionSettingList.
                if (monitorSetting.IsDisplay())
                {
                    string valueDisplay = NONE_STRING;

                    if (monitorSetting.IsValidValue())
                    {
                        // 入力制限は解除値が設定されて無い場合は該当機能が無いとする
                        valueDisplay = monitorSetting.Value.ToString();
                    }
                    // The three values fill the three columns added to the grid: number,
                    // edition-specific name and value text.
                    this.DataGridViewFuFunc.Rows.Add(
                                        new object[] { 
                                        monitorSetting.FunctionNumber,
                                        monitorSetting.GetEditionSpecificFuncName(),
                                        valueDisplay });
                }
            }
        }

        /// <summary>
        /// ユーザーリモコン機能情報のモニタリング（ダウンロード）を行う。
        /// </summary>
        /// <returns>実行結果</returns>
        private MnetCommandAnalyzerResult DownloadFuFunctionSetting(int address, ref FuFunctionModel fuFuncModel)
        {
            // Value returned if the worker never assigns a result.
            MnetCommandAnalyzerResult bgwAnalyzeResult = MnetCommandAnalyzerResult.NG_NoAnswer;

            var waitForm = new WaitMonitorForm(false);
            // Marquee style, because the download gives no progress count.
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // Filled by the worker through the ref argument and read only after the wait dialog
            // has closed.
            List<int> monitorResult = new List<int>();

            BackgroundWorker bgw = new BackgroundWorker();
            // The download runs off the UI thread. BeginInvoke closes the wait form on the UI thread,
            // which ends the ShowDialog call below.
            bgw.DoWork += new DoWorkEventHandler((obj, e) =>
            {
                bgwAnalyzeResult = this.FuFunctionMonitor.MoniterFuFunctionSetting(address, ref monitorResult);
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    waitForm.Close();
                }));
            });
            bgw.RunWorkerAsync();
            // ShowDialog blocks until the worker's BeginInvoke closes the form, so the result and
            // monitorResult below are read only after the worker has written them.
            waitForm.ShowDialog(this);

            // Values are copied only on OK; on any other result the model keeps the values it
            // already had.
            if (bgwAnalyzeResult == MnetCommandAnalyzerResult.OK)
            {
                // Function number N takes monitorResult[N - 1], so number 1 reads the first value.
                // Numbers above the downloaded value count are skipped and keep their earlier value.
                foreach (var fuSetting in fuFuncModel.FuFunctionSettingList)
                {
                    int settingIndex = fuSetting.FunctionNumber - 1;
                    if (settingIndex < monitorResult.Count)
                    {
                        fuSetting.Value = monitorResult[settingIndex];
                    }
                }
            }
            return bgwAnalyzeResult;
        }

        /// <summary>
        /// ロード時の動作
        /// </summary>
        private void FuFunctionMonitorForm_Load(object sender, EventArgs e)
        {
            // The font is reset before any check, so the error messages and an early Close follow
            // the same setup as a normal load.
            DpiSetting.ResetFontSize(this);

            // ユーザーリモコン機能機能情報モニター可能なアドレスか判定
            if (!this.FuFunctionMonitor.IsEnableFuFunctionMonitor(this.MonitorUnitAddress))
            {
                // An address that cannot be monitored ends the form before any table is loaded or
                // any download starts.
                MessageForm.Show(MessageForm.MessageCode.E02301);
                this.Close();
                return;
            }

            // モニター対象リストをメモリーから再作成
            this.FuFunctionMonitor.LoadfuFuncAllMontable();

            // 該当モデルのモニター設定情報を取得
            this.MonitorFuFuncModel = this.FuFunctionMonitor.GetFuFuncModel(this.MonitorUnitAddress);
            // A null model means no monitor settings are known for this unit, so there is nothing
            // to download or show.
            if (this.MonitorFuFuncModel == null)
            {
                MessageForm.Show(MessageForm.MessageCode.E02302);
                this.Close();
                return;
            }

            // 機能情報のモニターを行う
            if (this.DownloadFuFunctionSetting(this.MonitorUnitAddress, ref this.MonitorFuFuncModel) == MnetCommandAnalyzerResult.OK)
            {
                this.DispMonitorList();
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.E02303);
                this.Close();
            }
        }

        /// <summary>
        /// アドレス変更ボタンクリック
        /// </summary>
        private void BtnAddrChange_Click(object sender, EventArgs e)
        {
            // If the address chosen is the current one, nothing is checked or downloaded again.
            int changeAddress = MainteAppliCommon.CallChangeAdrForm(this.MonitorUnitAddress);
            if (this.MonitorUnitAddress == changeAddress)
            {
                return;
            }

            // ユーザーリモコン機能機能情報モニター可能なアドレスか判定
            if (!FuFunctionMonitor.IsEnableFuFunctionMonitor(changeAddress))
            {
                MessageForm.Show(MessageForm.MessageCode.E02301);
                return;
            }

            // The new unit's model is kept in a local variable so that a failed download leaves
            // the current model and address untouched.
            FuFunctionModel changeMonitorFuFuncModel = FuFunctionMonitor.GetFuFuncModel(changeAddress);
            if (changeMonitorFuFuncModel == null)
            {
                MessageForm.Show(MessageForm.MessageCode.E02302);
                return;
            }

            // 機能情報のモニターを行う
            if (this.DownloadFuFunctionSetting(changeAddress, ref changeMonitorFuFuncModel) == MnetCommandAnalyzerResult.OK)
            {
                // Address, model and labels switch together only after a successful download, so
                // on failure the form still shows the previous unit.
                this.MonitorUnitAddress = changeAddress;
                this.MonitorFuFuncModel = changeMonitorFuFuncModel;

                this.LblAddress.Text = this.MonitorUnitAddress.ToString("000");
                this.LblUnitName.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[this.MonitorUnitAddress].AttributeName;

                // 表示情報を更新
                this.DispMonitorList();
            }
            else
            {
                MessageForm.Show(MessageForm.MessageCode.E02303);
            }
        }

        /// <summary>
        /// 再表示ボタンクリック
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // 機能情報の再モニターを行う
            if (this.DownloadFuFunctionSetting(this.MonitorUnitAddress, ref this.MonitorFuFuncModel) == MnetCommandAnalyzerResult.OK)
            {
                this.DispMonitorList();
            }
            else
            {
                // On failure the grid keeps the rows from the last successful download.
                MessageForm.Show(MessageForm.MessageCode.E02303);
            }
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // There is no control box, so this button and the failed-load paths are the ways the
            // form closes.
            this.Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when called from Dispose, not from a finalizer, and
            // only if the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FuFunctionMonitorForm));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle setValueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle funcNoCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle funcNameCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle valueCellStyle = new DataGridViewCellStyle();
            this.PanelUnit = new Panel();
            this.LblUnitName = new GradientLabel();
            this.LblUnitNameTitle = new GradientLabel();
            this.LblAddress = new GradientLabel();
            this.LblAddressTitle = new GradientLabel();
            this.BtnAddrChange = new Button();
            this.DataGridViewFuFunc = new DataGridView();
            this.BtnClose = new Button();
            this.BtnRefresh = new Button();
            this.ColumnNumber = new DataGridViewTextBoxColumn();
            this.ColumnName = new DataGridViewTextBoxColumn();
            this.ColumnSetValue = new DataGridViewTextBoxColumn();
            this.ColumnFuncNo = new DataGridViewTextBoxColumn();
            this.ColumnFuncName = new DataGridViewTextBoxColumn();
            this.ColumnValue = new DataGridViewTextBoxColumn();
            this.PanelUnit.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewFuFunc).BeginInit();
            this.SuspendLayout();
            // 
            // PanelUnit
            // 
            resources.ApplyResources(this.PanelUnit, "PanelUnit");
            this.PanelUnit.BorderStyle = BorderStyle.FixedSingle;
            this.PanelUnit.Controls.Add(this.LblUnitName);
            this.PanelUnit.Controls.Add(this.LblUnitNameTitle);
            this.PanelUnit.Controls.Add(this.LblAddress);
            this.PanelUnit.Controls.Add(this.LblAddressTitle);
            this.PanelUnit.Controls.Add(this.BtnAddrChange);
            this.PanelUnit.Name = "PanelUnit";
            // 
            // LblUnitName
            // 
            resources.ApplyResources(this.LblUnitName, "LblUnitName");
            this.LblUnitName.BackColor = System.Drawing.SystemColors.Window;
            this.LblUnitName.BackColor2 = System.Drawing.SystemColors.Window;
            this.LblUnitName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LblUnitName.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.LblUnitName.Name = "LblUnitName";
            // 
            // LblUnitNameTitle
            // 
            resources.ApplyResources(this.LblUnitNameTitle, "LblUnitNameTitle");
            this.LblUnitNameTitle.BackColor = System.Drawing.SystemColors.Window;
            this.LblUnitNameTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.LblUnitNameTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LblUnitNameTitle.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.LblUnitNameTitle.Name = "LblUnitNameTitle";
            // 
            // LblAddress
            // 
            resources.ApplyResources(this.LblAddress, "LblAddress");
            this.LblAddress.BackColor = System.Drawing.SystemColors.Window;
            this.LblAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.LblAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LblAddress.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.LblAddress.Name = "LblAddress";
            // 
            // LblAddressTitle
            // 
            resources.ApplyResources(this.LblAddressTitle, "LblAddressTitle");
            this.LblAddressTitle.BackColor = System.Drawing.SystemColors.Window;
            this.LblAddressTitle.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.LblAddressTitle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.LblAddressTitle.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.LblAddressTitle.Name = "LblAddressTitle";
            // 
            // BtnAddrChange
            // 
            resources.ApplyResources(this.BtnAddrChange, "BtnAddrChange");
            this.BtnAddrChange.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.BtnAddrChange.Name = "BtnAddrChange";
            this.BtnAddrChange.UseVisualStyleBackColor = true;
            this.BtnAddrChange.Click += new EventHandler(this.BtnAddrChange_Click);
            // 
            // DataGridViewFuFunc
            // 
            resources.ApplyResources(this.DataGridViewFuFunc, "DataGridViewFuFunc");
            this.DataGridViewFuFunc.AllowUserToAddRows = false;
            this.DataGridViewFuFunc.AllowUserToDeleteRows = false;
            this.DataGridViewFuFunc.AllowUserToResizeColumns = false;
            this.DataGridViewFuFunc.AllowUserToResizeRows = false;
            this.DataGridViewFuFunc.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.DataGridViewFuFunc.CausesValidation = false;
            this.DataGridViewFuFunc.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("", 11.25F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.DataGridViewFuFunc.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.DataGridViewFuFunc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewFuFunc.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnFuncNo,
                this.ColumnFuncName,
                this.ColumnValue});
            this.DataGridViewFuFunc.Cursor = Cursors.Default;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("", 11.25F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.DataGridViewFuFunc.DefaultCellStyle = defaultCellStyle;
            this.DataGridViewFuFunc.MultiSelect = false;
            this.DataGridViewFuFunc.Name = "DataGridViewFuFunc";
            this.DataGridViewFuFunc.ReadOnly = true;
            this.DataGridViewFuFunc.RowHeadersVisible = false;
            rowsCellStyle.SelectionBackColor = System.Drawing.Color.White;
            rowsCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.DataGridViewFuFunc.RowsDefaultCellStyle = rowsCellStyle;
            this.DataGridViewFuFunc.RowTemplate.Height = 21;
            // 
            // BtnClose
            // 
            resources.ApplyResources(this.BtnClose, "BtnClose");
            this.BtnClose.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // BtnRefresh
            // 
            resources.ApplyResources(this.BtnRefresh, "BtnRefresh");
            this.BtnRefresh.ImageKey = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnNumber.DefaultCellStyle = numberCellStyle;
            resources.ApplyResources(this.ColumnNumber, "ColumnNumber");
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.Resizable = DataGridViewTriState.False;
            this.ColumnNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnNumber.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            nameCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnName.DefaultCellStyle = nameCellStyle;
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Resizable = DataGridViewTriState.False;
            this.ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnName.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // ColumnSetValue
            // 
            this.ColumnSetValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            setValueCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnSetValue.DefaultCellStyle = setValueCellStyle;
            resources.ApplyResources(this.ColumnSetValue, "ColumnSetValue");
            this.ColumnSetValue.Name = "ColumnSetValue";
            this.ColumnSetValue.ReadOnly = true;
            this.ColumnSetValue.Resizable = DataGridViewTriState.False;
            this.ColumnSetValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnSetValue.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // ColumnFuncNo
            // 
            this.ColumnFuncNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            funcNoCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ColumnFuncNo.DefaultCellStyle = funcNoCellStyle;
            resources.ApplyResources(this.ColumnFuncNo, "ColumnFuncNo");
            this.ColumnFuncNo.Name = "ColumnFuncNo";
            this.ColumnFuncNo.ReadOnly = true;
            this.ColumnFuncNo.Resizable = DataGridViewTriState.False;
            this.ColumnFuncNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnFuncNo.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // ColumnFuncName
            // 
            funcNameCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ColumnFuncName.DefaultCellStyle = funcNameCellStyle;
            resources.ApplyResources(this.ColumnFuncName, "ColumnFuncName");
            this.ColumnFuncName.Name = "ColumnFuncName";
            this.ColumnFuncName.ReadOnly = true;
            this.ColumnFuncName.Resizable = DataGridViewTriState.False;
            this.ColumnFuncName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnFuncName.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            valueCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnValue.DefaultCellStyle = valueCellStyle;
            resources.ApplyResources(this.ColumnValue, "ColumnValue");
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.ReadOnly = true;
            this.ColumnValue.Resizable = DataGridViewTriState.False;
            this.ColumnValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnValue.ToolTipText = Resources.ErrorReportModeSettingForm_MsgTestReportErrorServer;
            // 
            // FuFunctionMonitorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.BtnRefresh);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.DataGridViewFuFunc);
            this.Controls.Add(this.PanelUnit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FuFunctionMonitorForm";
            this.Load += new EventHandler(this.FuFunctionMonitorForm_Load);
            this.PanelUnit.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewFuFunc).EndInit();
            this.ResumeLayout(false);
        }
    }
}
