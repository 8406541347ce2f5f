/*
 * Shows a dialog in which the user picks one property page and one system-name link inside it,
 * using a C1 topic bar. After the form is shown, it is disabled while property entries are fetched
 * through OnPropertyInfosRequest, unless Properties was preset, and one collapsed page is built
 * per entry. System names for a page are fetched through OnSystemNameRequest only when that page
 * is first expanded, then cached on the page's Tag object. One page stays open at a time, and the
 * marked link is the one with ImageIndex 1; OK copies the open page's ID and name and the marked
 * link's text into the Selected* properties. A failed fetch stores the exception in Exception and
 * sets DialogResult to Abort.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen.Forms
{
    public class SelectPropertyAndSystemForm : AbstractForm
    {
        /// <summary>建屋IDを取得または設定します。</summary>
        public string SelectedPropertyID { get; set; }

        /// <summary>選択された建屋名を取得または設定します。</summary>
        public string SelectedPropertyName { get; set; }

        /// <summary>選択された系統名を取得または設定します。</summary>
        public string SelectedSystemName { get; set; }

        /// <summary>建屋名を取得または設定します。</summary>
        public IEnumerable<propAndSysnames> Properties { get; set; }

        /// <summary>リトライ回数上限時のマシンエラーコードを取得または設定します。
        /// 取得時には nullをチェックしてください。
        /// </summary>
        public Exception Exception { get; private set; }
        /// <summary>
        /// Entry shown as one topic-bar page. A null SystemNames means the names are not loaded
        /// yet, which SetSystems and topicBar1_PageExpanded both check before adding links.
        /// </summary>
        public class propAndSysnames
        {
            /// <summary>建屋IDを取得または設定します。</summary>
            public string ID { get; set; }

            /// <summary>建屋名を取得または設定します。</summary>
            public string Name { get; set; }

            /// <summary>系統名を取得または設定します。</summary>
            public IEnumerable<string> SystemNames { get; set; }

            /// <summary>コンストラクタです。</summary>
            public propAndSysnames(string id, string name)
            {
                // SystemNames is left null here, so names are loaded on first expansion unless the
                // caller assigns them.
                ID = id;
                Name = name;
            }

        }
        /// <summary>建屋情報を取得する時に呼び出されます。
        /// フォームの表示時に系統情報を取得しない処理速度の観点から、建屋ID取得前に
        /// 系統情報が必要なため建屋IDと建屋名の情報をリストで取得します。</summary>
        public event Func<IEnumerable<propAndSysnames>> OnPropertyInfosRequest;

        /// <summary>建屋IDで指定した系統名情報を取得するときに呼び出されます。</summary>
        public event Func<string, IEnumerable<string>> OnSystemNameRequest;

        /// <summary>デフォルトコンストラクタです。</summary>
        public SelectPropertyAndSystemForm()
        {
            InitializeComponent();

            topicBar1.Animation = C1.Win.C1Command.C1AnimationEnum.Fade;
            // These handlers track the single open page and the marked link on it.
            topicBar1.LinkClick += topicBar1_LinkClick;
            topicBar1.PageExpanded += topicBar1_PageExpanded;
            topicBar1.PageCollapsed += topicBar1_PageCollapsed;

            // Wheel events on the form are turned into topicBar1 scrolling by
            // SelectProperty_MouseWheel.
            MouseWheel += SelectProperty_MouseWheel;
            Shown += SelectPropertyAndSystemForm_Shown;
        }

        private void SelectProperty_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!topicBar1.ClientRectangle.Contains(e.Location)) { return; }
            // The new position is the current Y plus Delta, negated on assignment. With Y reading
            // -120 and a notch up (Delta 120), value is 0 and (0, 0) is set. From Y 0, a notch
            // down (Delta -120) gives value -120 and sets (0, 120).
            int value = topicBar1.AutoScrollPosition.Y + e.Delta;
            topicBar1.AutoScrollPosition = new Point(0, -value);
        }

        /// <summary>フォームが表示された直後に呼び出されます。</summary>
        private void SelectPropertyAndSystemForm_Shown(object sender, EventArgs e)
        {

            //DPI対応により、子画面のレイアウトを変更する対応を行う
            this.topicBar1 = DpiSetting.GetTopicBarStyle(this, this.topicBar1);
            
            // The form stays disabled until BackgroundProcess's finally block re-enables it, so no
            // page or button can be used while data loads.
            Enabled = false;
            var work = new System.ComponentModel.BackgroundWorker();
            // DoWork runs on a worker thread, but Invoke marshals BackgroundProcess back onto the
            // UI thread, so the loading itself runs on the UI thread once the Shown handler has
            // returned.
            work.DoWork += (_, __) => this.Invoke(BackgroundProcess);
            work.RunWorkerAsync();

        }

        /// <summary>建屋情報と系統情報を取得し、完了後にフォームを有効化します。</summary>
        private void BackgroundProcess()
        {
            try
            {
                // SetSystems must follow SetProperties: it builds no pages while Properties is
                // still null, as it is after a failed request.
                SetProperties();
                SetSystems();
            }
            finally
            {
                Enabled = true;
            }
        }

        /// <summary>建屋情報を取得します。</summary>
        private void SetProperties()
        {
            if (Properties == null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // ToArray enumerates the returned sequence once and keeps the result for
                    // SetSystems.
                    Properties = OnPropertyInfosRequest().ToArray();
                }
                catch (Exception ex)
                {
                    Exception = ex;
                    // Setting DialogResult on a modally shown form closes it, so a failed request
                    // ends the dialog with Abort, and Properties stays null.
                    DialogResult = DialogResult.Abort;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>選択された建屋の系統情報を取得します。</summary>
        private void SetSystems()
        {
            if (Properties == null) { return; }

            Cursor.Current = Cursors.WaitCursor;
            topicBar1.SuspendLayout();


            // Pages are added in ascending Name order, whatever order the request returned.
            foreach (var property in Properties.OrderBy(p => p.Name))
            {
                var page = new C1.Win.C1Command.C1TopicPage();
                page.Text = property.Name;
                page.ToolTipText = property.Name;
                page.ImageList = imageList1;
                page.Tag = property;

                // Each page starts collapsed. Expanding one later runs topicBar1_PageExpanded,
                // which fills and marks its links.
                page.Collapse();
                topicBar1.Pages.Add(page);

                // Only entries whose SystemNames were supplied up front get links here; the rest
                // are filled on first expansion.
                if (property.SystemNames != null)
                {
                    SetLinks(page, property.SystemNames);

                    // With a preselected ID, the matching page is expanded, and a link on this
                    // page whose text equals SelectedSystemName is marked after the page's marks
                    // are cleared.
                    if (SelectedPropertyID != null)
                    {
                        if (SelectedPropertyID == property.ID) { page.Expand(); }

                        var link = page.Links.OfType<C1.Win.C1Command.C1TopicLink>()
                            .FirstOrDefault<C1.Win.C1Command.C1TopicLink>(p => p.Text == SelectedSystemName);
                        if (link != null)
                        {
                            SetLinks(page, false);
                            SetLinksImage(link, true);
                        }
                    }
                }
            }

            topicBar1.ResumeLayout();
            Cursor.Current = Cursors.Default;
            // OK stays disabled until an open page has at least one link.
            SetOkButton();
        }

        /// <summary>OKボタンクリック時に呼び出されます。</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The as-casts rely on each page's Tag being the propAndSysnames set in SetSystems. OK
            // is only enabled when topicBar1Page is set and has links.
            SelectedPropertyID = (topicBar1Page.Tag as propAndSysnames).ID;
            SelectedPropertyName = (topicBar1Page.Tag as propAndSysnames).Name;
            // The chosen system is the first link with ImageIndex above 0, that is, the one marked
            // by SetLinksImage(link, true).
            SelectedSystemName = topicBar1Page.Links.OfType<C1.Win.C1Command.C1TopicLink>()
                .FirstOrDefault<C1.Win.C1Command.C1TopicLink>(p => p.ImageIndex > 0).Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>キャンセルボタンクリック時に呼び出されます。</summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>トピックバーの任意のページが開かれたときに呼び出されます。</summary>
        private void topicBar1_PageExpanded(object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            // Expanding the already open page again changes nothing.
            if (e.Page == topicBar1Page) { return; }

            if (topicBar1Page != null)
            {
                // isCollapsing tells topicBar1_PageCollapsed not to re-expand the page being
                // closed here.
                isCollapsing = true;
                topicBar1Page.Collapse();
                isCollapsing = false;
            }
            topicBar1Page = e.Page;

            //e.Pageに系統名情報がなければ取得する
            var propAndSys = e.Page.Tag as propAndSysnames;
            // Names are requested only while SystemNames is null. A non-null reply is filtered,
            // sorted and stored on the Tag object, so later expansions reuse it even when empty; a
            // null reply leaves it null, so the next expansion asks again.
            if (propAndSys.SystemNames == null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    var systems = OnSystemNameRequest(propAndSys.ID);
                    if (null != systems)
                    {
                        // Null and empty names are dropped and the rest are sorted, e.g. {"B", "",
                        // "A"} becomes links A then B.
                        propAndSys.SystemNames = systems.Where(name => !string.IsNullOrEmpty(name))
                                                           .OrderBy(name => name)
                                                           .ToArray();
                        SetLinks(e.Page, propAndSys.SystemNames);
                    }
                }
                catch (Exception ex)
                {
                    Exception = ex;
                    DialogResult = DialogResult.Abort;
                    // As in SetProperties, a failure stores the exception and aborts the dialog;
                    // returning skips marking and the OK button update.
                    return;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }

            // Opening a page marks its first link and clears the rest, replacing any earlier mark
            // on that page.
            if (e.Page.Links.Count > 0)
            {
                SetLinks(e.Page, false);
                SetLinksImage(e.Page.Links[0], true);
            }

            SetOkButton();
        }

        /// <summary>リンクを登録します。</summary>
        private void SetLinks(C1.Win.C1Command.C1TopicPage page, IEnumerable<string> systemNames)
        {
            foreach (var name in systemNames)
            {
                var link = new C1.Win.C1Command.C1TopicLink();
                link.Text = name;
                link.ToolTipText = name;
                page.Links.Add(link);
            }
        }

        /// <summary>リンクの表示状態を変更します。</summary>
        private void SetLinks(C1.Win.C1Command.C1TopicPage page, bool IsSelect)
        {
            foreach (var link in page.Links.OfType<C1.Win.C1Command.C1TopicLink>())
            {
                SetLinksImage(link, IsSelect);
            }
        }

        /// <summary>リンクの表示状態を変更します。</summary>
        private void SetLinksImage(C1.Win.C1Command.C1TopicLink link, bool IsSelect)
        {
            // ImageIndex 1 is the marked state and 0 the unmarked one; okButton_Click finds the
            // selection by ImageIndex > 0.
            link.ImageIndex = IsSelect ? 1 : 0;
        }

        /// <summary>トピックバーの任意のページが閉じられた時に呼び出されます。</summary>
        private void topicBar1_PageCollapsed(object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            // A collapse done by topicBar1_PageExpanded itself is let through.
            if (isCollapsing) { return; }
            // The user cannot collapse the open page; it is expanded again straight away.
            if (e.Page == topicBar1Page) { e.Page.Expand(); }
        }

        /// <summary>リンのクリック時に呼び出されます。</summary>
        private void topicBar1_LinkClick(object sender, C1.Win.C1Command.C1TopicBarClickEventArgs e)
        {
            // Clicking a link moves the mark on its page to that link.
            SetLinks(e.Page, false);
            SetLinksImage(e.Link, true);
        }

        /// <summary>OKボタンのenabledを設定します。</summary>
        private void SetOkButton()
        {
            okButton.Enabled = topicBar1Page != null && topicBar1Page.Links.Count > 0;
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定
        /// します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region " 自動生成コード "

        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPropertyAndSystemForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.topicBar1 = new C1.Win.C1Command.C1TopicBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topicBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.topicBar1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // topicBar1
            // 
            resources.ApplyResources(this.topicBar1, "topicBar1");
            this.topicBar1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.topicBar1.ImageList = this.imageList1;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Underline);
            this.topicBar1.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Underline);
            this.topicBar1.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.topicBar1.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.topicBar1.Name = "topicBar1";
            this.topicBar1.PagePadding = new System.Windows.Forms.Padding(10);
            // 
            // 
            // 
            this.topicBar1.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            this.topicBar1.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            this.topicBar1.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            this.topicBar1.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            // 
            // 
            // 
            this.topicBar1.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            this.topicBar1.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // 
            // 
            this.topicBar1.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            // 
            // 
            // 
            this.topicBar1.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("試用版 FGENJUNGOTHIC-X11-TT", 12F, System.Drawing.FontStyle.Bold);
            this.topicBar1.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.topicBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "toolbutton_LeftArrow.png");
            this.imageList1.Images.SetKeyName(1, "toolbutton_RightArrow.png");
            // 
            // SelectPropertyAndSystemForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SelectPropertyAndSystemForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topicBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// True only while topicBar1_PageExpanded collapses the previously open page.
        /// </summary>
        private bool isCollapsing;
        /// <summary>
        /// The currently expanded page, or null before any page is opened; okButton_Click reads its
        /// result from it.
        /// </summary>
        private C1.Win.C1Command.C1TopicPage topicBar1Page;
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Panel panel1;
        private Panel panel2;
        private ImageList imageList1;
        private C1.Win.C1Command.C1TopicBar topicBar1;
    }
}
