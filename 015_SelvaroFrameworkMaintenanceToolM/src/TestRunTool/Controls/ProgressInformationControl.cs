/*
 * A one-row WinForms status line for a single function: its text on the left, then a percentage
 * label and a progress bar, with a marker image shown only while running. Setting ProgressValue,
 * State or NgAddressList redraws through Paint, which chooses what to show from the current state
 * alone. Finishing with NG pins the value at 100 and registers the label with the shared
 * Flickerer, so it blinks red and white every 500 ms until the control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using C1.Win.C1Input;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls
{
    public class ProgressInformationControl : UserControl
    {
        /// <summary>処理中に提示する%表示が完了を意味する際の文字列。</summary>
        private string progressOKString;
        /// <summary>
        /// labelFunctionContent is a WordwrapLabel, so writing this also resizes that label's
        /// height to fit the wrapped text.
        /// </summary>
        public string FunctionText { get { return labelFunctionContent.Text; } set { labelFunctionContent.Text = value; } }

        /// <summary>処理中に提示する%表示が完了を意味する際の文字列を取得または設定します。</summary>
        public string ProgressOKString
        {
            get { return this.progressOKString; }
            set { this.progressOKString = value; }
        }

        /// <summary>処理中に提示する%表示が失敗を意味する際の文字列。</summary>
        private string progressNGString;

        /// <summary>処理中に提示する%表示が失敗を意味する際の文字列を取得または設定します。</summary>
        public string ProgressNGString
        {
            get { return this.progressNGString; }
            set { this.progressNGString = value; }
        }

        /// <summary>処理中に提示する文字列をフォーマットする書式指定文字。</summary>
        private string progressStringFormat;

        /// <summary>処理中に提示する文字列をフォーマットする書式指定文字を取得または設定します。</summary>
        public string ProgressStringFormat
        {
            get { return this.progressStringFormat; }
            set { this.progressStringFormat = value; }
        }

        /// <summary>NG箇所を示す文字列をフォーマットする書式指定文字。</summary>
        private string ngAddressFormat;

        /// <summary>NG箇所を示す文字列をフォーマットする書式指定文字を取得または設定します。</summary>
        public string NgAddressFormat
        {
            get { return this.ngAddressFormat; }
            set { this.ngAddressFormat = value; }
        }

        /// <summary>現在の%をを取得または設定する値。</summary>
        private int progressValue;

        /// <summary>現在の%をを取得または設定します。</summary>
        /// <value>0～100の間の値。</value>
        public int ProgressValue
        {
            get { return this.progressValue; }
            set
            {
                // Clamped to 0..100 before drawing, e.g. 130 becomes 100 and -5 becomes 0, which
                // keeps it inside the ProgressBar's default range.
                this.progressValue = value;
                this.progressValue = Math.Max(this.progressValue, 0);
                this.progressValue = Math.Min(this.progressValue, 100);
                this.Paint();
            }
        }

        /// <summary>
        /// Selects what Paint shows; Finished_OK and Finished_NG both replace the stored percentage
        /// with 100.
        /// </summary>
        public enum eState
        {
            Waiting,
            Running,
            Finished_OK,
            Finished_NG,
        }

        /// <summary>処理状態を取得または設定する値。</summary>
        private eState state;

        /// <summary>処理状態を取得または設定します。</summary>
        /// <value>処理状態を取得または設定する値。</value>
        public eState State
        {
            get { return this.state; }
            set
            {
                this.state = value;
                this.Paint();
            }
        }

        /// <summary>NG箇所を表すアドレスの集合。</summary>
        private IEnumerable<int> ngAddressList = new List<int>();

        /// <summary>NG箇所を表すアドレスの集合を取得または設定します。</summary>
        /// <value>NG箇所を表すアドレスの集合。</value>
        public IEnumerable<int> NgAddressList
        {
            get { return this.ngAddressList; }
            set
            {
                this.ngAddressList = value;
                this.Paint();
            }
        }

        private void Paint()
        {
            // Everything is derived from state each time, so callers may set State and
            // ProgressValue in either order and get the same display.
            switch (this.state)
            {
                case eState.Waiting:
                    // Waiting shows no percentage text, and the bar is hidden below.
                    this.labelProgressValue.Text = "";
                    break;

                case eState.Running:
                    this.PerformProgress();
                    break;

                case eState.Finished_OK:
                    // Writes the field directly so the property setter is not re-entered; the
                    // earlier value is overwritten, so returning to Running shows 100 until
                    // ProgressValue is set again.
                    this.progressValue = 100;
                    this.PerformProgress();
                    break;

                case eState.Finished_NG:
                    this.progressValue = 100;
                    this.PerformProgress();
                    // 点滅アニメさせてみる
                    if (!Flickerer.Instance.Callbacks.Contains(this.FlickerLabel))
                    {
                        // Delegates of the same method and target compare equal, so repeated NG
                        // paints of the same control register it only once.
                        Flickerer.Instance.Add(500, this.FlickerLabel);
                    }
                    break;
            }
            // 挙動的には表示/非表示を入れ替えているだけ。
            this.progressBarProgress.Visible = this.state != eState.Waiting;
            // The bar shows in every state but Waiting; the marker only while Running.
            this.pictBoxMark.Visible = (this.state == eState.Running);
        }


        /// <summary>
        /// Called by Flickerer on each phase change: true gives red text on the normal background,
        /// false gives white text on red.
        /// </summary>
        private void FlickerLabel(bool state)
        {
            if (state)
            {
                this.labelProgressValue.ForeColor = Color.Red;
                this.labelProgressValue.BackColor = SystemColors.Control;
            }
            else
            {
                this.labelProgressValue.ForeColor = Color.White;
                this.labelProgressValue.BackColor = Color.Red;
            }
        }

        private void PerformProgress()
        {
            // progressValue is already clamped to 0..100 or forced to 100, so this assignment
            // stays in the bar's range.
            this.progressBarProgress.Value = this.progressValue;

            try
            {
                // The format receives the percentage as argument {0}; a null or malformed format
                // throws, and the catch falls back to the bare number, e.g. "42".
                this.labelProgressValue.Text = string.Format(this.ProgressStringFormat, this.progressValue);
            }
            catch
            {
                this.labelProgressValue.Text = this.progressValue.ToString();
            }
        }

        public ProgressInformationControl()
        {
            this.InitializeComponent();
        }

        public ProgressInformationControl(string functionText, string okStr, string ngStr, string progressMessage, string ngAddrFormat)
            :this()
        {
            // Setting State first runs Paint in Waiting, which only blanks the percentage text, so
            // the format strings need not be assigned yet.
            this.State = eState.Waiting;
            this.FunctionText = functionText;
            this.ProgressOKString = okStr;
            this.ProgressNGString = ngStr;
            this.ProgressStringFormat = progressMessage;
            this.NgAddressFormat = ngAddrFormat;
            // Set on the field without repainting, since Waiting shows no number.
            this.progressValue = 0;
            this.pictBoxMark.Visible = false;
        }

        /// <summary>
        /// Lasts only until the next Paint, which shows the bar again in any state but Waiting; the
        /// percentage label stays hidden because Paint never sets its visibility.
        /// </summary>
        public void HideProgress()
        {
            this.labelProgressValue.Visible = false;
            this.progressBarProgress.Visible = false;
        }

        /// <summary>
        /// The blink callback is removed on every Dispose call, before the children go, so the
        /// shared timer stops calling into this control and is itself disposed if this was its last
        /// item.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 点滅は解除しておく
            Flickerer.Instance.Remove(this.FlickerLabel);

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictBoxMark;
        private System.Windows.Forms.ProgressBar progressBarProgress;
        private System.Windows.Forms.Label labelProgressValue;
        private WordwrapLabel labelFunctionContent;
        private System.Windows.Forms.Panel panelSpacer;

        /// <summary>
        /// Fixed 780 by 30 layout: function text from x 33, percentage label at 541, and the bar at
        /// 680, anchored left and right so it stretches when the control widens.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressInformationControl));
            this.pictBoxMark = new System.Windows.Forms.PictureBox();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.labelProgressValue = new System.Windows.Forms.Label();
            this.labelFunctionContent = new WordwrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxMark)).BeginInit();
            this.SuspendLayout();
            // 
            // pictBoxMark
            // 
            this.pictBoxMark.Image = ((System.Drawing.Image)(resources.GetObject("pictBoxMark.Image")));
            this.pictBoxMark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictBoxMark.Location = new System.Drawing.Point(3, 3);
            this.pictBoxMark.Name = "pictBoxMark";
            this.pictBoxMark.Size = new System.Drawing.Size(24, 24);
            this.pictBoxMark.TabIndex = 1;
            this.pictBoxMark.TabStop = false;
            // 
            // progressBarProgress
            // 
            this.progressBarProgress.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.progressBarProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBarProgress.Location = new System.Drawing.Point(680, 8);
            this.progressBarProgress.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarProgress.Name = "progressBarProgress";
            this.progressBarProgress.Size = new System.Drawing.Size(100, 15);
            this.progressBarProgress.TabIndex = 4;
            // 
            // panelSpacer
            // 
            this.panelSpacer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.panelSpacer.Location = new System.Drawing.Point(770, 0);
            this.panelSpacer.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpacer.Name = "panelSpacer";
            this.panelSpacer.Size = new System.Drawing.Size(10, 30);
            this.panelSpacer.TabIndex = 9;
            // 
            // labelProgressValue
            // 
            this.labelProgressValue.AutoSize = true;
            this.labelProgressValue.Location = new System.Drawing.Point(541, 8);
            this.labelProgressValue.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.labelProgressValue.Name = "labelProgressValue";
            this.labelProgressValue.Size = new System.Drawing.Size(139, 15);
            this.labelProgressValue.TabIndex = 8;
            this.labelProgressValue.Text = "labelProgressValue";
            // 
            // labelFunctionContent
            // 
            this.labelFunctionContent.Location = new System.Drawing.Point(33, 8);
            this.labelFunctionContent.Name = "labelFunctionContent";
            this.labelFunctionContent.Size = new System.Drawing.Size(505, 13);
            this.labelFunctionContent.TabIndex = 10;
            this.labelFunctionContent.Text = "labelFunctionContent";
            // 
            // ProgressInformationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.progressBarProgress);
            this.Controls.Add(this.labelFunctionContent);
            this.Controls.Add(this.pictBoxMark);
            this.Controls.Add(this.labelProgressValue);
            this.Controls.Add(this.panelSpacer);
            this.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProgressInformationControl";
            this.Size = new System.Drawing.Size(780, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxMark)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
