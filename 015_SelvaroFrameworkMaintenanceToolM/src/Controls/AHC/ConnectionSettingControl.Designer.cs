namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    partial class ConnectionSettingControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox m_groupBoxConnection;
        private System.Windows.Forms.Label m_labelNo5;
        private System.Windows.Forms.Label m_labelNo4;
        private System.Windows.Forms.Label m_labelNo3;
        private System.Windows.Forms.Label m_labelNo2;
        private System.Windows.Forms.Label m_labelNo1;
        private System.Windows.Forms.Label m_labelHeader2;
        private System.Windows.Forms.Label m_labelHeader1;
        private AddressControl m_addressControl5;
        private AddressControl m_addressControl4;
        private AddressControl m_addressControl3;
        private AddressControl m_addressControl2;
        private AddressControl m_addressControl1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.m_addressControl5 = new AddressControl();
            this.m_addressControl4 = new AddressControl();
            this.m_addressControl3 = new AddressControl();
            this.m_addressControl2 = new AddressControl();
            this.m_addressControl1 = new AddressControl();
            this.m_labelNo5 = new System.Windows.Forms.Label();
            this.m_labelNo4 = new System.Windows.Forms.Label();
            this.m_labelNo3 = new System.Windows.Forms.Label();
            this.m_labelNo2 = new System.Windows.Forms.Label();
            this.m_labelNo1 = new System.Windows.Forms.Label();
            this.m_labelHeader2 = new System.Windows.Forms.Label();
            this.m_labelHeader1 = new System.Windows.Forms.Label();
            this.m_groupBoxConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxConnection
            // 
            this.m_groupBoxConnection.Controls.Add(this.m_addressControl5);
            this.m_groupBoxConnection.Controls.Add(this.m_addressControl4);
            this.m_groupBoxConnection.Controls.Add(this.m_addressControl3);
            this.m_groupBoxConnection.Controls.Add(this.m_addressControl2);
            this.m_groupBoxConnection.Controls.Add(this.m_addressControl1);
            this.m_groupBoxConnection.Controls.Add(this.m_labelNo5);
            this.m_groupBoxConnection.Controls.Add(this.m_labelNo4);
            this.m_groupBoxConnection.Controls.Add(this.m_labelNo3);
            this.m_groupBoxConnection.Controls.Add(this.m_labelNo2);
            this.m_groupBoxConnection.Controls.Add(this.m_labelNo1);
            this.m_groupBoxConnection.Controls.Add(this.m_labelHeader2);
            this.m_groupBoxConnection.Controls.Add(this.m_labelHeader1);
            this.m_groupBoxConnection.Location = new System.Drawing.Point(81, 43);
            this.m_groupBoxConnection.Name = "m_groupBoxConnection";
            this.m_groupBoxConnection.Size = new System.Drawing.Size(841, 507);
            this.m_groupBoxConnection.TabIndex = 2;
            this.m_groupBoxConnection.TabStop = false;
            this.m_groupBoxConnection.Text = "";
            // 
            // m_addressControl5
            // 
            this.m_addressControl5.Location = new System.Drawing.Point(322, 411);
            this.m_addressControl5.Name = "m_addressControl5";
            this.m_addressControl5.No = 0;
            this.m_addressControl5.Size = new System.Drawing.Size(322, 30);
            this.m_addressControl5.TabIndex = 61;
            this.m_addressControl5.AddressError += new AddressControl.ChangeAddressEventHandler(this.OnChangeAddressEventOccured);
            // 
            // m_addressControl4
            // 
            this.m_addressControl4.Location = new System.Drawing.Point(322, 336);
            this.m_addressControl4.Name = "m_addressControl4";
            this.m_addressControl4.No = 0;
            this.m_addressControl4.Size = new System.Drawing.Size(322, 30);
            this.m_addressControl4.TabIndex = 60;
            this.m_addressControl4.AddressError += new AddressControl.ChangeAddressEventHandler(this.OnChangeAddressEventOccured);
            // 
            // m_addressControl3
            // 
            this.m_addressControl3.Location = new System.Drawing.Point(322, 261);
            this.m_addressControl3.Name = "m_addressControl3";
            this.m_addressControl3.No = 0;
            this.m_addressControl3.Size = new System.Drawing.Size(322, 30);
            this.m_addressControl3.TabIndex = 59;
            this.m_addressControl3.AddressError += new AddressControl.ChangeAddressEventHandler(this.OnChangeAddressEventOccured);
            // 
            // m_addressControl2
            // 
            this.m_addressControl2.Location = new System.Drawing.Point(322, 186);
            this.m_addressControl2.Name = "m_addressControl2";
            this.m_addressControl2.No = 0;
            this.m_addressControl2.Size = new System.Drawing.Size(322, 30);
            this.m_addressControl2.TabIndex = 58;
            this.m_addressControl2.AddressError += new AddressControl.ChangeAddressEventHandler(this.OnChangeAddressEventOccured);
            // 
            // m_addressControl1
            // 
            this.m_addressControl1.Location = new System.Drawing.Point(322, 111);
            this.m_addressControl1.Name = "m_addressControl1";
            this.m_addressControl1.No = 0;
            this.m_addressControl1.Size = new System.Drawing.Size(322, 30);
            this.m_addressControl1.TabIndex = 57;
            this.m_addressControl1.AddressError += new AddressControl.ChangeAddressEventHandler(this.OnChangeAddressEventOccured);
            // 
            // m_labelNo5
            // 
            this.m_labelNo5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelNo5.Location = new System.Drawing.Point(230, 411);
            this.m_labelNo5.Name = "m_labelNo5";
            this.m_labelNo5.Size = new System.Drawing.Size(50, 20);
            this.m_labelNo5.TabIndex = 56;
            this.m_labelNo5.Text = "";
            this.m_labelNo5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNo4
            // 
            this.m_labelNo4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelNo4.Location = new System.Drawing.Point(230, 336);
            this.m_labelNo4.Name = "m_labelNo4";
            this.m_labelNo4.Size = new System.Drawing.Size(50, 20);
            this.m_labelNo4.TabIndex = 55;
            this.m_labelNo4.Text = "";
            this.m_labelNo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNo3
            // 
            this.m_labelNo3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelNo3.Location = new System.Drawing.Point(230, 261);
            this.m_labelNo3.Name = "m_labelNo3";
            this.m_labelNo3.Size = new System.Drawing.Size(50, 20);
            this.m_labelNo3.TabIndex = 54;
            this.m_labelNo3.Text = "";
            this.m_labelNo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNo2
            // 
            this.m_labelNo2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelNo2.Location = new System.Drawing.Point(230, 186);
            this.m_labelNo2.Name = "m_labelNo2";
            this.m_labelNo2.Size = new System.Drawing.Size(50, 20);
            this.m_labelNo2.TabIndex = 53;
            this.m_labelNo2.Text = "";
            this.m_labelNo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNo1
            // 
            this.m_labelNo1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelNo1.Location = new System.Drawing.Point(230, 111);
            this.m_labelNo1.Name = "m_labelNo1";
            this.m_labelNo1.Size = new System.Drawing.Size(50, 20);
            this.m_labelNo1.TabIndex = 52;
            this.m_labelNo1.Text = "";
            this.m_labelNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHeader2
            // 
            this.m_labelHeader2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelHeader2.Location = new System.Drawing.Point(473, 73);
            this.m_labelHeader2.Name = "m_labelHeader2";
            this.m_labelHeader2.Size = new System.Drawing.Size(70, 20);
            this.m_labelHeader2.TabIndex = 34;
            this.m_labelHeader2.Text = "";
            this.m_labelHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHeader1
            // 
            this.m_labelHeader1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_labelHeader1.Location = new System.Drawing.Point(320, 73);
            this.m_labelHeader1.Name = "m_labelHeader1";
            this.m_labelHeader1.Size = new System.Drawing.Size(70, 20);
            this.m_labelHeader1.TabIndex = 35;
            this.m_labelHeader1.Text = "";
            this.m_labelHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConnectionSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_groupBoxConnection);
            this.Name = "ConnectionSettingControl";
            this.Size = new System.Drawing.Size(1002, 592);
            this.m_groupBoxConnection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
