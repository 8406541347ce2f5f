/*
 * A WinForms debug window that sends manual commands to the one address typed into the address box
 * and shows the results. Four rows each pair a checkbox with a request box. The Load handler maps
 * row numbers 1 to 4 to those pairs, and each Send button's Tag picks its row. A single Send polls
 * one request, while Multi Send polls every long-enough row together. Both paths time the call and
 * write the commands, responses and elapsed milliseconds into the result box.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

#endregion

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// MnetサンプリングメンテツールネットコマンドSENDデバックツール
    /// </summary>
    public class frmDbugCommandSend : Form
    {
        public class DebugCommand
        {
            public CheckBox IsMulti { get; set; }
            public TextBox Request { get; set; }
        }

        private readonly SendManualCommand sendManualCommand;
        /// <summary>
        /// Keyed 1 to 4 by row and filled in the Load handler, so the click handlers depend on Load
        /// having run.
        /// </summary>
        private Dictionary<int, DebugCommand> debugResult = new Dictionary<int, DebugCommand>();

        private System.ComponentModel.IContainer components;
        private TextBox req1;
        private TextBox req2;
        private TextBox req3;
        private Button send1;
        private CheckBox isMulti1;
        private CheckBox isMulti2;
        private CheckBox isMulti3;
        private Label lblMulti;
        private Label lblRequest;
        private Button send2;
        private Button send3;
        private Button multSend;
        private TextBox Rtext;
        private Label lblAddress;
        private Label lblResult;
        private TextBox adr;
        private Button send4;
        private CheckBox isMulti4;
        private TextBox req4;
        private Label lblNote;

        public frmDbugCommandSend()
        {
            InitializeComponent();
            sendManualCommand = new SendManualCommand(MainProcess.mtNetLibrary);
        }

        void frmDbugCommandSend_Load(object sender, EventArgs e)
        {
            debugResult = new Dictionary<int, DebugCommand>
            {
                {1, new DebugCommand {IsMulti = isMulti1, Request = req1}},
                {2, new DebugCommand {IsMulti = isMulti2, Request = req2}},
                {3, new DebugCommand {IsMulti = isMulti3, Request = req3}},
                {4, new DebugCommand {IsMulti = isMulti4, Request = req4}},
            };
        }

        void send_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            // The Tag strings "1" to "4", set in InitializeComponent, must match the dictionary
            // keys.
            var d = debugResult[int.Parse(((string)btn.Tag))];

            // The address box must hold an integer for int.Parse. The row's checkbox is not read
            // here, so a single send sets multiple responses to false.
            var cm = new ManualCommandModel(int.Parse(this.adr.Text), MainProcess.mtNetLibrary.GetSelfMnetAddress(), d.Request.Text.Trim()) { IsMultipleResponses = false };
            var st = DateTime.Now;
            // The model returned by DebugPoll is what gets logged, not cm.
            var ccc = new List<ManualCommandModel> { sendManualCommand.DebugPoll(cm) };
            WriteLog(st, DateTime.Now, ccc);
        }

        void multSend_Click(object sender, EventArgs e)
        {
            var cms = new List<ManualCommandModel>();
            foreach (var d in debugResult)
            {
                var s = d.Value.Request.Text.Trim();
                // Rows shorter than four characters after trimming are skipped; for example "AB1 "
                // trims to length 3 and is left out.
                if (s.Length >= 4)
                {
                    var cm = new ManualCommandModel(int.Parse(this.adr.Text), MainProcess.mtNetLibrary.GetSelfMnetAddress(), s) { IsMultipleResponses = d.Value.IsMulti.Checked };
                    cms.Add(cm);
                }
            }
            var st = DateTime.Now;
            // The log reads the cms list itself, so responses appear only if DebugMultiPoll
            // records them on these model objects.
            sendManualCommand.DebugMultiPoll(cms);
            WriteLog(st, DateTime.Now, cms);
        }

        private void WriteLog(DateTime start, DateTime end, IEnumerable<ManualCommandModel> cms)
        {
            // {0} is a newline, so each part starts on its own line. The elapsed time is end minus
            // start; for example, 12:00:00.100 to 12:00:00.350 gives 250.
            this.Rtext.Text = string.Format(
                "{0}通信開始: {1}{2}{0}通信終了: {3}   TIME[ms]: {4}", Environment.NewLine, start, MakeCommandLog(cms), end,  (end - start).TotalMilliseconds
                );
        }

        private string MakeCommandLog(IEnumerable<ManualCommandModel> cms)
        {
            // Produces one line per command: TxCommand, then the RxCommands joined by commas. An
            // empty list yields an empty string.
            return cms.Aggregate("", (x,y) => x + string.Format("送信コマンド: {0}{1}", y.TxCommand, string.Join(",",y.RxCommands)+Environment.NewLine));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.req1 = new TextBox();
            this.req2 = new TextBox();
            this.req3 = new TextBox();
            this.send1 = new Button();
            this.isMulti1 = new CheckBox();
            this.isMulti2 = new CheckBox();
            this.isMulti3 = new CheckBox();
            this.lblMulti = new Label();
            this.lblRequest = new Label();
            this.send2 = new Button();
            this.send3 = new Button();
            this.multSend = new Button();
            this.Rtext = new TextBox();
            this.lblAddress = new Label();
            this.lblResult = new Label();
            this.adr = new TextBox();
            this.send4 = new Button();
            this.isMulti4 = new CheckBox();
            this.req4 = new TextBox();
            this.lblNote = new Label();
            this.SuspendLayout();
            // 
            // req1
            // 
            this.req1.Location = new System.Drawing.Point(73, 66);
            this.req1.Name = "req1";
            this.req1.Size = new System.Drawing.Size(289, 19);
            this.req1.TabIndex = 5;
            // 
            // req2
            // 
            this.req2.Location = new System.Drawing.Point(73, 91);
            this.req2.Name = "req2";
            this.req2.Size = new System.Drawing.Size(289, 19);
            this.req2.TabIndex = 8;
            // 
            // req3
            // 
            this.req3.Location = new System.Drawing.Point(73, 116);
            this.req3.Name = "req3";
            this.req3.Size = new System.Drawing.Size(289, 19);
            this.req3.TabIndex = 11;
            // 
            // send1
            // 
            this.send1.Location = new System.Drawing.Point(368, 65);
            this.send1.Name = "send1";
            this.send1.Size = new System.Drawing.Size(75, 23);
            this.send1.TabIndex = 6;
            this.send1.Tag = "1";
            this.send1.Text = "Send";
            this.send1.UseVisualStyleBackColor = true;
            this.send1.Click += new EventHandler(this.send_Click);
            // 
            // isMulti1
            // 
            this.isMulti1.AutoSize = true;
            this.isMulti1.Location = new System.Drawing.Point(29, 68);
            this.isMulti1.Name = "isMulti1";
            this.isMulti1.Size = new System.Drawing.Size(15, 14);
            this.isMulti1.TabIndex = 4;
            this.isMulti1.UseVisualStyleBackColor = true;
            // 
            // isMulti2
            // 
            this.isMulti2.AutoSize = true;
            this.isMulti2.Location = new System.Drawing.Point(29, 93);
            this.isMulti2.Name = "isMulti2";
            this.isMulti2.Size = new System.Drawing.Size(15, 14);
            this.isMulti2.TabIndex = 7;
            this.isMulti2.UseVisualStyleBackColor = true;
            // 
            // isMulti3
            // 
            this.isMulti3.AutoSize = true;
            this.isMulti3.Location = new System.Drawing.Point(29, 118);
            this.isMulti3.Name = "isMulti3";
            this.isMulti3.Size = new System.Drawing.Size(15, 14);
            this.isMulti3.TabIndex = 10;
            this.isMulti3.UseVisualStyleBackColor = true;
            // 
            // lblMulti
            // 
            this.lblMulti.AutoSize = true;
            this.lblMulti.Location = new System.Drawing.Point(12, 47);
            this.lblMulti.Name = "lblMulti";
            this.lblMulti.Size = new System.Drawing.Size(53, 12);
            this.lblMulti.TabIndex = 2;
            this.lblMulti.Text = "Multi";
            // 
            // lblRequest
            // 
            this.lblRequest.AutoSize = true;
            this.lblRequest.Location = new System.Drawing.Point(71, 47);
            this.lblRequest.Name = "lblRequest";
            this.lblRequest.Size = new System.Drawing.Size(64, 12);
            this.lblRequest.TabIndex = 3;
            this.lblRequest.Text = "Request";
            // 
            // send2
            // 
            this.send2.Location = new System.Drawing.Point(368, 90);
            this.send2.Name = "send2";
            this.send2.Size = new System.Drawing.Size(75, 23);
            this.send2.TabIndex = 9;
            this.send2.Tag = "2";
            this.send2.Text = "Send";
            this.send2.UseVisualStyleBackColor = true;
            this.send2.Click += new EventHandler(this.send_Click);
            // 
            // send3
            // 
            this.send3.Location = new System.Drawing.Point(368, 115);
            this.send3.Name = "send3";
            this.send3.Size = new System.Drawing.Size(75, 23);
            this.send3.TabIndex = 12;
            this.send3.Tag = "3";
            this.send3.Text = "Send";
            this.send3.UseVisualStyleBackColor = true;
            this.send3.Click += new EventHandler(this.send_Click);
            // 
            // multSend
            // 
            this.multSend.Location = new System.Drawing.Point(368, 170);
            this.multSend.Name = "multSend";
            this.multSend.Size = new System.Drawing.Size(75, 23);
            this.multSend.TabIndex = 16;
            this.multSend.Text = "Multi Send";
            this.multSend.UseVisualStyleBackColor = true;
            this.multSend.Click += new EventHandler(this.multSend_Click);
            // 
            // Rtext
            // 
            this.Rtext.Location = new System.Drawing.Point(18, 208);
            this.Rtext.Multiline = true;
            this.Rtext.Name = "Rtext";
            this.Rtext.Size = new System.Drawing.Size(429, 133);
            this.Rtext.TabIndex = 0;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 18);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(77, 12);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Address";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(16, 193);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(29, 12);
            this.lblResult.TabIndex = 17;
            this.lblResult.Text = "Result";
            // 
            // adr
            // 
            this.adr.Location = new System.Drawing.Point(95, 15);
            this.adr.Name = "adr";
            this.adr.Size = new System.Drawing.Size(100, 19);
            this.adr.TabIndex = 1;
            // 
            // send4
            // 
            this.send4.Location = new System.Drawing.Point(368, 140);
            this.send4.Name = "send4";
            this.send4.Size = new System.Drawing.Size(75, 23);
            this.send4.TabIndex = 15;
            this.send4.Tag = "4";
            this.send4.Text = "Send";
            this.send4.UseVisualStyleBackColor = true;
            this.send4.Click += new EventHandler(this.send_Click);
            // 
            // isMulti4
            // 
            this.isMulti4.AutoSize = true;
            this.isMulti4.Location = new System.Drawing.Point(29, 144);
            this.isMulti4.Name = "isMulti4";
            this.isMulti4.Size = new System.Drawing.Size(15, 14);
            this.isMulti4.TabIndex = 13;
            this.isMulti4.UseVisualStyleBackColor = true;
            // 
            // req4
            // 
            this.req4.Location = new System.Drawing.Point(73, 141);
            this.req4.Name = "req4";
            this.req4.Size = new System.Drawing.Size(289, 19);
            this.req4.TabIndex = 14;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(16, 344);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(410, 36);
            this.lblNote.TabIndex = 18;
            this.lblNote.Text = "Multi Send sends every request of 4 or more characters.";
            // 
            // frmDbugCommandSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 396);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.send4);
            this.Controls.Add(this.isMulti4);
            this.Controls.Add(this.req4);
            this.Controls.Add(this.adr);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.Rtext);
            this.Controls.Add(this.multSend);
            this.Controls.Add(this.send3);
            this.Controls.Add(this.send2);
            this.Controls.Add(this.lblRequest);
            this.Controls.Add(this.lblMulti);
            this.Controls.Add(this.isMulti3);
            this.Controls.Add(this.isMulti2);
            this.Controls.Add(this.isMulti1);
            this.Controls.Add(this.send1);
            this.Controls.Add(this.req3);
            this.Controls.Add(this.req2);
            this.Controls.Add(this.req1);
            this.Name = "frmDbugCommandSend";
            this.Text = "Command Send Debug";
            this.Load += new EventHandler(this.frmDbugCommandSend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
