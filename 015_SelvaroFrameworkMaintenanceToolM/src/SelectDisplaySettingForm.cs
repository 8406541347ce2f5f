/*
 * Dialog for picking one of two display modes, shown as two links on a topic-bar page that is kept
 * expanded, plus a checkbox that turns off the prompt. ShowDialogIfNeeded decides from a stored
 * flag and MainProcess.FloorCheckCompleted whether to show the form at all. Load pushes the
 * registry DPI scaling and the stored flag into the links and the checkbox. Each link's Tag
 * carries its selected state as a bool. buttonOK_Click reads the Enable link's Tag back, writes
 * the scaling and the inverted checkbox, then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1Command;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 表示モード選択画面を表します。
    /// </summary>
    public class SelectDisplaySettingForm : AbstractForm
    {
        /// <summary>
        /// Every Font built in InitializeComponent uses this system default family, so only size,
        /// style and charset vary.
        /// </summary>
        private static readonly string FontFamilyName = System.Drawing.SystemFonts.DefaultFont.FontFamily.Name;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxDisableConfirm;
        private System.Windows.Forms.Button buttonClose;
        private C1.Win.C1Command.C1TopicBar c1TopicBarLink;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// c1TopicLinkDisable を取得します。
        /// </summary>
        private C1.Win.C1Command.C1TopicLink c1TopicLinkDisable { get { return this.c1TopicBarLink.Pages[0].Links[0]; } }
        
        /// <summary>
        /// c1TopicLinkEnable を取得します。
        /// </summary>
        private C1.Win.C1Command.C1TopicLink c1TopicLinkEnable { get { return this.c1TopicBarLink.Pages[0].Links[1]; } }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public SelectDisplaySettingForm()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes text into the controls, page and
            // links that InitializeComponent creates.
            SetFormControlText();
        }

        /// <summary>
        /// 表示モード選択画面を表示する必要がある場合に、表示します。
        /// </summary>
        /// <returns>表示した場合はダイアログの処理結果。表示しなかった場合は null。</returns>
        public DialogResult? ShowDialogIfNeeded()
        {
            var s = new SettingManager();


            // 1台目が表示モード選択済み、かつ2台目以降の場合は、無条件で次の処理へ進む
            if (s.GetDispSettingEnabled() == true)
            {
                // The form is shown only when the stored flag is true and the floor check has not
                // completed; in every other case null comes back without opening it, so callers
                // must treat null as "not shown".
                if( !MainProcess.FloorCheckCompleted )
                {
                    return this.ShowDialog();
                }
            }

            return null;
        }

        /// <summary>
        /// 画面の読み込み時に、現在の設定を画面に反映します。
        /// </summary>
        private void SelectDisplaySettingForm_Load(object sender, EventArgs e)
        {
            // Exactly one link ends up selected: Enable when the registry value equals
            // DpiScaling.Enable, Disable for any other value. These calls also set the Tag values
            // that buttonOK_Click casts to bool.
            bool enable = DpiSetting.GetDpiScalingFromRegistory() == DpiSetting.DpiScaling.Enable;
            
            this.SetSelectedTopicLink(c1TopicLinkEnable, enable);
            this.SetSelectedTopicLink(c1TopicLinkDisable, !enable);
            // The checkbox is the inverse of the stored flag, so a true flag (prompt shown) leaves
            // it unchecked.
            this.checkBoxDisableConfirm.Checked = !(new SettingManager().GetDispSettingEnabled());

            // The c1TopicLinkEnable and c1TopicLinkDisable properties read through this field, so
            // after this line they resolve against whatever bar GetTopicBarStyle returns.
            this.c1TopicBarLink = DpiSetting.GetTopicBarStyle(this, this.c1TopicBarLink);
        
        }

        /// <summary>
        /// 画面表示文言を設定します。
        /// </summary>
        private void SetFormControlText()
        {
            // Links[0] is Disable and Links[1] is Enable, following the order the links are added
            // in InitializeComponent.
            this.c1TopicBarLink.Pages[0].Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_001;
            this.c1TopicBarLink.Pages[0].Links[0].Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_002;
            this.c1TopicBarLink.Pages[0].Links[1].Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_003;
            this.label1.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_004;
            this.label2.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_005;
            this.checkBoxDisableConfirm.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_006;
            this.buttonClose.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_007;
        }

        /// <summary>
        /// PageCollapsed イベントを処理します。設定ページを展開のままにします。
        /// </summary>
        private void c1TopicBarLink_PageCollapsed( object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e )
        {
            e.Page.Collapsed = false;
        }

        /// <summary>
        /// リンク選択状態を変更します。
        /// </summary>
        private void c1TopicBarLink_LinkClick(object sender, C1.Win.C1Command.C1TopicBarClickEventArgs e)
        {
            // Acts like a radio group: the clicked link gets Tag true and image 1, and every other
            // link gets Tag false and image 0.
            foreach (C1.Win.C1Command.C1TopicLink link in e.Page.Links.OfType<C1.Win.C1Command.C1TopicLink>())
            {
                SetSelectedTopicLink(link, link.Equals(e.Link));                
            }
        }

        /// <summary>
        /// リンク選択状態を変更します。
        /// </summary>
        /// <param name="link"></param>
        /// <param name="enable"></param>
        private void SetSelectedTopicLink(C1.Win.C1Command.C1TopicLink link, bool enable)
        {
            // Tag is the selection state read by buttonOK_Click; ImageIndex picks from the page's
            // imageList, 1 when selected and 0 when not.
            link.Tag = enable;
            link.ImageIndex = (enable == true) ? 1 : 0;
        }
        
        /// <summary>
        /// 現在の設定を確定し、この画面を閉じます。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //先に設定を保存

            DpiSetting.SetDpiScalingToRegistory((DpiSetting.DpiScaling)(((bool)this.c1TopicLinkEnable.Tag) ? 1 : 0));

            // Checked means "do not ask again" and is stored as false, so a later
            // ShowDialogIfNeeded call returns null.
            new SettingManager().SetDispSettingEnabled(!(this.checkBoxDisableConfirm.Checked));

            this.Close();
        }

        /// <summary>
        /// サポートツール用の表示文言に更新します。
        /// </summary>
        public void UpdateDisplayForSupportTool()
        {
            // Only the two labels and the checkbox are replaced; the page caption, link texts and
            // button keep the texts the constructor set.
            this.label1.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_008;
            this.label2.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_009;
            this.checkBoxDisableConfirm.Text = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.SelectDisplaySettingForm_010;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The link added first becomes Links[0] (Disable) and the second becomes Links[1]
        /// (Enable), which the index-based properties rely on. buttonClose is wired to
        /// buttonOK_Click, so it saves before closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelectDisplaySettingForm ) );
            C1.Win.C1Command.C1TopicPage c1TopicPage1 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink1 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink2 = new C1.Win.C1Command.C1TopicLink();
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxDisableConfirm = new System.Windows.Forms.CheckBox();
            this.c1TopicBarLink = new C1.Win.C1Command.C1TopicBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize)( this.c1TopicBarLink ) ).BeginInit();
            this.SuspendLayout();

            // imageList
            this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject( "imageList.ImageStream" );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName( 0, "image0" );
            this.imageList.Images.SetKeyName( 1, "image1" );

            // buttonClose
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonClose.Location = new System.Drawing.Point( 201, 284 );
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size( 122, 36 );
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler( this.buttonOK_Click );

            // checkBoxDisableConfirm
            this.checkBoxDisableConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisableConfirm.AutoSize = true;
            this.checkBoxDisableConfirm.Location = new System.Drawing.Point( 12, 258 );
            this.checkBoxDisableConfirm.Name = "checkBoxDisableConfirm";
            this.checkBoxDisableConfirm.Size = new System.Drawing.Size( 372, 20 );
            this.checkBoxDisableConfirm.TabIndex = 2;
            this.checkBoxDisableConfirm.Text = "checkBoxDisableConfirm";
            this.checkBoxDisableConfirm.UseVisualStyleBackColor = true;

            // c1TopicBarLink
            this.c1TopicBarLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.c1TopicBarLink.Animation = C1.Win.C1Command.C1AnimationEnum.None;
            this.c1TopicBarLink.AutoScrollMinSize = new System.Drawing.Size( 0, 227 );
            this.c1TopicBarLink.BackColor = System.Drawing.SystemColors.ControlLight;
            this.c1TopicBarLink.ImageList = null;
            this.c1TopicBarLink.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Underline );
            this.c1TopicBarLink.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Underline );
            this.c1TopicBarLink.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBarLink.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.Location = new System.Drawing.Point( 0, 0 );
            this.c1TopicBarLink.Name = "c1TopicBarLink";
            this.c1TopicBarLink.Padding = new System.Windows.Forms.Padding( 17, 15, 17, 0 );
            this.c1TopicBarLink.PagePadding = new System.Windows.Forms.Padding( 10, 100, 0, 50 );
            c1TopicPage1.ImageList = this.imageList;
            c1TopicLink1.ImageIndex = 1;
            c1TopicLink1.Text = "c1TopicLinkDisable";
            c1TopicLink2.ImageIndex = 0;
            c1TopicLink2.Text = "c1TopicLinkEnable";
            c1TopicPage1.Links.Add( c1TopicLink1 );
            c1TopicPage1.Links.Add( c1TopicLink2 );
            c1TopicPage1.Text = "c1TopicPage1";
            this.c1TopicBarLink.Pages.Add( c1TopicPage1 );
            this.c1TopicBarLink.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBarLink.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBarLink.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Bold );
            this.c1TopicBarLink.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBarLink.Size = new System.Drawing.Size( 525, 252 );
            this.c1TopicBarLink.TabIndex = 7;
            this.c1TopicBarLink.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1TopicBarLink.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler( this.c1TopicBarLink_LinkClick );
            this.c1TopicBarLink.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler( this.c1TopicBarLink_PageCollapsed );

            // label1
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point( 20, 45 );
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding( 5, 5, 5, 0 );
            this.label1.Size = new System.Drawing.Size( 485, 85 );
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";

            // label2
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font( FontFamilyName, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point( 20, 185 );
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding( 5, 5, 5, 0 );
            this.label2.Size = new System.Drawing.Size( 485, 39 );
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";

            // SelectDisplaySettingForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size( 524, 332 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.checkBoxDisableConfirm );
            this.Controls.Add( this.c1TopicBarLink );
            this.Font = new System.Drawing.Font( FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "SelectDisplaySettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectDisplaySettingForm";
            this.TopMost = true;
            this.Load += new System.EventHandler( this.SelectDisplaySettingForm_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.c1TopicBarLink ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
