/*
 * Edits one interlock entry whose action targets a DC address, with the form's controls created by
 * the designer code. The constructor stores the edit model, the library and the address, then
 * groups the radio buttons into arrays. Load fills the condition and channel lookup lists, works
 * out the temperature range, attaches the change handlers and, when the model has a prototype,
 * fills the controls from it. OK runs IsValidInput and then Update, which writes the choices into
 * editedInterlockControl, and the caller reads the result through GetEditedInterlockControl. The
 * Create*Command methods build each command's text from MnetDc codes, and the Set* methods read it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class DcInterlockOperationSettingForm : Form
    {

        //シフト温度差28度　
        private const double MAX_DATA_SHIFT = 28;
        //シフト温度差19度　
        private const double HEAT_RECOVERY_COOLONLY = 19;
        //シフト温度差12度　
        private const double HEAT_PUMP = 12;

        /// <summary>
        /// Upper and lower bounds of the temperature box, in the display unit. Load sets them from
        /// the Celsius constants above, and they stay 0 until then. SetTemp wraps around between
        /// them, and Load also adds them as the box's validation interval.
        /// </summary>
        private double maxValueTemp;
        private double minValueTemp;
        // 編集後のコントロールデータ
        private MNetInterlockControlModel editedInterlockControl;

        // DC操作設定モデル
        private DcInterlockControlEditModel copiedEditModel;

        // DCのライブラリ
        private DcInterlockControlSetting copiedLibrary;

        // DC連動操作設定のアドレス
        private int dcOperationSettingAddress;
        // インターロック番号選択
        private List<int> detectChannels = new List<int>();

        // インターロック条件選択
        private List<MNetInterlockOperationModel.InterlockCondition> interlockConditions
            = new List<MNetInterlockOperationModel.InterlockCondition>();

        /// <summary>
        /// Content selectors, one per kind of action. IsValidInput only asks whether any of them is
        /// checked, so the order here matters to no code.
        /// </summary>
        private RadioButton[] contentRadio = new RadioButton[5];
        private RadioButton[] dcOutputRadio = new RadioButton[2];
        /// <summary>
        /// The first three entries are the outside choices and the last three are the inside
        /// choices. IsValidInput splits the array at Length / 2 = 3, so the order must keep that
        /// grouping.
        /// </summary>
        private RadioButton[] dcOnOffRadio = new RadioButton[6];
        private RadioButton[] dcOperModeRadio = new RadioButton[6];
        private RadioButton[] dcFanSpeedRadio = new RadioButton[4];

        /// <summary>
        /// Range for the target address. It is used as a clamp when loading and as a wrap range in
        /// SetDcInterlockAddress, which also writes the literals 1 and 100 for these same bounds.
        /// </summary>
        private const int INTERLOCK_ADDRESS_MAX = 100;
        private const int INTERLOCK_ADDRESS_MIN = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editModel">View用コントロールデータ</param>
        public DcInterlockOperationSettingForm(
            DcInterlockControlEditModel editModel,
            DcInterlockControlSetting lib,
            int address)
        {
            // Must run first, because the controls placed in the arrays below are created by
            // InitializeComponent.
            InitializeComponent();
            // The model is kept as given, not copied here. Update later writes into its ProtoType
            // object directly.
            this.copiedEditModel = editModel;
            this.copiedLibrary = lib;
            this.dcOperationSettingAddress = address;
            contentRadio[0] = dcInterlockRadio;
            contentRadio[1] = dcOnOffRadio1;
            contentRadio[2] = dcOperModeRadio1;
            contentRadio[3] = dcTempRadio;
            contentRadio[4] = dcFanSpeedRadio1;

            dcOutputRadio[0] = dcOnRadio;
            dcOutputRadio[1] = dcOffRadio;

            dcOnOffRadio[0] = dcOnOffNoOption1;
            dcOnOffRadio[1] = dcOnOffNoOption2;
            dcOnOffRadio[2] = dcOnOffStandby;
            dcOnOffRadio[3] = dcOff;
            dcOnOffRadio[4] = dcOn1;
            dcOnOffRadio[5] = dcOn2;

            dcOperModeRadio[0] = dcStop;
            dcOperModeRadio[1] = dcAutoCoolHeat;
            dcOperModeRadio[2] = dcVentilation;
            dcOperModeRadio[3] = dcFeelThermo;
            dcOperModeRadio[4] = dcCool;
            dcOperModeRadio[5] = dcHeat;

            dcFanSpeedRadio[0] = dcFanSpeedSettingLow;
            dcFanSpeedRadio[1] = dcFanSpeedSettingThreeSpeed;
            dcFanSpeedRadio[2] = dcFanSpeedSettingSuperLow;
            dcFanSpeedRadio[3] = dcFanSpeedSettingHigh;

        }

        /// <summary>
        /// 編集後のインターロック制御情報の取得
        /// </summary>
        public MNetInterlockControlModel GetEditedInterlockControl()
        {
            // Stays null unless OK passed validation and Update ran. After Cancel, the caller gets
            // null.
            return editedInterlockControl;
        }


        ///===========================================================
        /// <summary>
        /// フォームイベントのセットアップ
        /// </summary>
        ///===========================================================
        private void SetupEvents()
        {
            // Load attaches these handlers before InitializeUIParts. When a saved value is
            // restored into a detail control, the handler therefore also checks the matching
            // content radio. For example, checking dcOnOffStandby also checks dcOnOffRadio1.
            // CheckedChanged fires both for the radio that becomes checked and for the one that
            // becomes unchecked.
            foreach (var content in dcOutputRadio)
            {
                content.CheckedChanged += OperatingConditionCheckedChanged;
            }
            dcOutputChannel.SelectedIndexChanged += OperatingConditionCheckedChanged;
            foreach (var content in dcOnOffRadio)
            {
                content.CheckedChanged += OnOffRadio_CheckedChanged;
            }
            foreach (var content in dcOperModeRadio)
            {
                content.CheckedChanged += OperModeRadio_CheckedChanged;
            }
            dcTempTextBox.ValueChanged += DcTemp_ValueChanged;
            foreach (var content in dcFanSpeedRadio)
            {
                content.CheckedChanged += DCFanSpeed_CheckedChanged;
            }
        }

        ///===========================================================
        /// <summary>
        /// フォーム内容の初期化
        /// </summary>
        ///===========================================================
        private void InitializeUIParts()
        {
            //DC連動番号
            dcInterlockNumberLabel.Text = this.copiedEditModel.InterlockNumber.ToString();

            // Both the fan speed content choice and its detail panel are shown only when the
            // DcFanSpeed option is set.
            dcFanSpeedRadio1.Visible = copiedEditModel.InterlockOption.DcFanSpeed;
            dcFanSettingPanel.Visible = copiedEditModel.InterlockOption.DcFanSpeed;

            // A null prototype means a new entry. In that case every control keeps its designer
            // default, and the condition group stays disabled until the user picks a detection
            // channel.
            var interlockControl = copiedEditModel.ProtoType;
            if (interlockControl != null)
            {
                // 検知対象チャンネル（プロトタイプのChNoには1引いた値を表示する）
                dcInterlockNumberCombo.SelectedIndex = interlockControl.InterlockOperation.DetectionChNumber - 1;
                // The channel combo is given its index in code here, and SelectionChangeCommitted
                // only fires on a user's choice, so the group must be enabled explicitly. The
                // channel maps by minus one: channel 3 becomes index 2, and Update maps it back
                // through detectChannels[2] = 3.
                gbConditions.Enabled = true;
                // インターロック条件
                var condIndex = this.interlockConditions.IndexOf(interlockControl.InterlockOperation.Condition);
                // Relies on interlockConditions being filled in Load before this point. ConditionC
                // gives index 2. A condition not in the list gives -1, which leaves the combo
                // empty, so validation would stop OK.
                conditionCombo.SelectedIndex = condIndex;
                // コマンド
                this.InitializeDCOperationContents(interlockControl);
            }
            else
            {
                // 新規登録の場合
                gbConditions.Enabled = false;
            }
        }

        ///===========================================================
        /// <summary>
        /// DC動作
        /// </summary>
        /// <param name="interlockControl"></param>
        ///===========================================================
        private void InitializeDCOperationContents(MNetInterlockControlModel interlockControl)
        {
            // Clamped into 1..100 before display, so 0 shows as 1 and 150 shows as 100.
            var dcAddress = interlockControl.InterlockOperation.InterlockAddress;

            if (dcAddress < INTERLOCK_ADDRESS_MIN)
            {
                dcAddress = INTERLOCK_ADDRESS_MIN;
            }
            else if (dcAddress > INTERLOCK_ADDRESS_MAX)
            {
                dcAddress = INTERLOCK_ADDRESS_MAX;
            }

            // Each known category writes the clamped address and then fills one group of detail
            // controls. A category not listed here leaves both the address and the details empty.
            switch (interlockControl.InterlockOperationCmd.Category)
            {
                case MNetInterlockOperationCmdModel.MnetCmdCategory.DCInterlock:
                    dcInterlockAddressText.Value = dcAddress;
                    this.SetDCInterlockProperties(interlockControl.InterlockOperation);
                    break;

                case MNetInterlockOperationCmdModel.MnetCmdCategory.DCOnOff:
                    dcInterlockAddressText.Value = dcAddress;
                    this.SetDCOnOffPropertites(interlockControl.InterlockOperationCmd.MnetCmd);
                    // DC On/Off needs two readers, because its command holds both an outside
                    // choice and an inside choice in separate operands.
                    this.SetDCOnOffContents(interlockControl.InterlockOperationCmd.MnetCmd);
                    break;

                case MNetInterlockOperationCmdModel.MnetCmdCategory.DCOperMode:
                    dcInterlockAddressText.Value = dcAddress;
                    this.SetDCOperModePropertites(interlockControl.InterlockOperationCmd.MnetCmd);
                    break;

                case MNetInterlockOperationCmdModel.MnetCmdCategory.DCTemp:
                    dcInterlockAddressText.Value = dcAddress;
                    this.SetDCTempProperties(interlockControl.InterlockOperationCmd.MnetCmd);
                    break;

                case MNetInterlockOperationCmdModel.MnetCmdCategory.DCFanSpeed:
                    dcInterlockAddressText.Value = dcAddress;
                    this.SetDCFanSpeedPropertites(interlockControl.InterlockOperationCmd.MnetCmd);
                    break;
            }
        }

        ///===========================================================
        /// <summary>
        /// 連動操作(DC出力のON/OFF)
        /// </summary>
        /// <param name="proto"></param>
        ///===========================================================
        private void SetDCInterlockProperties(MNetInterlockOperationModel proto)
        {
            // A value of 1 selects On and 0 selects Off. Any other value leaves both unchecked,
            // and IsValidInput would then reject OK until the user picks one.
            if (proto.InterlockOutputText == 1)
            {
                this.dcOnRadio.Checked = true;
            }
            else if (proto.InterlockOutputText == 0)
            {
                this.dcOffRadio.Checked = true;
            }

            // InterlockChNo is 1-based and the combo is 0-based, so channel 4 becomes index 3. The
            // resulting SelectedIndexChanged also checks dcInterlockRadio through
            // OperatingConditionCheckedChanged.
            this.dcOutputChannel.SelectedIndex = proto.InterlockChNo - 1;
        }

        ///===========================================================
        /// <summary>
        /// DC発停
        /// </summary>
        /// <param name="mnetCmdText"></param>
        ///===========================================================
        private void SetDCOnOffPropertites(string mnetCmdText)
        {
            // Null text leaves every radio as it is. Blank text is handled the same way, by the
            // Trim test below.
            if (null == mnetCmdText)
            {
                return;
            }

            MnetCommand command = new MnetCommand(mnetCmdText.ToUpper());
            //MNETコマンド文字列がブランクの場合は処理終了
            if (mnetCmdText.Trim() != "")
            {
                // Reads the outside choice from operand index 1, and SetDCOnOffContents reads the
                // inside choice from index 3. The mapping is the reverse of the one
                // CreateDCOnOffCommand uses: DC_ON_OPTION maps to NoOption1,
                // OTHER_OPTION_OR_NO_OPTION to NoOption2, and DC_STANDBY to Standby. A code that
                // matches none of these leaves the outside radios unchecked.
                String fromOperandIndex = command.OP[1];
                switch (fromOperandIndex)
                {
                    case MnetDc.DC_ON_OPTION:
                        dcOnOffNoOption1.Checked = true;
                        break;
                    case MnetDc.OTHER_OPTION_OR_NO_OPTION:
                        dcOnOffNoOption2.Checked = true;
                        break;
                    case MnetDc.DC_STANDBY:
                        dcOnOffStandby.Checked = true;
                        break;
                }
            }
        }

        ///===========================================================
        /// <summary>
        /// DC発停(選択)
        /// </summary>
        /// <param name="mnetCmdText"></param>
        ///===========================================================
        private void SetDCOnOffContents(string mnetCmdText)
        {
            if (null == mnetCmdText)
            {
                return;
            }

            MnetCommand command = new MnetCommand(mnetCmdText.ToUpper());
            //MNETコマンド文字列がブランクの場合は処理終了
            if (mnetCmdText.Trim() != "")
            {
                // Reverse of the inside mapping in CreateDCOnOffCommand: OTHER_OPTION_OR_NO_OPTION
                // maps to dcOff, DC_ON_OPTION to dcOn2, and DC_ON_CH1 to dcOn1.
                String operandIndex = command.OP[3];
                switch (operandIndex)
                {
                    case MnetDc.OTHER_OPTION_OR_NO_OPTION:
                        dcOff.Checked = true;
                        break;
                    case MnetDc.DC_ON_OPTION:
                        dcOn2.Checked = true;
                        break;
                    case MnetDc.DC_ON_CH1:
                        dcOn1.Checked = true;
                        break;
                }
            }
        }

        ///===========================================================
        /// <summary>
        /// DC動作モード
        /// </summary>
        /// <param name="mnetCmdText"></param>
        ///===========================================================
        private void SetDCOperModePropertites(string mnetCmdText)
        {
            if (null == mnetCmdText)
            {
                return;
            }

            MnetCommand command = new MnetCommand(mnetCmdText.ToUpper());

            //MNETコマンド文字列がブランクの場合は処理終了
            if (mnetCmdText.Trim() != "")
            {
                // Each mode code selects the radio that CreateDCOperModeCommand reads to write
                // that same code. An unknown code leaves all mode radios unchecked.
                String dcMode = command.OP[1];
                switch (dcMode)
                {
                    case MnetDc.DC_STOP:
                        dcStop.Checked = true;
                        break;
                    case MnetDc.DC_AUTO_COOL_HEAT:
                        dcAutoCoolHeat.Checked = true;
                        break;
                    case MnetDc.DC_VENTILATION:
                        dcVentilation.Checked = true;
                        break;
                    case MnetDc.DC_FEEL_THERMO:
                        dcFeelThermo.Checked = true;
                        break;
                    case MnetDc.DC_COOL:
                        dcCool.Checked = true;
                        break;
                    case MnetDc.DC_HEAT:
                        dcHeat.Checked = true;
                        break;
                }
            }
        }

        ///===========================================================
        /// <summary>
        /// DC設定温度
        /// </summary>
        /// <param name="mnetCmdText"></param>
        ///===========================================================
        private void SetDCTempProperties(string mnetCmdText)
        {
            if (null == mnetCmdText)
            {
                return;
            }

            if (mnetCmdText.Trim() != "")
            {
                // Strings.Mid is 1-based, so it takes characters 5 to 8 of the command, where the
                // tenths value is expected. Val parses that number, for example "0235" to 235, and
                // multiplying by 0.1 and rounding to one decimal gives 23.5 °C.
                var celTemp = Math.Round(
                        Conversion.Val(Strings.Mid(mnetCmdText, 5, 4)) * 0.1,
                        1,
                        MidpointRounding.AwayFromZero);

                //温度表示単位による変換
                var fahTemp = EnvMcUtility.ConvertCelToFahUseTable(copiedEditModel.TempDispType, celTemp);
                // The Celsius value is converted to the display unit before it is shown. The value
                // change also checks dcTempRadio through DcTemp_ValueChanged.
                this.dcTempTextBox.Value = fahTemp;
            }
            else
            {
                // Blank command text shows 0 instead of a converted temperature.
                this.dcTempTextBox.Value = 0;
            }

            // Both branches end here, so the early return only matters for null input.
            return;
        }

        ///===========================================================
        /// <summary>
        /// DC風量設定
        /// </summary>
        /// <param name="mnetCmdText"></param>
        ///===========================================================
        private void SetDCFanSpeedPropertites(string mnetCmdText)
        {
            if (null == mnetCmdText)
            {
                return;
            }

            MnetCommand command = new MnetCommand(mnetCmdText.ToUpper());

            //MNETコマンド文字列がブランクの場合は処理終了
            if (mnetCmdText.Trim() != "")
            {
                // The fan speed code at operand index 1 selects the radio that
                // CreateDCFanSpeedCommand maps back to that code. An unmatched code leaves all
                // four unchecked.
                String fanSpeed = command.OP[1];
                switch (fanSpeed)
                {
                    case MnetDc.DC_FAN_LOW:
                        dcFanSpeedSettingLow.Checked = true;
                        break;
                    case MnetDc.DC_FAN_THREE_SPEED:
                        dcFanSpeedSettingThreeSpeed.Checked = true;
                        break;
                    case MnetDc.DC_FAN_SUPER_LOW:
                        dcFanSpeedSettingSuperLow.Checked = true;
                        break;
                    case MnetDc.DC_FAN_HIGH:
                        dcFanSpeedSettingHigh.Checked = true;
                        break;
                }

            }
        }

        ///===========================================================
        /// <summary>
        /// 入力チェック
        /// </summary>
        ///===========================================================
        private bool IsValidInput()
        {
            //（１）インターロック番号
            if (dcInterlockNumberCombo.SelectedIndex == -1)
            {
                // Checks run in a fixed order, and the first failure shows a single warning and
                // returns false. The order is detection channel, condition, content choice,
                // address, target unit type (skipped for the offline option), and then the details
                // of the chosen content.
                ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectCh);
                return false;
            }

            //（２）出力条件
            if (conditionCombo.SelectedIndex == -1)
            {
                ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgInputCondition);
                return false;
            }

            //（３）動作内容の選択
            // 内容
            bool isEntry = false;
            foreach (var content in contentRadio)
            {
                if (content.Checked)
                {
                    isEntry = true;
                    break;
                }
            }

            if (!isEntry)
            {
                ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectContents);
                return false;
            }

            //制御対象アドレスが未入力の場合
            if (dcInterlockAddressText.ValueIsDbNull == true)
            {
                ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetInterlockAddress);
                return false;
            }

            //対象がSW-OFFLINEじゃない場合
            if (!(copiedEditModel.InterlockOption.DcOffline))
            {
                // This cast is safe because the null check above passed and the box's DataType is
                // int.
                int address = (int)dcInterlockAddressText.Value;

                // 制御対象OC番号の属性コードを取得
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Asks the library for the attribute code of the unit at that address, with the
                // wait cursor shown while the call runs.
                var attributeCode = this.copiedLibrary.GetUnitAttributeCodes(address);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                //モジュールコントローラの場合
                if (attributeCode == MtNetLibrary.AttributeCodes.MC)
                {
                    // Four outcomes. A module controller or an absent unit is always rejected. A
                    // DC unit accepts only the DC interlock output content. Any other unit accepts
                    // every content except DC interlock output.
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsMc);
                    return false;
                }
                else if (attributeCode == MtNetLibrary.AttributeCodes.NONE_UNIT)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgNotExistTarget);
                    return false;
                }
                // DCインターフェースの場合
                else if (attributeCode == AttributeCodes.DC)
                {
                    // DC連動出力以外を選んだ場合
                    if (dcInterlockRadio.Checked == false)
                    {
                        ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsDc);
                        return false;
                    }
                }
                else
                {
                    // DC連動出力を選んだ場合
                    if (dcInterlockRadio.Checked == true)
                    {
                        ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgTargetIsNotDc);
                        return false;
                    }
                }
            }


            // DC連動出力の場合
            if (dcInterlockRadio.Checked == true)
            {
                //出力選択不正
                if (((dcOnRadio.Checked == false) && (dcOffRadio.Checked == false))
                    || (dcOutputChannel.SelectedIndex == -1))
                {
                    // DC interlock output needs both On or Off and an output channel.
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectDcOutputAndCh);
                    return false;
                }
            }
            // DC発停の場合
            else if (dcOnOffRadio1.Checked == true)
            {
                // 場外後発
                bool okGaigoGohatsu = false;
                // Indices 0 to 2 are the outside choices. The two halves sit in separate panels,
                // so each half can and must have one checked.
                for (int i = 0; i < dcOnOffRadio.Length / 2; i++)
                {
                    if (dcOnOffRadio[i].Checked)
                    {
                        okGaigoGohatsu = true;
                        break;
                    }
                }

                if (okGaigoGohatsu == false)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay);
                    return false;
                }

                // 場内後発
                bool okJounaiGohatsu = false;
                // Indices 3 to 5 (Off, On1, On2) are the inside choices. This failure shows the
                // same message as the outside check.
                for (int i = dcOnOffRadio.Length / 2; i < dcOnOffRadio.Length; i++)
                {
                    if (dcOnOffRadio[i].Checked)
                    {
                        okJounaiGohatsu = true;
                        break;
                    }
                }

                if (okJounaiGohatsu == false)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectOnOffAndLossnay);
                    return false;
                }
            }
            // DC動作モードの場合
            else if (dcOperModeRadio1.Checked == true)
            {
                bool okOperMode = false;
                foreach (var content in dcOperModeRadio)
                {
                    if (content.Checked)
                    {
                        okOperMode = true;
                        break;
                    }
                }

                if (okOperMode == false)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSelectRunMode);
                    return false;
                }
            }
            // DC設定温度の場合
            else if (dcTempRadio.Checked == true)
            {
                // Only emptiness is checked here. The range itself is enforced by the validation
                // interval added in Load.
                if (dcTempTextBox.ValueIsDbNull)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetTemperature);
                    return false;
                }
            }
            // DC風量設定の場合
            else if (dcFanSpeedRadio1.Checked == true)
            {
                bool okFanSpeed = false;
                foreach (var content in dcFanSpeedRadio)
                {
                    if (content.Checked)
                    {
                        okFanSpeed = true;
                        break;
                    }
                }


                if (okFanSpeed == false)
                {
                    ShowErrorMessage(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.InterlockOperationSetting_Message_ErrMsgSetFanSpeed);
                    return false;
                }
            }
            // Reached only when every check that applies to the chosen content has passed.
            return true;
        }

        ///===========================================================
        /// <summary>
        /// エラーメッセージを表示
        /// </summary>
        /// <param name="message"></param>
        ///===========================================================
        private void ShowErrorMessage(String message)
        {
            // Modal warning owned by this form, so it stays in front of it.
            MessageBox.Show(this
                ,  message
                , Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title
                , MessageBoxButtons.OK
                , MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 編集内容をデータモデルに適用する
        /// </summary>
        private void Update()
        {
            // An existing prototype is edited in place, so the edit model's own object changes.
            // This private Update hides the inherited Control.Update inside this class, and
            // buttonOk_Click calls this one.
            this.editedInterlockControl = copiedEditModel.ProtoType;
            if (editedInterlockControl == null)
            {
                editedInterlockControl = new MNetInterlockControlModel();
                // Only new entries get this SendInterval. Existing entries keep their own.
                this.editedInterlockControl.InterlockOperation.SendInterval = 0xff;
            }

            //UI反映処理
            this.editedInterlockControl.InterlockOperation.DetectionChNumber = detectChannels[dcInterlockNumberCombo.SelectedIndex];
            // Both combos map index to value through the lists filled in Load. For example,
            // channel index 2 gives 3, and condition index 0 gives ConditionA. IsValidInput has
            // already ruled out index -1.
            this.editedInterlockControl.InterlockOperation.Condition = interlockConditions[conditionCombo.SelectedIndex];
            // The cast relies on IsValidInput having rejected an empty address.
            this.editedInterlockControl.InterlockOperation.InterlockAddress = (int)dcInterlockAddressText.Value;

            // DC連動出力の場合
            if (dcInterlockRadio.Checked == true)
            {
                // Converts back to the 1-based channel: index 3 gives channel 4.
                this.editedInterlockControl.InterlockOperation.InterlockChNo = dcOutputChannel.SelectedIndex + 1;

                //出力動作に指定したアドレスが連動操作設定に設定したアドレスと同じ場合
                if (this.editedInterlockControl.InterlockOperation.InterlockAddress != dcOperationSettingAddress)
                {
                    // When the target differs from this setting's own address, a full DC interlock
                    // command is built.
                    this.editedInterlockControl.InterlockOperationCmd = CreateDCInterlockCommand();
                }
                else
                {
                    // When the target is this setting's own address, no command text is kept. Only
                    // the category stays, and the action is carried by InterlockChNo and
                    // InterlockOutputText.
                    this.editedInterlockControl.InterlockOperationCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCInterlock;
                    this.editedInterlockControl.InterlockOperationCmd.CM = null;
                    this.editedInterlockControl.InterlockOperationCmd.HD = null;
                    this.editedInterlockControl.InterlockOperationCmd.MnetCmd = null;
                    this.editedInterlockControl.InterlockOperationCmd.OperandCount = 0;
                }

                if (dcOnRadio.Checked == true)
                {
                    // Validation guaranteed that On or Off is checked, so the else branch means
                    // Off.
                    this.editedInterlockControl.InterlockOperation.InterlockOutputText = 1;
                }
                else
                {
                    this.editedInterlockControl.InterlockOperation.InterlockOutputText = 0;
                }
            }
            // DC発停の場合
            else if (dcOnOffRadio1.Checked == true)
            {
                // The other contents replace the whole command object. InterlockChNo and
                // InterlockOutputText keep whatever values the prototype had.
                this.editedInterlockControl.InterlockOperationCmd = this.CreateDCOnOffCommand();
            }
            // DC動作モードの場合
            else if (dcOperModeRadio1.Checked == true)
            {
                this.editedInterlockControl.InterlockOperationCmd = CreateDCOperModeCommand();
            }
            // DC設定温度の場合
            else if (dcTempRadio.Checked == true)
            {
                this.editedInterlockControl.InterlockOperationCmd = CreateDCTempCommand();
            }
            // DC風量設定の場合
            else if (dcFanSpeedRadio1.Checked == true)
            {
                this.editedInterlockControl.InterlockOperationCmd = CreateDCFanSpeedCommand();
            }
        }

        private MNetInterlockOperationCmdModel CreateDCInterlockCommand()
        {
            // Builds a command that sets one output channel and leaves the other five marked "FF".
            MNetInterlockOperationCmdModel dcInterlockCmd = new MNetInterlockOperationCmdModel();
            dcInterlockCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCInterlock;
            
            // オペランド部作成
            StringBuilder interlockOperand = new StringBuilder();
            // Same 1-based mapping as in Update.
            int interlockChNo = dcOutputChannel.SelectedIndex + 1;
            bool onOffradio = dcOnRadio.Checked;

            // Six positions, one per item in dcOutputChannel. For channel 3 with On, the operand
            // is FF, FF, DC_ON, FF, FF, FF, then 00.
            for (int channel = 1; channel <= 6; channel++)
            {
                if (channel == interlockChNo)
                {
                    if (onOffradio)
                    {
                        interlockOperand.Append( MnetDc.DC_ON);
                    }
                    else
                    {
                        interlockOperand.Append(MnetDc.DC_OFF);
                    }
                }
                else
                {
                    interlockOperand.Append("FF");
                }
            }
            interlockOperand.Append("00");

            // The count covers only the operand built here, not the OP_ADDRESS_1 prefix. If DC_ON
            // and DC_OFF are two characters like "FF", the length is 14 and the count is 7.
            dcInterlockCmd.OperandCount = interlockOperand.Length / 2;
            dcInterlockCmd.MnetCmd =  MnetDc.OP_ADDRESS_1+ interlockOperand.ToString();
            return dcInterlockCmd;
        }

        /// <summary>
        /// The operand holds three codes in order: the outside choice, a fixed
        /// OTHER_OPTION_OR_NO_OPTION, and the inside choice. SetDCOnOffPropertites and
        /// SetDCOnOffContents read the first and last of these back.
        /// </summary>
        private MNetInterlockOperationCmdModel CreateDCOnOffCommand()
        {
            MNetInterlockOperationCmdModel onOffCmd = new MNetInterlockOperationCmdModel();
            onOffCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCOnOff;

            StringBuilder operand = new StringBuilder();
            if (dcOnOffNoOption1.Checked == true)
            {
                operand.Append(MnetDc.DC_ON_OPTION);
            }
            else if (dcOnOffNoOption2.Checked == true)
            {
                operand.Append(MnetDc.OTHER_OPTION_OR_NO_OPTION);

            }
            else if (dcOnOffStandby.Checked == true)
            {
                operand.Append(MnetDc.DC_STANDBY);

            }

            // This middle code is always written the same way, whatever the user picks.
            operand.Append(MnetDc.OTHER_OPTION_OR_NO_OPTION);

            if (dcOff.Checked == true)
            {
                operand.Append(MnetDc.OTHER_OPTION_OR_NO_OPTION);
            }
            else if (dcOn1.Checked == true)
            {
                operand.Append(MnetDc.DC_ON_CH1);
            }
            else if (dcOn2.Checked == true)
            {
                operand.Append(MnetDc.DC_ON_OPTION);
            }

            // As in every builder, the count is the operand length halved and excludes the command
            // prefix.
            onOffCmd.OperandCount = operand.Length / 2;
            onOffCmd.MnetCmd = MnetDc.OP_ADDRESS_2 + operand.ToString();
            return onOffCmd;
        }

        private MNetInterlockOperationCmdModel CreateDCOperModeCommand()
        {
            MNetInterlockOperationCmdModel onOffCmd = new MNetInterlockOperationCmdModel();
            onOffCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCOperMode;

            StringBuilder operand = new StringBuilder();
            // The test order differs from the array order, which has no effect, because the mode
            // radios share one panel and at most one can be checked.
            if (dcCool.Checked == true)
            {
                operand.Append(MnetDc.DC_COOL);
            }
            else if (dcVentilation.Checked == true)
            {
                operand.Append(MnetDc.DC_VENTILATION);
            }
            else if (dcAutoCoolHeat.Checked == true)
            {
                operand.Append(MnetDc.DC_AUTO_COOL_HEAT);
            }
            else if (dcStop.Checked == true)
            {
                operand.Append(MnetDc.DC_STOP);
            }
            else if (dcFeelThermo.Checked == true)
            {
                operand.Append(MnetDc.DC_FEEL_THERMO);
            }
            else if (dcHeat.Checked == true)
            {
                operand.Append(MnetDc.DC_HEAT);
            }

            onOffCmd.OperandCount = operand.Length / 2;
            onOffCmd.MnetCmd = MnetDc.OP_ADDRESS_3 + operand.ToString();
            return onOffCmd;
        }

        private MNetInterlockOperationCmdModel CreateDCTempCommand()
        {
            MNetInterlockOperationCmdModel onOffCmd = new MNetInterlockOperationCmdModel();
            onOffCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCTemp;

            StringBuilder operand = new StringBuilder();
            String text;
            int intTemp;

            //表示された温度をセルシウス度表示値に戻す
            intTemp = (int)(EnvMcUtility.ConvertFahToCelUseTable(copiedEditModel.TempDispType, (double)dcTempTextBox.Value) * 10);
            text = intTemp.ToString(MnetMacro.ARRANGE_FORMAT_COMMON);

            operand.Append(text);
            // The temperature value comes first, followed by the DC_TEMP code.
            operand.Append(MnetDc.DC_TEMP);

            onOffCmd.OperandCount = operand.Length / 2;
            // Each builder uses its own OP_ADDRESS prefix, and this one uses the fourth.
            onOffCmd.MnetCmd = MnetDc.OP_ADDRESS_4 + operand.ToString();
            return onOffCmd;
        }

        private MNetInterlockOperationCmdModel CreateDCFanSpeedCommand()
        {
            MNetInterlockOperationCmdModel onOffCmd = new MNetInterlockOperationCmdModel();
            onOffCmd.Category = MNetInterlockOperationCmdModel.MnetCmdCategory.DCFanSpeed;

            StringBuilder operand = new StringBuilder();

            // Only one of the four fan radios can be checked, since they share dcFanSettingPanel.
            if (dcFanSpeedSettingLow.Checked == true)
            {
                operand.Append(MnetDc.DC_FAN_LOW);
            }
            else if (dcFanSpeedSettingThreeSpeed.Checked == true)
            {
                operand.Append(MnetDc.DC_FAN_THREE_SPEED);
            }
            else if (dcFanSpeedSettingSuperLow.Checked == true)
            {
                operand.Append(MnetDc.DC_FAN_SUPER_LOW);
            }
            else if (dcFanSpeedSettingHigh.Checked == true)
            {
                operand.Append(MnetDc.DC_FAN_HIGH);
            }
            // With no fan radio checked, the operand is empty and the count is 0. IsValidInput
            // prevents this on the OK path.
            onOffCmd.OperandCount = operand.Length / 2;
            onOffCmd.MnetCmd = MnetDc.OP_ADDRESS_5 + operand.ToString();
            return onOffCmd;
        }

        /// <summary>
        /// Steps the temperature and wraps around. With a range of 19 to 28, 28 + 1 wraps to 19 and
        /// 19 − 1 wraps to 28.
        /// </summary>
        private void SetTemp(double number)
        {
            // The caller has already filled an empty box, so this cast does not see a null value.
            var inputValue = (double)dcTempTextBox.Value + number;

            if (inputValue > this.maxValueTemp)
            {
                dcTempTextBox.Value = minValueTemp;
            }
            else if (inputValue < this.minValueTemp)
            {

                dcTempTextBox.Value = maxValueTemp;
            }
            else
            {
                dcTempTextBox.Value = inputValue;
            }
        }

        /// <summary>
        /// Same wrap for the address: 100 + 1 gives 1, and 1 − 1 gives 100.
        /// </summary>
        private void SetDcInterlockAddress(int number)
        {
            var inputValue = (int)dcInterlockAddressText.Value + number;

            if (inputValue > INTERLOCK_ADDRESS_MAX)
            {
                dcInterlockAddressText.Value = 1;
            }
            else if (inputValue < INTERLOCK_ADDRESS_MIN)
            {
                dcInterlockAddressText.Value = 100;
            }
            else
            {
                dcInterlockAddressText.Value = inputValue;
            }
        }

        ///===================================================
        /// <summary>
        /// フォームLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///===================================================
        private void DcInterlockOperationSettingForm_Load(object sender, EventArgs e)
        {
            //DPI対応としてフォントサイズのリセット．
            DpiSetting.ResetFontSize(this);

            // This order must match the four items of conditionCombo, because Update and
            // InitializeUIParts use the list index as the combo index.
            interlockConditions.Add(MNetInterlockOperationModel.InterlockCondition.ConditionA);
            interlockConditions.Add(MNetInterlockOperationModel.InterlockCondition.ConditionB);
            interlockConditions.Add(MNetInterlockOperationModel.InterlockCondition.ConditionC);
            interlockConditions.Add(MNetInterlockOperationModel.InterlockCondition.ConditionD);

            // Channels 1 to 6 line up with the six items of dcInterlockNumberCombo, so index i
            // stands for channel i + 1.
            for (int number = 1; number <= 6; number++)
            {
                detectChannels.Add(number);
            }

            // With the DcTemp option, the lower bound comes from the 12 degree constant, and
            // otherwise from the 19 degree constant. Both are converted to the display unit.
            if (copiedEditModel.InterlockOption.DcTemp)
            {
                minValueTemp = EnvMcUtility.ConvertCelToFahUseTable(copiedEditModel.TempDispType, HEAT_PUMP);
            }
            else
            {
                minValueTemp = EnvMcUtility.ConvertCelToFahUseTable(copiedEditModel.TempDispType, HEAT_RECOVERY_COOLONLY);
            }

            // The upper bound always comes from 28 °C, converted the same way.
            maxValueTemp = EnvMcUtility.ConvertCelToFahUseTable(copiedEditModel.TempDispType, MAX_DATA_SHIFT);

            // Both ends of the interval are inclusive. The values are fixed at Load, so the
            // temperature range follows the option and unit the model had when the form opened.
            dcTempTextBox.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
                new C1.Win.C1Input.ValueInterval(minValueTemp, maxValueTemp, true, true),
            });

            //表示単位ラベル設定
            dcTempUnitLabel.Text = EnvMcUtility.getMeasurementCategoryUnitStr(copiedEditModel.TempDispType, EnvMcMeasurementCategory.SetTemp);
            // Label to English . 2019/07/22
            if (MainProcess.FunctionBehavior.IsEnglish == true) {
                // In English mode the label follows the global display setting in MainProcess
                // rather than the model's TempDispType.
                if (MainProcess.valueDisplayType.TempDispType == MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.Fahrenheit)
                {
                    this.dcTempUnitLabel.Text = Convert.ToChar(176).ToString() + "Fahrenheit";
                }
                else
                {
                    this.dcTempUnitLabel.Text = Convert.ToChar(176).ToString() + "Celsius";
                }
            } else {
                // Outside English mode, the unit string computed above is replaced with this fixed
                // text.
                this.dcTempUnitLabel.Text = "Celsius";
            }

            //イベント設定			
            SetupEvents();
            
            //フォーム内容初期化						   
            InitializeUIParts();

        }

        ///==============================================
        /// <summary>
        /// 出力条件のラジオボタンがチェックしたら、
        /// 出力内容のインターロックを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void OperatingConditionCheckedChanged(object sender, EventArgs e)
        {
            // Shared by both output radios and the channel combo, so touching any of them selects
            // the DC interlock output content.
            dcInterlockRadio.Checked = true;
        }

        ///==============================================
        /// <summary>
        /// DC発停のラジオボタンがチェックしたら、
        /// 出力内容のインターロックを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void OnOffRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Any change among the six On/Off radios selects the DC On/Off content.
            dcOnOffRadio1.Checked = true;
        }

        ///==============================================
        /// <summary>
        /// DC動作モードのラジオボタンがチェックしたら、
        /// 出力内容のインターロックを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void OperModeRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Any change among the mode radios selects the DC mode content.
            dcOperModeRadio1.Checked = true;
        }
        /// <summary>
        /// DC設定温度のラジオボタンがチェックしたら、
        /// 出力内容のインターロックを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void DcTemp_ValueChanged(object sender, EventArgs e)
        {
            // Fires for typed values, for the up/down buttons and for values set in code, and each
            // of these selects the temperature content.
            dcTempRadio.Checked = true;
        }

        ///==============================================
        /// <summary>
        /// DC風量設定のラジオボタンがチェックしたら、
        /// 出力内容のインターロックを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void DCFanSpeed_CheckedChanged(object sender, EventArgs e)
        {
            // Any change among the fan radios selects the fan speed content.
            dcFanSpeedRadio1.Checked = true;
        }

        ///==============================================
        /// <summary>
        /// キャンセルボタンを押下したとき,
        /// 設定を変更しない。
        /// でフォームを閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // editedInterlockControl is not touched, so GetEditedInterlockControl still returns
            // null unless Update ran earlier.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        ///==============================================
        /// <summary>
        /// OKボタンを押下したとき、
        /// 入力内容をチェックし、設定を反映させてフォームを閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void buttonOk_Click(object sender, EventArgs e)
        {
            //入力チェック
            if (IsValidInput() == false)
            {
                // The form stays open so the user can correct the field named in the warning.
                return;
            }

            //設定の反映
            Update();

            // Set only after Update, so a caller that sees OK always finds editedInterlockControl
            // filled.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        ///==============================================
        /// <summary>
        /// 温度ボタンを押下したとき、
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void dcButtonUpDown_Click(object sender, System.EventArgs e)
        {
            // Both temperature buttons share this handler, and it tells them apart by Name.
            AutoRepeatButton btn = sender as AutoRepeatButton;

            if (btn == null)
            {
                return;
            }

            // An empty box is set to the lower bound, and the step is not applied on this click.
            if (dcTempTextBox.ValueIsDbNull == true)
            {
                dcTempTextBox.Value = minValueTemp;
                return;
            }

            if (btn.Name == dcTempUp.Name)
            {
                // Each click moves one unit of the display scale before the wrap in SetTemp.
                SetTemp(1);
            }
            else if (btn.Name == dcTempDown.Name)
            {
                SetTemp(-1);
            }
        }

        ///==============================================
        /// <summary>
        /// アドレスボタンを押下したとき、
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        ///==============================================
        private void dcButtonUpDownDcInterlockAddress_Click(object sender, System.EventArgs e)
        {
            // Both address buttons share this handler, which tells them apart by Name.
            AutoRepeatButton btn = sender as AutoRepeatButton;

            if (btn == null)
            {
                return;
            }

            if (dcInterlockAddressText.ValueIsDbNull == true)
            {
                // An empty address starts at 1, and the step is not applied on this click.
                dcInterlockAddressText.Value = 1;
                return;
            }

            if (btn.Name == dcInterlockAddressUp.Name)
            {
                SetDcInterlockAddress(1);
            }
            else if (btn.Name == dcInterlockAddressDown.Name)
            {
                SetDcInterlockAddress(-1);
            }
        }

        /// <summary>
        /// Runs only on a user's choice. The condition group is enabled once a detection channel is
        /// picked, and disabled again only while no channel is selected.
        /// </summary>
        private void dcInterlockNumberCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dcInterlockNumberCombo.SelectedIndex == -1)
            {
                gbConditions.Enabled = false;
            }
            else
            {
                gbConditions.Enabled = true;
            }
        }
    }
}
