/*
 * Batch acquisition dialog with two modes chosen by a pair of radio buttons. In individual monitor
 * mode one address and one data type are picked with radio buttons; in download mode several
 * addresses and any number of data types are picked with check boxes. The constructor builds both
 * button sets into one flow panel, and ShowMode hides the set that does not belong to the current
 * mode, clears the address selection and switches the grid between single and multiple selection.
 * The process button is enabled from the address selection and the checkbox state. On click, it
 * passes the selected addresses and the data types stored in each button's Tag to MonitorMain or
 * DownloaderMain, then refreshes the address button text.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Download;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Monitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition
{
    /// <summary>
    /// 一括取得メインフォーム
    /// </summary>
    public partial class BatchAcquisitionMainForm : AbstractForm
    {
        /// <summary>
        /// フォームの画面モード
        /// </summary>
        private FormMode m_en_FormMode
        {
            // Only rbMonitorMode decides the mode: whenever it is unchecked, including before the
            // Load handler checks it, the mode reads as DownLoad.
            get { return (this.rbMonitorMode.Checked) ? FormMode.IndividualMonitor : FormMode.DownLoad; }
        }
        /// <summary>
        /// マスタ機能
        /// </summary>
        private MainteToolNetLibrary m_cls_MtNetPackage { set; get; }
        /// <summary>
        /// 取り込みデータ種別選択用ラジオボタン
        /// </summary>
        private RadioButton[] m_arr_rb_Monitor;
        /// <summary>
        /// 取り込みデータ種別取得用チェックボックス
        /// </summary>
        private CheckBox[] m_arr_cb_DownLoad;

        /// <summary>
        /// フォームコンストラクタ
        /// </summary>
        public BatchAcquisitionMainForm(MainteToolNetLibrary mtNetPackage)
        {
            this.InitializeComponent();
            this.Load += this.BatchAcquisitionMainForm_Load;

            this.m_cls_MtNetPackage = mtNetPackage;

            // Each set is built once, so functions offered in both modes, such as
            // ErrorReportHistory, exist as two separate controls, one radio button and one
            // checkbox.
            this.m_arr_rb_Monitor = this.CreateAndAddRadioButtonList();
            this.m_arr_cb_DownLoad = this.CreateAndAddCheckBoxList();

            // Both sets share one panel, and visibility is later decided by membership in the two
            // arrays. Radio buttons in the same container form one exclusive group, so only one
            // monitor data type can be checked at a time; the checkboxes are independent.
            this.fpDataTypeSelectPanel.Controls.AddRange(this.m_arr_rb_Monitor);
            this.fpDataTypeSelectPanel.Controls.AddRange(this.m_arr_cb_DownLoad);

        }

        /// <summary>
        /// フォームロード時イベント
        /// </summary>
        private void BatchAcquisitionMainForm_Load(object sender, EventArgs e)
        {
            //モニタ種別選択を初回集計タイプに設定
            this.rbMonitorMode.Checked = true;

            // Setting Checked raises CheckedChanged only when the value actually changes, so
            // ShowMode is also called directly to make sure the monitor layout is applied.
            this.ShowMode();
        }

        #region アドレスボタン//------>「一括取得」フォームへ移設


        /// <summary>
        /// アドレスボタンコントローラ読込時イベント
        /// </summary>
        private void selectAddressControl_Load(object sender, EventArgs e)
        {
            // The button text is filled from the library before SelectionChanged is subscribed, so
            // the enable logic only runs for selections made after the grid has loaded.
            this.rsacAddressSelectGrid.UpdateAddressButtonsText(this.m_cls_MtNetPackage);
            //アドレスボタン選択状態が変更されたのときのイベント追加

            this.rsacAddressSelectGrid.SelectionChanged += this.selectAddressControl_SelectionChanged;


        }
        /// <summary>
        /// アドレスボタン選択状態変更時イベント
        /// </summary>
        private void selectAddressControl_SelectionChanged(object sender, RangeSelectAddressControl.SelectionChangedEventArgs e)
        {
            // In download mode the process button needs both a selected address and at least one
            // checked data type, so the checkbox handler is reused instead of looking only at the
            // event's address list.
            if (this.m_en_FormMode == FormMode.DownLoad)
                // プロセス取得タイプは独自ロジック
                this.cbSelectAll_CheckedChanged(null, EventArgs.Empty);
            else
                // 初回集計、個別モニタはラジオボタンに選択アドレスが含まれた場合ボタンを押下可能に
                this.btnProc.Enabled = e.SelectedAddressList.Any();
        }

        /// <summary>
        /// [すべて選択]ボタンの押下イベント
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            this.rsacAddressSelectGrid.SelectingAllAddressButtons();
        }

        /// <summary>
        /// [全解除]ボタンの押下イベント
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            this.rsacAddressSelectGrid.DeSelectingAllAddressButtons();
        }
        #endregion
        #region 「個別モニタ」または「プロセス取得」画面へ移設----->

        /// <summary>
        /// [表示／取得]ボタンの押下イベント
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            // The mode is read at click time. After either run, the address button text is
            // refreshed, because running may have searched units and changed what the grid shows.
            switch (this.m_en_FormMode)
            {
                case FormMode.IndividualMonitor:
                    this.OnMonitorMode();
                    break;
                case FormMode.DownLoad:
                    this.OnDownLoadMode();
                    break;
            }
            //アップデート(アドレス検索完了後台数とかの確認)
            this.rsacAddressSelectGrid.UpdateAddressButtonsText(this.m_cls_MtNetPackage);

        }
        /// <summary>
        /// 個別モニタハンドラ
        /// </summary>
        private void OnMonitorMode()
        {
            // Monitor mode allows a single selected address, so only the first entry is used; the
            // data type is the Tag of the checked radio button.
            var fs = this.GetMonitorData();
            var address = this.rsacAddressSelectGrid.GetSelectedAddressList().FirstOrDefault();
            var main = new Monitor.MonitorMain(this.m_cls_MtNetPackage);
            main.Run(address, fs);
        }

        /// <summary>
        /// プロセス取得ハンドラ
        /// </summary>
        private void OnDownLoadMode()
        {
            var fs = this.GetDownLoadDataList();
            var addressList = this.rsacAddressSelectGrid.GetSelectedAddressList();
            // Download passes every selected address, the checked data types and the current local
            // time to DownloaderMain, together with the function behaviour and application info
            // held by MainProcess.
            var main = new DownloaderMain(this.m_cls_MtNetPackage, MainProcess.FunctionBehavior, MainProcess.appInfo);
            main.Run(addressList, fs, DateTime.Now);
        }
        #endregion

        /// <summary>
        /// 「閉じる」ボタンの押下イベント
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// モード切り替え時のイベント処理
        /// </summary>
        private void ModeCheckedChanged(object sender, EventArgs e)
        {
            // Both mode radio buttons share this handler, so one mode switch raises it once for
            // the button being unchecked and once for the one being checked. ShowMode only sets
            // state from the current mode, so running it twice gives the same layout.
            this.ShowMode();
        }
        #region 初期化用メソッド


        /// <summary>
        /// ラジオボタンリスト作成メソッド
        /// </summary>
        private RadioButton[] CreateAndAddRadioButtonList()
        {
            var rbList = new List<RadioButton>();
            rbList.Add(this.CreateAndSetDataTypeButton<RadioButton>(eFunctions.ErrorReportHistory));


            // PreErrorData is offered only when pre-error monitoring is allowed. The same test
            // decides the checkbox set and the download message, so the three stay consistent.
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor())
            {
                rbList.Add(this.CreateAndSetDataTypeButton<RadioButton>(eFunctions.PreErrorData));
            }

            rbList.Add(this.CreateAndSetDataTypeButton<RadioButton>(eFunctions.CompOperationData));
            rbList.Add(this.CreateAndSetDataTypeButton<RadioButton>(eFunctions.UnitFunctionSetting));

            rbList.Add(this.CreateAndSetDataTypeButton<RadioButton>(eFunctions.DipSW));

            // The first button, ErrorReportHistory, starts checked so GetMonitorData has a
            // selection from the start.
            rbList[0].Checked = true;
            return rbList.ToArray();
        }

        /// <summary>
        /// 画面モードによって表示内容を切り替えます。
        /// </summary>
        private void ShowMode()
        {
            // Clearing the selection first keeps a multi-address choice made in download mode from
            // carrying over into single-selection monitor mode.
            this.rsacAddressSelectGrid.DeSelectingAllAddressButtons();
            switch (this.m_en_FormMode)
            {
                case FormMode.IndividualMonitor:
                    this.ShowMonitorMode();
                    break;
                case FormMode.DownLoad:
                    this.ShowDownLoadMode();
                    break;
            }
        }

        /// <summary>
        /// 個別モニタモードの表示に切り替えます。
        /// </summary>
        private void ShowMonitorMode()
        {
            this.rbMonitorMode.Image = Resources.LED_ON_Red;
            this.rbMonitorMode.ForeColor = SystemColors.ControlText;
            this.rbDownLoadMode.Image = Resources.LED_OFF;
            this.rbDownLoadMode.ForeColor = SystemColors.ControlDark;
            foreach (Control c in this.fpDataTypeSelectPanel.Controls)
            {
                // Contains<Control> compares references, so only the monitor radio buttons are
                // shown. The hidden download checkboxes keep their checked state for the next
                // switch.
                c.Visible = this.m_arr_rb_Monitor.Contains<Control>(c);
            }
            this.btnProc.Text = Resources.BatchAcquisitionMainForm_ProcButton_Monitor;
            this.lblSelectAddressMessage.Text = Resources.BatchAcquisitionMainForm_SelectAddressMessage_Monitor;
            this.lblDownLoadMessage.Text = string.Empty;
            // Monitor mode handles one address, so multi selection is turned off and the
            // select-all and clear-all buttons are hidden.
            this.rsacAddressSelectGrid.EnableMultiSelection = false;
            this.btnSelectAll.Visible = false;
            this.btnCancelAll.Visible = false;
        }

        /// <summary>
        /// データ取得モードの表示に切り替えます。
        /// </summary>
        private void ShowDownLoadMode()
        {
            this.rbDownLoadMode.Image = Resources.LED_ON_Red;
            this.rbDownLoadMode.ForeColor = SystemColors.ControlText;
            this.rbMonitorMode.Image = Resources.LED_OFF;
            this.rbMonitorMode.ForeColor = SystemColors.ControlDark;
            foreach (Control c in this.fpDataTypeSelectPanel.Controls)
            {
                c.Visible = this.m_arr_cb_DownLoad.Contains<Control>(c);
            }
            this.btnProc.Text = Resources.BatchAcquisitionMainForm_ProcButton_DownLoad;
            this.lblSelectAddressMessage.Text = Resources.BatchAcquisitionMainForm_SelectAddressMessage_DownLoad;
            // The message text depends on the same pre-error capability test that decides whether
            // PreErrorData is in the checkbox list.
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor())
            {
                this.lblDownLoadMessage.Text = Resources.BatchAcquisitionMainForm_DownLoadMessage_InNormalEdition;
            }
            else
            {
                this.lblDownLoadMessage.Text = Resources.BatchAcquisitionMainForm_DownLoadMessage_InSimpleEdition;
            }
            // Download mode accepts several addresses, so multi selection and both bulk selection
            // buttons are enabled.
            this.rsacAddressSelectGrid.EnableMultiSelection = true;
            this.btnSelectAll.Visible = true;
            this.btnCancelAll.Visible = true;
        }
        #endregion

        /// <summary>
        /// 取り込みデータ種別選択チェックボックスの生成メソッド
        /// </summary>
        private CheckBox[] CreateAndAddCheckBoxList()
        {
            var cbList = new List<CheckBox>();
            // SystemInformation is offered only in download mode; it has no monitor radio button.
            cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.SystemInformation));

            cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.ErrorReportHistory));
            if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor())
            {
                cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.PreErrorData));
            }
            cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.CompOperationData));
            cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.UnitFunctionSetting));

            cbList.Add(this.CreateAndSetDataTypeButton<CheckBox>(eFunctions.DipSW));

            // Every checkbox starts checked, and each change recomputes whether the process button
            // is enabled.
            foreach (var c in cbList)
            {
                c.Checked = true;
                c.CheckedChanged += this.cbSelectAll_CheckedChanged;
            }
            return cbList.ToArray();
        }
        #region 取得データのチェック状態に応じて[へ取得]ボタンの押下可否切り替えを行う

        /// <summary>
        /// 「個別モニタ」を選択した取り込みデータ種別を取得する
        /// </summary>
        /// <returns>選択した取り込みデータ種別</returns>
        public eFunctions GetMonitorData()
        {
            // Reads back the eFunctions value that CreateAndSetDataTypeButton stored in Tag. If no
            // radio button were checked, FirstOrDefault would yield the enum's default value
            // rather than null.
            return this.m_arr_rb_Monitor.Where(b => b.Checked).Select(b => (eFunctions)b.Tag).FirstOrDefault();
        }

        /// <summary>
        /// イベント :: チェックボックスの状態(Checked/NonChecked)変更時
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // For example, with two addresses selected and every box cleared the result is false;
            // checking any one box with those addresses still selected makes it true.
            this.btnProc.Enabled = this.m_arr_cb_DownLoad.Any(b => b.Checked) && this.rsacAddressSelectGrid.GetSelectedAddressList().Any();
        }
        #endregion

        /// <summary>
        /// 「データ取得」が指定された取り込みデータ種別のリストを取得する
        /// </summary>
        public IEnumerable<eFunctions> GetDownLoadDataList()
        {
            // The LINQ query is deferred, so it reflects the checkboxes as they are when the
            // caller enumerates it, not when this method returns.
            return this.m_arr_cb_DownLoad.Where(b => b.Checked).Select(b => (eFunctions)b.Tag);
        }


        #region 補助メソッド
        /// <summary>
        /// フォームで利用するボタンを作成します。
        /// </summary>
        private T CreateAndSetDataTypeButton<T>(eFunctions funcs) where T : ButtonBase, new()
        {
            var b = new T();
            b.Text = GetButtonString(funcs);
            b.Font = this.Font;
            // Tag carries the function value that GetMonitorData and GetDownLoadDataList cast
            // back. The padding adds 10 pixels above each button's content.
            b.Tag = funcs;
            b.AutoSize = true;
            b.Padding = new Padding(0, 10, 0, 0);
            return b;
        }

        /// <summary>
        /// モードに応じたボタンの内容を取得する
        /// </summary>
        /// <param name="func">モード</param>
        /// <returns>画面に表示する文字列</returns>
        private string GetButtonString(eFunctions func)
        {
            // The table covers six functions; any other eFunctions value makes the lookup below
            // throw KeyNotFoundException.
            Dictionary<eFunctions, string> d = new Dictionary<eFunctions, string>() {          
                { eFunctions.SystemInformation, Properties.Resources.BatchAcquisition_FunctionName_SystemInfo },
                { eFunctions.ErrorReportHistory, Properties.Resources.BatchAcquisition_FunctionName_ErrorReportHistory },
                { eFunctions.PreErrorData, Properties.Resources.BatchAcquisition_FunctionName_PreErrorData },
                { eFunctions.CompOperationData, Properties.Resources.BatchAcquisition_FunctionName_CompressorData },
                { eFunctions.UnitFunctionSetting, Properties.Resources.BatchAcquisition_FunctionName_UnitFunctionSetting },
                { eFunctions.DipSW, Properties.Resources.BatchAcquisition_FunctionName_DipSW }
    };

            return d[func];
        }
        #endregion

        /// <summary>
        /// フォームクローズ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components container, if any, before the base form is
            // disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
