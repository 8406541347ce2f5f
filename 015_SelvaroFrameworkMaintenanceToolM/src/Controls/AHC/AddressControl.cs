/*
 * Lets the user choose one device address for a numbered COM slot. A combo box picks an attribute,
 * and only NonApplicable unlocks a three-digit numeric box and a button that opens a selection
 * dialog. Initialize must be called first: it fills the combo and binds a ConnectionSettingModel.
 * After that, attribute changes, dialog choices and validated typing all write into that same
 * model and set IsChanged. A rejected address is cleared, the box turns pink and AddressError is
 * raised.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// AHC対象アドレスコントロール
    /// </summary>
    public class AddressControl : UserControl
    {
        /// <summary>
        /// アドレス変更イベントハンドラー
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">入力チェックイベントデータ</param>
        public delegate void ChangeAddressEventHandler(object sender, CancelEventArgs e);

        /// <summary>
        /// アドレス入力値エラーイベント
        /// </summary>
        public event ChangeAddressEventHandler AddressError;

        /// <summary>
        /// COMNo
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 接続設定
        /// </summary>
        public ConnectionSettingModel ConnectionSetting { get; private set; }

        /// <summary>
        /// AddressControl クラスのインスタンスを初期化します。
        /// </summary>
        public AddressControl()
        {
            InitializeComponent();
            // Gives the event handlers a model to write into even before Initialize supplies one.
            ConnectionSetting = new ConnectionSettingModel();
        }

        /// <summary>
        /// AddressControl クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="connectionSetting">接続設定</param>
        public void Initialize(ConnectionSettingModel connectionSetting, int no, bool isChanged = false)
        {
            // No is later passed to AHCComInformation.GetDisplayName when the selection dialog
            // opens.
            this.No = no;
            // Clearing first keeps repeated Initialize calls from piling up duplicate entries;
            // Choice and NonApplicable are always the first two items.
            attributeComboBox.Items.Clear();
            attributeComboBox.Items.Add(AttributeCodes.Choice);
            attributeComboBox.Items.Add(AttributeCodes.NonApplicable);
            if (connectionSetting != null)
            {
                // The model is replaced before SelectedItem is set, because setting it fires
                // attributeComboBox_SelectedIndexChanged, which writes into ConnectionSetting.
                this.ConnectionSetting = connectionSetting;
                if (connectionSetting.AttributeName == AttributeCodes.NonApplicable.ToString())
                {
                    attributeComboBox.SelectedItem = AttributeCodes.NonApplicable;
                }
                else
                {
                    // Any other saved attribute name is added as a third item so it can be shown
                    // as selected.
                    attributeComboBox.Items.Add(connectionSetting.AttributeName);
                    attributeComboBox.SelectedItem = connectionSetting.AttributeName;
                }
                this.addressTextBox.Text = connectionSetting.Address.ToString();
            }
            else
            {
                // Same order as above: the fresh model must be in place before the selection
                // change handler runs.
                this.ConnectionSetting = new ConnectionSettingModel();
                attributeComboBox.SelectedItem = AttributeCodes.Choice;
                this.addressTextBox.Text = "";
            }
            // Runs last because the selection change handler above has already forced IsChanged to
            // true; this restores the caller's value.
            this.ConnectionSetting.IsChanged = isChanged;
        }

        #region イベント

        /// <summary>
        /// 属性/アドレスコンボボックスを更新します。
        /// </summary>
        /// <param name="attribute">属性</param>
        /// <param name="addressText">アドレス</param>
        private void UpdateAttributeAndAddress(int attribute, string addressText)
        {
            // Whether the combo can be used at all follows the model's IsAttributeAvailable flag.
            this.attributeComboBox.Enabled = this.ConnectionSetting.IsAttributeAvailable;
            // Only NonApplicable allows a hand-set address; any other attribute greys out and
            // locks both the box and the button.
            if (attribute == (int)AttributeCodes.NonApplicable)
            {
                this.addressTextBox.Enabled = true;
                this.setAddressButton.Enabled = true;
                this.addressTextBox.Text = addressText;
                // While editable, the box is pink whenever the model reports the address as not
                // available.
                if (this.ConnectionSetting.IsAddressAvailable)
                {
                    this.addressTextBox.BackColor = Color.White;
                }
                else
                {
                    this.addressTextBox.BackColor = Color.LightPink;
                }
            }
            else
            {
                this.addressTextBox.BackColor = SystemColors.Control;
                this.addressTextBox.Enabled = false;
                this.setAddressButton.Enabled = false;
            }
        }

        /// <summary>
        /// 属性コンボボックス変更イベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void attributeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem may be an AttributeCodes value or a plain string, so its ToString text
            // is mapped back to a code by the model.
            var attributeCode = this.ConnectionSetting.GetAttributeCode(((ComboBox)sender).SelectedItem.ToString());
            this.ConnectionSetting.AttributeCode = attributeCode;
            this.ConnectionSetting.IsChanged = true;
            // The current box text is passed on, so switching attributes keeps whatever address
            // was typed.
            UpdateAttributeAndAddress(attributeCode, this.addressTextBox.Text);
        }

        /// <summary>
        /// 設定ボタンが押下されたイベントハンドラです。
        /// AHC一覧画面に遷移し、対象を選択します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void setAddressButton_Click(object sender, EventArgs e)
        {
            var ahcSelectAddress = new AHCSelectAddressForm();
            var oldAddress = new List<int>();
            int addresInt = 0;
            // A numeric box value becomes the dialog's single preselected address; empty or
            // non-numeric text opens it with an empty list.
            if (int.TryParse(this.addressTextBox.Text, out addresInt))
            {
                oldAddress.Add(addresInt);
            }
            // 対象選択画面 モーダル表示
            if (ahcSelectAddress.ShowSetAddressForm(this, AHCComInformation.GetDisplayName(this.No), false, ref oldAddress) == DialogResult.OK)
            {
                //決定?
                if (ahcSelectAddress.AddressList.Count > 0)
                {
                    //決定時
                    this.addressTextBox.Text = ahcSelectAddress.AddressList[0].ToString();
                    // Only the first returned address is used, since this control holds one
                    // address.
                    ConnectionSetting.Address = ahcSelectAddress.AddressList[0].ToString(); //保存用に記憶
                    ConnectionSetting.IsChanged = true;
                    this.addressTextBox.BackColor = Color.White;
                }
                else
                {
                    this.addressTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// アドレスの数値入力イベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void addressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit characters and Backspace get through; Handled drops every other key character.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"[0-9]") && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// アドレスのフォーカスアウトイベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void addressTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mono validates every box of the form when it closes, disabled ones too; on Windows a disabled box (a slot not set to
            // NonApplicable) never takes the focus, so it is never validated.
            if (!((TextBox)sender).Enabled)
            {
                return;
            }
            // TryParse sets check to 0 whenever parsing fails. For example, "12" stores "12",
            // while an empty box stores "0" here until the branch below clears it.
            var text = ((TextBox)sender).Text;
            int check = 999;
            int.TryParse(text, out check);
            // The attribute is written back together with the address, so the availability check
            // below sees both values.
            var itemAttribute = this.ConnectionSetting.GetAttributeCode(attributeComboBox.SelectedItem.ToString());
            this.ConnectionSetting.Address = check.ToString();
            this.ConnectionSetting.AttributeCode = itemAttribute;
            this.ConnectionSetting.IsChanged = true;
            // Empty text is rejected even when the model would accept its stored value.
            if (text != string.Empty && this.ConnectionSetting.IsAddressAvailable)
            {
                ((TextBox)sender).BackColor = Color.White;
            }
            else
            {
                ((TextBox)sender).Text = "";
                // Replaces the "0" stored above, so a rejected entry leaves no address in the
                // model.
                this.ConnectionSetting.Address = "";
                ((TextBox)sender).BackColor = Color.LightPink;
                if (this.AddressError != null)
                {
                    // The same CancelEventArgs is passed on, so a subscriber can set Cancel to
                    // keep the focus in the box.
                    this.AddressError(this, e);
                }
            }
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.setAddressButton = new System.Windows.Forms.Button();
            this.attributeComboBox = new System.Windows.Forms.ComboBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // setAddressButton
            // 
            this.setAddressButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.setAddressButton.Location = new System.Drawing.Point(220, -1);
            this.setAddressButton.Name = "setAddressButton";
            this.setAddressButton.Size = new System.Drawing.Size(100, 31);
            this.setAddressButton.TabIndex = 60;
            this.setAddressButton.Text = "設定";
            this.setAddressButton.UseVisualStyleBackColor = true;
            this.setAddressButton.Click += new System.EventHandler(this.setAddressButton_Click);
            // 
            // attributeComboBox
            // 
            this.attributeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attributeComboBox.FormattingEnabled = true;
            this.attributeComboBox.Location = new System.Drawing.Point(0, 3);
            this.attributeComboBox.Name = "attributeComboBox";
            this.attributeComboBox.Size = new System.Drawing.Size(115, 20);
            this.attributeComboBox.TabIndex = 58;
            this.attributeComboBox.SelectedIndexChanged += new System.EventHandler(this.attributeComboBox_SelectedIndexChanged);
            // 
            // addressTextBox
            // 
            this.addressTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.addressTextBox.Enabled = false;
            this.addressTextBox.Location = new System.Drawing.Point(153, 4);
            this.addressTextBox.MaxLength = 3;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(50, 19);
            this.addressTextBox.TabIndex = 59;
            this.addressTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.addressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addressTextBox_KeyPress);
            this.addressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.addressTextBox_Validating);
            // 
            // AddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.setAddressButton);
            this.Controls.Add(this.attributeComboBox);
            this.Controls.Add(this.addressTextBox);
            this.Name = "AddressControl";
            this.Size = new System.Drawing.Size(322, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent; the box starts disabled and accepts at most three
        /// characters.
        /// </summary>
        private System.Windows.Forms.Button setAddressButton;
        private System.Windows.Forms.ComboBox attributeComboBox;
        private System.Windows.Forms.TextBox addressTextBox;
    }
}
