/*
 * Shows a fixed confirmation message assembled from resource strings and reports the user's choice
 * through DialogResult. The certification button returns OK. The close button closes the form
 * without setting a result, which gives Cancel to a caller that used ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 盤間連動の認証結果のフォーム
    /// </summary>
    public partial class DcInterlockAuthenticationForm : Form
    {
        private int targetAddress; // 認証先のアドレス

        /// <summary>
        /// 認証確認画面のメッセージリソース
        /// </summary>
        private readonly string MSG_TITLE = Properties.Resources.AuthenticationForm_MsgTitle;
        /// <summary>
        /// These resource strings are read once, when the form is constructed, so they follow the
        /// culture in effect at that moment.
        /// </summary>
        private readonly string MSG_ITEM_1 = Properties.Resources.AuthenticationForm_MsgItem1;
        private readonly string MSG_ITEM_2 = Properties.Resources.AuthenticationForm_MsgItem2; 
        private readonly string MSG_ITEM_3 = Properties.Resources.AuthenticationForm_MsgItem3;
        private readonly string MSG_ITEM_4 = Properties.Resources.AuthenticationForm_MsgItem4;
        private readonly string MSG_ITEM_5 = Properties.Resources.AuthenticationForm_MsgItem5;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="address">認証確認するアドレス</param>
        public DcInterlockAuthenticationForm(int address)
        {
            InitializeComponent();
            targetAddress = address;
        }

        /// <summary>
        /// OnLoadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            DpiSetting.ResetFontSize(this);

            // The title and five items are separated by blank lines, two line breaks each, and no
            // line break follows the last item.
            this.lblInfomation.Text = MSG_TITLE + Environment.NewLine + Environment.NewLine +
                         MSG_ITEM_1 + Environment.NewLine + Environment.NewLine +
                         MSG_ITEM_2 + Environment.NewLine + Environment.NewLine +
                         MSG_ITEM_3 + Environment.NewLine + Environment.NewLine +
                         MSG_ITEM_4 + Environment.NewLine + Environment.NewLine +
                         MSG_ITEM_5;
        }

        /// <summary>
        /// キャンセルボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_CancelButton(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 認証中ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_CertificationButton(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a caller of ShowDialog receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Formの終了処理を行います。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
