/*
 * Reads one function item from the connected unit at a chosen address and lets the user edit the
 * number and value and send them back. ShowDialog(owner, address) first runs AttributeMonitor,
 * which goes on only when the unit's attribute code matches IcUnitAttributeCode and the read of
 * function number 32 succeeds. It then stores selectedAdrs, settingNo and settingValue and fills
 * the labels and text boxes. Those three fields are shared state: the validating handlers clamp
 * input into them, and OnFormShown redisplays them. The OK and monitor buttons call the library on
 * a BackgroundWorker while the controls are disabled.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ユニット属性情報設定用画面クラス
    /// </summary>
    public partial class ICFunctionItemSettingForm : Form
    {
        /// <summary>
        /// 対象となるユニットの属性コード
        /// </summary>
        private const int IcUnitAttributeCode = 128;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ICFunctionItemSettingForm()
        {
            InitializeComponent();
            // Built from MainProcess.ConnectUnitInfo, the same object AttributeMonitor reads
            // attribute codes and names from.
            icfuncItemSetting = new ICFunctionItemSetting(MainProcess.ConnectUnitInfo);
        }

        /// <summary>
        /// ユニット属性情報設定用画面を表示する
        /// </summary>
        /// <param name="owner">親となるウィンドウ</param>
        /// <returns>OK:設定完了 Cancel:設定なし</returns>
        public DialogResult ShowDialog(IWin32Window owner, int address)
        {
            // Must run before the modal loop, because it fills the fields that OnFormShown shows
            // again once the form is visible.
            var isAttributeMonitor = AttributeMonitor(address);

            if (isAttributeMonitor)
            {
                // The result of the inner ShowDialog is not used, so OK is returned whenever the
                // initial read succeeded, whichever button closed the form.
                ShowDialog(owner);

                return DialogResult.OK;
            }

            // When the unit is not available, the form is closed without ever being shown.
            Close();

            return DialogResult.Cancel;
        }

        /// <summary>
        /// 入力系の操作を有効、無効にする
        /// </summary>
        /// <param name="isEnable"></param>
        private void SetControlEnable(bool isEnable)
        {
            // Cancel is disabled too, and the designer sets ControlBox to false, so the form
            // cannot be closed while a background call is running.
            textBoxNo.Enabled = isEnable;
            textBoxValue.Enabled = isEnable;
            buttonChange.Enabled = isEnable;
            buttonOk.Enabled = isEnable;
            buttonMonitor.Enabled = isEnable;
            buttonCancel.Enabled = isEnable;
        }

        /// <summary>
        /// 指定機種のユニット属性情報を読込み画面に表示する
        /// </summary>
        /// <param name="address">機種アドレス</param>
        private bool AttributeMonitor(int address)
        {
            int value = MConst.MINUS_ONE;
            bool functionItemResult = false;
            int functionNo = 32;//機能番号32固定

            // Only units whose attribute code equals 128 are read. For any other unit
            // functionItemResult stays false and the not-available message is shown.
            if (MainProcess.ConnectUnitInfo.UnitAttributeInfo[address].AttributeCode == IcUnitAttributeCode)
            {
                functionItemResult = icfuncItemSetting.ICFunctionItemMonitor(address, functionNo, ref value);
            }

            if (!functionItemResult)
            {
                MessageBox.Show(this, Resources.ICFunctionItemSettingForm_Message_NotAvailable,
                     Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The fields change only after a successful read, so a failed address change leaves
            // the previous selection on screen.
            settingNo = functionNo;
            settingValue = value;
            selectedAdrs = address;

            labelItemNameTitle.Text = MainProcess.ConnectUnitInfo.UnitAttributeInfo[selectedAdrs].AttributeName;
            // The "000" format pads the address to three digits, so address 7 shows as "007".
            labelItemAdrs.Text = selectedAdrs.ToString("000");
            textBoxNo.Text = settingNo.ToString();
            textBoxValue.Text = settingValue.ToString();
            return true;
        }

        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        /// <summary>
        /// Cancel Button MouseClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancelButtonClick(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ok Button MouseClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOkButtonClick(object sender, System.EventArgs e)
        {
            var bgWorker = new BackgroundWorker();
            bool monitorResult = false;
            int value = MConst.MINUS_ONE;
            SetControlEnable(false);
            // If parsing fails, int.TryParse sets functionNo to 0. OnNoTextBoxValidating normally
            // keeps the box numeric.
            int.TryParse(textBoxNo.Text, out int functionNo);

            // The delegates capture monitorResult and value. DoWork sets them on a worker thread,
            // and RunWorkerCompleted reads them afterwards. Because the worker is started from the
            // UI thread, the completed handler can touch the controls.
            bgWorker.DoWork += delegate
            {
                monitorResult = icfuncItemSetting.ICFunctionItemMonitor(selectedAdrs, functionNo, ref value);
            };

            bgWorker.RunWorkerCompleted += delegate
            {
                if (monitorResult)
                {
                    settingValue = value;
                    textBoxValue.Text = value.ToString();
                }
                else
                {
                    // A failed read clears the box but leaves settingValue at its last value.
                    textBoxValue.Text = "";
                }
                SetControlEnable(true);
            };

            bgWorker.RunWorkerAsync();
        }

        #region button events

        /// <summary>
        /// Setting Button MouseClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMonitorButtonClick(object sender, System.EventArgs e)
        {
            var bgWorker = new BackgroundWorker();

            bool monitorResult = false;

            SetControlEnable(false);
            // Unparsable text becomes 0 for both arguments.
            int.TryParse(textBoxNo.Text, out int functionNo);
            int.TryParse(textBoxValue.Text, out int functionValue);

            bgWorker.DoWork += delegate
            {
                monitorResult = icfuncItemSetting.ICFunctionItemSettingMonitor(selectedAdrs, functionNo, functionValue);
            };

            bgWorker.RunWorkerCompleted += delegate
            {
                // Only a failure is reported. On success the form stays as it is.
                if (monitorResult == false)
                {
                    MessageBox.Show(this, Resources.ICFunctionItemSettingForm_Message_Setting_NG,
                        Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                SetControlEnable(true);

            };
            bgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Change Adrs Button MouseClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeAdrsButtonClick(object sender, System.EventArgs e)
        {
            // If the returned address equals the current one, nothing is reloaded.
            int changeAdrs = MainteAppliCommon.CallChangeAdrForm(selectedAdrs);

            if (selectedAdrs != changeAdrs)
            {
                // The result is ignored. On failure the message box appears and the previous
                // address and values stay in place.
                AttributeMonitor(changeAdrs);
            }
        }

        /// <summary>
        /// Form Shown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormShown(object sender, System.EventArgs e)
        {
            // Repeats the display done in AttributeMonitor, using the fields it stored.
            labelItemNameTitle.Text = MainProcess.ConnectUnitInfo.UnitAttributeInfo[selectedAdrs].AttributeName;
            labelItemAdrs.Text = selectedAdrs.ToString("000");
            textBoxNo.Text = settingNo.ToString();
            textBoxValue.Text = settingValue.ToString();
        }
        #endregion

        /// <summary>
        /// e.Cancel is never set, so focus always moves on. A numeric entry is clamped between
        /// MConst.INT1 and MConst.INT255 and written back both to the box and to settingNo.
        /// Non-numeric text shows a warning and restores the last settingNo.
        /// </summary>
        private void OnNoTextBoxValidating(object sender, CancelEventArgs e)
        {
            if (int.TryParse(((TextBox)sender).Text, out int temp))
            {
                if (temp < MConst.INT1)
                {
                    temp = MConst.INT1;
                }
                else if (temp > MConst.INT255)
                {
                    temp = MConst.INT255;
                }
                ((TextBox)sender).Text = temp.ToString();
                settingNo = temp;
            }
            else
            {
                MessageBox.Show(this, Resources.ICFunctionItemSettingForm_Message_Invalid_No,
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((TextBox)sender).Text = settingNo.ToString();
            }
        }
        /// <summary>
        /// Same pattern as OnNoTextBoxValidating, but with MConst.INT15 as the upper bound and
        /// settingValue as the stored field. Out-of-range numbers are replaced by the nearer bound,
        /// not rejected.
        /// </summary>
        private void OnValueTextBoxValidating(object sender, CancelEventArgs e)
        {
            if (int.TryParse(((TextBox)sender).Text, out int temp))
            {
                if (temp < MConst.INT1)
                {
                    temp = MConst.INT1;
                }
                else if (temp > MConst.INT15)
                {
                    temp = MConst.INT15;
                }
                ((TextBox)sender).Text = temp.ToString();
                settingValue = temp;
            }
            else
            {
                MessageBox.Show(this, Resources.ICFunctionItemSettingForm_Message_Invalid_Value,
                    Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((TextBox)sender).Text = settingValue.ToString();
            }
        }
    }
}
