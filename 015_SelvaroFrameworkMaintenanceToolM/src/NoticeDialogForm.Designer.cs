namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    partial class NoticeDialogForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeDialogForm));
            C1.Win.C1Command.C1TopicPage c1TopicPage1 = new C1.Win.C1Command.C1TopicPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.c1Label2 = new System.Windows.Forms.Label();
            this.c1Label1 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.checkBoxDoNotDisplayNoticeDialog = new System.Windows.Forms.CheckBox();
            this.c1TopicBar = new C1.Win.C1Command.C1TopicBar();
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "new.png");
            this.imageList1.Images.SetKeyName(1, "imp.png");
            // 
            // c1Label2
            // 
            resources.ApplyResources(this.c1Label2, "c1Label2");
            this.c1Label2.BackColor = System.Drawing.SystemColors.Control;
            this.c1Label2.ForeColor = System.Drawing.Color.Black;
            this.c1Label2.Name = "c1Label2";
            // 
            // c1Label1
            // 
            resources.ApplyResources(this.c1Label1, "c1Label1");
            this.c1Label1.BackColor = System.Drawing.SystemColors.Control;
            this.c1Label1.ForeColor = System.Drawing.Color.Black;
            this.c1Label1.Name = "c1Label1";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // checkBoxDoNotDisplayNoticeDialog
            // 
            resources.ApplyResources(this.checkBoxDoNotDisplayNoticeDialog, "checkBoxDoNotDisplayNoticeDialog");
            this.checkBoxDoNotDisplayNoticeDialog.Name = "checkBoxDoNotDisplayNoticeDialog";
            this.checkBoxDoNotDisplayNoticeDialog.UseVisualStyleBackColor = true;
            // 
            // c1TopicBar
            // 
            resources.ApplyResources(this.c1TopicBar, "c1TopicBar");
            this.c1TopicBar.Animation = C1.Win.C1Command.C1AnimationEnum.On;
            this.c1TopicBar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.c1TopicBar.ImageList = null;
            this.c1TopicBar.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Underline);
            this.c1TopicBar.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Underline);
            this.c1TopicBar.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.c1TopicBar.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.Name = "c1TopicBar";
            this.c1TopicBar.PagePadding = new System.Windows.Forms.Padding(10, 100, 0, 50);
            c1TopicPage1.ImageList = this.imageList1;
            resources.ApplyResources(c1TopicPage1, "c1TopicPage1");
            this.c1TopicBar.Pages.Add(c1TopicPage1);
            this.c1TopicBar.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBar.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBar.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1TopicBar.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.c1TopicBar_PageCollapsed);
            // 
            // NoticeDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.c1Label2);
            this.Controls.Add(this.c1Label1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxDoNotDisplayNoticeDialog);
            this.Controls.Add(this.c1TopicBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NoticeDialogForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NoticeDialogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxDoNotDisplayNoticeDialog;
        private System.Windows.Forms.Button buttonOk;
        private C1.Win.C1Command.C1TopicBar c1TopicBar;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label c1Label1;
        private System.Windows.Forms.Label c1Label2;
    }
}
