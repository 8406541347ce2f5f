/*
 * Shows the network settings of the unit stored under one address and, for units that report a
 * higher-rank controller, a table of five connected controllers. The constructor keeps the address
 * and builds a ConnectionInfoEc over the shared MainProcess.mtNetLibrary. Load writes the captions
 * and then reshapes the form for the unit kind. Shown fetches the model on a BackgroundWorker
 * while a modal wait dialog blocks input, then writes the values into column 1 of the IP grid and
 * rows 1 to 5 of the controller grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.ConnectionInfo {
    public class ConnectionInfoEcForm : AbstractForm {
        
        /// <summary>
        /// Created once in the constructor and used both in OnShown for the rank check and in the
        /// worker thread for the fetch.
        /// </summary>
        private ConnectionInfoEc _connectionInfoEcLib;

        private IContainer _components;
        private C1FlexGrid _flexGridIp;
        private C1FlexGrid _flexGridSc;
        private Label labelTitleEachController;
        private Label labelHigherConnectionInfo;
        private Button buttonClose;

        private ConnectionInfoEc ConnectionInfoEcLib {
            get { return _connectionInfoEcLib; }
            set { _connectionInfoEcLib = value; }
        }

        /// <summary>
        /// Set once in the constructor; it is the key into UnitAttributeInfo and the argument to
        /// GetEcConnectionInfo.
        /// </summary>
        private int _address;

        private int Address {
            get { return _address; }
            set { _address = value; }
        }

        public ConnectionInfoEcForm(int address) {
            InitializeComponent();
            Address = address;
            ConnectionInfoEcLib = new ConnectionInfoEc(MainProcess.mtNetLibrary);
        }

        private void OnLoad(object sender, EventArgs e) {
            // The explicit cast throws InvalidCastException if the entry at Address is not a
            // UnitAttributeTR.
            UnitAttributeTR unitAttr = (UnitAttributeTR)MainProcess.mtNetLibrary.UnitAttributeInfo[Address];
            InitControls(unitAttr);
            // The grid returned by GetFlexGridStyle replaces each field, so all later cell writes
            // go to the returned grids.
            _flexGridIp = DpiSetting.GetFlexGridStyle(this, _flexGridIp);
            _flexGridSc = DpiSetting.GetFlexGridStyle(this, _flexGridSc);
        }

        private void OnShown(object sender, EventArgs e) {
            // Blocks until the background fetch finishes; a failure there comes back as an
            // InvalidOperationException thrown from this handler.
            ConnectionInfoEcModel model = GetExecuteModel();
            UnitAttributeTR unitAttr = (UnitAttributeTR)MainProcess.mtNetLibrary.UnitAttributeInfo[Address];
            // Column 1 holds values; column 0 got its captions in InitControls.
            _flexGridIp[0, 1] = model.IPAddress;
            _flexGridIp[1, 1] = model.SubNetMask;
            _flexGridIp[2, 1] = model.GWAddress;
            _flexGridIp[3, 1] = model.SWVersion;
            // この機器はEC以外も見ることができるため
            if (ConnectionInfoEcLib.HasHigherRankController(unitAttr)) {
                _flexGridIp[4, 1] = model.DBNo;
                // Fills grid rows 1 to 5 from EcConnectInfo entries 0 to 4, so the model must
                // carry at least five entries; row 0 is the grid's header row.
                for (int i = 0; i < 5; i++) {
                    ConnectionInfoEcModel.SCInfo scInfo = model.EcConnectInfo[i];
                    int row = i + 1;
                    _flexGridSc[row, 1] = scInfo.IPAddress;
                    _flexGridSc[row, 2] = scInfo.Attribute;
                    _flexGridSc[row, 3] = scInfo.DBNo;
                    _flexGridSc[row, 4] = scInfo.ConnectState;
                }
            }
        }

        private void OnButtonCloseClick(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// フォームのコントロール初期化
        /// </summary>
        private void InitControls(UnitAttributeTR a) {

            _flexGridIp[0, 0] = Resources.ConnectionInfoEcForm_IP_Caption_IPAddress;
            _flexGridIp[1, 0] = Resources.ConnectionInfoEcForm_IP_Caption_SubnetMask;
            _flexGridIp[2, 0] = Resources.ConnectionInfoEcForm_IP_Caption_Gateway;
            _flexGridIp[3, 0] = Resources.ConnectionInfoEcForm_IP_Caption_SWVer;
            _flexGridIp[4, 0] = Resources.ConnectionInfoEcForm_IP_Caption_DBNo;

            InitEachUnit(a);
            
            // One fifth of the designed client height, truncated by integer division, for example
            // 113 / 5 = 22. The divisor stays 5 even when InitEachUnit has removed a row.
            int rowHeight = _flexGridIp.ClientSize.Height / 5;
            foreach (Row r in _flexGridIp.Rows) {
                r.Height = rowHeight;
            }
            // Shrinks the client area to exactly fit the rows, for example 4 rows × 22 = 88 after
            // a row removal, which drops any leftover pixels from the truncation.
            _flexGridIp.ClientSize = new Size(
                _flexGridIp.ClientSize.Width,
                rowHeight * _flexGridIp.Rows.Count);
        }

        /// <summary>
        /// The first matching check wins. MCC50, AEC400 and EWC50 share one layout and differ only
        /// in window title. Any unit matching no check keeps the controller grid, as an EC does.
        /// </summary>
        private void InitEachUnit(UnitAttributeTR a) {
            if (a.IsEC()) {
                InitEcUnit();
            }
            else if (a.IsEB50()) {
                InitEb50Unit();
            }
            else if (a.IsAE200()) {
                InitAe200Unit();
            }
            else if (a.IsAE50()) {
                InitAe50Unit();
            }
            else if (a.IsEW50()) {
                InitEw50Unit();
            }
            else if (a.IsMCC50()) {
                InitMcc50Unit(MessageManager.GetMessage(MessageManager.MessageCode.M00509));
            }
            else if (a.IsAEC400()) {
                InitMcc50Unit(MessageManager.GetMessage(MessageManager.MessageCode.M00501));
            }
            else if (a.IsEWC50()) {
                InitMcc50Unit(MessageManager.GetMessage(MessageManager.MessageCode.M00501));
            }
            else {
                InitOtherUnit();
            }
        }

        /// <summary>
        /// そのほかユニットの場合のコントロール初期化
        /// </summary>
        private void InitOtherUnit() {
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00501);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00503);
            // Numbers the data rows "1" to "5" in column 0.
            for (int i = 0; i < 5; i++) {
                int row = i + 1;
                _flexGridSc[row, 0] = (i + 1).ToString();
            }
            // Divides by 6 because the grid has a header row plus five data rows.
            int rowHeight = _flexGridSc.ClientSize.Height / 6;
            foreach (Row r in _flexGridSc.Rows){
                r.Height = rowHeight;
            }
        }

        /// <summary>
        /// ECの場合のコントロール初期化
        /// </summary>
        private void InitEcUnit() {
            // Same layout as InitOtherUnit; only the title and label message codes differ.
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00502);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00504);
            for (int i = 0; i < 5; i++) {
                int row = i + 1;
                _flexGridSc[row, 0] = (i + 1).ToString();
            }
            int rowHeight = _flexGridSc.ClientSize.Height / 6;
            foreach (Row r in _flexGridSc.Rows){
                r.Height = rowHeight;
            }
        }

        /// <summary>
        /// EB50の場合のコントロール初期化
        /// </summary>
        private void InitEb50Unit() {
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00501);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00505);
            // Drops the last IP row, the DB number row at index 4, hides the higher-connection
            // section and shrinks the form by 200 pixels to close the gap.
            _flexGridIp.Rows.Remove(_flexGridIp.Rows.Count - 1);
            labelHigherConnectionInfo.Visible = false;
            _flexGridSc.Visible = false;
            Size = new Size(Size.Width, Size.Height - 200);
        }

        /// <summary>
        /// AE200の場合のコントロール初期化
        /// </summary>
        private void InitAe200Unit() {
            // Same reshaping as InitEb50Unit, with its own label message.
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00501);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00506);
            _flexGridIp.Rows.Remove(_flexGridIp.Rows.Count - 1);
            labelHigherConnectionInfo.Visible = false;
            _flexGridSc.Visible = false;
            Size = new Size(Size.Width, Size.Height - 200);
        }

        /// <summary>
        /// AE50の場合のコントロール初期化
        /// </summary>
        private void InitAe50Unit() {
            // Same reshaping as InitEb50Unit, with its own label message.
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00501);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00507);
            _flexGridIp.Rows.Remove(_flexGridIp.Rows.Count - 1);
            labelHigherConnectionInfo.Visible = false;
            _flexGridSc.Visible = false;
            Size = new Size(Size.Width, Size.Height - 200);
        }

        /// <summary>
        /// EW50の場合のコントロール初期化
        /// </summary>
        private void InitEw50Unit() {
            // Same reshaping as InitEb50Unit, with its own label message.
            Text = MessageManager.GetMessage(MessageManager.MessageCode.M00501);
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00508);
            _flexGridIp.Rows.Remove(_flexGridIp.Rows.Count - 1);
            labelHigherConnectionInfo.Visible = false;
            _flexGridSc.Visible = false;
            Size = new Size(Size.Width, Size.Height - 200);
        }

        /// <summary>
        /// MCC50・AEC400・EWC50の場合のコントロール初期化
        /// </summary>
        private void InitMcc50Unit(string windowsTitle) {
            // The title comes from the caller; the label uses the same message code as AE200.
            Text = windowsTitle;
            labelTitleEachController.Text = MessageManager.GetMessage(MessageManager.MessageCode.M00506);
            _flexGridIp.Rows.Remove(_flexGridIp.Rows.Count - 1);
            labelHigherConnectionInfo.Visible = false;
            _flexGridSc.Visible = false;
            Size = new Size(Size.Width, Size.Height - 200);
        }
        
        /// <summary>
        /// GetEcConnectionInfo runs on a worker thread while ShowDialog blocks the UI thread but
        /// keeps pumping messages. RunWorkerCompleted is delivered through that message loop, so it
        /// closes the wait form and lets ShowDialog return. The captured model or error is then
        /// read on the UI thread.
        /// </summary>
        private ConnectionInfoEcModel GetExecuteModel() {
            WaitMonitorForm waitForm = new WaitMonitorForm(false);
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            ConnectionInfoEcModel model = null;
            Exception error = null;
            backgroundWorker.DoWork += delegate(object r, DoWorkEventArgs args) {
                // Both worker cultures are set from the caller's UI culture, so text built during
                // the fetch matches the language of the form.
                Thread.CurrentThread.CurrentCulture = (CultureInfo) args.Argument;
                Thread.CurrentThread.CurrentUICulture = (CultureInfo) args.Argument;
                model = ConnectionInfoEcLib.GetEcConnectionInfo(Address);
            };
            backgroundWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs args) {
                // Keeps the exception so it is thrown on the UI thread; the original remains
                // available as InnerException.
                error = args.Error;
                waitForm.Close();
            };
            backgroundWorker.RunWorkerAsync(Thread.CurrentThread.CurrentUICulture);
            waitForm.ShowDialog(this);
            if (error != null) {
                throw new InvalidOperationException(error.Message, error);
            }
            return model;
        }

        /// <summary>
        /// Releases the component container when it was created, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (_components != null)) {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the IP grid with 5 rows and no fixed rows, and the controller grid with 6 rows.
        /// It also wires the Load, Shown and Close handlers. The BeginInit/EndInit and
        /// SuspendLayout calls keep the grids from redrawing until every property is set.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionInfoEcForm));
            _flexGridIp = new C1FlexGrid();
            _flexGridSc = new C1FlexGrid();
            labelTitleEachController = new Label();
            labelHigherConnectionInfo = new Label();
            buttonClose = new Button();
            ((ISupportInitialize) _flexGridIp).BeginInit();
            ((ISupportInitialize) _flexGridSc).BeginInit();
            SuspendLayout();
            // 
            // _flexGridIp
            // 
            _flexGridIp.AllowDragging = AllowDraggingEnum.None;
            _flexGridIp.AllowEditing = false;
            _flexGridIp.AllowResizing = AllowResizingEnum.None;
            _flexGridIp.AllowSorting = AllowSortingEnum.None;
            resources.ApplyResources(_flexGridIp, "_flexGridIp");
            _flexGridIp.HighLight = HighLightEnum.Never;
            _flexGridIp.Name = "_flexGridIp";
            _flexGridIp.Rows.Count = 5;
            _flexGridIp.Rows.DefaultSize = 22;
            _flexGridIp.Rows.Fixed = 0;
            _flexGridIp.ScrollBars = ScrollBars.None;
            _flexGridIp.SelectionMode = SelectionModeEnum.Cell;
            _flexGridIp.StyleInfo = resources.GetString("_flexGridIp.StyleInfo");
            _flexGridIp.UseCompatibleTextRendering = true;
            // 
            // _flexGridSc
            // 
            _flexGridSc.AllowDragging = AllowDraggingEnum.None;
            _flexGridSc.AllowEditing = false;
            resources.ApplyResources(_flexGridSc, "_flexGridSc");
            _flexGridSc.HighLight = HighLightEnum.Never;
            _flexGridSc.Name = "_flexGridSc";
            _flexGridSc.Rows.Count = 6;
            _flexGridSc.Rows.DefaultSize = 22;
            _flexGridSc.ScrollBars = ScrollBars.None;
            _flexGridSc.SelectionMode = SelectionModeEnum.Cell;
            _flexGridSc.StyleInfo = resources.GetString("_flexGridSc.StyleInfo");
            _flexGridSc.UseCompatibleTextRendering = true;
            // 
            // labelTitleEachController
            // 
            resources.ApplyResources(labelTitleEachController, "labelTitleEachController");
            labelTitleEachController.Name = "labelTitleEachController";
            // 
            // labelHigherConnectionInfo
            // 
            resources.ApplyResources(labelHigherConnectionInfo, "labelHigherConnectionInfo");
            labelHigherConnectionInfo.Name = "labelHigherConnectionInfo";
            // 
            // buttonClose
            // 
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(OnButtonCloseClick);
            // 
            // ConnectionInfoEcForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonClose);
            Controls.Add(labelHigherConnectionInfo);
            Controls.Add(labelTitleEachController);
            Controls.Add(_flexGridSc);
            Controls.Add(_flexGridIp);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ConnectionInfoEcForm";
            Load += new EventHandler(OnLoad);
            Shown += new EventHandler(OnShown);
            ((ISupportInitialize) _flexGridIp).EndInit();
            ((ISupportInitialize) _flexGridSc).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
