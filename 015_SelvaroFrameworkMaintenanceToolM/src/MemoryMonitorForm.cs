/*
 * Lets the user enter a hexadecimal memory address for the unit given at construction, read the
 * value at it through MemoryMonitor, and show that value read-only. The address comes from the
 * keyboard, filtered in KeyPress and Validating, or from the on-screen hex keypad, whose buttons
 * all share button_Click. The constructor sets the address length limit from the unit's
 * attributes. The read handler and the keypad both rely on that limit: the read handler pads to
 * it, and the keypad stops at it. The read handler passes any command exchange it gets back to
 * MainteAppliCommon.DispCommand for display.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メモリ参照画面のフォームクラス
    /// </summary>
    public class MemoryMonitorForm : Form
    {
        //------------------------------------------------------
        // Private メンバ変数
        //------------------------------------------------------
        /// <summary>
        /// 実行機能クラス
        /// </summary>
        private MemoryMonitor _executer = null;
        /// <summary>
        /// Unit address taken from the constructor; it is the first argument of every SendMonitor
        /// call.
        /// </summary>
        private int _addr = 0;

        //------------------------------------------------------
        // Public メソッド
        //------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addr">ユニットアドレス</param>
        public MemoryMonitorForm(int addr)
        {
            InitializeComponent();

            _addr = addr;
            // The executer and the unit attribute lookup below both use the same shared
            // MainProcess.mtNetLibrary instance.
            _executer = new MemoryMonitor(MainProcess.mtNetLibrary);

            // Each keypad button's Tag holds the character button_Click appends; the BS button has
            // no Tag and is recognised by identity instead.
            _buttonNum0.Tag = "0";
            _buttonNum1.Tag = "1";
            _buttonNum2.Tag = "2";
            _buttonNum3.Tag = "3";
            _buttonNum4.Tag = "4";
            _buttonNum5.Tag = "5";
            _buttonNum6.Tag = "6";
            _buttonNum7.Tag = "7";
            _buttonNum8.Tag = "8";
            _buttonNum9.Tag = "9";
            _buttonNumA.Tag = "A";
            _buttonNumB.Tag = "B";
            _buttonNumC.Tag = "C";
            _buttonNumD.Tag = "D";
            _buttonNumE.Tag = "E";
            _buttonNumF.Tag = "F";

            // MaxLength becomes 8 when IsMemoryExpansion is set and 6 otherwise, replacing the
            // designer value of 6. It is also the padding width in buttonSearch_Click and the
            // keypad's length cap.
            var unitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[addr];
            _textBoxAddress.MaxLength = unitAttribute.IsMemoryExpansion ? 8 : 6;
        }

        //------------------------------------------------------
        // Private メソッド
        //------------------------------------------------------
        // フォーム イベント
        //------------------------------------------------------
        private void MemoryMonitorForm_Load(object sender, System.EventArgs e)
        {
            DpiSetting.ResetFontSize(this);
        }

        //------------------------------------------------------
        // クリックイベント（読み込みボタン）
        //------------------------------------------------------
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // An empty address only shows a warning; no request is sent.
            if(_textBoxAddress.Text.Length <= 0)
            {
                MessageBox.Show(this, Resources.MemoryType001, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Left-pads with zeros to MaxLength, so "1A" with a limit of 6 becomes "00001A". The
            // box itself is updated, so the user sees the exact address sent.
            _textBoxAddress.Text = _textBoxAddress.Text.PadLeft(_textBoxAddress.MaxLength, '0');

            // Disabling the form blocks further input while the send runs on the UI thread; the
            // finally block re-enables it even if SendMonitor throws.
            Enabled = false;

            try
            {
                string retValue;
                ManualCommandModel command;

                var result = _executer.SendMonitor(_addr, _textBoxAddress.Text, out retValue, out command);
                
                // The exchanged command is shown whenever one comes back, even when the read
                // failed.
                if(command != null)
                {
                    MainteAppliCommon.DispCommand(command.FromAddress, command.ToAddress, command.TxCommand, command.RxCommands);
                }

                // On failure the value box keeps whatever it showed before.
                if (result == true)
                {
                    _textBoxValue.Text = retValue;
                }
            }
            finally
            {
                Enabled = true;
            }
        }

        //------------------------------------------------------
        // クリックイベント（キャンセルボタン）
        //------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //------------------------------------------------------
        // クリックイベント
        //------------------------------------------------------
        private void button_Click(object sender, EventArgs e)
        {
            // Shared click handler for all seventeen keypad buttons.
            var button = sender as Button;

            if (button == null)
            {
                return;
            }

            // Backspace removes the last character and does nothing on an empty box.
            if (button == _buttonNumBS)
            {
                if (_textBoxAddress.Text.Length > 0)
                {
                    _textBoxAddress.Text = _textBoxAddress.Text.Remove(_textBoxAddress.Text.Length - 1);
                }
            }
            else
            {
                // MaxLength limits only what the user types, not text set in code, so the keypad
                // enforces the limit here.
                if (_textBoxAddress.Text.Length < _textBoxAddress.MaxLength)
                {
                    if (button.Tag is string)
                    {
                        _textBoxAddress.Text += (string)button.Tag;
                    }
                }
            }
        }

        //------------------------------------------------------
        // KeyPressイベント
        //------------------------------------------------------
        private void textBoxAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uppercasing before the check means a typed "a" is accepted and inserted as "A".
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];

            // Control characters such as Backspace pass through; any other character that is not a
            // hex digit is discarded.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9A-F]") == false && char.IsControl(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        //------------------------------------------------------
        // Validatingイベント
        //------------------------------------------------------
        private void textBoxAddress_Validating(object sender, CancelEventArgs e)
        {
            // Pasted text skips KeyPress, so on validation the text is uppercased and every
            // non-hex character is stripped, e.g. "1a-2g" becomes "1A2".
            _textBoxAddress.Text = _textBoxAddress.Text.ToUpper();
            _textBoxAddress.Text = Regex.Replace(_textBoxAddress.Text, "[^0-9A-F]", "");
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, not from
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// このメソッドを編集しないでください
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.convexPanel = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ConvexPanel();
            this._buttonNumBS = new System.Windows.Forms.Button();
            this._buttonNumF = new System.Windows.Forms.Button();
            this._buttonNumE = new System.Windows.Forms.Button();
            this._buttonNumD = new System.Windows.Forms.Button();
            this._buttonNumC = new System.Windows.Forms.Button();
            this._buttonNumB = new System.Windows.Forms.Button();
            this._buttonNumA = new System.Windows.Forms.Button();
            this._buttonNum9 = new System.Windows.Forms.Button();
            this._buttonNum8 = new System.Windows.Forms.Button();
            this._buttonNum7 = new System.Windows.Forms.Button();
            this._buttonNum6 = new System.Windows.Forms.Button();
            this._buttonNum5 = new System.Windows.Forms.Button();
            this._buttonNum4 = new System.Windows.Forms.Button();
            this._buttonNum3 = new System.Windows.Forms.Button();
            this._buttonNum2 = new System.Windows.Forms.Button();
            this._buttonNum1 = new System.Windows.Forms.Button();
            this._buttonNum0 = new System.Windows.Forms.Button();
            this._textBoxAddress = new System.Windows.Forms.TextBox();
            this._labelAddress = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._labelValue = new System.Windows.Forms.Label();
            this._textBoxValue = new System.Windows.Forms.TextBox();
            this._buttonSearch = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this.convexPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // convexPanel
            // 
            this.convexPanel.Controls.Add(this._buttonNumBS);
            this.convexPanel.Controls.Add(this._buttonNumF);
            this.convexPanel.Controls.Add(this._buttonNumE);
            this.convexPanel.Controls.Add(this._buttonNumD);
            this.convexPanel.Controls.Add(this._buttonNumC);
            this.convexPanel.Controls.Add(this._buttonNumB);
            this.convexPanel.Controls.Add(this._buttonNumA);
            this.convexPanel.Controls.Add(this._buttonNum9);
            this.convexPanel.Controls.Add(this._buttonNum8);
            this.convexPanel.Controls.Add(this._buttonNum7);
            this.convexPanel.Controls.Add(this._buttonNum6);
            this.convexPanel.Controls.Add(this._buttonNum5);
            this.convexPanel.Controls.Add(this._buttonNum4);
            this.convexPanel.Controls.Add(this._buttonNum3);
            this.convexPanel.Controls.Add(this._buttonNum2);
            this.convexPanel.Controls.Add(this._buttonNum1);
            this.convexPanel.Controls.Add(this._buttonNum0);
            this.convexPanel.Controls.Add(this._textBoxAddress);
            this.convexPanel.Controls.Add(this._labelAddress);
            this.convexPanel.Location = new System.Drawing.Point(18, 17);
            this.convexPanel.Margin = new System.Windows.Forms.Padding(4);
            this.convexPanel.Name = "convexPanel";
            this.convexPanel.Size = new System.Drawing.Size(612, 107);
            this.convexPanel.TabIndex = 0;
            // 
            // _buttonNumBS
            // 
            this._buttonNumBS.Location = new System.Drawing.Point(501, 59);
            this._buttonNumBS.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumBS.Name = "_buttonNumBS";
            this._buttonNumBS.Size = new System.Drawing.Size(99, 30);
            this._buttonNumBS.TabIndex = 18;
            this._buttonNumBS.TabStop = false;
            this._buttonNumBS.Text = "BS";
            this._buttonNumBS.UseVisualStyleBackColor = true;
            this._buttonNumBS.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumF
            // 
            this._buttonNumF.Location = new System.Drawing.Point(459, 59);
            this._buttonNumF.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumF.Name = "_buttonNumF";
            this._buttonNumF.Size = new System.Drawing.Size(25, 30);
            this._buttonNumF.TabIndex = 17;
            this._buttonNumF.TabStop = false;
            this._buttonNumF.Text = "F";
            this._buttonNumF.UseVisualStyleBackColor = true;
            this._buttonNumF.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumE
            // 
            this._buttonNumE.Location = new System.Drawing.Point(431, 59);
            this._buttonNumE.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumE.Name = "_buttonNumE";
            this._buttonNumE.Size = new System.Drawing.Size(25, 30);
            this._buttonNumE.TabIndex = 16;
            this._buttonNumE.TabStop = false;
            this._buttonNumE.Text = "E";
            this._buttonNumE.UseVisualStyleBackColor = true;
            this._buttonNumE.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumD
            // 
            this._buttonNumD.Location = new System.Drawing.Point(403, 59);
            this._buttonNumD.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumD.Name = "_buttonNumD";
            this._buttonNumD.Size = new System.Drawing.Size(25, 30);
            this._buttonNumD.TabIndex = 15;
            this._buttonNumD.TabStop = false;
            this._buttonNumD.Text = "D";
            this._buttonNumD.UseVisualStyleBackColor = true;
            this._buttonNumD.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumC
            // 
            this._buttonNumC.Location = new System.Drawing.Point(375, 59);
            this._buttonNumC.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumC.Name = "_buttonNumC";
            this._buttonNumC.Size = new System.Drawing.Size(25, 30);
            this._buttonNumC.TabIndex = 14;
            this._buttonNumC.TabStop = false;
            this._buttonNumC.Text = "C";
            this._buttonNumC.UseVisualStyleBackColor = true;
            this._buttonNumC.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumB
            // 
            this._buttonNumB.Location = new System.Drawing.Point(347, 59);
            this._buttonNumB.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumB.Name = "_buttonNumB";
            this._buttonNumB.Size = new System.Drawing.Size(25, 30);
            this._buttonNumB.TabIndex = 13;
            this._buttonNumB.TabStop = false;
            this._buttonNumB.Text = "B";
            this._buttonNumB.UseVisualStyleBackColor = true;
            this._buttonNumB.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNumA
            // 
            this._buttonNumA.Location = new System.Drawing.Point(319, 59);
            this._buttonNumA.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNumA.Name = "_buttonNumA";
            this._buttonNumA.Size = new System.Drawing.Size(25, 30);
            this._buttonNumA.TabIndex = 12;
            this._buttonNumA.TabStop = false;
            this._buttonNumA.Text = "A";
            this._buttonNumA.UseVisualStyleBackColor = true;
            this._buttonNumA.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum9
            // 
            this._buttonNum9.Location = new System.Drawing.Point(291, 59);
            this._buttonNum9.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum9.Name = "_buttonNum9";
            this._buttonNum9.Size = new System.Drawing.Size(25, 30);
            this._buttonNum9.TabIndex = 11;
            this._buttonNum9.TabStop = false;
            this._buttonNum9.Text = "9";
            this._buttonNum9.UseVisualStyleBackColor = true;
            this._buttonNum9.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum8
            // 
            this._buttonNum8.Location = new System.Drawing.Point(263, 59);
            this._buttonNum8.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum8.Name = "_buttonNum8";
            this._buttonNum8.Size = new System.Drawing.Size(25, 30);
            this._buttonNum8.TabIndex = 10;
            this._buttonNum8.TabStop = false;
            this._buttonNum8.Text = "8";
            this._buttonNum8.UseVisualStyleBackColor = true;
            this._buttonNum8.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum7
            // 
            this._buttonNum7.Location = new System.Drawing.Point(235, 59);
            this._buttonNum7.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum7.Name = "_buttonNum7";
            this._buttonNum7.Size = new System.Drawing.Size(25, 30);
            this._buttonNum7.TabIndex = 9;
            this._buttonNum7.TabStop = false;
            this._buttonNum7.Text = "7";
            this._buttonNum7.UseVisualStyleBackColor = true;
            this._buttonNum7.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum6
            // 
            this._buttonNum6.Location = new System.Drawing.Point(207, 59);
            this._buttonNum6.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum6.Name = "_buttonNum6";
            this._buttonNum6.Size = new System.Drawing.Size(25, 30);
            this._buttonNum6.TabIndex = 8;
            this._buttonNum6.TabStop = false;
            this._buttonNum6.Text = "6";
            this._buttonNum6.UseVisualStyleBackColor = true;
            this._buttonNum6.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum5
            // 
            this._buttonNum5.Location = new System.Drawing.Point(179, 59);
            this._buttonNum5.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum5.Name = "_buttonNum5";
            this._buttonNum5.Size = new System.Drawing.Size(25, 30);
            this._buttonNum5.TabIndex = 7;
            this._buttonNum5.TabStop = false;
            this._buttonNum5.Text = "5";
            this._buttonNum5.UseVisualStyleBackColor = true;
            this._buttonNum5.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum4
            // 
            this._buttonNum4.Location = new System.Drawing.Point(151, 59);
            this._buttonNum4.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum4.Name = "_buttonNum4";
            this._buttonNum4.Size = new System.Drawing.Size(25, 30);
            this._buttonNum4.TabIndex = 6;
            this._buttonNum4.TabStop = false;
            this._buttonNum4.Text = "4";
            this._buttonNum4.UseVisualStyleBackColor = true;
            this._buttonNum4.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum3
            // 
            this._buttonNum3.Location = new System.Drawing.Point(123, 59);
            this._buttonNum3.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum3.Name = "_buttonNum3";
            this._buttonNum3.Size = new System.Drawing.Size(25, 30);
            this._buttonNum3.TabIndex = 5;
            this._buttonNum3.TabStop = false;
            this._buttonNum3.Text = "3";
            this._buttonNum3.UseVisualStyleBackColor = true;
            this._buttonNum3.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum2
            // 
            this._buttonNum2.Location = new System.Drawing.Point(95, 59);
            this._buttonNum2.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum2.Name = "_buttonNum2";
            this._buttonNum2.Size = new System.Drawing.Size(25, 30);
            this._buttonNum2.TabIndex = 4;
            this._buttonNum2.TabStop = false;
            this._buttonNum2.Text = "2";
            this._buttonNum2.UseVisualStyleBackColor = true;
            this._buttonNum2.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum1
            // 
            this._buttonNum1.Location = new System.Drawing.Point(67, 59);
            this._buttonNum1.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum1.Name = "_buttonNum1";
            this._buttonNum1.Size = new System.Drawing.Size(25, 30);
            this._buttonNum1.TabIndex = 3;
            this._buttonNum1.TabStop = false;
            this._buttonNum1.Text = "1";
            this._buttonNum1.UseVisualStyleBackColor = true;
            this._buttonNum1.Click += new EventHandler(this.button_Click);
            // 
            // _buttonNum0
            // 
            this._buttonNum0.Location = new System.Drawing.Point(39, 59);
            this._buttonNum0.Margin = new System.Windows.Forms.Padding(4);
            this._buttonNum0.Name = "_buttonNum0";
            this._buttonNum0.Size = new System.Drawing.Size(25, 30);
            this._buttonNum0.TabIndex = 2;
            this._buttonNum0.TabStop = false;
            this._buttonNum0.Text = "0";
            this._buttonNum0.UseVisualStyleBackColor = true;
            this._buttonNum0.Click += new EventHandler(this.button_Click);
            // 
            // _textBoxAddress
            // 
            this._textBoxAddress.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._textBoxAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._textBoxAddress.Location = new System.Drawing.Point(100, 17);
            this._textBoxAddress.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxAddress.MaxLength = 6;
            this._textBoxAddress.Name = "_textBoxAddress";
            this._textBoxAddress.Size = new System.Drawing.Size(148, 22);
            this._textBoxAddress.TabIndex = 1;
            this._textBoxAddress.KeyPress += new KeyPressEventHandler(this.textBoxAddress_KeyPress);
            this._textBoxAddress.Validating += new CancelEventHandler(this.textBoxAddress_Validating);
            // 
            // _labelAddress
            // 
            this._labelAddress.AutoSize = true;
            this._labelAddress.Location = new System.Drawing.Point(4, 19);
            this._labelAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelAddress.Name = "_labelAddress";
            this._labelAddress.Size = new System.Drawing.Size(88, 16);
            this._labelAddress.TabIndex = 0;
            this._labelAddress.Text = "慚Ｆメモリアドレス";
            // 
            // _labelValue
            // 
            this._labelValue.AutoSize = true;
            this._labelValue.Location = new System.Drawing.Point(33, 136);
            this._labelValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelValue.Name = "_labelValue";
            this._labelValue.Size = new System.Drawing.Size(77, 16);
            this._labelValue.TabIndex = 19;
            this._labelValue.Text = "慚Ｆメモリ値";
            // 
            // _textBoxValue
            // 
            this._textBoxValue.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this._textBoxValue.Location = new System.Drawing.Point(118, 134);
            this._textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this._textBoxValue.Name = "_textBoxValue";
            this._textBoxValue.ReadOnly = true;
            this._textBoxValue.Size = new System.Drawing.Size(500, 22);
            this._textBoxValue.TabIndex = 20;
            this._textBoxValue.TabStop = false;
            // 
            // _buttonSearch
            // 
            this._buttonSearch.Location = new System.Drawing.Point(13, 172);
            this._buttonSearch.Margin = new System.Windows.Forms.Padding(4);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.Size = new System.Drawing.Size(120, 30);
            this._buttonSearch.TabIndex = 21;
            this._buttonSearch.Text = "読み込み";
            this._buttonSearch.UseVisualStyleBackColor = true;
            this._buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // _buttonCancel
            // 
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(510, 172);
            this._buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(120, 30);
            this._buttonCancel.TabIndex = 22;
            this._buttonCancel.Text = "閉じる";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // MemoryMonitorForm
            // 
            this.AcceptButton = this._buttonSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(649, 214);
            this.ControlBox = false;
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonSearch);
            this.Controls.Add(this._textBoxValue);
            this.Controls.Add(this._labelValue);
            this.Controls.Add(this.convexPanel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoryMonitorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メモリ参照";
            this.Load += new System.EventHandler(this.MemoryMonitorForm_Load);
            this.convexPanel.ResumeLayout(false);
            this.convexPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container created in InitializeComponent for components such as bindingSource; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ConvexPanel convexPanel;
        private Button _buttonNum0;
        private TextBox _textBoxAddress;
        private Label _labelAddress;
        private BindingSource bindingSource;
        private Button _buttonNumBS;
        private Button _buttonNumF;
        private Button _buttonNumE;
        private Button _buttonNumD;
        private Button _buttonNumC;
        private Button _buttonNumB;
        private Button _buttonNumA;
        private Button _buttonNum9;
        private Button _buttonNum8;
        private Button _buttonNum7;
        private Button _buttonNum6;
        private Button _buttonNum5;
        private Button _buttonNum4;
        private Button _buttonNum3;
        private Button _buttonNum2;
        private Button _buttonNum1;
        private Label _labelValue;
        private TextBox _textBoxValue;
        private Button _buttonSearch;
        private Button _buttonCancel;
    }
}
