/*
 * Shows a modal notice unless the tool runs in admin mode or the user has turned it off; the
 * checkbox mirrors the stored setting on load and writes it back, inverted, when OK is pressed.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class NoticeDialogForm : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
    {
        public NoticeDialogForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns null when no dialog was shown, so callers can tell that apart from any
        /// DialogResult.
        /// </summary>
        public static DialogResult? ShowDialogIfNeeded() {

            if (MainteToolNetLibrary.IsAdmin()) {
                // 管理者モードで起動した場合は非表示
                return null;
            }

            if (new SettingManager().GetNoticeDialogEnabled()) {
                // 非表示設定になっていない時
                using (NoticeDialogForm form = new NoticeDialogForm())
                {
                    return form.ShowDialog();
                }
            }
            else {
                return null;
            }
        }

        private void NoticeDialogForm_Load(object sender, EventArgs e)
        {
            checkBoxDoNotDisplayNoticeDialog.Checked = !new SettingManager().GetNoticeDialogEnabled();
            this.c1TopicBar = DpiSetting.GetTopicBarStyle(this, this.c1TopicBar);
        }

        private void c1TopicBar_PageCollapsed(object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            // Reopens the page at once, so the topic bar page always stays expanded.
            e.Page.Collapsed = false;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Checked means "do not show", so the stored enabled flag is its negation; closing the
            // form any other way skips saving.
            new SettingManager().SetNoticeDialogEnabled(!checkBoxDoNotDisplayNoticeDialog.Checked);
            this.Close();
        }
    }
}
