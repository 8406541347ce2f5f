/*
 * Shows a modal dialog for choosing which unit addresses to reboot, either one by one or all at
 * once, and hands the choice back through DialogResult and SelectedAddressList. Both radio buttons
 * share one CheckedChanged handler. Choosing all saves the current individual picks in _Addresses,
 * fills the address control with 51 to 100 and locks it; choosing individual unlocks the control
 * and restores the saved picks. The OK button is re-enabled or disabled from the address control's
 * own CheckedChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.UnitReboot.Forms
{
    /// <summary>
    /// ユニットリブート機能実行フォームクラス
    /// </summary>
    public class UnitRebootForm : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
    {
        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 個別選択ラジオボタン
        /// </summary>
        private RadioButton individualRadioButton;

        /// <summary>
        /// 全ユニット選択ラジオボタン
        /// </summary>
        private RadioButton allRadioButton;

        /// <summary>
        /// ユニット選択複数可コントロール
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl addressControl;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private Button closeButton;

        /// <summary>
        /// OKボタン
        /// </summary>
        private Button okButton;

        /// <summary>
        /// 選択ユニットラベル
        /// </summary>
        private Label selectedUnitLabel;

        /// <summary>
        /// コントロール配置用パネル
        /// </summary>
        private Panel unitPanel;

        /// <summary>
        /// コントロール配置用パネル
        /// </summary>
        private Panel unitLinePanel;

        /// <summary>
        /// コントロール配置用パネル
        /// </summary>
        private Panel buttonPanel;

        /// <summary>
        /// コントロール配置用パネル
        /// </summary>
        private Panel captionPanel;

        /// <summary>
        /// コントロール配置用パネル
        /// </summary>
        private Panel captionLinePanel;

        /// <summary>
        /// キャプションラベル
        /// </summary>
        private Label captionLabel;

        /// <summary>
        /// ユニットリブート実行ラジオグループ
        /// </summary>
        private Label radioGroupLabel;

        /// <summary>
        /// 説明ラベル
        /// </summary>
        private Label descriptionLabel;

        /// <summary>
        /// ラジオボタンイメージリスト
        /// </summary>
        private ImageList radioImageList;

        /// <summary>
        /// 選択されたアドレス一覧
        /// </summary>
        public IEnumerable<int> SelectedAddressList { get { return addressControl.AddressList; } }

        /// <summary>
        /// 選択済みユニットアドレス一覧
        /// </summary>
        private IEnumerable<int> _Addresses = new List<int>();

        /// <summary>
        /// ユニットリブート機能実行フォームコンストラクタ
        /// </summary>
        public UnitRebootForm()
        {
            // The radio handlers are already attached here, so the Checked changes below can run
            // UnitRadioButton_CheckedChanged.
            InitializeComponent();

            allRadioButton.Checked = false;
            individualRadioButton.Checked = true;

            // Index 0 is the unchecked image and 1 the checked one, as keyed in
            // InitializeComponent.
            allRadioButton.ImageIndex = 0;
            individualRadioButton.ImageIndex = 1;

            // Stays disabled until AddressControl_CheckedChanged sees at least one address.
            okButton.Enabled = false;

            addressControl.AddressList = new List<int>();
        }

        /// <summary>
        /// ユニット種類ラジオボタンチェック状態イベントハンドラ
        /// </summary>
        private void UnitRadioButton_CheckedChanged(object a, EventArgs b)
        {
            // Both buttons raise this event on a switch: the one losing its check and the one
            // gaining it.
            var radioButton = a as RadioButton;
            // Returning for the unchecked button means each switch is handled once, by the newly
            // checked button.
            if (!radioButton.Checked) return;

            if (radioButton.Equals(allRadioButton))//全ユニットを選択した場合
            {
                // ToList copies the list, so replacing AddressList below does not alter the saved
                // individual picks.
                _Addresses = addressControl.AddressList.Select(h => h).ToList();
                // Range(51, 50) yields 51 through 100, the same range as ButtonStart 51 and
                // ButtonCount 50.
                addressControl.AddressList = Enumerable.Range(51, 50).ToList();
                addressControl.CanUserChenged = false;

                allRadioButton.ImageIndex = 1;
                individualRadioButton.ImageIndex = 0;
            }
            else
            {
                addressControl.CanUserChenged = true;
                // Restores a copy of the saved picks, so later edits leave _Addresses unchanged
                // for the next switch.
                addressControl.AddressList = _Addresses.ToList();

                allRadioButton.ImageIndex = 0;
                individualRadioButton.ImageIndex = 1;
            }
        }

        /// <summary>
        /// ユニット選択チェック状態イベントハンドラ
        /// </summary>
        private void AddressControl_CheckedChanged(object a, EventArgs b)
        {
            // An empty list gives Count() of 0, so OK is disabled.
            okButton.Enabled = addressControl.AddressList.Count() > 0;
        }

        /// <summary>
        /// OKボタンクリックイベントハンドラ
        /// </summary>
        private void OkButton_Click(object a, EventArgs b)
        {
            // Setting DialogResult on a modal form closes it; the caller then reads
            // SelectedAddressList.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 閉じるボタンイベントハンドラ
        /// </summary>
        private void CloseButton_Click(object a, EventArgs b)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// コントロールリソース破棄の明示的な呼び出しを行う
        /// </summary>
        /// <param name="disposing">破棄を始める時はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds radioImageList, so disposing it frees the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面を初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager a = new System.ComponentModel.ComponentResourceManager(typeof(UnitRebootForm));
            this.unitPanel = new Panel();
            this.radioGroupLabel = new Label();
            this.unitLinePanel = new Panel();
            this.addressControl = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.MultiSelectAddressControl();
            this.selectedUnitLabel = new Label();
            this.allRadioButton = new RadioButton();
            this.radioImageList = new ImageList(this.components);
            this.individualRadioButton = new RadioButton();
            this.okButton = new Button();
            this.closeButton = new Button();
            this.buttonPanel = new Panel();
            this.captionPanel = new Panel();
            this.descriptionLabel = new Label();
            this.captionLabel = new Label();
            this.captionLinePanel = new Panel();
            this.unitPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.captionPanel.SuspendLayout();
            this.SuspendLayout();
            a.ApplyResources(this.unitPanel, "jkr");
            this.unitPanel.Controls.Add(this.radioGroupLabel);
            this.unitPanel.Controls.Add(this.unitLinePanel);
            this.unitPanel.Controls.Add(this.addressControl);
            this.unitPanel.Controls.Add(this.selectedUnitLabel);
            this.unitPanel.Controls.Add(this.allRadioButton);
            this.unitPanel.Controls.Add(this.individualRadioButton);
            this.unitPanel.Name = "jkr";
            a.ApplyResources(this.radioGroupLabel, "jkx");
            this.radioGroupLabel.Name = "jkx";
            this.unitLinePanel.BackColor = System.Drawing.Color.Black;
            a.ApplyResources(this.unitLinePanel, "jks");
            this.unitLinePanel.Name = "jks";
            a.ApplyResources(this.addressControl, "jkn");
            this.addressControl.ButtonColumn = 10;
            this.addressControl.ButtonCount = 50;
            this.addressControl.ButtonMargin = new System.Drawing.Size(2, 2);
            this.addressControl.ButtonSize = new System.Drawing.Size(40, 25);
            this.addressControl.ButtonStart = 51;
            this.addressControl.Name = "jkn";
            this.addressControl.CheckedChanged += new EventHandler(AddressControl_CheckedChanged);
            a.ApplyResources(this.selectedUnitLabel, "jkq");
            this.selectedUnitLabel.Name = "jkq";
            a.ApplyResources(this.allRadioButton, "jkm");
            this.allRadioButton.ImageList = this.radioImageList;
            this.allRadioButton.Name = "jkm";
            this.allRadioButton.UseVisualStyleBackColor = true;
            this.allRadioButton.CheckedChanged += new EventHandler(UnitRadioButton_CheckedChanged);
            this.radioImageList.ImageStream = ((ImageListStreamer)(a.GetObject("jkz.ImageStream")));
            this.radioImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.radioImageList.Images.SetKeyName(0, "Unit_unchecked.png");
            this.radioImageList.Images.SetKeyName(1, "Unit_checked.png");
            a.ApplyResources(this.individualRadioButton, "jkl");
            this.individualRadioButton.ImageList = this.radioImageList;
            this.individualRadioButton.Name = "jkl";
            this.individualRadioButton.UseVisualStyleBackColor = true;
            this.individualRadioButton.CheckedChanged += new EventHandler(UnitRadioButton_CheckedChanged);
            a.ApplyResources(this.okButton, "jkp");
            this.okButton.Name = "jkp";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(OkButton_Click);
            a.ApplyResources(this.closeButton, "jko");
            this.closeButton.Name = "jko";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(CloseButton_Click);
            a.ApplyResources(this.buttonPanel, "jkt");
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Name = "jkt";
            a.ApplyResources(this.captionPanel, "jku");
            this.captionPanel.Controls.Add(this.descriptionLabel);
            this.captionPanel.Controls.Add(this.captionLabel);
            this.captionPanel.Controls.Add(this.captionLinePanel);
            this.captionPanel.Name = "jku";
            a.ApplyResources(this.descriptionLabel, "jky");
            this.descriptionLabel.Name = "jky";
            a.ApplyResources(this.captionLabel, "jkw");
            this.captionLabel.Name = "jkw";
            this.captionLinePanel.BackColor = System.Drawing.Color.Black;
            a.ApplyResources(this.captionLinePanel, "jkv");
            this.captionLinePanel.Name = "jkv";
            this.AutoScaleMode = AutoScaleMode.None;
            a.ApplyResources(this, "$this");
            this.Controls.Add(this.captionPanel);
            this.Controls.Add(this.unitPanel);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "UnitRebootForm";
            this.unitPanel.ResumeLayout(false);
            this.unitPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.captionPanel.ResumeLayout(false);
            this.captionPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
