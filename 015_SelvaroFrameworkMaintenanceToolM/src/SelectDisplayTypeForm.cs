/*
 * Lets the user choose display units for temperature, pressure and capacity, plus a product brand.
 * Each of the four is a page of a topic bar whose links behave like radio buttons through checked
 * and unchecked icons. ShowDialog first reads four integers and a flag from a SettingManager and
 * turns the integers into enum fields, and it may skip showing the form altogether. Load draws
 * those fields onto the topic bar, LinkClick updates them as links are clicked, and the OK handler
 * writes them back through a new SettingManager. Whether the form is shown or skipped, the caller
 * receives the current fields as a ValueDisplayTypeModel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 環境依存の表示単位を選択するダイアログ
    /// </summary>
    public class SelectDisplayTypeForm : Form
    {
        /// <summary>
        /// 起動直後の表示設定画面かどうかを表すフラグ
        /// </summary>
        private bool _isFirstSetting;

        /// <summary>
        /// 以前の表示設定画面表示の際にチェックボタンがチェックされていたかどうかを表すフラグ
        /// </summary>
        /// <remarks>
        /// 仕様上はアプリケーション設定ファイルに保存せずシステム上の一時記録として保持するが、
        /// 環境設定および起動直後の表示設定画面の表示の初期状態に影響を与えるため、
        /// アプリケーション設定ファイルを読み、このフラグに記録する。
        /// </remarks>
        private bool _isCheckedOnLastClose;

        /// <summary>
        /// 温度表記の設定を表す値
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValueDisplayTypeModel.TempDisplayType _tempDisplayType;

        /// <summary>
        /// 圧力表記の設定を表す値
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType _pressureDisplayType;

        /// <summary>
        /// 能力表記の設定を表す値
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType _capacityDisplayType;

        /// <summary>
        /// 製品銘板の設定を表す値
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValueDisplayTypeModel.ProductBrandDisplayType _productBrandDisplayType;


        /// <summary>
        /// チェック状態
        /// </summary>
        private enum checkedStatus
        {
            /// <summary>
            /// チェック外れ状態
            /// </summary>
            OFF,
            /// <summary>
            /// チェックあり状態
            /// </summary>
            ON
        }

        /// <summary>
        /// 列挙情報
        /// </summary>
        private enum settingType
        {
            /// <summary>
            /// The members follow the order in which InitializeComponent adds the pages, so
            /// (int)settingType indexes c1TopicBar1.Pages: Temp is page 0 and ProductBrand is page
            /// 3.
            /// </summary>
            Temp,
            Pressure,
            Capacity,
            ProductBrand
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isFirstSetting">起動直後の表示設定画面を表示する場合はtrue</param>
        public SelectDisplayTypeForm(bool isFirstSetting)
        {
            this.InitializeComponent();

            // The flag is used twice: Load hides the Cancel button when it is true, and ShowDialog
            // combines it with the saved check flag to decide whether to skip the form.
            this._isFirstSetting = isFirstSetting;
            // ShowDialog overwrites these defaults with stored values before the form is shown.
            // They matter only if the form is displayed some other way, such as through Show.
            this._tempDisplayType = MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.CELSIUS;
            this._pressureDisplayType = MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.KGF;
            this._capacityDisplayType = MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KCAL;
            this._productBrandDisplayType = MtNetLibrary.ValueDisplayTypeModel.ProductBrandDisplayType.M;
        }

        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <param name="owner">親ウインドウ</param>
        /// <param name="valueType">設定情報モデル</param>
        /// <returns>OKボタンが押下された場合はDialogResult.OK、Cancelボタンが押下された場合はDialogResult.Cancel</returns>
        public DialogResult ShowDialog(IWin32Window owner, out MtNetLibrary.ValueDisplayTypeModel valueType)
        {
            DialogResult result;

            // アプリケーション設定ファイルからアプリケーション設定ファイルの取得
            SettingManager settingManager = new SettingManager();
            // The value returned by Z sets the checkbox in Load and feeds the skip decision below.
            // It must be read before base.ShowDialog, because Load reads it.
            this._isCheckedOnLastClose = settingManager.Z();

            // Temperature, pressure and capacity values pass through the Get* methods. Any integer
            // that matches no member of its enum becomes CELSIUS, KGF or KCAL respectively, so an
            // edited settings file cannot produce an unknown unit.
            int tempType = settingManager.d();
            this._tempDisplayType = this.GetTempDisplayType(tempType);

            int pressureType = settingManager.D();
            this._pressureDisplayType = this.GetPressureDisplayType(pressureType);

            int capacityType = settingManager.e();
            this._capacityDisplayType = this.GetCapacityDisplayType(capacityType);

            // The brand value is cast straight to the enum, with no mapping step like the three
            // values above. Load later uses it as a link index on the brand page.
            this._productBrandDisplayType = (MtNetLibrary.ValueDisplayTypeModel.ProductBrandDisplayType)(settingManager.E());

            // 起動直後の表示設定画面の初回表示時で、
            // 以前の表示設定画面表示時にチェックが入っていた場合は
            // ダイアログの表示設定はスキップ
            if ((this._isFirstSetting == true &&
                this._isCheckedOnLastClose == true) ||
                (MainProcess.isRestrictedMode))
            {
                // When the form is skipped, OK is reported and the fields keep the values just
                // read, so the caller still receives the stored settings. Nothing is written back,
                // because buttonOK_Click never runs.
                result = DialogResult.OK;
            }
            else
            {
                // This runs Load and Shown and blocks until a button handler sets DialogResult and
                // closes the form. The fields read above must already be set at this point.
                result = base.ShowDialog(owner);
            }

            // 表示設定の列挙情報をValueDisplayTypeModelに格納
            valueType = new MtNetLibrary.ValueDisplayTypeModel(this._tempDisplayType,
                                                               this._pressureDisplayType,
                                                               this._capacityDisplayType,
                                                               this._productBrandDisplayType);

            // On Cancel, the returned model still holds any links the user clicked, because
            // LinkClick updates the fields at once. Callers must check the result before using the
            // model.
            return result;
        }

        /// <summary>
        /// 温度の取得
        /// </summary>
        /// <param name="intTempType">温度</param>
        /// <returns>摂氏または華氏</returns>
        private MtNetLibrary.ValueDisplayTypeModel.TempDisplayType GetTempDisplayType(int intTempType)
        {
            MtNetLibrary.ValueDisplayTypeModel.TempDisplayType tempType;

            // Comparison is against enum integers, because the argument is either a stored integer
            // or a link index from LinkClick. A value equal to (int)FAHRENHEIT gives FAHRENHEIT,
            // and any value equal to neither member falls back to CELSIUS.
            if (intTempType == (int)MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.CELSIUS)
            {
                // 摂氏の場合
                tempType = MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.CELSIUS;
            }

            else if (intTempType == (int)MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.FAHRENHEIT)
            {
                // 華氏の場合
                tempType = MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.FAHRENHEIT;
            }

            else
            {
                // 設定ファイルを書き換えている等で、摂氏でも華氏でもない値の場合
                tempType = MtNetLibrary.ValueDisplayTypeModel.TempDisplayType.CELSIUS;
            }

            return tempType;
        }

        /// <summary>
        /// 圧力の取得
        /// </summary>
        /// <param name="intPressureType">圧力</param>
        /// <returns>MPa、kgf、PSI</returns>
        private MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType GetPressureDisplayType(int intPressureType)
        {
            MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType pressureType;

            // Three units are matched here, with KGF as the fallback. Because LinkClick passes the
            // link index, the pressure page's link order must agree with these enum integers.
            if (intPressureType == (int)MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.KGF)
            {
                // kgfの場合
                pressureType = MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.KGF;
            }

            else if (intPressureType == (int)MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.MPA)
            {
                // MPaの場合
                pressureType = MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.MPA;
            }

            else if (intPressureType == (int)MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.PSI)
            {
                // PSIの場合
                pressureType = MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.PSI;
            }

            else
            {
                // 設定ファイルを書き換えている等で、kgf,MPa,PSIのいずれでもない値の場合
                pressureType = MtNetLibrary.ValueDisplayTypeModel.PressureDisplayType.KGF;
            }

            return pressureType;
        }

        /// <summary>
        /// 能力の取得
        /// </summary>
        /// <param name="intCapacityType">能力</param>
        /// <returns>kcal/h、kw</returns>
        private MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType GetCapacityDisplayType(int intCapacityType)
        {
            MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType capacityType;

            // Same pattern for two units, with KCAL as the fallback for any other value, including
            // link indexes beyond the two capacity links.
            if (intCapacityType == (int)MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KCAL)
            {
                // kcal/hの場合
                capacityType = MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KCAL;
            }

            else if (intCapacityType == (int)MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KW)
            {
                // kwの場合
                capacityType = MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KW;
            }

            else
            {
                // 設定ファイルを書き換えている等で、kcal/h,kwでもない値の場合
                capacityType = MtNetLibrary.ValueDisplayTypeModel.CapacityDisplayType.KCAL;
            }

            return capacityType;
        }

        /// <summary>
        /// 起動時にウィンドウをLoadしたら
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void SelectDisplayTypeForm_Load(object sender, EventArgs e)
        {
            // フォントサイズ調整
            DpiSetting.ResetFontSize(this);

            // キャンセルボタン
            this.buttonCancel.Visible = (this._isFirstSetting == false);

            // トピックバーのスタイルを設定
            this.c1TopicBar1 = DpiSetting.GetTopicBarStyle(this, this.c1TopicBar1);

            // チェックボックス初期値状態
            this.checkBox1.Checked = this._isCheckedOnLastClose;

            // トピックバー
            int type = 0;

            // type starts at 0, the Temp page. Every link is cleared first, so only the stored
            // choice ends up checked, whatever the designer preset (link 0 ON on each page).
            foreach (C1.Win.C1Command.C1TopicLink tempLink in this.c1TopicBar1.Pages[type].Links)
            {
                // OFF (0) and ON (1) serve directly as image indexes into imageList, whose keys 0
                // and 1 are the unchecked and checked icons.
                tempLink.ImageIndex = (int)checkedStatus.OFF;
            }
            // The enum's integer value is used as the link index. A stored FAHRENHEIT lights the
            // link whose Index equals (int)FAHRENHEIT, so enum values and link order must stay
            // aligned.
            this.c1TopicBar1.Pages[type].Links[(int)this._tempDisplayType].ImageIndex = (int)checkedStatus.ON;

            // The same clear-then-set pattern repeats for the Pressure, Capacity and ProductBrand
            // pages, each found by its settingType integer.
            type = (int)settingType.Pressure;

            foreach (C1.Win.C1Command.C1TopicLink pressureType in this.c1TopicBar1.Pages[type].Links)
            {
                pressureType.ImageIndex = (int)checkedStatus.OFF;
            }
            this.c1TopicBar1.Pages[type].Links[(int)this._pressureDisplayType].ImageIndex = (int)checkedStatus.ON;

            type = (int)settingType.Capacity;

            foreach (C1.Win.C1Command.C1TopicLink capacityType in this.c1TopicBar1.Pages[type].Links)
            {
                capacityType.ImageIndex = (int)checkedStatus.OFF;
            }
            this.c1TopicBar1.Pages[type].Links[(int)this._capacityDisplayType].ImageIndex = (int)checkedStatus.ON;

            type = (int)settingType.ProductBrand;

            foreach (C1.Win.C1Command.C1TopicLink productBrandType in this.c1TopicBar1.Pages[type].Links)
            {
                productBrandType.ImageIndex = (int)checkedStatus.OFF;
            }
            this.c1TopicBar1.Pages[type].Links[(int)this._productBrandDisplayType].ImageIndex = (int)checkedStatus.ON;
        }

        /// <summary>
        /// 画面表示完了時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void SelectDisplayTypeForm_Shown(object sender, EventArgs e)
        {
            // 他アプリケーションに隠れないように一瞬だけ、最前面表示
            this.TopMost = true;
            // TopMost is held for 100 ms on the UI thread, so messages are not processed during
            // that time. It is then cleared, so the dialog does not stay above other windows.
            System.Threading.Thread.Sleep(100);
            this.TopMost = false;

            // Repaints after the TopMost toggle, and Focus gives the dialog keyboard focus.
            this.Refresh();
            this.Focus();
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // アプリケーション設定ファイルへ情報の書き込み
            SettingManager settingManager = new SettingManager();
            // Each field is written as its enum integer, the same form ShowDialog reads back and
            // maps through the Get* methods.
            settingManager.K((int)this._tempDisplayType);
            settingManager.l((int)this._pressureDisplayType);
            settingManager.L((int)this._capacityDisplayType);
            settingManager.m((int)this._productBrandDisplayType);
            // This flag is the checkbox state copied in checkBox1_CheckedChanged. It is saved only
            // here, so a checkbox change made before Cancel is not written.
            settingManager.i(this._isCheckedOnLastClose);

            // Setting DialogResult makes base.ShowDialog inside ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here. Because Load hides this button when _isFirstSetting is
            // true, the first-setting screen has no Cancel button.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// トピックバーのページ展開時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void c1TopicBar1_PageCollapsed(object sender, C1.Win.C1Command.C1TopicBarPageEventArgs e)
        {
            // 最初から、展開状態で表示させたい為の設定
            e.Page.Collapsed = false;
        }

        /// <summary>
        /// トピックバーの項目クリック時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void c1TopicBar1_LinkClick(object sender, C1.Win.C1Command.C1TopicBarClickEventArgs e)
        {
            // 未選択の項目をクリックした時は、同じページ内の選択を切り替える
            if (e.Link.ImageIndex == (int)checkedStatus.OFF)
            {
                // Clicking an unchecked link clears all links on its page and checks only the
                // clicked one. Clicking the link that is already checked leaves the icons
                // unchanged, but the field is still reassigned below.
                for (int i = 0; i < e.Page.Links.Count; i++)
                {
                    e.Page.Links[i].ImageIndex = (int)checkedStatus.OFF;
                }
                e.Link.ImageIndex = (int)checkedStatus.ON;
            }

            // The page object decides which field is updated. The link Index goes through the same
            // Get* mapping as stored values: clicking the second temperature link passes 1, which
            // becomes FAHRENHEIT only if (int)FAHRENHEIT is 1, and CELSIUS otherwise.
            if (e.Page == this.c1TopicBar1.Pages[(int)settingType.Temp])
            {
                this._tempDisplayType = this.GetTempDisplayType(e.Link.Index);
            }

            else if (e.Page == this.c1TopicBar1.Pages[(int)settingType.Pressure])
            {
                this._pressureDisplayType = this.GetPressureDisplayType(e.Link.Index);
            }

            else if (e.Page == this.c1TopicBar1.Pages[(int)settingType.Capacity])
            {
                this._capacityDisplayType = this.GetCapacityDisplayType(e.Link.Index);
            }

            else if (e.Page == this.c1TopicBar1.Pages[(int)settingType.ProductBrand])
            {
                // The brand index is cast directly, so link order on this page must match the
                // ProductBrandDisplayType integers.
                this._productBrandDisplayType = (MtNetLibrary.ValueDisplayTypeModel.ProductBrandDisplayType)e.Link.Index;
            }
        }

        /// <summary>
        /// チェックボックスの値変更時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // チェックが入っている場合は、環境設定からカスケードリンクした場合にも動くように
            // 切り分けされている
            // チェックがはずれていた場合は、カスケードでも動かないように切り分けされている
            this._isCheckedOnLastClose = this.checkBox1.Checked;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the imageList created with it in InitializeComponent. It is released
            // only when disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDisplayTypeForm));
            C1.Win.C1Command.C1TopicPage c1TopicPage1 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink1 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink2 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage2 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink3 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink4 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink5 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage3 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink6 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink7 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicPage c1TopicPage4 = new C1.Win.C1Command.C1TopicPage();
            C1.Win.C1Command.C1TopicLink c1TopicLink8 = new C1.Win.C1Command.C1TopicLink();
            C1.Win.C1Command.C1TopicLink c1TopicLink9 = new C1.Win.C1Command.C1TopicLink();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.msgText = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.c1TopicBar1 = new C1.Win.C1Command.C1TopicBar();
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "CheckBox_Check_Out.ico");
            this.imageList.Images.SetKeyName(1, "CheckBox_Check_On.ico");
            // 
            // msgText
            // 
            this.msgText.AutoSize = true;
            this.msgText.Location = new System.Drawing.Point(19, 17);
            this.msgText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.msgText.Name = "msgText";
            this.msgText.Size = new System.Drawing.Size(455, 16);
            this.msgText.TabIndex = 0;
            this.msgText.Text = "トレンドグラフの表記単位を選んで下さい。(後で「環境設定」変更可)";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 524);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(435, 20);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "次回起動時にこの設定を使用する(後で「環境設定」変更可)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(352, 552);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(122, 36);
            this.buttonCancel.TabIndex = 28;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(196, 553);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(122, 36);
            this.buttonOK.TabIndex = 27;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // c1TopicBar1
            // 
            this.c1TopicBar1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.c1TopicBar1.Animation = C1.Win.C1Command.C1AnimationEnum.Smooth;
            this.c1TopicBar1.AutoScrollMinSize = new System.Drawing.Size(0, 423);
            this.c1TopicBar1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.c1TopicBar1.ImageList = null;
            this.c1TopicBar1.LinkStyle.NormalPage.DisabledLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.NormalPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.NormalPage.MouseOverLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Underline);
            this.c1TopicBar1.LinkStyle.NormalPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.NormalPage.NormalLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.NormalPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.NormalPage.PressedLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.NormalPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.SpecialPage.DisabledLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.SpecialPage.DisabledLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.SpecialPage.MouseOverLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Underline);
            this.c1TopicBar1.LinkStyle.SpecialPage.MouseOverLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.SpecialPage.NormalLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.SpecialPage.NormalLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.LinkStyle.SpecialPage.PressedLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.c1TopicBar1.LinkStyle.SpecialPage.PressedLink.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.Location = new System.Drawing.Point(0, 53);
            this.c1TopicBar1.Name = "c1TopicBar1";
            this.c1TopicBar1.Padding = new System.Windows.Forms.Padding(17, 15, 17, 15);
            this.c1TopicBar1.PagePadding = new System.Windows.Forms.Padding(10);
            c1TopicPage1.ImageList = this.imageList;
            c1TopicLink1.ImageIndex = 1;
            c1TopicLink1.Text = "摂氏";
            c1TopicLink2.ImageIndex = 0;
            c1TopicLink2.Text = "華氏";
            c1TopicPage1.Links.Add(c1TopicLink1);
            c1TopicPage1.Links.Add(c1TopicLink2);
            c1TopicPage1.Text = "温度単位";
            c1TopicPage2.ImageList = this.imageList;
            c1TopicLink3.ImageIndex = 1;
            c1TopicLink3.Text = "キロパスカル(kgf/cm2)";
            c1TopicLink4.ImageIndex = 0;
            c1TopicLink4.Text = "メガパスカル(MPa)";
            c1TopicLink5.ImageIndex = 0;
            c1TopicLink5.Text = "PSI(lb/in2)";
            c1TopicPage2.Links.Add(c1TopicLink3);
            c1TopicPage2.Links.Add(c1TopicLink4);
            c1TopicPage2.Links.Add(c1TopicLink5);
            c1TopicPage2.Text = "圧力単位";
            c1TopicPage3.ImageList = this.imageList;
            c1TopicLink6.ImageIndex = 1;
            c1TopicLink6.Text = "キロカロリー(kcal/h)";
            c1TopicLink7.ImageIndex = 0;
            c1TopicLink7.Text = "キロワット(kW)";
            c1TopicPage3.Links.Add(c1TopicLink6);
            c1TopicPage3.Links.Add(c1TopicLink7);
            c1TopicPage3.Text = "能力単位";
            c1TopicPage4.ImageList = this.imageList;
            c1TopicLink8.ImageIndex = 1;
            c1TopicLink8.Text = "M-Ver";
            c1TopicLink9.ImageIndex = 0;
            c1TopicLink9.Text = "P-Ver";
            c1TopicPage4.Links.Add(c1TopicLink8);
            c1TopicPage4.Links.Add(c1TopicLink9);
            c1TopicPage4.Text = "銘板区分";
            this.c1TopicBar1.Pages.Add(c1TopicPage1);
            this.c1TopicBar1.Pages.Add(c1TopicPage2);
            this.c1TopicBar1.Pages.Add(c1TopicPage3);
            this.c1TopicBar1.Pages.Add(c1TopicPage4);
            this.c1TopicBar1.PageStyle.NormalPage.MouseOverCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.NormalPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.PageStyle.NormalPage.NormalCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.NormalPage.NormalCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.PageStyle.NormalPage.PressedCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.NormalPage.PressedCaption.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.c1TopicBar1.PageStyle.SpecialPage.MouseOverCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.SpecialPage.MouseOverCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBar1.PageStyle.SpecialPage.NormalCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.SpecialPage.PressedCaption.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Bold);
            this.c1TopicBar1.PageStyle.SpecialPage.PressedCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.c1TopicBar1.Size = new System.Drawing.Size(519, 462);
            this.c1TopicBar1.TabIndex = 0;
            this.c1TopicBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1TopicBar1.LinkClick += new C1.Win.C1Command.C1TopicBarClickEventHandler(this.c1TopicBar1_LinkClick);
            this.c1TopicBar1.PageCollapsed += new C1.Win.C1Command.C1TopicBarPageEventHandler(this.c1TopicBar1_PageCollapsed);
            // 
            // SelectDisplayTypeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(514, 602);
            this.ControlBox = false;
            this.Controls.Add(this.c1TopicBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.msgText);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDisplayTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "単位設定";
            this.Load += new System.EventHandler(this.SelectDisplayTypeForm_Load);
            this.Shown += new System.EventHandler(this.SelectDisplayTypeForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.c1TopicBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// iconのイメージリスト
        /// </summary>
        private System.Windows.Forms.ImageList imageList;


        /// <summary>
        /// メッセージ
        /// </summary>
        private System.Windows.Forms.Label msgText;

        /// <summary>
        /// チェックボックス
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// トピックバー
        /// </summary>
        private C1.Win.C1Command.C1TopicBar c1TopicBar1;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
