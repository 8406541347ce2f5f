/*
 * Dialog where the user picks a legacy meter model and a pulse direction, then turns that pick
 * into a ConnectDeviceModel. Clicking the close button reads the checked radio buttons into
 * deviceName and ioClassification and closes the form. GetConnectDevice then builds the model from
 * those two fields, a fixed pulse value and a unit chosen by model. Call GetConnectDevice only
 * after that click, since until then the fields keep their default values.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.ConnectDeviceModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 旧流量計のモデルを照会する用画面
    /// </summary>
    public partial class OldMeasMcConnectDeviceForm : Form
    {
        #region 定数
        /// <summary>
        /// 旧流量計のパルス値
        /// </summary>
        private const double OldMeterPulseValue = 0.01;
        #endregion

        #region メンバー変数
        /// <summary>
        /// Written only in btClose_Click and read by GetConnectDevice.
        /// </summary>
        private ConnectDeviceName deviceName;
        private IoClassification ioClassification;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 旧流量計のモデルを照会する用コンストラクタ
        /// </summary>
        public OldMeasMcConnectDeviceForm()
        {
            InitializeComponent();
        }
        #endregion

        #region フォームイベントメソッド
        private void OldMeasMcConnectDeviceForm_Load(object sender, System.EventArgs e)
        {
            // Runs on Load, after InitializeComponent has built the controls with their designer
            // fonts.
            DpiSetting.ResetFontSize(this);
        }
        /// <summary>
        /// [終了]ボタン押下イベント
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト</param>
        /// <param name="e">  イベントパラメータ</param>
        private void btClose_Click(System.Object sender, System.EventArgs e)
        {
            // Placeholder so rb is never null; if no device button is checked it stays unnamed,
            // and the switch below falls to default, giving DT9163H.
            RadioButton rb = new RadioButton();
            // 機種の判定
            foreach (Control control in this.grpDevice.Controls)
            {
                RadioButton chk = control as RadioButton;
                if (chk != null && chk.Checked)
                {
                    rb = chk;
                    break;
                }
            }
            // Cases compare against the Name strings the designer sets, so each must stay equal to
            // its field name; DT9163H has no case and is reached through default.
            switch (rb.Name)
            {
                case nameof(this.rbHP):
                    {
                        this.deviceName = ConnectDeviceName.HP;
                        break;
                    }
                case nameof(this.rbPack3):
                    {
                        this.deviceName = ConnectDeviceName.PACK3;
                        break;
                    }
                case nameof(this.rbFZ9K):
                    {
                        this.deviceName = ConnectDeviceName.FZ9K;
                        break;
                    }
                case nameof(this.rbDT9163):
                    {
                        this.deviceName = ConnectDeviceName.DT9163;
                        break;
                    }
                case nameof(this.rbDT9264):
                    {
                        this.deviceName = ConnectDeviceName.DT9264;
                        break;
                    }
                case nameof(this.rbDT9264H):
                    {
                        this.deviceName = ConnectDeviceName.DT9264H;
                        break;
                    }
                default:
                    {
                        this.deviceName = ConnectDeviceName.DT9163H;
                        break;
                    }
            }
            // rb is reused here; if no output button is checked it still holds the device button,
            // whose name is not rbPulseOut, so the result is DI.
            foreach (Control control in this.grpOutput.Controls)
            {
                // 出力の判定
                RadioButton chk = control as RadioButton;
                if (chk != null && chk.Checked)
                {
                    rb = chk;
                    break;
                }
            }
            // The designer checks rbPulseOut at start, so leaving the choice untouched gives DO,
            // while picking 入力 gives DI.
            if (rb.Name == nameof(this.rbPulseOut))
            {
                this.ioClassification = IoClassification.DO;
            }
            else
            {
                this.ioClassification = IoClassification.DI;
            }
            // Both choices are stored before Close, so they stay readable through GetConnectDevice
            // after the form has closed.
            this.Close();
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 接続機器情報
        /// </summary>
        /// <returns>接続機器情報</returns>
        public ConnectDeviceModel GetConnectDevice()
        {
            ConnectDeviceModel connect = new ConnectDeviceModel();

            connect.DeviceClassification = this.deviceName;
            connect.IOClassification = this.ioClassification;
            // Every model from this form gets the same 0.01 pulse value, whichever device was
            // chosen.
            connect.PulseValue = OldMeterPulseValue;

            // The unit depends only on the device: for example DT9264H maps to Kg, and HP or PACK3
            // map to M3; any value without a case gives NONE.
            switch (connect.DeviceClassification)
            {
                case ConnectDeviceName.HP:
                case ConnectDeviceName.PACK3:
                    {
                        connect.Unit = PulseUnit.M3;
                        break;
                    }
                case ConnectDeviceName.DT9163:
                case ConnectDeviceName.DT9163H:
                    {
                        connect.Unit = PulseUnit.Ton;
                        break;
                    }
                case ConnectDeviceName.FZ9K:
                    {
                        connect.Unit = PulseUnit.L;
                        break;
                    }
                case ConnectDeviceName.DT9264:
                    {
                        connect.Unit = PulseUnit.TonDt9264;
                        break;
                    }
                case ConnectDeviceName.DT9264H:
                    {
                        connect.Unit = PulseUnit.Kg;
                        break;
                    }
                default:
                    {
                        connect.Unit = PulseUnit.NONE;
                        break;
                    }
            }
            return connect;
        }
        #endregion
    }
}
