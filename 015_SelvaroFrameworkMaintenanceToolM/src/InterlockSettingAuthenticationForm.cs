/*
 * Asks the operator for a code and acts on what was typed. Ticking the check box enables the
 * password box and OK button, and OK compares the text with three codes. Two of the codes ask for
 * confirmation, store the interlock option status through SettingManager and record the outcome in
 * InterlockSettingEnabled. The third code opens the option form. The caller reads
 * InterlockSettingEnabled after this dialog closes.
 */
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// インターロック設定切替認証用フォーム
    /// </summary>
    public partial class InterlockSettingAuthenticationForm : Form
    {
        /// <summary>
        /// Input is matched exactly against these codes, case included. Any other text falls to
        /// default and does nothing: no message, and the dialog stays open. The two codes are read
        /// from the settings file when the form is constructed; without an entry the code given here applies.
        /// </summary>
        private readonly String DISABLE_SETTING = new MtNetLibrary.IniFileAccessManager(MtNetLibrary.Common.DefineData.iniFilePath).GetString(Values.INTERLOCKOPTION_SECTION, "INTERLOCKOPTION_DISABLE_SETTING_CODE_KEY", "intrlckdctv");
        private const String CANCEL = "cancel";
        private readonly String OPEN_OPTION_FORM = new MtNetLibrary.IniFileAccessManager(MtNetLibrary.Common.DefineData.iniFilePath).GetString(Values.INTERLOCKOPTION_SECTION, "INTERLOCKOPTION_OPEN_OPTION_FORM_CODE_KEY", "intloccontopt");

        /// <summary>
        /// インターロック設定切換えの結果
        /// </summary>
        public bool? InterlockSettingEnabled = null;

        /// <summary>
        /// These five resource strings are joined in Load into the message label, with a blank line
        /// between each one.
        /// </summary>
        private readonly string MSG_TITLE = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgTitle;     // 認証用画面のタイトル
        private readonly string MSG_ITEM_1 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgItem1;     // 認証用フォーム項目１
        private readonly string MSG_ITEM_2 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgItem2;     // 認証用フォーム項目２
        private readonly string MSG_ITEM_3 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgItem3;     // 認証用フォーム項目３
        private readonly string MSG_ITEM_4 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgItem4;     // 認証用フォーム項目４
        private readonly string MSG_ITEM_5 = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_MsgItem5;     // 認証用フォーム項目５

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterlockSettingAuthenticationForm()
        {
            // Field initializers have already run before this call, so both settings-file reads
            // happen when the form is constructed, before any control exists.
            InitializeComponent();
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterlockSettingAuthenticationForm_Load(object sender, EventArgs e)
        {
            // ディスプレイ設定(96→120dpi、96→144dpi)用コードを追加
            DpiSetting.ResetFontSize(this);

            //画面のメッセージを設定
            this.lblMessage.Text = MSG_TITLE + Environment.NewLine + Environment.NewLine
                + MSG_ITEM_1 + Environment.NewLine + Environment.NewLine
                + MSG_ITEM_2 + Environment.NewLine + Environment.NewLine
                + MSG_ITEM_3 + Environment.NewLine + Environment.NewLine
                + MSG_ITEM_4 + Environment.NewLine + Environment.NewLine
                + MSG_ITEM_5;
        }

        /// <summary>
        /// btnClose_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // 認証用画面を閉じる
            this.Close();
        }

        /// <summary>
        /// btnOk_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text is used exactly as typed, with no trimming, so " cancel" with a leading
            // space falls to default.
            String input = this.txtPassword.Text;
            // Cases are tried from the top, so if the settings file gave two codes the same text,
            // only the earlier case would ever run.
            switch (input)
            {
                // DISABLE_SETTING is readonly rather than const, so it cannot be a constant
                // pattern; a var pattern with a when guard compares it at run time instead.
                case var code when code == DISABLE_SETTING:
                    // This code passes true to SetInterlockOptionStatus and sets InterlockSettingEnabled
                    // to true. Answering No leaves both the stored setting and
                    // InterlockSettingEnabled unchanged.
                    if (MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_EnableSettingConfirm, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // 設定を保存する
                        new SettingManager().SetInterlockOptionStatus(true);

                        // This is set only after the save call has returned. The dialog stays
                        // open, so a later confirmed code in the same session overwrites this
                        // value.
                        InterlockSettingEnabled = true;
                        MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_EnabledSetting, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // This break and the one after the if block have the same effect; either
                        // way control leaves the switch.
                        break;
                    }
                    break;

                // CANCEL is a compile-time constant, so an ordinary constant case works here.
                case CANCEL:
                    if (MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_DisableSettingConfirm, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // 設定を保存する
                        new SettingManager().SetInterlockOptionStatus(false);

                        // False means a release was confirmed in this session. Null means no
                        // change was confirmed before the dialog closed.
                        InterlockSettingEnabled = false;
                        MessageBox.Show(this, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.AuthenticationForm_DisabledSetting, Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        break;
                    }
                    break;

                // This code leaves InterlockSettingEnabled and the stored status untouched.
                case var code when code == OPEN_OPTION_FORM:
                    // オプション機能ダイアログを開く
                    InterlockOptionForm frm = new InterlockOptionForm();
                    // The option form is modal, so this handler waits here until that form is
                    // closed.
                    frm.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frm.Dispose();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// chbInterlockTemporaryProhibition_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbInterlockTemporaryProhibition_CheckedChanged(object sender, EventArgs e)
        {
            // The password label, password box and OK button follow the check box together, so OK
            // can only be pressed while the box is ticked.
            if (chbInterlockTemporaryProhibition.Checked)
            {
                lblPassword.Enabled = true;
                txtPassword.Enabled = true;
                btnOk.Enabled = true;
            }
            else
            {
                lblPassword.Enabled = false;
                txtPassword.Enabled = false;
                btnOk.Enabled = false;
            }
        }
    }
}
