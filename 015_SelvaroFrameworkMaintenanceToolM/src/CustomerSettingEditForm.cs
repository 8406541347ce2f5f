/*
 * A modal WinForms dialog that edits one customer's connection setting: a customer name, a system
 * name, a comment and one connection route chosen by the radio buttons in groupBox1. The
 * constructors fill the model, setting-file and dial-up lists from MainProcess,
 * RemoteConnectCustomerFileLibrary and G50DialupSetting. The four-argument constructor then checks
 * the radio and fills the fields that match a stored OperateMode. On Load, ResizeForm hides the
 * routes the current edition does not offer and closes the gaps they leave, and EnabledSet enables
 * only the checked route's inputs. OK runs CheckInput, then GetPutData builds a
 * CustomerSettingOpeModel, which callers read through GetCustomerSettingOpeModel.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// All input lives in the designer controls. The restore constructor, GetPutData, EnabledSet
    /// and ResizeForm each handle every route on their own, so a route added to one of them must be
    /// added to all four.
    /// </summary>
    internal class CustomerSettingEditForm : Form
    {
        /// <summary>
        /// Result of the last accepted OK. It stays null when the dialog is cancelled or closed
        /// without passing CheckInput.
        /// </summary>
        private CustomerSettingOpeModel _customerSettingOpeModel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioG50VpnConnect;
        private System.Windows.Forms.TextBox textBoxG50DialupIpAddress;
        private System.Windows.Forms.TextBox textBoxDialupPassword;
        private System.Windows.Forms.TextBox textBoxDialupId;
        private System.Windows.Forms.Label labelDialupIpAddress;
        private System.Windows.Forms.Label labelDialupName;
        private System.Windows.Forms.RadioButton radioG50DialupConnect;
        private System.Windows.Forms.Label labelDialupId;
        private System.Windows.Forms.Label labelDialupPassword;
        private System.Windows.Forms.TextBox textBoxMailAddress;
        private System.Windows.Forms.Label labelMailAddress;
        private System.Windows.Forms.RadioButton radioMailG50;
        private System.Windows.Forms.RadioButton radioMnUsbDownloadConnect;
        private System.Windows.Forms.TextBox textBoxG50IpAddress;
        private System.Windows.Forms.RadioButton radioG50LanConnect;
        private System.Windows.Forms.Label labelG50Ip;
        /// <summary>
        /// Model list for the direct connection route. The constructor fills it with every
        /// supported model.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUnitSeriese;
        private System.Windows.Forms.RadioButton radioMnUnitConnection;
        private System.Windows.Forms.Label labelCustomerName;
        private System.Windows.Forms.Label labelSystemName;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxCustomerNamePopup;
        private System.Windows.Forms.TextBox textBoxSystemName;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.ComboBox cmbDialupEntryName;
        private System.Windows.Forms.RadioButton radioMnModemG2020;
        private System.Windows.Forms.TextBox textBoxVpnIpAddress;
        private System.Windows.Forms.Label labelVpnG50IpAddress;
        private System.Windows.Forms.TextBox textBoxVpnG50IPaddress;
        private System.Windows.Forms.Label labelVpnIpAddress;
        /// <summary>
        /// Model list for the modem route. GetPutData parses its selected text back into an
        /// MNConverterModel.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUnitSerieses;
        /// <summary>
        /// Shows column 1 of each setting-file row. GetPutData looks the chosen name up again to
        /// get the number in column 2 and the dial type in column 3.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSettingFileName;
        /// <summary>
        /// Holds radioButton_TypeA and radioButton_TypeB in their own container, so checking one of
        /// them does not uncheck the route radios in groupBox1.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_TypeB;
        private System.Windows.Forms.RadioButton radioButton_TypeA;
        private System.Windows.Forms.RadioButton radioButton_UsbSerialConversion;

        public CustomerSettingEditForm()
        {
            // InitializeComponent must run first. It creates the controls and wires CheckedChanged
            // to EnabledSet, so the Checked changes below already enable the matching inputs.
            InitializeComponent();

            // The designer loads items from resources into both lists. They are cleared here so
            // that only the models the current edition supports remain.
            this.cmbUnitSeriese.Items.Clear();
            this.cmbUnitSerieses.Items.Clear();

            // SupportMnModels gives the models the current edition offers. Both combos show them
            // as ToModelName text, which GetPutData later turns back into enum members.
            IFunctionModeSelect selectState = MainProcess.FunctionBehavior.IFunctionModeSelect;

            foreach (MNConverterModel mnConverterModel in selectState.SupportMnModels())
            {
                this.cmbUnitSeriese.Items.Add(mnConverterModel.ToModelName());

                // The modem route list leaves out the local-only PAC_IF013B_USB and PAC_YG66DCA.
                // The direct list takes every supported model.
                switch (mnConverterModel)
                {
                    case MNConverterModel.PAC_IF013B_USB:
                    case MNConverterModel.PAC_YG66DCA:
                        break;

                    default:
                        this.cmbUnitSerieses.Items.Add(mnConverterModel.ToModelName());
                        break;
                }
            }

            // 遠隔からの情報取得
            CustomerFileDataModel cfModel = (new RemoteConnectCustomerFileLibrary()).GetSettingFileDataModel();
            // Each row of SettingFileDataList is a string array, and only column 1, the shown
            // name, goes into the list. A null model leaves the list empty.
            this.cbSettingFileName.Items.Clear();
            if (cfModel != null)
            {
                foreach (string[] fileDataModel in cfModel.SettingFileDataList)
                {
                    this.cbSettingFileName.Items.Add(fileDataModel[1]);
                }
            }

            // G50ダイヤルアップ情報を取得
            G50DialupSetting g50DialupSetting = new G50DialupSetting(MainProcess.mtNetLibrary);

            // ダイヤルアップ情報の一覧を作る
            cmbDialupEntryName.Items.Clear();
            // The four-argument constructor selects a stored entry only if its name appears in
            // this list.
            cmbDialupEntryName.Items.AddRange(g50DialupSetting.GetEntryNameList());

            // デフォルトの値で初期化
            radioMnUnitConnection.Checked = true;
            // Assumes SupportMnModels returned at least one model. With an empty list,
            // SelectedIndex = 0 throws ArgumentOutOfRangeException.
            cmbUnitSeriese.SelectedIndex = 0;

            // The setting-file and modem lists may be empty, so they get a first selection only
            // when they have items.
            if (cbSettingFileName.Items.Count > 0)
            {
                cbSettingFileName.SelectedIndex = 0;
            }
            if (cmbUnitSerieses.Items.Count > 0)
            {
                cmbUnitSerieses.SelectedIndex = 0;
            }

            // MNコンバータ接続を選択しておく
            radioMnUnitConnection.Checked = true;
        }

        /// <summary>
        /// Fixes the customer name and disables its box. Every other field keeps the defaults set
        /// by the parameterless constructor.
        /// </summary>
        public CustomerSettingEditForm(string customerName)
            : this()
        {
            textBoxCustomerNamePopup.Text = customerName;
            textBoxCustomerNamePopup.Enabled = false;
        }

        /// <summary>
        /// Restores a saved setting on top of the defaults. A device type this switch does not
        /// handle leaves the direct connection radio checked. Checking a radio runs EnabledSet, so
        /// the matching inputs become enabled as a side effect.
        /// </summary>
        public CustomerSettingEditForm(string customerName, string systemName, string comment, OperateMode opeMode)
            : this()
        {
            textBoxCustomerNamePopup.Text = customerName;
            textBoxCustomerNamePopup.Enabled = false;

            textBoxSystemName.Text = systemName;

            switch (opeMode.ConnectDevice)
            {
                case OperateMode.ConnectDeviceType.MnConverter:


                    // For the MnConverter device, an active USB serial adapter takes precedence
                    // over the connection type stored in MnConverterInfo.
                    if (opeMode.UsbSerialConversionInformation.IsActive)
                    {
                        radioButton_UsbSerialConversion.Checked = true;

                        // Series P checks type A and M checks type B. Any other series leaves type
                        // A, which the designer checks. GetPutData maps back the same way: type B
                        // gives M, anything else gives P.
                        switch (opeMode.UsbSerialConversionInformation.Series)
                        {
                            case UsbSerialConversionInformation.eSeries.P:
                                radioButton_TypeA.Checked = true;
                                break;
                            case UsbSerialConversionInformation.eSeries.M:
                                radioButton_TypeB.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        switch (opeMode.MnConverterInfo.ConnectType)
                        {
                            case MNConverterConnect.RS232C:
                                this.radioMnUnitConnection.Checked = true;

                                // The model name is compared with the combo text. If it is not in the list, the first entry
                                // stays selected.
                                string mnSeriesName = opeMode.MnConverterInfo.Model.ToModelName();

                                // 保存されたシリーズ名を選択状態にする
                                if (this.cmbUnitSeriese.Items.Contains(mnSeriesName))
                                {
                                    this.cmbUnitSeriese.SelectedItem = mnSeriesName;
                                }
                                break;

                            // The modem route restores the model the same way as the direct route.
                            // It then finds the setting file by its phone number rather than by
                            // its name.
                            case MNConverterConnect.modem:
                                this.radioMnModemG2020.Checked = true;
                                string mnModemSeriesName = opeMode.MnConverterInfo.Model.ToModelName();

                                // 保存されたシリーズ名を選択状態にする
                                if (this.cmbUnitSerieses.Items.Contains(mnModemSeriesName))
                                {
                                    this.cmbUnitSerieses.SelectedItem = mnModemSeriesName;
                                }

                                // 電話番号を取得
                                CustomerFileDataModel cfModel = (new RemoteConnectCustomerFileLibrary()).GetSettingFileDataModel();

                                // ファイル名を取得
                                this.cbSettingFileName.Items.Clear();
                                // The list is read again and rebuilt before matching. The first
                                // row whose column 2 equals ModemTelNo is selected by its column 1
                                // name. If no row matches, this code picks no entry.
                                if (cfModel != null)
                                {
                                    foreach (string[] fileDataModel in cfModel.SettingFileDataList)
                                    {
                                        this.cbSettingFileName.Items.Add(fileDataModel[1]);
                                    }

                                    string fileName = "";

                                    foreach (string[] fileDataModel in cfModel.SettingFileDataList)
                                    {
                                        // Compared with string ==, so a null ModemTelNo matches
                                        // only a row whose column 2 is also null.
                                        if (fileDataModel[2] == opeMode.MnConverterInfo.ModemTelNo)
                                        {
                                            fileName = fileDataModel[1];
                                            this.cbSettingFileName.SelectedItem = fileName;
                                            break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // Each G50 mode checks its own radio and copies the fields that GetPutData writes
                // for that mode, so those fields survive a round trip.
                case OperateMode.ConnectDeviceType.G50:
                    switch (opeMode.G50Info.G50Connect)
                    {
                        case G50ConnectMode.LAN:
                            this.radioG50LanConnect.Checked = true;
                            this.textBoxG50IpAddress.Text = opeMode.G50Info.G50IPAddress;
                            break;

                        case G50ConnectMode.DialupNetwork:
                            this.radioG50DialupConnect.Checked = true;

                            // A stored entry name that is no longer among the dial-up entries is
                            // not selected, so the user must pick one again, because CheckInput
                            // requires a selected item.
                            if (cmbDialupEntryName.Items.Contains(opeMode.G50Info.DialupEntryName))
                            {
                                this.cmbDialupEntryName.SelectedItem = opeMode.G50Info.DialupEntryName;
                            }

                            this.textBoxDialupId.Text = opeMode.G50Info.DialupUserName;
                            this.textBoxDialupPassword.Text = opeMode.G50Info.DialupPassword;
                            this.textBoxG50DialupIpAddress.Text = opeMode.G50Info.G50IPAddress;
                            break;

                        // The mail radio is restored here even though ResizeForm always hides it.
                        case G50ConnectMode.XmlByMail:
                            this.radioMailG50.Checked = true;
                            this.textBoxMailAddress.Text = opeMode.G50Info.SmtpToAddress;
                            break;

                        case G50ConnectMode.VPN:
                            this.radioG50VpnConnect.Checked = true;
                            this.textBoxVpnG50IPaddress.Text = opeMode.G50Info.G50IPAddress;
                            this.textBoxVpnIpAddress.Text = opeMode.G50Info.VPNIPAddress;
                            break;
                    }
                    break;

                // DataStorage has no extra fields to restore.
                case OperateMode.ConnectDeviceType.DataStorage:
                    this.radioMnUsbDownloadConnect.Checked = true;
                    break;
            }
            this.textBoxComment.Text = comment;
        }

        /// <summary>
        /// Hides the routes the current edition does not offer, moves the rows below each hidden
        /// route up by that route's height, and shrinks the form to fit the lowest visible control.
        /// </summary>
        private void ResizeForm()
        {
            IFunctionModeSelect selectState = MainProcess.FunctionBehavior.IFunctionModeSelect;

            // For the direct route only the model combo can be hidden; the radio itself is never
            // hidden here.
            this.cmbUnitSeriese.Visible = selectState.CanCelectMnType();

            this.radioG50LanConnect.Visible = selectState.CanG50Lan();
            this.textBoxG50IpAddress.Visible = selectState.CanG50Lan();
            this.labelG50Ip.Visible = selectState.CanG50Lan();

            this.radioG50DialupConnect.Visible = selectState.CanG50Dialup();
            this.cmbDialupEntryName.Visible = selectState.CanG50Dialup();
            this.textBoxDialupId.Visible = selectState.CanG50Dialup();
            this.textBoxDialupPassword.Visible = selectState.CanG50Dialup();
            // Masks the dial-up password while it is typed.
            this.textBoxDialupPassword.PasswordChar = '*';
            this.textBoxG50DialupIpAddress.Visible = selectState.CanG50Dialup();
            this.labelDialupPassword.Visible = selectState.CanG50Dialup();
            this.labelDialupId.Visible = selectState.CanG50Dialup();
            this.labelDialupName.Visible = selectState.CanG50Dialup();
            this.labelDialupIpAddress.Visible = selectState.CanG50Dialup();

            // 必ず非表示にする
            this.radioMailG50.Visible = false;
            this.textBoxMailAddress.Visible = false;
            this.labelMailAddress.Visible = false;

            this.radioMnModemG2020.Visible = selectState.CanRemoteConnect();
            this.cmbUnitSerieses.Visible = selectState.CanRemoteConnect();
            this.cbSettingFileName.Visible = selectState.CanRemoteConnect();

            this.radioMnUsbDownloadConnect.Visible = selectState.CanDataStorage();

            this.radioG50VpnConnect.Visible = selectState.CanG50Vpn();
            this.textBoxVpnG50IPaddress.Visible = selectState.CanG50Vpn();
            this.textBoxVpnIpAddress.Visible = selectState.CanG50Vpn();
            this.labelVpnIpAddress.Visible = selectState.CanG50Vpn();
            this.labelVpnG50IpAddress.Visible = selectState.CanG50Vpn();

            this.radioButton_UsbSerialConversion.Visible = selectState.CanSelectUsbSerialConversion();
            this.panel1.Visible = selectState.CanSelectUsbSerialConversion();


            // The route radios in top-to-bottom order. Index i here matches displaceLength[i] and
            // the control groups shifted below. The gap math assumes this array order matches the
            // order on screen.
            RadioButton[] controlArray = new RadioButton[]
            {
                this.radioMnUnitConnection,
                this.radioG50LanConnect,
                this.radioG50DialupConnect,
                this.radioMailG50,
                this.radioMnModemG2020,
                this.radioMnUsbDownloadConnect,
                this.radioG50VpnConnect,
                this.radioButton_UsbSerialConversion

            };
            // displaceLength[i] collects how far row i must move up: the sum of the gaps of every
            // hidden row above it. Rows 0 and 1 are never shifted below.
            int[] displaceLength = new int[8];

            // Stops one short of the end because a row's gap is measured down to the next radio,
            // and the last row has none. Example: if the LAN radio at Top 40 is hidden and the
            // dial-up radio is at Top 70, 30 is added to rows 2 to 7. If the mail radio is hidden
            // too, its gap is added again to rows 4 to 7.
            for (int index = 0; index < displaceLength.Length - 1; index++)
            {
                if (controlArray[index].Visible == false)
                {
                    // The gap runs from radio to radio, so it covers the text boxes and labels of
                    // the hidden row as well.
                    int displace = controlArray[index + 1].Top - controlArray[index].Top;
                    for (int index2 = index + 1; index2 < displaceLength.Length; index2++)
                    {
                        displaceLength[index2] += displace;
                    }
                }
            }

            // G50ダイヤルアップ選択
            this.radioG50DialupConnect.Top -= displaceLength[2];
            this.cmbDialupEntryName.Top -= displaceLength[2];
            this.textBoxDialupId.Top -= displaceLength[2];
            this.textBoxDialupPassword.Top -= displaceLength[2];
            this.textBoxG50DialupIpAddress.Top -= displaceLength[2];
            this.labelDialupPassword.Top -= displaceLength[2];
            this.labelDialupId.Top -= displaceLength[2];
            this.labelDialupName.Top -= displaceLength[2];
            this.labelDialupIpAddress.Top -= displaceLength[2];

            // メール選択
            this.radioMailG50.Top -= displaceLength[3];
            this.textBoxMailAddress.Top -= displaceLength[3];
            this.labelMailAddress.Top -= displaceLength[3];

            // MNコンバータモデム
            this.radioMnModemG2020.Top -= displaceLength[4];
            this.cmbUnitSerieses.Top -= displaceLength[4];
            this.cbSettingFileName.Top -= displaceLength[4];

            // MNコンバータUSBファイル
            this.radioMnUsbDownloadConnect.Top -= displaceLength[5];

            // G50 VPN
            this.radioG50VpnConnect.Top -= displaceLength[6];
            this.textBoxVpnG50IPaddress.Top -= displaceLength[6];
            this.textBoxVpnIpAddress.Top -= displaceLength[6];
            this.labelVpnIpAddress.Top -= displaceLength[6];
            this.labelVpnG50IpAddress.Top -= displaceLength[6];

            // USBシリアル変換アダプタ
            this.radioButton_UsbSerialConversion.Top -= displaceLength[7];
            this.panel1.Top -= displaceLength[7];

            // グループボックス
            int lowBottom = (from ctl in this.groupBox1.Controls.OfType<Control>()
                             where ctl.Visible
                             select ctl.Bottom).Max() + 10;
            // lowBottom is the lowest visible control's Bottom plus a 10-pixel margin, and the
            // difference from the box height is the unused space. Example: a height of 400 and a
            // lowest Bottom of 290 give lowBottom 300 and heightDisplace 100.
            int heightDisplace =
                this.groupBox1.Height - lowBottom;
            // The form shrinks by the unused space and moves down by half of it, so its vertical
            // centre stays in place. A displace of 100 gives a form 100 pixels shorter and a Top
            // 50 pixels lower.
            this.Height -= heightDisplace;
            this.Top += heightDisplace / 2;
        }

        /// <summary>
        /// Builds the result from whichever route radio is checked. The groupBox1 radios exclude
        /// each other, so at most one route block runs. Every setting is stored as online mode.
        /// </summary>
        private CustomerSettingOpeModel GetPutData()
        {
            CustomerSettingOpeModel putDataModel = new CustomerSettingOpeModel();

            OperateMode opeModel = new OperateMode();

            opeModel.OnOffModeInfo = OperateMode.OnOffModeInfomation.OnlineMode;

            // MNコンバータ接続
            if (this.radioMnUnitConnection.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

                if (MainProcess.FunctionBehavior.IsEnglish == true)
                {
                    // Only the English edition stores the chosen series. Other editions always
                    // store PAC_IF013B_USB. Enum.Parse needs the combo text, with '-' turned
                    // into '_', to be a MNConverterModel member name or number; otherwise it
                    // throws ArgumentException.
                    opeModel.MnConverterInfo.Model = (MNConverterModel)System.Enum.Parse(typeof(MNConverterModel), ((string)this.cmbUnitSeriese.SelectedItem).Replace('-', '_'));
                }
                else
                {
                    opeModel.MnConverterInfo.Model = MNConverterModel.PAC_IF013B_USB;
                }
            }
            // G50LAN接続
            if (this.radioG50LanConnect.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.G50;
                opeModel.G50Info.G50Connect = G50ConnectMode.LAN;
                opeModel.G50Info.G50IPAddress = this.textBoxG50IpAddress.Text;
            }
            // G50ダイヤルアップ接続
            if (this.radioG50DialupConnect.Checked == true)
            {

                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.G50;
                opeModel.G50Info.G50Connect = G50ConnectMode.DialupNetwork;

                // 選択してるダイヤルアップ情報を登録する
                opeModel.G50Info.DialupEntryName = (string)this.cmbDialupEntryName.SelectedItem;
                opeModel.G50Info.DialupUserName = this.textBoxDialupId.Text;
                opeModel.G50Info.DialupPassword = this.textBoxDialupPassword.Text;
                opeModel.G50Info.G50IPAddress = this.textBoxG50DialupIpAddress.Text;

            }

            // CNDメール経由接続
            if (this.radioMailG50.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.G50;
                opeModel.G50Info.G50Connect = G50ConnectMode.XmlByMail;
                opeModel.G50Info.SmtpToAddress = this.textBoxMailAddress.Text;
            }
            // モデム接続
            if (this.radioMnModemG2020.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

                opeModel.MnConverterInfo.ConnectType = MNConverterConnect.modem;
                // Parsed the same way as the English direct route. This needs a selected item,
                // because a null SelectedItem makes Replace throw NullReferenceException.
                opeModel.MnConverterInfo.Model = (MNConverterModel)System.Enum.Parse(typeof(MNConverterModel), ((string)this.cmbUnitSerieses.SelectedItem).Replace('-', '_'));



                // The file is found by its shown name. The list is read again because the combo
                // holds only names, not numbers or dial types.
                string settingFileName = cbSettingFileName.Text;

                // 電話番号を取得
                CustomerFileDataModel cfModel = (new RemoteConnectCustomerFileLibrary()).GetSettingFileDataModel();
                if (cfModel != null)
                {
                    // The first row with this name wins. If no row matches, ModemTelNo and
                    // ModemTone keep whatever the new OperateMode gave them.
                    foreach (string[] fileDataModel in cfModel.SettingFileDataList)
                    {
                        if (fileDataModel[1] == settingFileName)
                        {
                            opeModel.MnConverterInfo.ModemTelNo = fileDataModel[2];
                            // Only this exact text gives TONE. Any other value, null included,
                            // gives PULSE.
                            if (fileDataModel[3] == "プッシュ信号")
                            {
                                opeModel.MnConverterInfo.ModemTone = MNConverterModemTone.PB;
                            }
                            else
                            {
                                opeModel.MnConverterInfo.ModemTone = MNConverterModemTone.DP;
                            }

                            break;
                        }
                    }
                }
            }

            // DataStorage stores no further fields.
            if (this.radioMnUsbDownloadConnect.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.DataStorage;
            }
            else if (this.radioG50VpnConnect.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.G50;
                opeModel.G50Info.G50Connect = G50ConnectMode.VPN;
                opeModel.G50Info.G50IPAddress = this.textBoxVpnG50IPaddress.Text;
                opeModel.G50Info.VPNIPAddress = this.textBoxVpnIpAddress.Text;
            }

            // USBシリアル変換アダプタ
            if (this.radioButton_UsbSerialConversion.Checked == true)
            {
                opeModel.ConnectDevice = OperateMode.ConnectDeviceType.MnConverter;

                UsbSerialConversionInformation info = new UsbSerialConversionInformation();

                info.IsActive = true;
                // Type B gives series M and any other state gives P, which matches the mapping the
                // restore constructor uses.
                info.Series = (this.radioButton_TypeB.Checked == true ? UsbSerialConversionInformation.eSeries.M : UsbSerialConversionInformation.eSeries.P);

                opeModel.UsbSerialConversionInformation = info;
            }

            // firstValue, secondValue and thirdValue carry the customer name, system name and
            // comment, in that order.
            putDataModel.firstValue = this.textBoxCustomerNamePopup.Text;
            putDataModel.secondValue = this.textBoxSystemName.Text;
            putDataModel.thirdValue = this.textBoxComment.Text;
            putDataModel.operateMode = opeModel;

            return putDataModel;
        }

        /// <summary>
        /// 入力値チェックを行います
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Checks run in order and stop at the first empty field, which gets a message box and
            // the focus. Only the system name, the LAN address and the four dial-up inputs are
            // checked; other routes pass as they are.
            if (textBoxSystemName.Text == "")
            {
                MessageBox.Show(this, Resources.CustomerSettingEditForm_008/*"システム名を入力してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxSystemName.Focus();
                return false;
            }

            if (this.radioG50LanConnect.Checked == true)
            {
                if (this.textBoxG50IpAddress.Text == "")
                {
                    MessageBox.Show(this, Resources.CustomerSettingEditForm_009/*"IPアドレスを入力してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxG50IpAddress.Focus();
                    return false;
                }
            }

            if (this.radioG50DialupConnect.Checked == true)
            {
                // エントリー名の選択（項目はたくさんあるが、それぞれ未入力のときに警告を表示させたいので、それぞれに追加した）
                if (this.cmbDialupEntryName.SelectedItem == null)
                {
                    MessageBox.Show(this, Resources.CustomerSettingEditForm_012/*"ダイヤルアップエントリー名を選択してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.cmbDialupEntryName.Focus();
                    return false;
                }

                if (this.textBoxDialupId.Text == "")
                {
                    MessageBox.Show(this, Resources.CustomerSettingEditForm_010/*"ユーザー名を入力してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxDialupId.Focus();
                    return false;
                }

                if (this.textBoxDialupPassword.Text == "")
                {
                    MessageBox.Show(this, Resources.CustomerSettingEditForm_011/*"パスワードを入力してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxDialupPassword.Focus();
                    return false;
                }

                if (this.textBoxG50DialupIpAddress.Text == "")
                {
                    MessageBox.Show(this, Resources.CustomerSettingEditForm_009/*"IPアドレスを入力してください。"*/, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBoxG50DialupIpAddress.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null unless OK passed CheckInput, so read it only after ShowDialog returned
        /// DialogResult.OK.
        /// </summary>
        internal CustomerSettingOpeModel GetCustomerSettingOpeModel()
        {
            return _customerSettingOpeModel;
        }

        private void CustomerSettingEditForm_Load(object sender, EventArgs e)
        {
            // ResizeForm reads Top and Bottom values, so it runs after the font reset and measures
            // the layout that the reset leaves.
            DpiSetting.ResetFontSize(this);
            this.ResizeForm();
        }

        /// <summary>
        /// Runs for every route radio whose Checked changes, including the one being unchecked, and
        /// does not test r.Checked. It disables every direct child of groupBox1 whose type is not
        /// exactly RadioButton, then enables the sender's own inputs.
        /// </summary>
        private void EnabledSet(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;

            foreach (Control c in this.groupBox1.Controls)
            {
                if (c.GetType() != typeof(RadioButton))
                {
                    c.Enabled = false;
                }
            }

            // The USB download route has no inputs, so no branch matches it and everything stays
            // disabled. The USB adapter route enables panel1, which holds the type A and B radios.
            if (r == this.radioMnUnitConnection)
            {
                this.cmbUnitSeriese.Enabled = true;

            }
            else if (r == this.radioMnModemG2020)
            {
                this.cmbUnitSerieses.Enabled = true;
                this.cbSettingFileName.Enabled = true;
            }
            else if (r == this.radioG50LanConnect)
            {
                this.textBoxG50IpAddress.Enabled = true;
                this.labelG50Ip.Enabled = true;
            }
            else if (r == this.radioG50DialupConnect)
            {
                this.cmbDialupEntryName.Enabled = true;
                this.textBoxDialupId.Enabled = true;
                this.textBoxDialupPassword.Enabled = true;
                this.textBoxG50DialupIpAddress.Enabled = true;
                this.labelDialupPassword.Enabled = true;
                this.labelDialupId.Enabled = true;
                this.labelDialupName.Enabled = true;
                this.labelDialupIpAddress.Enabled = true;
            }
            else if (r == this.radioMailG50)
            {
                this.textBoxMailAddress.Enabled = true;
                this.labelMailAddress.Enabled = true;
            }
            else if (r == this.radioG50VpnConnect)
            {
                this.textBoxVpnG50IPaddress.Enabled = true;
                this.textBoxVpnIpAddress.Enabled = true;
                this.labelVpnIpAddress.Enabled = true;
                this.labelVpnG50IpAddress.Enabled = true;
            }
            else if (r == radioButton_UsbSerialConversion)
            {
                this.panel1.Enabled = true;
            }
        }

        /// <summary>
        /// Validation comes first, so an invalid form stays open and the stored result is not
        /// overwritten.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.CheckInput() == false)
            {
                return;
            }

            this._customerSettingOpeModel = GetPutData();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves _customerSettingOpeModel as it was, so the caller gets no new result.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Disposes the designer component container before the base Form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, applies localized resources and wires the
        /// CheckedChanged event of each of the eight groupBox1 route radios to EnabledSet, as well
        /// as the Load, OK and Cancel handlers. Type A starts checked, and the model and entry
        /// combos get resource items that the constructor clears or replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSettingEditForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_TypeB = new System.Windows.Forms.RadioButton();
            this.radioButton_TypeA = new System.Windows.Forms.RadioButton();
            this.radioButton_UsbSerialConversion = new System.Windows.Forms.RadioButton();
            this.cbSettingFileName = new System.Windows.Forms.ComboBox();
            this.cmbUnitSerieses = new System.Windows.Forms.ComboBox();
            this.textBoxVpnIpAddress = new System.Windows.Forms.TextBox();
            this.labelVpnG50IpAddress = new System.Windows.Forms.Label();
            this.textBoxVpnG50IPaddress = new System.Windows.Forms.TextBox();
            this.labelVpnIpAddress = new System.Windows.Forms.Label();
            this.radioG50VpnConnect = new System.Windows.Forms.RadioButton();
            this.radioMnUsbDownloadConnect = new System.Windows.Forms.RadioButton();
            this.radioMnModemG2020 = new System.Windows.Forms.RadioButton();
            this.textBoxMailAddress = new System.Windows.Forms.TextBox();
            this.labelMailAddress = new System.Windows.Forms.Label();
            this.cmbDialupEntryName = new System.Windows.Forms.ComboBox();
            this.radioMailG50 = new System.Windows.Forms.RadioButton();
            this.textBoxG50IpAddress = new System.Windows.Forms.TextBox();
            this.textBoxG50DialupIpAddress = new System.Windows.Forms.TextBox();
            this.textBoxDialupPassword = new System.Windows.Forms.TextBox();
            this.radioG50LanConnect = new System.Windows.Forms.RadioButton();
            this.textBoxDialupId = new System.Windows.Forms.TextBox();
            this.cmbUnitSeriese = new System.Windows.Forms.ComboBox();
            this.labelDialupIpAddress = new System.Windows.Forms.Label();
            this.labelG50Ip = new System.Windows.Forms.Label();
            this.labelDialupName = new System.Windows.Forms.Label();
            this.radioMnUnitConnection = new System.Windows.Forms.RadioButton();
            this.radioG50DialupConnect = new System.Windows.Forms.RadioButton();
            this.labelDialupId = new System.Windows.Forms.Label();
            this.labelDialupPassword = new System.Windows.Forms.Label();
            this.labelCustomerName = new System.Windows.Forms.Label();
            this.labelSystemName = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.textBoxCustomerNamePopup = new System.Windows.Forms.TextBox();
            this.textBoxSystemName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.radioButton_UsbSerialConversion);
            this.groupBox1.Controls.Add(this.cbSettingFileName);
            this.groupBox1.Controls.Add(this.cmbUnitSerieses);
            this.groupBox1.Controls.Add(this.textBoxVpnIpAddress);
            this.groupBox1.Controls.Add(this.labelVpnG50IpAddress);
            this.groupBox1.Controls.Add(this.textBoxVpnG50IPaddress);
            this.groupBox1.Controls.Add(this.labelVpnIpAddress);
            this.groupBox1.Controls.Add(this.radioG50VpnConnect);
            this.groupBox1.Controls.Add(this.radioMnUsbDownloadConnect);
            this.groupBox1.Controls.Add(this.radioMnModemG2020);
            this.groupBox1.Controls.Add(this.textBoxMailAddress);
            this.groupBox1.Controls.Add(this.labelMailAddress);
            this.groupBox1.Controls.Add(this.cmbDialupEntryName);
            this.groupBox1.Controls.Add(this.radioMailG50);
            this.groupBox1.Controls.Add(this.textBoxG50IpAddress);
            this.groupBox1.Controls.Add(this.textBoxG50DialupIpAddress);
            this.groupBox1.Controls.Add(this.textBoxDialupPassword);
            this.groupBox1.Controls.Add(this.radioG50LanConnect);
            this.groupBox1.Controls.Add(this.textBoxDialupId);
            this.groupBox1.Controls.Add(this.cmbUnitSeriese);
            this.groupBox1.Controls.Add(this.labelDialupIpAddress);
            this.groupBox1.Controls.Add(this.labelG50Ip);
            this.groupBox1.Controls.Add(this.labelDialupName);
            this.groupBox1.Controls.Add(this.radioMnUnitConnection);
            this.groupBox1.Controls.Add(this.radioG50DialupConnect);
            this.groupBox1.Controls.Add(this.labelDialupId);
            this.groupBox1.Controls.Add(this.labelDialupPassword);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.radioButton_TypeB);
            this.panel1.Controls.Add(this.radioButton_TypeA);
            this.panel1.Name = "panel1";
            // 
            // radioButton_TypeB
            // 
            resources.ApplyResources(this.radioButton_TypeB, "radioButton_TypeB");
            this.radioButton_TypeB.Name = "radioButton_TypeB";
            this.radioButton_TypeB.UseVisualStyleBackColor = true;
            // 
            // radioButton_TypeA
            // 
            resources.ApplyResources(this.radioButton_TypeA, "radioButton_TypeA");
            this.radioButton_TypeA.Checked = true;
            this.radioButton_TypeA.Name = "radioButton_TypeA";
            this.radioButton_TypeA.TabStop = true;
            this.radioButton_TypeA.UseVisualStyleBackColor = true;
            // 
            // radioButton_UsbSerialConversion
            // 
            resources.ApplyResources(this.radioButton_UsbSerialConversion, "radioButton_UsbSerialConversion");
            this.radioButton_UsbSerialConversion.Name = "radioButton_UsbSerialConversion";
            this.radioButton_UsbSerialConversion.TabStop = true;
            this.radioButton_UsbSerialConversion.UseVisualStyleBackColor = true;
            this.radioButton_UsbSerialConversion.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // cbSettingFileName
            // 
            resources.ApplyResources(this.cbSettingFileName, "cbSettingFileName");
            this.cbSettingFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSettingFileName.FormattingEnabled = true;
            this.cbSettingFileName.Name = "cbSettingFileName";
            // 
            // cmbUnitSerieses
            // 
            resources.ApplyResources(this.cmbUnitSerieses, "cmbUnitSerieses");
            this.cmbUnitSerieses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitSerieses.FormattingEnabled = true;
            this.cmbUnitSerieses.Items.AddRange(new object[] {
            resources.GetString("cmbUnitSerieses.Items"),
            resources.GetString("cmbUnitSerieses.Items1"),
            resources.GetString("cmbUnitSerieses.Items2")});
            this.cmbUnitSerieses.Name = "cmbUnitSerieses";
            // 
            // textBoxVpnIpAddress
            // 
            resources.ApplyResources(this.textBoxVpnIpAddress, "textBoxVpnIpAddress");
            this.textBoxVpnIpAddress.Name = "textBoxVpnIpAddress";
            // 
            // labelVpnG50IpAddress
            // 
            resources.ApplyResources(this.labelVpnG50IpAddress, "labelVpnG50IpAddress");
            this.labelVpnG50IpAddress.Name = "labelVpnG50IpAddress";
            // 
            // textBoxVpnG50IPaddress
            // 
            resources.ApplyResources(this.textBoxVpnG50IPaddress, "textBoxVpnG50IPaddress");
            this.textBoxVpnG50IPaddress.Name = "textBoxVpnG50IPaddress";
            // 
            // labelVpnIpAddress
            // 
            resources.ApplyResources(this.labelVpnIpAddress, "labelVpnIpAddress");
            this.labelVpnIpAddress.Name = "labelVpnIpAddress";
            // 
            // radioG50VpnConnect
            // 
            resources.ApplyResources(this.radioG50VpnConnect, "radioG50VpnConnect");
            this.radioG50VpnConnect.Name = "radioG50VpnConnect";
            this.radioG50VpnConnect.TabStop = true;
            this.radioG50VpnConnect.UseVisualStyleBackColor = true;
            this.radioG50VpnConnect.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // radioMnUsbDownloadConnect
            // 
            resources.ApplyResources(this.radioMnUsbDownloadConnect, "radioMnUsbDownloadConnect");
            this.radioMnUsbDownloadConnect.Name = "radioMnUsbDownloadConnect";
            this.radioMnUsbDownloadConnect.TabStop = true;
            this.radioMnUsbDownloadConnect.UseVisualStyleBackColor = true;
            this.radioMnUsbDownloadConnect.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // radioMnModemG2020
            // 
            resources.ApplyResources(this.radioMnModemG2020, "radioMnModemG2020");
            this.radioMnModemG2020.Name = "radioMnModemG2020";
            this.radioMnModemG2020.TabStop = true;
            this.radioMnModemG2020.UseVisualStyleBackColor = true;
            this.radioMnModemG2020.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // textBoxMailAddress
            // 
            resources.ApplyResources(this.textBoxMailAddress, "textBoxMailAddress");
            this.textBoxMailAddress.Name = "textBoxMailAddress";
            // 
            // labelMailAddress
            // 
            resources.ApplyResources(this.labelMailAddress, "labelMailAddress");
            this.labelMailAddress.Name = "labelMailAddress";
            // 
            // cmbDialupEntryName
            // 
            resources.ApplyResources(this.cmbDialupEntryName, "cmbDialupEntryName");
            this.cmbDialupEntryName.FormattingEnabled = true;
            this.cmbDialupEntryName.Items.AddRange(new object[] {
            resources.GetString("cmbDialupEntryName.Items"),
            resources.GetString("cmbDialupEntryName.Items1"),
            resources.GetString("cmbDialupEntryName.Items2")});
            this.cmbDialupEntryName.Name = "cmbDialupEntryName";
            // 
            // radioMailG50
            // 
            resources.ApplyResources(this.radioMailG50, "radioMailG50");
            this.radioMailG50.Name = "radioMailG50";
            this.radioMailG50.TabStop = true;
            this.radioMailG50.UseVisualStyleBackColor = true;
            this.radioMailG50.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // textBoxG50IpAddress
            // 
            resources.ApplyResources(this.textBoxG50IpAddress, "textBoxG50IpAddress");
            this.textBoxG50IpAddress.Name = "textBoxG50IpAddress";
            // 
            // textBoxG50DialupIpAddress
            // 
            resources.ApplyResources(this.textBoxG50DialupIpAddress, "textBoxG50DialupIpAddress");
            this.textBoxG50DialupIpAddress.Name = "textBoxG50DialupIpAddress";
            // 
            // textBoxDialupPassword
            // 
            resources.ApplyResources(this.textBoxDialupPassword, "textBoxDialupPassword");
            this.textBoxDialupPassword.Name = "textBoxDialupPassword";
            // 
            // radioG50LanConnect
            // 
            resources.ApplyResources(this.radioG50LanConnect, "radioG50LanConnect");
            this.radioG50LanConnect.Name = "radioG50LanConnect";
            this.radioG50LanConnect.TabStop = true;
            this.radioG50LanConnect.UseVisualStyleBackColor = true;
            this.radioG50LanConnect.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // textBoxDialupId
            // 
            resources.ApplyResources(this.textBoxDialupId, "textBoxDialupId");
            this.textBoxDialupId.Name = "textBoxDialupId";
            // 
            // cmbUnitSeriese
            // 
            resources.ApplyResources(this.cmbUnitSeriese, "cmbUnitSeriese");
            this.cmbUnitSeriese.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitSeriese.FormattingEnabled = true;
            this.cmbUnitSeriese.Items.AddRange(new object[] {
            resources.GetString("cmbUnitSeriese.Items"),
            resources.GetString("cmbUnitSeriese.Items1"),
            resources.GetString("cmbUnitSeriese.Items2")});
            this.cmbUnitSeriese.Name = "cmbUnitSeriese";
            // 
            // labelDialupIpAddress
            // 
            resources.ApplyResources(this.labelDialupIpAddress, "labelDialupIpAddress");
            this.labelDialupIpAddress.Name = "labelDialupIpAddress";
            // 
            // labelG50Ip
            // 
            resources.ApplyResources(this.labelG50Ip, "labelG50Ip");
            this.labelG50Ip.Name = "labelG50Ip";
            // 
            // labelDialupName
            // 
            resources.ApplyResources(this.labelDialupName, "labelDialupName");
            this.labelDialupName.Name = "labelDialupName";
            // 
            // radioMnUnitConnection
            // 
            resources.ApplyResources(this.radioMnUnitConnection, "radioMnUnitConnection");
            this.radioMnUnitConnection.Name = "radioMnUnitConnection";
            this.radioMnUnitConnection.TabStop = true;
            this.radioMnUnitConnection.UseVisualStyleBackColor = true;
            this.radioMnUnitConnection.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // radioG50DialupConnect
            // 
            resources.ApplyResources(this.radioG50DialupConnect, "radioG50DialupConnect");
            this.radioG50DialupConnect.Name = "radioG50DialupConnect";
            this.radioG50DialupConnect.TabStop = true;
            this.radioG50DialupConnect.UseVisualStyleBackColor = true;
            this.radioG50DialupConnect.CheckedChanged += new System.EventHandler(this.EnabledSet);
            // 
            // labelDialupId
            // 
            resources.ApplyResources(this.labelDialupId, "labelDialupId");
            this.labelDialupId.Name = "labelDialupId";
            // 
            // labelDialupPassword
            // 
            resources.ApplyResources(this.labelDialupPassword, "labelDialupPassword");
            this.labelDialupPassword.Name = "labelDialupPassword";
            // 
            // labelCustomerName
            // 
            resources.ApplyResources(this.labelCustomerName, "labelCustomerName");
            this.labelCustomerName.Name = "labelCustomerName";
            // 
            // labelSystemName
            // 
            resources.ApplyResources(this.labelSystemName, "labelSystemName");
            this.labelSystemName.Name = "labelSystemName";
            // 
            // panelFooter
            // 
            resources.ApplyResources(this.panelFooter, "panelFooter");
            this.panelFooter.Controls.Add(this.textBoxComment);
            this.panelFooter.Controls.Add(this.labelComment);
            this.panelFooter.Controls.Add(this.buttonCancel);
            this.panelFooter.Controls.Add(this.buttonOk);
            this.panelFooter.Name = "panelFooter";
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // textBoxCustomerNamePopup
            // 
            resources.ApplyResources(this.textBoxCustomerNamePopup, "textBoxCustomerNamePopup");
            this.textBoxCustomerNamePopup.Name = "textBoxCustomerNamePopup";
            // 
            // textBoxSystemName
            // 
            resources.ApplyResources(this.textBoxSystemName, "textBoxSystemName");
            this.textBoxSystemName.Name = "textBoxSystemName";
            // 
            // CustomerSettingEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBoxSystemName);
            this.Controls.Add(this.textBoxCustomerNamePopup);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.labelSystemName);
            this.Controls.Add(this.labelCustomerName);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CustomerSettingEditForm";
            this.Load += new System.EventHandler(this.CustomerSettingEditForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
