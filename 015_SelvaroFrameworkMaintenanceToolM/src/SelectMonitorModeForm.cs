/*
 * Lets the user choose how the maintenance tool connects, and returns that choice as an
 * OperateMode through ShowDialog(out). Three C1 topic bars hold the choices. tbSettings has the MN
 * converter, G50, data storage, USB serial conversion and offline pages, tbDisplaySetting has the
 * customer-setting page, and tbSelectConnectType2Pg has one more page; the links on each page act
 * as radio buttons through their ImageIndex. The constructor labels the controls, hides the pages
 * the parent form does not allow, fills the COM and model lists, and then restores the last saved
 * choices from SettingManager. Page expand and collapse events track m_currentPage and m_backPage
 * and start timers that show the combo boxes and collapse the previous page after short delays.
 * btOk_Click, which the btRestoreSetting button runs, fills _opeMode for the current page and
 * writes the choices back to SettingManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.UsbSerialConversionInformation;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{

    internal class SelectMonitorModeForm : Form
    {
        /// <summary>
        /// Each value is used twice: as an image index into imageList1 (0 is keyed "OFF", 1 is
        /// keyed "ON") and as a link index on the USB serial conversion page, whose two links are
        /// addressed as OFF and ON.
        /// </summary>
        private enum checkedStatus
        {
            OFF,
            ON
        }

        /// <summary>
        /// The result handed to the caller by ShowDialog(out). btOk_Click fills it on every path,
        /// and on the customer path it replaces it with the object returned by CustomerSettingForm.
        /// </summary>
        OperateMode _opeMode = new OperateMode();

        /// <summary>
        /// The integer values are persisted by PutLastConnectionIndex and cast back from
        /// GetLastConnectMethod, so reordering or inserting members changes what stored values
        /// mean.
        /// </summary>
        private enum eConnectMethod
        {
            MnConverter,
            CentralizedController,
            DataStrage,
            Offline,
            WideAreaAccess,
            UseSerialConversion,
            ValteFen
        }
        /// <summary>
        /// Positions of the links on the G50 page. Count is only used as the upper bound when the
        /// stored G50 link index is range-checked.
        /// </summary>
        private enum G50LinkIndex:int
        {
            LAN,
            Dialup,
            XmlbyMail,
            VPN,
            Count,
        }
        /// <summary>
        /// Positions of the two links on the MN converter page. Count (2) bounds the stored link
        /// index when it is restored.
        /// </summary>
        private enum MNConverterLinkIndex:int
        {
            Local,
            Remote,
            Count
        }
        /// <summary>
        /// Only used as the upper bound (2) for the stored index of the link chosen on
        /// tbDisplaySetting's page.
        /// </summary>
        private enum WAALinkIndex: int
        {
            Online,
            Offline,
            Count,
        }
        /// <summary>
        /// Display strings built by GetComPortName and loaded into both m_comPort and uscComPort.
        /// Each combo item's index equals its index in this array, and the restore code relies on
        /// that when it calls Array.IndexOf.
        /// </summary>
        private string[] _comPort;
        /// <summary>
        /// Maintained by C1TopicBar1_PageExpanded. m_currentPage decides which branch btOk_Click
        /// takes, and m_backPage is the page that m_show_timer_Tick collapses.
        /// </summary>
        C1.Win.C1Command.C1TopicPage m_backPage;
        C1.Win.C1Command.C1TopicPage m_currentPage;

        /// <summary>
        /// These equal the positions of the five pages added to tbSettings in InitializeComponent,
        /// whose Tags are "0" to "4".
        /// </summary>
        private const int PAGE_MN_CONVERTER = 0;
        private const int PAGE_G50 = 1;
        private const int PAGE_LOGGER = 2;
        private const int PAGE_USB_SERIAL_CONVERSION = 3;
        private const int PAGE_SELF_CHASSIS_OPERATION = 4;

        /// <summary>
        /// These hold the index of the link marked ON on the MN converter page, the G50 page and
        /// tbDisplaySetting's page. They are set from stored settings and by tbSettings_LinkClick,
        /// and btOk_Click reads them.
        /// </summary>
        private int m_GroupMnIndex;
        private int m_GroupG50Index;
        private int m_ComPropertySavelIndex;
        /// <summary>
        /// The series chosen on the USB serial conversion page. It is restored from settings,
        /// updated on each click on that page, and copied into _opeMode when the user commits.
        /// </summary>
        private eSeries m_UsbSerialConversionSeries;

        /// <summary>
        /// Maps each connection method to its tbSettings page index, with UseSerialConversion at 3
        /// and Offline at 4 to match the PAGE_ constants. btOk_Click looks up the key for the
        /// current page index to find the method to persist. WideAreaAccess and ValteFen have no
        /// entry because their pages are on the other two bars.
        /// </summary>
        Dictionary<eConnectMethod, int> p_ConnectIndex = new Dictionary<eConnectMethod, int>() 
        {
            {eConnectMethod.MnConverter, 0},
            {eConnectMethod.CentralizedController, 1},
            {eConnectMethod.DataStrage, 2},         
            {eConnectMethod.Offline, 4},    
            {eConnectMethod.UseSerialConversion,3},
        };
        //シリアル変換ケーブルの機種が逆ルックアップ辞書に含まれてるか調べて、そのインデックスを取得するために作成しました。
        Dictionary<eSeries, int> UsbSerialConversionSeriesIndex = new Dictionary<eSeries, int>()
        {
            {eSeries.P, 0},
            {eSeries.M, 1},
        };
        /// <summary>
        /// Supplies the capability queries (CanG50Connect, CanSelectValteFen and so on) that decide
        /// which pages, links and combos are visible.
        /// </summary>
        IFunctionModeSelect m_parentForm;

        /// <summary>
        /// The order matters. Labels and visibility are set first, then the COM and model lists are
        /// filled, and RadioButtonDisplaySettings runs last because it selects items in those
        /// lists.
        /// </summary>
        internal SelectMonitorModeForm( IFunctionModeSelect frm )
        {
            // 初期化
            InitializeComponent();
            m_parentForm = frm;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            //各リンクに含まれるテキストを取得
            this.tbSettings.Pages[0].Text = Properties.Resources.SelectMonitorModeForm_001;
            this.tbSettings.Pages[1].Text = Properties.Resources.SelectMonitorModeForm_002;
            this.tbSettings.Pages[2].Text = Properties.Resources.SelectMonitorModeForm_003;
            this.tbSettings.Pages[4].Text = Properties.Resources.SelectMonitorModeForm_004;
            this.tbDisplaySetting.Pages[0].Text = Properties.Resources.SelectMonitorModeForm_005;
            this.tbSettings.Pages[0].Links[(int)MNConverterLinkIndex.Local].Text = Properties.Resources.SelectMonitorModeForm_006;
            this.tbSettings.Pages[0].Links[(int)MNConverterLinkIndex.Remote].Text = Properties.Resources.SelectMonitorModeForm_007;
            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.LAN].Text = Properties.Resources.SelectMonitorModeForm_008;
            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.Dialup].Text = Properties.Resources.SelectMonitorModeForm_009;
            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.XmlbyMail].Text = Properties.Resources.SelectMonitorModeForm_010;
            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.VPN].Text = Properties.Resources.SelectMonitorModeForm_011;
            this.tbSettings.Pages[2].Links[0].Text = Properties.Resources.SelectMonitorModeForm_012;
            this.tbSettings.Pages[4].Links[0].Text = Properties.Resources.SelectMonitorModeForm_013;
            
            // USBシリアル変換
            this.tbSettings.Pages[3].Text = MessageManager.GetMessage(MessageManager.MessageCode.M01901);
            // The USB serial conversion page has two links, indexed here by checkedStatus.
            // Clicking them selects series P (link 0) or M (link 1) through
            // UsbSerialConversionSeriesIndex.
            this.tbSettings.Pages[3].Links[(int)checkedStatus.OFF].Text = MessageManager.GetMessage(MessageManager.MessageCode.M01902);
            this.tbSettings.Pages[3].Links[(int)checkedStatus.ON].Text = MessageManager.GetMessage(MessageManager.MessageCode.M01903);
            this.lbUsbComSelector.Text = MessageManager.GetMessage(MessageManager.MessageCode.M01904);
            this.tbDisplaySetting.Pages[0].Links[0].Text = Properties.Resources.SelectMonitorModeForm_014;
            this.tbDisplaySetting.Pages[0].Links[1].Text = Properties.Resources.SelectMonitorModeForm_015;            
            btCurrentSetting.Text = Properties.Resources.SelectMonitorModeForm_021;
            btRestoreSetting.Text = Properties.Resources.SelectMonitorModeForm_016;
            btOk.Text = Properties.Resources.SelectMonitorModeForm_017;

            // Users for whom IsAdmin returns false see an extra message appended to the window
            // title.
            if (MainteToolNetLibrary.IsAdmin())
            {
                this.Text = Properties.Resources.SelectMonitorModeForm_018;
            }
            else
            {
                this.Text = Properties.Resources.SelectMonitorModeForm_018 + " " + MessageManager.GetMessage(MessageManager.MessageCode.M01905);
            }


            //----------------------
            // 各リンクの可視／不可視
            //
            this.tbSettings.Pages[0].Links[(int)MNConverterLinkIndex.Remote].Visible =
                m_parentForm.CanRemoteConnect();

            this.tbSettings.Pages[1].PageVisible = m_parentForm.CanG50Connect();

            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.LAN].Visible =
                m_parentForm.CanG50Lan();

            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.Dialup].Visible =
                m_parentForm.CanG50Dialup();

            // The mail link is always hidden, and RadioButtonDisplaySettings turns a stored mail
            // choice into LAN.
            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.XmlbyMail].Visible = false;

            this.tbSettings.Pages[1].Links[(int)G50LinkIndex.VPN].Visible =
                m_parentForm.CanG50Vpn();

            this.tbSettings.Pages[2].PageVisible = m_parentForm.CanDataStorage();

            //シリアル変換を使用するオブジェクトの表示設定
            this.tbSettings.Pages[3].PageVisible = m_parentForm.CanSelectUsbSerialConversion();

            this.btCurrentSetting.Visible = true;

            // RadioButtonDisplaySettings hides this combo again right away. It only reappears
            // through m_MNType_timer_Tick after the MN converter page has been expanded.
            this.cmbMnType.Visible =
                m_parentForm.CanCelectMnType();


            //設定内容を保存/リストア をグループ単位で表示OFF
            this.tbDisplaySetting.Pages[0].PageVisible = m_parentForm.CanSelectPropertyManagement();
            // panel1 follows the same capability as the customer-setting page, so the two are
            // shown or hidden together.
            this.panel1.Visible = m_parentForm.CanSelectPropertyManagement();
            //中継器通信
            this.tbSelectConnectType2Pg.Pages[0].PageVisible = m_parentForm.CanSelectValteFen();
            this.panel2.Visible = m_parentForm.CanSelectValteFen();

            // COMポート一覧
            this._comPort = GetComPortName();
            // Both combos get the same list, so a port found by its position in _comPort can be
            // selected in either one.
            this.m_comPort.Items.AddRange(this._comPort);
            this.uscComPort.Items.AddRange(this._comPort);
            // MNコンバータ機種一覧
            foreach (MNConverterModel model in MainProcess.FunctionBehavior.IFunctionModeSelect.SupportMnModels())
            {
                // Items are added in the order SupportMnModels returns them. btOk_Click parses an
                // item back with Enum.Parse after replacing '-' with '_', so every model name has
                // to survive that round trip.
                this.cmbMnType.Items.Add(model.ToModelName());
            }

            RadioButtonDisplaySettings();
        }

        /// <summary>
        /// Restores the last session's choices from SettingManager. It expands the page of the last
        /// connection method, picks the MN model and COM port, and marks ON the stored link on the
        /// MN, G50, USB and customer-setting pages. Setting cmbMnType's selection raises
        /// Selected_MN_Model, which can change the MN link; the stored MN link index applied
        /// afterwards overrides it.
        /// </summary>
        private void RadioButtonDisplaySettings()
        {
            SettingManager setting = new SettingManager();

            this.cmbMnType.Visible = false;
            this.m_comPort.Visible = false;
            eConnectMethod lastMethod = (eConnectMethod)setting.GetLastConnectMethod();
            if(lastMethod == eConnectMethod.WideAreaAccess)
            {
                this.tbDisplaySetting.Pages[0].Expand();                
            }
            else if(lastMethod == eConnectMethod.ValteFen)
            {
                this.tbSelectConnectType2Pg.Pages[0].Expand();
            }
            else
            {
                // Throws KeyNotFoundException if the stored method has no entry in p_ConnectIndex.
                // WideAreaAccess and ValteFen are handled above because their pages live on
                // other topic bars.
                int connectionMethodIndex = this.p_ConnectIndex[lastMethod];
                // m_currentPage is set before Expand. If Expand raises PageExpanded, back and
                // current become the same page, so the collapse timer is not started.
                m_currentPage = this.tbSettings.Pages[connectionMethodIndex];
                this.cmbMnType.Visible = false;
                this.m_comPort.Visible = false;
                this.tbSettings.Pages[connectionMethodIndex].Expand();
            }

            // The stored model number is cast to MNConverterModel and turned into its display
            // name. If the current list does not contain that name, for example a model no longer
            // supported, the first item is selected.
            string SelectedMnType = ((MNConverterModel)Enum.ToObject(typeof(MNConverterModel), setting.GetLastMnConverterModel())).ToModelName();
            if (!this.cmbMnType.Items.Contains(SelectedMnType))
            {
                this.cmbMnType.SelectedIndex = 0;
            }
            else
            {
                this.cmbMnType.SelectedItem = SelectedMnType;
            }

            // comポートの選択
            string comString = @"COM" + setting.GetLastMnConverterCommPortNo().ToString();
            // Finds the entry containing "(COMn)" for the stored port n. For port 3 the pattern is
            // \(COM3\), which matches "… (COM3)" but not "… (COM31)" because the closing
            // parenthesis is required. If several entries match, the last one wins.
            foreach (string com in this._comPort)
            {
                var m = Regex.Match(com, @"\(" + comString + @"\)");
                if (m.Success)
                {
                    this.m_comPort.SelectedIndex = Array.IndexOf(_comPort, com);
                }
            }
            // If no entry matched, the first port is used, as long as any port exists.
            if (this.m_comPort.SelectedIndex < 0 && this.m_comPort.Items.Count > 0)
            {
                this.m_comPort.SelectedIndex = 0;
            }
            int indexMncvLink = setting.GetLastMnConverterConnectionIndex();
            // Only 0 (Local) and 1 (Remote) are accepted. Any other stored value leaves the
            // designer default, link 0 ON, and m_GroupMnIndex at 0.
            if ((indexMncvLink >= (int)MNConverterLinkIndex.Local) && (indexMncvLink < (int)MNConverterLinkIndex.Count))
            {
                m_GroupMnIndex = indexMncvLink;
                for (int i = 0; i < this.tbSettings.Pages[PAGE_MN_CONVERTER].Links.Count; i++)
                {
                    this.tbSettings.Pages[PAGE_MN_CONVERTER].Links[i].ImageIndex = (int)checkedStatus.OFF;
                }
                this.tbSettings.Pages[PAGE_MN_CONVERTER].Links[indexMncvLink].ImageIndex = (int)checkedStatus.ON;
                // The Remote link is not kept together with the IF013B_USB or YG66DCA model, so
                // the model is switched to YG66FAA. The check compares combo positions with the
                // enum values. The new selection raises Selected_MN_Model, but YG66FAA is not one
                // of the two models it resets, so Remote stays ON.
                if(indexMncvLink >= (int)MNConverterLinkIndex.Remote)
                {
                    if(this.cmbMnType.SelectedIndex == (int)MNConverterModel.PAC_IF013B_USB ||
                       this.cmbMnType.SelectedIndex == (int)MNConverterModel.PAC_YG66DCA)
                    {
                        this.cmbMnType.SelectedItem = MNConverterModel.PAC_YG66FAA.ToString().Replace('_', '-');
                    }
                }
            }
            int indexG50Link = setting.GetLastG50ConnectionIndex();
            // Stored G50 indexes from 0 to 3 are accepted. A stored mail choice (2) is turned into
            // LAN because the mail link is hidden.
            if ((indexG50Link >= 0) && (indexG50Link < (int)G50LinkIndex.Count))
            {
                if (indexG50Link == (int)G50LinkIndex.XmlbyMail)
                {
                    indexG50Link = (int)G50LinkIndex.LAN;
                }
                m_GroupG50Index = indexG50Link;
                for (int i = 0; i < this.tbSettings.Pages[PAGE_G50].Links.Count; i++)
                {
                    this.tbSettings.Pages[PAGE_G50].Links[i].ImageIndex = (int)checkedStatus.OFF;
                }
                this.tbSettings.Pages[PAGE_G50].Links[indexG50Link].ImageIndex = (int)checkedStatus.ON;
            }


            // USBシリアル変換
            C1TopicPage page = this.tbSettings.Pages[PAGE_USB_SERIAL_CONVERSION];
            // コンボボックスの設定
            this.SetUsbSerialConversionComPort(this.uscComPort, setting.GetUsbSerialConversionComPortIndex());
            // ラジオボタン選択(MNコンバータとUSBシリアル変換ケーブルの機種が同じ場合にMCが選択されてしまうバグを修正)
            this.m_UsbSerialConversionSeries = (eSeries)setting.GetUsbSerialConversionSeries();
            // 逆ルックアップできてない時がまだあるかもしれないので、直しやすいようにエラー吐けるように、this.UsbSerialConversionSeriesIndex[this.m_UsbSerialConversionSeries]にしておきます。
            foreach(var links in page.Links.OfType<C1TopicLink>())
            {
                links.ImageIndex = (int)checkedStatus.OFF;
            }             
            // If the stored series has no entry (neither P nor M), this lookup throws
            // KeyNotFoundException. Unlike the MN combo, uscComPort gets no fallback selection
            // when the stored port is not found, so btOk_Click's USB case can see no port.
            page.Links[this.UsbSerialConversionSeriesIndex[this.m_UsbSerialConversionSeries]].ImageIndex = (int)checkedStatus.ON;
            // Accepts 0 or 1 (WAALinkIndex.Count is 2). btOk_Click reads this index to choose
            // between the customer form (0) and offline mode (1).
            int indexComSavelink = setting.GetTbDisplaySettingIndex();
            if ((indexComSavelink >= 0) && (indexComSavelink < (int)WAALinkIndex.Count))
            {
                m_ComPropertySavelIndex = indexComSavelink;
                for (int i = 0; i < this.tbDisplaySetting.Pages[0].Links.Count; i++)
                {
                    this.tbDisplaySetting.Pages[0].Links[i].ImageIndex = (int)checkedStatus.OFF;
                }
                this.tbDisplaySetting.Pages[0].Links[indexComSavelink].ImageIndex = (int)checkedStatus.ON;
            }
        }
        /// <summary>
        /// Selects the entry in cmb containing "(COMn)" for port number idletter, using the same
        /// matching as the MN port restore. If nothing matches, the combo's current selection is
        /// left unchanged.
        /// </summary>
        private void SetUsbSerialConversionComPort(ComboBox cmb, int idletter)
        {
            string match = @"COM" + idletter.ToString();
            foreach (string com in this._comPort)
            {
                var m = Regex.Match(com, @"\(" + match + @"\)");
                if (m.Success)
                {
                    cmb.SelectedIndex = Array.IndexOf(this._comPort, com);
                }
            }
        }

        /// <summary>
        /// When MainProcess.IsOfflineStartup is set, the form is never shown: opeMode comes back in
        /// offline mode, not customer-managed, with OK. Otherwise opeMode is _opeMode whatever the
        /// result is, including Abort from btCancel_Click and Retry from a cancelled G50 address
        /// entry.
        /// </summary>
        public DialogResult ShowDialog(out OperateMode opeMode)
        {
            DialogResult result;
            if (!MainProcess.IsOfflineStartup)
            {
                result = base.ShowDialog();
            }
            else
            {
                _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
                _opeMode.IsCustomerManageMode = false;
                result = DialogResult.OK;
            }
            opeMode = _opeMode;
            return result;
        }

        /// <summary>
        /// COM名取得
        /// </summary>
        /// <returns></returns>
        private string[] GetComPortName()
        {
            // Builds one display string for each port from ComPorts.GetEnumrator. A non-USB port
            // is shown by its Name alone; a USB port gets " - " and a fixed device label chosen by
            // whether its DeviceType is Other.
            var result = new List<string>();

            foreach (var comInfo in ComPorts.GetEnumrator())
            {
                string devicename = "";
                string template = "{0}";

                if (comInfo.IsUsbPort == true)
                {
                    // USB-COM
                    if(comInfo.DeviceType == eDeviceType.Other)
                        devicename = "漏えい検出部";
                    else
                        devicename = "エイター(自冷)";

                    template = "{0} - {1}";
                }
                var str = string.Format(template, comInfo.Name, devicename);
                result.Add(str);
            }

            // The array is a new copy, so later changes to _comPort do not affect the list built
            // here.
            return (string[])result.ToArray().Clone();
        }

        private  bool IPAddressCheck(string strIP)
        {
            char[] splitStr = { '.' };
            bool retCheck = false;
            int number = 0;
            string[] Strs;

            Strs = strIP.Split(splitStr);
            if (Strs.Length != 4)
            {
                retCheck = false;
            }
            else
            {
                for (int i = 0; i < Strs.Length; i++)
                {
                    // If Parse throws on a part (not a number, or out of Int32 range), that part
                    // counts as invalid rather than letting the exception escape.
                    try
                    {
                        number = Int32.Parse(Strs[i]);
                        retCheck = true;
                    }                    
                    catch
                    {
                        retCheck = false;
                    }
                    if (retCheck.Equals(true))
                    {
                        if (number >= 0 && number < 255)
                        {
                            retCheck = true;
                        }
                        else
                        {
                            retCheck = false;
                        }
                    }
                    // Checking stops at the first invalid part, so retCheck holds the result for
                    // the whole address.
                    if (!retCheck)
                    {
                        break;
                    }
                }
            }

            return retCheck;
        }


        /// <summary>
        /// リンクエリア選択処理イベント
        /// </summary>
        void C1TopicBar1_PageExpanded(Object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            // Shared by all three topic bars. It records the previous and new current page, then
            // shows or hides the MN and USB combo boxes according to which page opened. Showing
            // them is deferred to timers so the page can finish opening first.
            m_backPage = m_currentPage;
            m_currentPage = e.Page;
            // ページ内の全リンクの表示処理
            if (e.Page.SpecialStyle == false)
            {
                // The expanded page is drawn in the special style. C1TopicBar1_PageCollapsed turns
                // this off for pages that really close.
                e.Page.SpecialStyle = true;
            }

            // ページがMNコンバータの場合
            if (e.Page == this.tbSettings.Pages[PAGE_MN_CONVERTER])
            {
                // リンクが展開された時点ではコンボボックスが見切れているのでこのタイミングでコンボボックスを表示を行う。
                this.tmDisplayCOM.Enabled = true;
            }
            else
            {
                // 以外のページ時にはコンボボックスは表示しない
                this.cmbMnType.Visible = false;
                this.m_comPort.Visible = false;
            }

            // ページが「その他」＞「USBシリアル変換ケーブル」の場合
            if (e.Page.PageVisible && e.Page == this.tbSettings.Pages[PAGE_USB_SERIAL_CONVERSION])
            {
                // The USB combo and label are positioned and shown by
                // m_UsbSerialConversionComSelector_timer_Tick 650 ms later, and only when this
                // page is visible.
                this.tmDisplayUsbComSelector.Enabled = true;                
            }
            else
            {
                this.uscComPort.Visible = false;
                this.lbUsbComSelector.Visible = false;
            }

            // Only a change of page starts m_show_timer. Its tick collapses m_backPage, so at most
            // one page stays open across the three bars.
            if (m_backPage != m_currentPage)
            {
                // ＵＩプロセス用のタイマーを起動
                this.m_show_timer.Enabled = true;
            }
        }

        /// <summary>
        /// UI表示処理
        /// リンクエリア選択処理
        /// </summary>
        void C1TopicBar1_PageCollapsed(Object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            //m_currentPage が NULL でない　と　e.Page（展開しようとしている ページ） が 既に展開されたページ( m_currentPage）　の場合
            //リンクエリアが閉じる処理をキャンセルして　リンクエリアを開く　（ラジオボタンがOFFに切り替わるため）
            if (m_currentPage != null && m_currentPage.Equals(e.Page))
            {
                e.Page.Expand(); // expand this page
            }
            else
            {

                // A page that really closes loses its special style, and the MN combos are hidden
                // along with the MN page.
                e.Page.SpecialStyle = false;
                // ページがMNコンバータの場合
                if (e.Page == this.tbSettings.Pages[PAGE_MN_CONVERTER])
                {
                    this.cmbMnType.Visible = false;
                    this.m_comPort.Visible = false;
                }
            }
        }

        /// <summary>
        /// ＵＩを閉じるボタンクリック処理
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer wires this to btOk's Click. Setting DialogResult closes the modal form,
            // so the caller receives Abort together with whatever _opeMode holds.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// 選択リンクのUI処理
        /// </summary>
        private void m_show_timer_Tick(object sender, EventArgs e)
        {
            // 停止
            this.m_show_timer.Enabled = false;

            // The timer fires once because it disables itself first. Collapsing the old page
            // raises PageCollapsed, and since that page is no longer m_currentPage it stays
            // closed.
            if (m_backPage != null)
            {
                m_backPage.Collapsed = true;
            }
        }

        /// <summary>
        /// (MNコンバータ)コンボボックス表示処理
        /// </summary>
        private void m_MNType_timer_Tick(object sender, EventArgs e)
        {
            // Fires once. cmbMnType visibility is asked of the parent form again, while the COM
            // port combo is always shown on this page.
            this.tmDisplayCOM.Enabled = false;
            this.cmbMnType.Visible = m_parentForm.CanCelectMnType();
            this.m_comPort.Visible = true;
        }

        /// <summary>
        /// (USBシリアル変換ケーブル)コンボボックス表示処理
        /// </summary>
        private void m_UsbSerialConversionComSelector_timer_Tick(object sender, EventArgs e)
        {
            // Fires once. It places the combo and label below the USB page before making them
            // visible.
            this.tmDisplayUsbComSelector.Enabled = false;          

            // コンボボックスを表示
            this.SetUsbSerialConversionComboBoxVisible();

            this.uscComPort.Visible = true;
            this.lbUsbComSelector.Visible = true;
        }

        /// <summary>
        /// Waits until the USB page stops animating, then reads the page's non-public PageRectangle
        /// through reflection. The combo is placed 10 pixels below the rectangle's top and the
        /// label 1 pixel below its bottom. GetProperty returns null when no such property exists,
        /// and the GetValue call would then throw.
        /// </summary>
        private void SetUsbSerialConversionComboBoxVisible()
        {
            this.SetUsbSerialConversionComboBoxLocation(this.tbSettings);

            object tpgOpeRectInfo =
            typeof(C1.Win.C1Command.C1TopicPage).GetProperty(@"PageRectangle",
                                                                System.Reflection.BindingFlags.Instance |
                                                                System.Reflection.BindingFlags.NonPublic
                                                                ).GetValue(this.tbSettings.Pages[PAGE_USB_SERIAL_CONVERSION], null);
            this.uscComPort.Top = ((Rectangle)tpgOpeRectInfo).Top + (10);
            this.lbUsbComSelector.Top = ((Rectangle)tpgOpeRectInfo).Top + ((Rectangle)tpgOpeRectInfo).Height + (1);
        }

        /// <summary>
        /// Polls the non-public IsAnimating property of tbSettings' USB page, not of the
        /// a_lsTopicBar argument. Between checks it sleeps 10 ms and calls Application.DoEvents, so
        /// other queued UI events, clicks included, can run inside this loop.
        /// </summary>
        private void SetUsbSerialConversionComboBoxLocation(C1.Win.C1Command.C1TopicBar a_lsTopicBar)
        {
            PropertyInfo property = typeof(C1.Win.C1Command.C1TopicPage).GetProperty(@"IsAnimating",
                                                                                     System.Reflection.BindingFlags.Instance |
                                                                                     System.Reflection.BindingFlags.NonPublic);

            while ((bool)property.GetValue(this.tbSettings.Pages[PAGE_USB_SERIAL_CONVERSION], null) == true)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// ＵＩの処理結果を設定
        /// </summary>
        private void tbSettings_LinkClick(object sender, C1TopicBarClickEventArgs e)
        {
            //押された項目以外はすべてオフにする
            if (e.Link.ImageIndex == (int)checkedStatus.OFF)
            {
                // Runs only when an OFF link is clicked. Every link on that page is turned OFF,
                // the clicked one ON, and its index is stored in the field that belongs to that
                // page. Clicking an already-ON link changes nothing here.
                for (int i = 0; i < e.Page.Links.Count; i++)
                {
                    e.Page.Links[i].ImageIndex = (int)checkedStatus.OFF;
                }
                e.Link.ImageIndex = (int)checkedStatus.ON;
                if (e.Page == this.tbSettings.Pages[PAGE_MN_CONVERTER])
                {
                    this.m_GroupMnIndex = e.Link.Index;
                }
                else if (e.Page == this.tbSettings.Pages[PAGE_G50])
                {
                    this.m_GroupG50Index = e.Link.Index;
                }                
                else if (e.Page == this.tbDisplaySetting.Pages[0])
                {
                    this.m_ComPropertySavelIndex = e.Link.Index;
                }
            }

            // Choosing Remote while the model is IF013B_USB or YG66DCA switches the model to
            // YG66FAA. Selected_MN_Model does the reverse and forces Local when one of those two
            // models is picked, so the two handlers together never leave those models paired with
            // Remote.
            if (e.Link == this.tbSettings.Pages[PAGE_MN_CONVERTER].Links[1] && e.Link.ImageIndex == (int)checkedStatus.ON)
            {
                if (this.cmbMnType.SelectedItem.ToString() == MNConverterModel.PAC_IF013B_USB.ToModelName() ||
                    this.cmbMnType.SelectedItem.ToString() == MNConverterModel.PAC_YG66DCA.ToModelName())
                {
                    this.cmbMnType.SelectedItem = MNConverterModel.PAC_YG66FAA.ToModelName();
                }
            }

            // Unlike the other pages, the series is updated on every click on this page, even on a
            // link that is already ON.
            if (e.Page == this.tbSettings.Pages[PAGE_USB_SERIAL_CONVERSION])
            {
                // Link index 0 gives series P and 1 gives M, via the reverse of
                // UsbSerialConversionSeriesIndex.
                this.m_UsbSerialConversionSeries = this.UsbSerialConversionSeriesIndex.ReverseLookup(e.Link.Index);
            }
        }

        //監視画面モードの設定リンクのクリック処理
        private void lkSavedPropertySetting_LinkClicked(object sender, EventArgs e)
        {
            // Run by btCurrentSetting's Click. It opens the display-setting item form and changes
            // nothing on this form.
            new SelectDisplaySettingItemForm().ShowDialog2();
        }


        /// <summary>
        /// ＵＩを閉じるボタンクリック処理
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Run by btRestoreSetting's Click. It fills _opeMode according to m_currentPage, then
            // persists the choice. Returns inside the branches (no COM port, hidden page,
            // cancelled customer form, failed dial-up) skip the persistence step. Paths that set
            // Retry still persist and also close the dialog, because assigning any DialogResult
            // other than None closes a modal form. m_currentPage must already be set when this
            // runs.
            SettingManager setting = new SettingManager();
            int indexPage = m_currentPage.Index;
            
            // Cleared before any branch runs, so no earlier customer setting remains in the
            // library.
            MainProcess.mtNetLibrary.CustomerSettingInfo = null;
            CustomerSettingForm form;   //顧客仕様
            if (m_currentPage.Equals(this.tbDisplaySetting.Pages[0])) //顧客仕様
            {
                _opeMode.IsCustomerManageMode = true;

                // 0 is the first link on the customer-setting page and opens CustomerSettingForm.
                // Any other value switches to offline mode without asking.
                if (m_ComPropertySavelIndex == 0)
                {
                    form = new CustomerSettingForm();
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        // The returned object replaces _opeMode completely, which is why
                        // IsCustomerManageMode is set again further down.
                        _opeMode = form.GetOperateMode();
                        // The customer's stored connection carries no port: the ports are this form's port choices, as on their pages.
                        _opeMode.MnConverterInfo.CommPortNo = GetSelectComPortNo(this.m_comPort) ?? 0;
                        _opeMode.UsbSerialConversionInformation.ComPortNo = GetSelectComPortNo(this.uscComPort) ?? 0;

                        // RDモードの場合は G50ダイアルアップ先へ接続を行う
                        if (_opeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50
                            && _opeMode.G50Info.G50Connect == G50ConnectMode.DialupNetwork)
                        {
                            // ダイアログ表示
                            string message = "";
                            // Both locals are captured by the thread's delegate and written there.
                            // The UI thread reads them only after wait.ShowDialog returns, and
                            // that happens after the thread's finally has closed the wait form.
                            bool retConnect = true;
                            // The form stays disabled while the modal wait form is up and is
                            // enabled again once the connect thread finishes.
                            this.Enabled = false;

                            // Dials the stored G50 entry on a background thread. A false result or
                            // an exception sets retConnect false and a message. After an
                            // exception, HangUp is tried and its own failures are ignored. The
                            // finally block always closes the wait form on the UI thread through
                            // Invoke.
                            new Thread(delegate ()
                            {
                                G50DialupSetting g50Dialup = new G50DialupSetting(MainProcess.mtNetLibrary);
                                try
                                {
                                    // 接続
                                    retConnect = g50Dialup.Connect(_opeMode.G50Info.DialupEntryName, _opeMode.G50Info.DialupUserName, _opeMode.G50Info.DialupPassword);
                                    if (!retConnect)
                                    {
                                        message = Properties.Resources.SelectMonitorModeForm_G50Dialup_Disconnect;
                                    }
                                }
                                catch (Exception e2)
                                {
                                    message = e2.Message;
                                    retConnect = false;
                                    try
                                    {
                                        g50Dialup.HangUp();
                                    }
                                    catch
                                    {
                                    }
                                }
                                finally
                                {
                                    this.Invoke(new MethodInvoker(CloseWaitForm));
                                }
                            }).Start();

                            wait = new WaitMonitorForm(false);
                            wait.SetMessage(MaintenanceToolNet.Properties.Resources.WaitMonitorForm_Message_Connecting_G50Dialup);
                            wait.SetProgressBarStyle(ProgressBarStyle.Marquee);

                            wait.ShowDialog(this);

                            this.Enabled = true;

                            // Dialup接続に失敗した場合は表示を中断
                            if (!retConnect)
                            {
                                // After a failed dial-up the form stays open, no DialogResult is
                                // set and nothing is persisted.
                                MessageBox.Show(this, message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    OfflineParam param = new OfflineParam();
                    _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
                }
                _opeMode.IsCustomerManageMode = true;
                this.DialogResult = DialogResult.OK;
            }
            else if (m_currentPage.Equals(this.tbSelectConnectType2Pg.Pages[0]))
            {
                // Nothing happens if this page has been hidden by CanSelectValteFen.
                if (!m_currentPage.PageVisible)
                {
                    return;
                }
                _opeMode.IsValteFenMode = true;
                _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                switch (indexPage)
                {
                    case PAGE_MN_CONVERTER:     // MNコンバータ
                        // Without a selected port nothing is committed and the form stays open.
                        if (this.m_comPort.SelectedIndex == -1)
                        {
                            return;
                        }
                        _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
                        _opeMode.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

                        // Any index other than Local or Remote falls back to RS232C.
                        if (m_GroupMnIndex == (int)MNConverterLinkIndex.Local)
                        {
                            _opeMode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;
                        }
                        else if (m_GroupMnIndex == (int)MNConverterLinkIndex.Remote)
                        {
                            _opeMode.MnConverterInfo.ConnectType = MNConverterConnect.modem;
                        }
                        else
                        {
                            _opeMode.MnConverterInfo.ConnectType = MNConverterConnect.RS232C;
                        }
                        // The display name is turned back into the enum by replacing '-' with '_';
                        // for example, "PAC-YG66FAA" becomes PAC_YG66FAA.
                        _opeMode.MnConverterInfo.Model = (MNConverterModel)(Enum.Parse(typeof(MNConverterModel), ((string)this.cmbMnType.SelectedItem).Replace('-', '_')));
                        // Takes the number from the first "COMn" in the display string; for
                        // example, an entry ending in "(COM12)" gives port 12.
                        var regComSelect = Regex.Matches(
                            (string)this.m_comPort.SelectedItem,
                            @"COM(?<com>\d+)"
                            );
                        _opeMode.MnConverterInfo.CommPortNo = int.Parse(regComSelect[0].Groups["com"].Value);
                        this.DialogResult = DialogResult.OK;
                        break;
                    case PAGE_G50:     // G50
                        _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
                        _opeMode.ConnectDevice = OperateMode.ConnectDeviceType.G50;

                        _opeMode.G50Info.IsNLC = MainProcess.FunctionBehavior.Options.IsNLC;
                        _opeMode.G50Info.IsNoXmlMnet = MainProcess.FunctionBehavior.Options.IsNoXmlMnet;
                        string strAddress = "";
                        string tempString = "";
                        switch (m_GroupG50Index)
                        {
                            case (int)G50LinkIndex.LAN:
                                _opeMode.G50Info.G50Connect = G50ConnectMode.LAN;
                                // インターネットアドレス設定画面を表示
                                tempString = setting.GetLastG50IPAddress();
                                // Shows an input box prefilled with the last G50 address and
                                // repeats until IPAddressCheck accepts the entry or the box
                                // returns an empty string. InputBox returns an empty string when
                                // the user cancels.
                                do
                                {
                                    strAddress = Microsoft.VisualBasic.Interaction.InputBox(Properties.Resources.SelectMonitorModeForm_020,
                                                                                            Properties.Resources.SelectMonitorModeForm_019,
                                                                                            tempString, -1, -1);
                                } while (!IPAddressCheck(strAddress) && strAddress != "");
                                // アドレス設定のキャンセルの場合は、
                                // OperateModeをnew しないで return
                                if (strAddress == "")
                                {
                                    this.DialogResult = DialogResult.Retry;
                                    break;
                                }
                                _opeMode.G50Info.G50IPAddress = strAddress;

                                this.DialogResult = DialogResult.OK;
                                break;

                            case (int)G50LinkIndex.Dialup:
                                _opeMode.G50Info.G50Connect = G50ConnectMode.DialupNetwork;

                                G50DialupSettingForm form2 = new G50DialupSettingForm();
                                // Any result except Cancel goes on to the address prompt. The
                                // entry name, user name and password are stored only once an
                                // address has been given.
                                if (form2.ShowDialog(this, out string entryName, out string userName, out string password)
                                    != DialogResult.Cancel)
                                {
                                    // インターネットアドレス設定画面を表示
                                    tempString = setting.GetLastG50IPAddress();
                                    do
                                    {
                                        strAddress = Microsoft.VisualBasic.Interaction.InputBox(Properties.Resources.SelectMonitorModeForm_020,
                                                                                                Properties.Resources.SelectMonitorModeForm_019,
                                                                                                tempString, -1, -1);

                                    } while (!IPAddressCheck(strAddress) && strAddress != "");
                                    // アドレス設定のキャンセルの場合は、
                                    // OperateModeをnew しないで return
                                    if (strAddress == "")
                                    {
                                        this.DialogResult = DialogResult.Retry;
                                        break;
                                    }
                                    _opeMode.G50Info.G50IPAddress = strAddress;
                                    _opeMode.G50Info.DialupEntryName = entryName;
                                    _opeMode.G50Info.DialupUserName = userName;
                                    _opeMode.G50Info.DialupPassword = password;

                                    this.DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    this.DialogResult = DialogResult.Retry;
                                }
                                break;

                            case (int)G50LinkIndex.XmlbyMail:
                                // The mail fields are filled with fixed values and a fixed
                                // interval of 100, and the choice is accepted.
                                _opeMode.G50Info.G50Connect = G50ConnectMode.XmlByMail;

                                _opeMode.G50Info.SmtpServer = "xxx.xxx.xxx.xxx";
                                _opeMode.G50Info.SmtpFromName = "";
                                _opeMode.G50Info.SmtpFromAddress = "";
                                _opeMode.G50Info.SmtpToAddress = "";
                                _opeMode.G50Info.PopServer = "xxx.xxx.xxx.xxx";
                                _opeMode.G50Info.PopUser = "";
                                _opeMode.G50Info.PopPassword = "";
                                _opeMode.G50Info.IntervalSec = 100;

                                this.DialogResult = DialogResult.OK;
                                break;

                            // The G50 and VPN addresses come from G50VPNIpInputBoxForm. Any result
                            // other than OK sets Retry.
                            case (int)G50LinkIndex.VPN:
                                _opeMode.G50Info.G50Connect = G50ConnectMode.VPN;

                                var form3 = new G50VPNIpInputBoxForm();
                                if (form3.ShowDialog(this, out string appIp, out string vpnIp)
                                    == DialogResult.OK)
                                {
                                    // G50address
                                    _opeMode.G50Info.G50IPAddress = appIp;
                                    
                                    // VPN
                                    _opeMode.G50Info.VPNIPAddress = vpnIp;

                                    this.DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    this.DialogResult = DialogResult.Retry;
                                }   
                                break;
                        }
                        break;
                    case PAGE_LOGGER:     // ロガー
                    _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
                        _opeMode.ConnectDevice = OperateMode.ConnectDeviceType.DataStorage;
                        this.DialogResult = DialogResult.OK;
                        break;
                    // Offline mode from this page clears IsCustomerManageMode, whereas the
                    // customer-setting page sets it.
                    case PAGE_SELF_CHASSIS_OPERATION:    // OFFLINE
                        OfflineParam param = new OfflineParam();
                        _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OfflineMode;
                        _opeMode.IsCustomerManageMode = false;
                        this.DialogResult = DialogResult.OK;
                        break;
                    case PAGE_USB_SERIAL_CONVERSION:    //USBシリアル変換ケーブル
                        // 選択されているポート番号がNullだった場合はNull参照エラーが発生するのでNullチェックを行う。
                        int? portNo = GetSelectComPortNo(this.uscComPort);
                        if (portNo is null)
                        {
                            return;
                        }
                        // A USB serial conversion cable connects as an MN converter, with
                        // IsActive, the port number and the series marking how to reach it.
                        _opeMode.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;
                        _opeMode.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

                        _opeMode.UsbSerialConversionInformation.IsActive = true;
                        _opeMode.UsbSerialConversionInformation.ComPortNo = (int)portNo;
                        _opeMode.UsbSerialConversionInformation.Series = this.m_UsbSerialConversionSeries;
                        
                        this.DialogResult = DialogResult.OK;
                        break;
                    // An unmatched page index sets no DialogResult, so the form stays open, but
                    // the code after the switch still persists the choice.
                    default:
                        break;
                }
            }


            // Persistence: the customer-setting and tbSelectConnectType2Pg pages store fixed
            // methods, and tbSettings pages store the method found from the page index along with
            // that method's details.
            if (m_currentPage.Equals(this.tbDisplaySetting.Pages[0]))
            {
                setting.PutLastConnectionIndex((int)eConnectMethod.WideAreaAccess);
                setting.PutTbDisplaySettingIndex(m_ComPropertySavelIndex);

            }
            else if (m_currentPage.Equals(this.tbSelectConnectType2Pg.Pages[0]))
            {
                setting.PutLastConnectionIndex((int)eConnectMethod.ValteFen);
            }
            else
            {
                // Finds the eConnectMethod whose p_ConnectIndex value equals the page index; for
                // example, page 3 gives UseSerialConversion.
                eConnectMethod connectMethod = p_ConnectIndex.ReverseLookup(m_currentPage.Index);
                setting.PutLastConnectionIndex((int)connectMethod);
                switch (connectMethod)
                {
                    case eConnectMethod.MnConverter:     // MNコンバータ
                        setting.PutLastMnConverterConnectionIndex(m_GroupMnIndex);
                        // Stores the combo position of the model. RadioButtonDisplaySettings reads
                        // the model back through GetLastMnConverterModel.
                        setting.PutLastMnConverterModelIndex(cmbMnType.SelectedIndex);
                        break;
                    case eConnectMethod.CentralizedController:     // G50
                        setting.PutLastG50ConnectionIndex(m_GroupG50Index);
                        break;
                    case eConnectMethod.DataStrage:  // データストレージ
                        break;
                    case eConnectMethod.Offline:    // オフライン
                        break;
                    case eConnectMethod.UseSerialConversion:     //USBシリアル変換ケーブル
                        // Stores the port number itself. RadioButtonDisplaySettings passes the
                        // value back to SetUsbSerialConversionComPort, which matches it as
                        // "(COMn)".
                        setting.PutUsbSerialConversionComIndex(_opeMode.UsbSerialConversionInformation.ComPortNo);
                        setting.PutUsbSerialConversionSeriesIndex((int)_opeMode.UsbSerialConversionInformation.Series);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the number after the first "COM" in the selected item, or null when nothing is
        /// selected or no "COMn" is present. For example, "… (COM7)" gives 7.
        /// </summary>
        private int? GetSelectComPortNo(ComboBox idCmb)
        {
            int? portNo = null;
            var regExp = Regex.Matches(idCmb.SelectedItem as string ?? "", @"COM(?<com>\d+)");
            int temp;
            if(regExp.Count > 0 && int.TryParse(regExp[0].Groups["com"].Value, out temp))
            {
                portNo = temp;
            }
            return portNo;
        }

        private void SelectMonitorModeForm_Shown(object sender, EventArgs e)
        {
            // Log出力開始
            MainProcess.logOutput.OutputLog(String.Format(@"{0} shown Log start", nameof(SelectMonitorModeForm)));
            // The window is made topmost for 100 ms and then released. The Sleep blocks the UI
            // thread for that time.
            MainProcess.InitWindow();

            // なぜか非アクティブになっているので、アクティブにする
            this.TopMost = true;
            System.Threading.Thread.Sleep(100);
            this.TopMost = false;

            
        }

        /// <summary>
        /// 機種名が変更された時に呼ばれるイベント
        /// </summary>
        private void Selected_MN_Model(object sender, EventArgs e)
        {
            // This also fires when code changes the selection, as during the restore. Choosing
            // IF013B_USB or YG66DCA forces the Local link ON and Remote OFF and sets
            // m_GroupMnIndex to 0.
            if (this.cmbMnType.SelectedItem.ToString() == MNConverterModel.PAC_IF013B_USB.ToModelName()
                || this.cmbMnType.SelectedItem.ToString() == MNConverterModel.PAC_YG66DCA.ToModelName())
            {
                this.tbSettings.Pages[PAGE_MN_CONVERTER].Links[0].ImageIndex = (int)checkedStatus.ON;
                this.tbSettings.Pages[PAGE_MN_CONVERTER].Links[1].ImageIndex = (int)checkedStatus.OFF;
                this.m_GroupMnIndex = 0;
            }
        }

        /// <summary>
        /// Runs on Load. The font size is reset, and each topic bar field is replaced by the bar
        /// that GetTopicBarStyle returns for it.
        /// </summary>
        private void AdjustDpiForm(Object sender, EventArgs e)
        {
            // フォームのリサイズ
            DpiSetting.ResetFontSize(this);
            // トピックバーのリサイズ
            this.tbSettings = DpiSetting.GetTopicBarStyle(this, this.tbSettings);
            this.tbDisplaySetting = DpiSetting.GetTopicBarStyle(this, this.tbDisplaySetting);
            this.tbSelectConnectType2Pg = DpiSetting.GetTopicBarStyle(this, this.tbSelectConnectType2Pg);
        }

        /// <summary>
        /// Called on the UI thread through Invoke from the dial-up thread. It closes and disposes
        /// the wait form held in the wait field.
        /// </summary>
        private void CloseWaitForm()
        {
            wait.Close();
            wait.Dispose();
        }

        /// <summary>
        /// Set in btOk_Click just before the wait form is shown, and read by CloseWaitForm.
        /// </summary>
        WaitMonitorForm wait;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. In every page's link list the first link starts ON (ImageIndex 1) and
        /// the rest OFF, and each page starts collapsed. btOk's Click runs btCancel_Click,
        /// btRestoreSetting's runs btOk_Click and btCurrentSetting's runs
        /// lkSavedPropertySetting_LinkClicked. All three topic bars share the LinkClick,
        /// PageExpanded and PageCollapsed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMonitorModeForm));
            C1.Win.C1Command.C1TopicPage c1TopicPage1 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink1 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink2 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage2 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink3 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink4 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage3 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink5 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink6 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink7 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink8 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage4 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink9 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage5 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink10 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink11 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage6 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink12 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage7 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink13 = new C1.Win.C1Command.C1TopicLink();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btOk = new System.Windows.Forms.Button();
            this.m_show_timer = new System.Windows.Forms.Timer(this.components);
            this.tbDisplaySetting = new C1.Win.C1Command.C1TopicBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btRestoreSetting = new System.Windows.Forms.Button();
            this.btCurrentSetting = new System.Windows.Forms.Button();
            this.m_comPort = new System.Windows.Forms.ComboBox();
            this.cmbMnType = new System.Windows.Forms.ComboBox();
            this.tmDisplayCOM = new System.Windows.Forms.Timer(this.components);
            this.tbSettings = new C1.Win.C1Command.C1TopicBar();
            this.uscComPort = new System.Windows.Forms.ComboBox();
            this.tmDisplayUsbComSelector = new System.Windows.Forms.Timer(this.components);
            this.lbUsbComSelector = new System.Windows.Forms.Label();
            this.tbSelectConnectType2Pg = new C1.Win.C1Command.C1TopicBar();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplaySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectConnectType2Pg)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OFF");
            this.imageList1.Images.SetKeyName(1, "ON");
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // m_show_timer
            // 
            this.m_show_timer.Interval = 320;
            this.m_show_timer.Tick += new System.EventHandler(this.m_show_timer_Tick);
            // 
            // tbDisplaySetting
            // 
            resources.ApplyResources(this.tbDisplaySetting, "tbDisplaySetting");
            this.tbDisplaySetting.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbDisplaySetting.ImageList = this.imageList1;
            this.tbDisplaySetting.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbDisplaySetting.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbDisplaySetting.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbDisplaySetting.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.Name = "tbDisplaySetting";
            this.tbDisplaySetting.PagePadding = new System.Windows.Forms.Padding(10);
            c1TopicPage1.Collapsed = true;
            c1TopicPage1.ImageList = this.imageList1;
            c1TopicLink1.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink1, "c1TopicLink1");
            c1TopicLink2.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink2, "c1TopicLink2");
            c1TopicPage1.Links.Add(c1TopicLink1);
            c1TopicPage1.Links.Add(c1TopicLink2);
            resources.ApplyResources(c1TopicPage1, "c1TopicPage1");
            this.tbDisplaySetting.Pages.Add(c1TopicPage1);
            this.tbDisplaySetting.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbDisplaySetting.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbDisplaySetting.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbDisplaySetting.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbDisplaySetting.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tbDisplaySetting.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler(this.tbSettings_LinkClick);
            this.tbDisplaySetting.PageExpanded += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageExpanded);
            this.tbDisplaySetting.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageCollapsed);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Name = "panel1";
            // 
            // btRestoreSetting
            // 
            resources.ApplyResources(this.btRestoreSetting, "btRestoreSetting");
            this.btRestoreSetting.Name = "btRestoreSetting";
            this.btRestoreSetting.UseVisualStyleBackColor = true;
            this.btRestoreSetting.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCurrentSetting
            // 
            resources.ApplyResources(this.btCurrentSetting, "btCurrentSetting");
            this.btCurrentSetting.Name = "btCurrentSetting";
            this.btCurrentSetting.UseVisualStyleBackColor = true;
            this.btCurrentSetting.Click += new System.EventHandler(this.lkSavedPropertySetting_LinkClicked);
            // 
            // m_comPort
            // 
            this.m_comPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comPort.FormattingEnabled = true;
            resources.ApplyResources(this.m_comPort, "m_comPort");
            this.m_comPort.Name = "m_comPort";
            // 
            // cmbMnType
            // 
            this.cmbMnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMnType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMnType, "cmbMnType");
            this.cmbMnType.Name = "cmbMnType";
            this.cmbMnType.SelectedIndexChanged += new System.EventHandler(this.Selected_MN_Model);
            // 
            // tmDisplayCOM
            // 
            this.tmDisplayCOM.Interval = 300;
            this.tmDisplayCOM.Tick += new System.EventHandler(this.m_MNType_timer_Tick);
            // 
            // tbSettings
            // 
            resources.ApplyResources(this.tbSettings, "tbSettings");
            this.tbSettings.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbSettings.ImageList = this.imageList1;
            this.tbSettings.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbSettings.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbSettings.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSettings.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.Name = "tbSettings";
            this.tbSettings.PageOffset = 20;
            this.tbSettings.PagePadding = new System.Windows.Forms.Padding(10);
            c1TopicPage2.Collapsed = true;
            c1TopicPage2.ImageList = this.imageList1;
            c1TopicLink3.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink3, "c1TopicLink3");
            c1TopicLink4.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink4, "c1TopicLink4");
            c1TopicPage2.Links.Add(c1TopicLink3);
            c1TopicPage2.Links.Add(c1TopicLink4);
            c1TopicPage2.Tag = "0";
            resources.ApplyResources(c1TopicPage2, "c1TopicPage2");
            c1TopicPage3.Collapsed = true;
            c1TopicPage3.ImageList = this.imageList1;
            c1TopicLink5.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink5, "c1TopicLink5");
            c1TopicLink6.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink6, "c1TopicLink6");
            c1TopicLink7.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink7, "c1TopicLink7");
            c1TopicLink8.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink8, "c1TopicLink8");
            c1TopicPage3.Links.Add(c1TopicLink5);
            c1TopicPage3.Links.Add(c1TopicLink6);
            c1TopicPage3.Links.Add(c1TopicLink7);
            c1TopicPage3.Links.Add(c1TopicLink8);
            c1TopicPage3.Tag = "1";
            resources.ApplyResources(c1TopicPage3, "c1TopicPage3");
            c1TopicPage4.Collapsed = true;
            c1TopicPage4.ImageList = this.imageList1;
            c1TopicLink9.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink9, "c1TopicLink9");
            c1TopicPage4.Links.Add(c1TopicLink9);
            c1TopicPage4.Tag = "2";
            resources.ApplyResources(c1TopicPage4, "c1TopicPage4");
            c1TopicPage5.Collapsed = true;
            c1TopicPage5.ImageList = this.imageList1;
            c1TopicLink10.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink10, "c1TopicLink10");
            c1TopicLink11.ImageIndex = 0;
            resources.ApplyResources(c1TopicLink11, "c1TopicLink11");
            c1TopicPage5.Links.Add(c1TopicLink10);
            c1TopicPage5.Links.Add(c1TopicLink11);
            c1TopicPage5.Tag = "3";
            resources.ApplyResources(c1TopicPage5, "c1TopicPage5");
            c1TopicPage6.Collapsed = true;
            c1TopicPage6.ImageList = this.imageList1;
            c1TopicLink12.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink12, "c1TopicLink12");
            c1TopicPage6.Links.Add(c1TopicLink12);
            c1TopicPage6.Tag = "4";
            resources.ApplyResources(c1TopicPage6, "c1TopicPage6");
            this.tbSettings.Pages.Add(c1TopicPage2);
            this.tbSettings.Pages.Add(c1TopicPage3);
            this.tbSettings.Pages.Add(c1TopicPage4);
            this.tbSettings.Pages.Add(c1TopicPage5);
            this.tbSettings.Pages.Add(c1TopicPage6);
            this.tbSettings.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSettings.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSettings.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSettings.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSettings.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tbSettings.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler(this.tbSettings_LinkClick);
            this.tbSettings.PageExpanded += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageExpanded);
            this.tbSettings.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageCollapsed);
            // 
            // uscComPort
            // 
            this.uscComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uscComPort.FormattingEnabled = true;
            resources.ApplyResources(this.uscComPort, "uscComPort");
            this.uscComPort.Name = "uscComPort";
            // 
            // tmDisplayUsbComSelector
            // 
            this.tmDisplayUsbComSelector.Interval = 650;
            this.tmDisplayUsbComSelector.Tick += new System.EventHandler(this.m_UsbSerialConversionComSelector_timer_Tick);
            // 
            // lbUsbComSelector
            // 
            resources.ApplyResources(this.lbUsbComSelector, "lbUsbComSelector");
            this.lbUsbComSelector.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbUsbComSelector.Name = "lbUsbComSelector";
            // 
            // tbSelectConnectType2Pg
            // 
            resources.ApplyResources(this.tbSelectConnectType2Pg, "tbSelectConnectType2Pg");
            this.tbSelectConnectType2Pg.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbSelectConnectType2Pg.ImageList = this.imageList1;
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tbSelectConnectType2Pg.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.Name = "tbSelectConnectType2Pg";
            this.tbSelectConnectType2Pg.PagePadding = new System.Windows.Forms.Padding(10);
            c1TopicPage7.Collapsed = true;
            c1TopicPage7.ImageList = this.imageList1;
            c1TopicLink13.ImageIndex = 1;
            resources.ApplyResources(c1TopicLink13, "c1TopicLink13");
            c1TopicPage7.Links.Add(c1TopicLink13);
            resources.ApplyResources(c1TopicPage7, "c1TopicPage7");
            this.tbSelectConnectType2Pg.Pages.Add(c1TopicPage7);
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tbSelectConnectType2Pg.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSelectConnectType2Pg.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tbSelectConnectType2Pg.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSelectConnectType2Pg.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.tbSelectConnectType2Pg.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler(this.tbSettings_LinkClick);
            this.tbSelectConnectType2Pg.PageExpanded += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageExpanded);
            this.tbSelectConnectType2Pg.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.C1TopicBar1_PageCollapsed);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Name = "panel2";
            // 
            // SelectMonitorModeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.tbSelectConnectType2Pg);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbUsbComSelector);
            this.Controls.Add(this.uscComPort);
            this.Controls.Add(this.cmbMnType);
            this.Controls.Add(this.m_comPort);
            this.Controls.Add(this.btCurrentSetting);
            this.Controls.Add(this.btRestoreSetting);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbDisplaySetting);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectMonitorModeForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.AdjustDpiForm);
            this.Shown += new System.EventHandler(this.SelectMonitorModeForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplaySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSelectConnectType2Pg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its Click runs btCancel_Click, which returns Abort.
        /// </summary>
        private System.Windows.Forms.Button btOk;
        /// <summary>
        /// Interval 320 ms. It collapses the previously expanded page.
        /// </summary>
        private System.Windows.Forms.Timer m_show_timer;
        private C1.Win.C1Command.C1TopicBar tbDisplaySetting;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its Click runs btOk_Click, which commits the chosen connection.
        /// </summary>
        private System.Windows.Forms.Button btRestoreSetting;
        private System.Windows.Forms.Button btCurrentSetting;
        private System.Windows.Forms.ComboBox m_comPort;
        private System.Windows.Forms.ComboBox cmbMnType;
        /// <summary>
        /// Interval 300 ms. It shows the MN model and COM combos after the MN page expands.
        /// </summary>
        private System.Windows.Forms.Timer tmDisplayCOM;
        /// <summary>
        /// Image 0 is keyed "OFF" and image 1 "ON"; link ImageIndex values use these as radio
        /// button states.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private C1.Win.C1Command.C1TopicBar tbSettings;
        private System.Windows.Forms.ComboBox uscComPort;
        /// <summary>
        /// Interval 650 ms. It shows the USB serial conversion combo and label after that page
        /// expands.
        /// </summary>
        private System.Windows.Forms.Timer tmDisplayUsbComSelector;
        private System.Windows.Forms.Label lbUsbComSelector;
        private C1.Win.C1Command.C1TopicBar tbSelectConnectType2Pg;
        private System.Windows.Forms.Panel panel2;
    }
}
