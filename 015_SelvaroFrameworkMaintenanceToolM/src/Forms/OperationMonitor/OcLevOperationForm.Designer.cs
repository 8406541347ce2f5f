namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class OcLevOperationForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb5CommonModel = new GradientLabel();
            this.lb5CommonName = new GradientLabel();
            this.btSearch = new System.Windows.Forms.Button();
            this.lb5CommonModelText = new GradientLabel();
            this.lb5CommonNameText = new GradientLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btGet = new System.Windows.Forms.Button();
            this.btSet = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.onzUpDown5 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown2 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown1 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown8 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown3 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown4 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown7 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown6 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown10 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown9 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.onzUpDown11 = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lb5CommonModel);
            this.panel2.Controls.Add(this.lb5CommonName);
            this.panel2.Controls.Add(this.btSearch);
            this.panel2.Controls.Add(this.lb5CommonModelText);
            this.panel2.Controls.Add(this.lb5CommonNameText);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(572, 45);
            this.panel2.TabIndex = 0;
            // 
            // lb5CommonModel
            // 
            this.lb5CommonModel.BackColor = System.Drawing.SystemColors.Window;
            this.lb5CommonModel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lb5CommonModel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lb5CommonModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lb5CommonModel.Location = new System.Drawing.Point(12, 8);
            this.lb5CommonModel.Name = "lb5CommonModel";
            this.lb5CommonModel.Size = new System.Drawing.Size(80, 30);
            this.lb5CommonModel.TabIndex = 0;
            this.lb5CommonModel.Text = "HAアドレス";
            this.lb5CommonModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb5CommonName
            // 
            this.lb5CommonName.BackColor = System.Drawing.SystemColors.Window;
            this.lb5CommonName.BackColor2 = System.Drawing.SystemColors.Window;
            this.lb5CommonName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lb5CommonName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lb5CommonName.Location = new System.Drawing.Point(92, 8);
            this.lb5CommonName.Name = "lb5CommonName";
            this.lb5CommonName.Size = new System.Drawing.Size(70, 30);
            this.lb5CommonName.TabIndex = 1;
            this.lb5CommonName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btSearch
            // 
            this.btSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSearch.Location = new System.Drawing.Point(169, 8);
            this.btSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(105, 30);
            this.btSearch.TabIndex = 2;
            this.btSearch.Text = "室内機選択";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lb5CommonModelText
            // 
            this.lb5CommonModelText.BackColor = System.Drawing.SystemColors.Window;
            this.lb5CommonModelText.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lb5CommonModelText.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lb5CommonModelText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lb5CommonModelText.Location = new System.Drawing.Point(279, 8);
            this.lb5CommonModelText.Name = "lb5CommonModelText";
            this.lb5CommonModelText.Size = new System.Drawing.Size(80, 30);
            this.lb5CommonModelText.TabIndex = 3;
            this.lb5CommonModelText.Text = "機器名称";
            this.lb5CommonModelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb5CommonNameText
            // 
            this.lb5CommonNameText.BackColor = System.Drawing.SystemColors.Window;
            this.lb5CommonNameText.BackColor2 = System.Drawing.SystemColors.Window;
            this.lb5CommonNameText.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lb5CommonNameText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lb5CommonNameText.Location = new System.Drawing.Point(359, 8);
            this.lb5CommonNameText.Name = "lb5CommonNameText";
            this.lb5CommonNameText.Size = new System.Drawing.Size(70, 30);
            this.lb5CommonNameText.TabIndex = 4;
            this.lb5CommonNameText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btGet);
            this.panel3.Controls.Add(this.btSet);
            this.panel3.Controls.Add(this.btCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 426);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(572, 45);
            this.panel3.TabIndex = 2;
            // 
            // btGet
            // 
            this.btGet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btGet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btGet.Location = new System.Drawing.Point(16, 7);
            this.btGet.Margin = new System.Windows.Forms.Padding(4);
            this.btGet.Name = "btGet";
            this.btGet.Size = new System.Drawing.Size(95, 30);
            this.btGet.TabIndex = 0;
            this.btGet.Text = "監視開始";
            this.btGet.UseVisualStyleBackColor = true;
            this.btGet.Click += new System.EventHandler(this.btGet_Click);
            // 
            // btSet
            // 
            this.btSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSet.Location = new System.Drawing.Point(363, 7);
            this.btSet.Margin = new System.Windows.Forms.Padding(4);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(95, 30);
            this.btSet.TabIndex = 1;
            this.btSet.Text = "設定送信";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(461, 7);
            this.btCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 30);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "終　了";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Location = new System.Drawing.Point(12, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 368);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.onzUpDown5);
            this.panel4.Controls.Add(this.onzUpDown2);
            this.panel4.Controls.Add(this.onzUpDown1);
            this.panel4.Controls.Add(this.onzUpDown8);
            this.panel4.Controls.Add(this.onzUpDown3);
            this.panel4.Controls.Add(this.onzUpDown4);
            this.panel4.Controls.Add(this.onzUpDown7);
            this.panel4.Controls.Add(this.onzUpDown6);
            this.panel4.Controls.Add(this.onzUpDown10);
            this.panel4.Controls.Add(this.onzUpDown9);
            this.panel4.Controls.Add(this.onzUpDown11);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(544, 344);
            this.panel4.TabIndex = 9;
            // 
            // onzUpDown5
            // 
            this.onzUpDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown5.IsFixed = false;
            this.onzUpDown5.LevName = "液ボール弁SLEV用パルス";
            this.onzUpDown5.Location = new System.Drawing.Point(10, 0);
            this.onzUpDown5.Max = 3000;
            this.onzUpDown5.Min = 0;
            this.onzUpDown5.Name = "onzUpDown5";
            this.onzUpDown5.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown5.TabIndex = 0;
            // 
            // onzUpDown2
            // 
            this.onzUpDown2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown2.IsFixed = false;
            this.onzUpDown2.LevName = "液ボール弁用パルス（膨張機能）";
            this.onzUpDown2.Location = new System.Drawing.Point(10, 40);
            this.onzUpDown2.Max = 3000;
            this.onzUpDown2.Min = 0;
            this.onzUpDown2.Name = "onzUpDown2";
            this.onzUpDown2.No = 1;
            this.onzUpDown2.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown2.TabIndex = 1;
            // 
            // onzUpDown1
            // 
            this.onzUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown1.IsFixed = false;
            this.onzUpDown1.LevName = "液ボール弁用パルス（減圧機能）";
            this.onzUpDown1.Location = new System.Drawing.Point(10, 80);
            this.onzUpDown1.Max = 3000;
            this.onzUpDown1.Min = 0;
            this.onzUpDown1.Name = "onzUpDown1";
            this.onzUpDown1.No = 2;
            this.onzUpDown1.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown1.TabIndex = 2;
            // 
            // onzUpDown8
            // 
            this.onzUpDown8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown8.IsFixed = false;
            this.onzUpDown8.LevName = "液ボール弁用パルス（キャビ減圧機能）";
            this.onzUpDown8.Location = new System.Drawing.Point(10, 120);
            this.onzUpDown8.Max = 3000;
            this.onzUpDown8.Min = 0;
            this.onzUpDown8.Name = "onzUpDown8";
            this.onzUpDown8.No = 8;
            this.onzUpDown8.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown8.TabIndex = 3;
            // 
            // onzUpDown3
            // 
            this.onzUpDown3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown3.IsFixed = false;
            this.onzUpDown3.LevName = "ガス冷媒用パルス1（TD制御・初期固定）";
            this.onzUpDown3.Location = new System.Drawing.Point(10, 160);
            this.onzUpDown3.Max = 3000;
            this.onzUpDown3.Min = 41;
            this.onzUpDown3.Name = "onzUpDown3";
            this.onzUpDown3.No = 5;
            this.onzUpDown3.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown3.TabIndex = 4;
            // 
            // onzUpDown4
            // 
            this.onzUpDown4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown4.IsFixed = false;
            this.onzUpDown4.LevName = "ガス冷媒用パルス2（TD制御・初期固定）";
            this.onzUpDown4.Location = new System.Drawing.Point(10, 200);
            this.onzUpDown4.Max = 6000;
            this.onzUpDown4.Min = 41;
            this.onzUpDown4.Name = "onzUpDown4";
            this.onzUpDown4.No = 6;
            this.onzUpDown4.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown4.TabIndex = 5;
            // 
            // onzUpDown7
            // 
            this.onzUpDown7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown7.IsFixed = false;
            this.onzUpDown7.LevName = "ガス冷媒用パルス3（予備）";
            this.onzUpDown7.Location = new System.Drawing.Point(10, 240);
            this.onzUpDown7.Max = 3000;
            this.onzUpDown7.Min = 0;
            this.onzUpDown7.Name = "onzUpDown7";
            this.onzUpDown7.No = 3;
            this.onzUpDown7.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown7.TabIndex = 6;
            // 
            // onzUpDown6
            // 
            this.onzUpDown6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown6.IsFixed = false;
            this.onzUpDown6.LevName = "ガス冷媒用パルス4（停止時用）";
            this.onzUpDown6.Location = new System.Drawing.Point(10, 280);
            this.onzUpDown6.Max = 3000;
            this.onzUpDown6.Min = 0;
            this.onzUpDown6.Name = "onzUpDown6";
            this.onzUpDown6.No = 4;
            this.onzUpDown6.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown6.TabIndex = 7;
            // 
            // onzUpDown10
            // 
            this.onzUpDown10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown10.IsFixed = false;
            this.onzUpDown10.LevName = "ガス冷媒用TD制御パルス";
            this.onzUpDown10.Location = new System.Drawing.Point(10, 320);
            this.onzUpDown10.Max = 3000;
            this.onzUpDown10.Min = 0;
            this.onzUpDown10.Name = "onzUpDown10";
            this.onzUpDown10.No = 9;
            this.onzUpDown10.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown10.TabIndex = 8;
            // 
            // onzUpDown9
            // 
            this.onzUpDown9.BackColor = System.Drawing.SystemColors.Control;
            this.onzUpDown9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown9.IsFixed = false;
            this.onzUpDown9.LevName = "ガス冷媒用TD制御サーボパルス";
            this.onzUpDown9.Location = new System.Drawing.Point(10, 360);
            this.onzUpDown9.Max = 3000;
            this.onzUpDown9.Min = 0;
            this.onzUpDown9.Name = "onzUpDown9";
            this.onzUpDown9.No = 10;
            this.onzUpDown9.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown9.TabIndex = 9;
            // 
            // onzUpDown11
            // 
            this.onzUpDown11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.onzUpDown11.IsFixed = false;
            this.onzUpDown11.LevName = "ガス冷媒用キャップ制御弁パルス";
            this.onzUpDown11.Location = new System.Drawing.Point(10, 400);
            this.onzUpDown11.Max = 480;
            this.onzUpDown11.Min = 0;
            this.onzUpDown11.Name = "onzUpDown11";
            this.onzUpDown11.No = 7;
            this.onzUpDown11.Size = new System.Drawing.Size(507, 40);
            this.onzUpDown11.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbStatus);
            this.panel5.Controls.Add(this.lbName);
            this.panel5.Controls.Add(this.lblNo);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 344);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(544, 20);
            this.panel5.TabIndex = 8;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbStatus.Location = new System.Drawing.Point(225, 2);
            this.lbStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(24, 16);
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Text = "強制";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbName.Location = new System.Drawing.Point(185, 2);
            this.lbName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(32, 16);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "名称";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNo.Location = new System.Drawing.Point(265, 2);
            this.lblNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(16, 16);
            this.lblNo.TabIndex = 2;
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // OcLevOperationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(572, 471);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OcLevOperationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Oc-Lev 動作確認画面";
            this.Load += new System.EventHandler(this.OcLevOperationForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel panel2;
        private GradientLabel lb5CommonModel;
        private GradientLabel lb5CommonName;
        private Button btSearch;
        private GradientLabel lb5CommonModelText;
        private GradientLabel lb5CommonNameText;
        private Panel panel3;
        private Button btGet;
        private Button btSet;
        private Button btCancel;
        private Panel panel1;
        private Panel panel5;
        private Panel panel4;
        private Label lbStatus;
        private Label lbName;
        private Label lblNo;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown5;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown2;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown1;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown8;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown3;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown4;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown7;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown6;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown10;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown9;
        private Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.OperationMonitor.OcLevPulseControl onzUpDown11;
    }
}
