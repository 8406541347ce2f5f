namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class OldMeasMcConnectDeviceForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.RadioButton rbDT9163H;
        private System.Windows.Forms.RadioButton rbDT9163;
        private System.Windows.Forms.RadioButton rbDT9264H;
        private System.Windows.Forms.RadioButton rbDT9264;
        private System.Windows.Forms.RadioButton rbFZ9K;
        private System.Windows.Forms.RadioButton rbPack3;
        private System.Windows.Forms.RadioButton rbHP;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.RadioButton rbPulseIn;
        private System.Windows.Forms.RadioButton rbPulseOut;
        private System.Windows.Forms.Button btClose;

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
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.rbDT9163H = new System.Windows.Forms.RadioButton();
            this.rbDT9163 = new System.Windows.Forms.RadioButton();
            this.rbDT9264H = new System.Windows.Forms.RadioButton();
            this.rbDT9264 = new System.Windows.Forms.RadioButton();
            this.rbFZ9K = new System.Windows.Forms.RadioButton();
            this.rbPack3 = new System.Windows.Forms.RadioButton();
            this.rbHP = new System.Windows.Forms.RadioButton();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.rbPulseIn = new System.Windows.Forms.RadioButton();
            this.rbPulseOut = new System.Windows.Forms.RadioButton();
            this.btClose = new System.Windows.Forms.Button();
            this.grpDevice.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.rbDT9163H);
            this.grpDevice.Controls.Add(this.rbDT9163);
            this.grpDevice.Controls.Add(this.rbDT9264H);
            this.grpDevice.Controls.Add(this.rbDT9264);
            this.grpDevice.Controls.Add(this.rbFZ9K);
            this.grpDevice.Controls.Add(this.rbPack3);
            this.grpDevice.Controls.Add(this.rbHP);
            this.grpDevice.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpDevice.Location = new System.Drawing.Point(28, 27);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(276, 338);
            this.grpDevice.TabIndex = 0;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "機種";
            // 
            // rbDT9163H
            // 
            this.rbDT9163H.AutoSize = true;
            this.rbDT9163H.Location = new System.Drawing.Point(11, 283);
            this.rbDT9163H.Name = "rbDT9163H";
            this.rbDT9163H.Size = new System.Drawing.Size(92, 20);
            this.rbDT9163H.TabIndex = 6;
            this.rbDT9163H.Text = "DT9163H";
            this.rbDT9163H.UseVisualStyleBackColor = true;
            // 
            // rbDT9163
            // 
            this.rbDT9163.AutoSize = true;
            this.rbDT9163.Location = new System.Drawing.Point(11, 244);
            this.rbDT9163.Name = "rbDT9163";
            this.rbDT9163.Size = new System.Drawing.Size(92, 20);
            this.rbDT9163.TabIndex = 5;
            this.rbDT9163.Text = "DT9163";
            this.rbDT9163.UseVisualStyleBackColor = true;
            // 
            // rbDT9264H
            // 
            this.rbDT9264H.AutoSize = true;
            this.rbDT9264H.Location = new System.Drawing.Point(11, 205);
            this.rbDT9264H.Name = "rbDT9264H";
            this.rbDT9264H.Size = new System.Drawing.Size(71, 20);
            this.rbDT9264H.TabIndex = 4;
            this.rbDT9264H.Text = "DT9264H";
            this.rbDT9264H.UseVisualStyleBackColor = true;
            // 
            // rbDT9264
            // 
            this.rbDT9264.AutoSize = true;
            this.rbDT9264.Location = new System.Drawing.Point(11, 166);
            this.rbDT9264.Name = "rbDT9264";
            this.rbDT9264.Size = new System.Drawing.Size(58, 20);
            this.rbDT9264.TabIndex = 3;
            this.rbDT9264.Text = "DT9264";
            this.rbDT9264.UseVisualStyleBackColor = true;
            // 
            // rbFZ9K
            // 
            this.rbFZ9K.AutoSize = true;
            this.rbFZ9K.Location = new System.Drawing.Point(11, 127);
            this.rbFZ9K.Name = "rbFZ9K";
            this.rbFZ9K.Size = new System.Drawing.Size(51, 20);
            this.rbFZ9K.TabIndex = 2;
            this.rbFZ9K.Text = "FZ9K";
            this.rbFZ9K.UseVisualStyleBackColor = true;
            // 
            // rbPack3
            // 
            this.rbPack3.AutoSize = true;
            this.rbPack3.Location = new System.Drawing.Point(11, 88);
            this.rbPack3.Name = "rbPack3";
            this.rbPack3.Size = new System.Drawing.Size(92, 20);
            this.rbPack3.TabIndex = 1;
            this.rbPack3.Text = "PACK3";
            this.rbPack3.UseVisualStyleBackColor = true;
            // 
            // rbHP
            // 
            this.rbHP.AutoSize = true;
            this.rbHP.Checked = true;
            this.rbHP.Location = new System.Drawing.Point(11, 49);
            this.rbHP.Name = "rbHP";
            this.rbHP.Size = new System.Drawing.Size(92, 20);
            this.rbHP.TabIndex = 0;
            this.rbHP.TabStop = true;
            this.rbHP.Text = "HP";
            this.rbHP.UseVisualStyleBackColor = true;
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.rbPulseIn);
            this.grpOutput.Controls.Add(this.rbPulseOut);
            this.grpOutput.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpOutput.Location = new System.Drawing.Point(331, 43);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(202, 131);
            this.grpOutput.TabIndex = 1;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "出力";
            // 
            // rbPulseIn
            // 
            this.rbPulseIn.AutoSize = true;
            this.rbPulseIn.Location = new System.Drawing.Point(21, 82);
            this.rbPulseIn.Name = "rbPulseIn";
            this.rbPulseIn.Size = new System.Drawing.Size(72, 20);
            this.rbPulseIn.TabIndex = 1;
            this.rbPulseIn.Text = "入力";
            this.rbPulseIn.UseVisualStyleBackColor = true;
            // 
            // rbPulseOut
            // 
            this.rbPulseOut.AutoSize = true;
            this.rbPulseOut.Checked = true;
            this.rbPulseOut.Location = new System.Drawing.Point(21, 45);
            this.rbPulseOut.Name = "rbPulseOut";
            this.rbPulseOut.Size = new System.Drawing.Size(72, 20);
            this.rbPulseOut.TabIndex = 0;
            this.rbPulseOut.TabStop = true;
            this.rbPulseOut.Text = "出力";
            this.rbPulseOut.UseVisualStyleBackColor = true;
            // 
            // btClose
            // 
            this.btClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btClose.Location = new System.Drawing.Point(391, 327);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(106, 38);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "終了";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // OldMeasMcConnectDeviceForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(553, 399);
            this.ControlBox = false;
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.grpDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OldMeasMcConnectDeviceForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "旧流量計接続機器";
            this.Load += new System.EventHandler(this.OldMeasMcConnectDeviceForm_Load);
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
