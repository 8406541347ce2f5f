namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DipSwitchSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DipSwitchSettingForm));
            this.GroupBox_DSW = new System.Windows.Forms.GroupBox();
            this.labelDsw2 = new System.Windows.Forms.Label();
            this.labelDsw3 = new System.Windows.Forms.Label();
            this.labelDsw4 = new System.Windows.Forms.Label();
            this.labelDsw5 = new System.Windows.Forms.Label();
            this.labelDsw6 = new System.Windows.Forms.Label();
            this.labelDsw7 = new System.Windows.Forms.Label();
            this.labelDsw8 = new System.Windows.Forms.Label();
            this.panelDsw8 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton8_1 = new System.Windows.Forms.RadioButton();
            this.radioButton8_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw6 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton6_1 = new System.Windows.Forms.RadioButton();
            this.radioButton6_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton5_1 = new System.Windows.Forms.RadioButton();
            this.radioButton5_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw7 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton7_1 = new System.Windows.Forms.RadioButton();
            this.radioButton7_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton4_1 = new System.Windows.Forms.RadioButton();
            this.radioButton4_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton3_1 = new System.Windows.Forms.RadioButton();
            this.radioButton3_2 = new System.Windows.Forms.RadioButton();
            this.panelDsw2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton2_1 = new System.Windows.Forms.RadioButton();
            this.radioButton2_2 = new System.Windows.Forms.RadioButton();
            this.labelDsw1 = new System.Windows.Forms.Label();
            this.panelDsw1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton1_1 = new System.Windows.Forms.RadioButton();
            this.radioButton1_2 = new System.Windows.Forms.RadioButton();
            this.ClosButton = new System.Windows.Forms.Button();
            this.CsvOutputButton = new System.Windows.Forms.Button();
            this.GroupBox_RSW = new System.Windows.Forms.GroupBox();
            this.labelRsw2 = new System.Windows.Forms.Label();
            this.labelRsw3 = new System.Windows.Forms.Label();
            this.labelRsw4 = new System.Windows.Forms.Label();
            this.labelRsw5 = new System.Windows.Forms.Label();
            this.labelRsw6 = new System.Windows.Forms.Label();
            this.labelRsw7 = new System.Windows.Forms.Label();
            this.labelRsw8 = new System.Windows.Forms.Label();
            this.panelRsw8 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw8_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw8_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw6 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw6_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw6_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw5_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw5_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw7 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw7_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw7_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw4_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw4_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw3_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw3_2 = new System.Windows.Forms.RadioButton();
            this.panelRsw2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw2_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw2_2 = new System.Windows.Forms.RadioButton();
            this.labelRsw1 = new System.Windows.Forms.Label();
            this.panelRsw1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRsw1_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonRsw1_2 = new System.Windows.Forms.RadioButton();
            this.GroupBox_ESW = new System.Windows.Forms.GroupBox();
            this.labelEsw2 = new System.Windows.Forms.Label();
            this.labelEsw3 = new System.Windows.Forms.Label();
            this.labelEsw4 = new System.Windows.Forms.Label();
            this.labelEsw5 = new System.Windows.Forms.Label();
            this.labelEsw6 = new System.Windows.Forms.Label();
            this.labelEsw7 = new System.Windows.Forms.Label();
            this.labelEsw8 = new System.Windows.Forms.Label();
            this.panelEsw8 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw8_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw8_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw6 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw6_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw6_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw5_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw5_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw7 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw7_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw7_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw4_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw4_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw3_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw3_2 = new System.Windows.Forms.RadioButton();
            this.panelEsw2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw2_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw2_2 = new System.Windows.Forms.RadioButton();
            this.labelEsw1 = new System.Windows.Forms.Label();
            this.panelEsw1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEsw1_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonEsw1_2 = new System.Windows.Forms.RadioButton();
            this.GroupBox_CAN = new System.Windows.Forms.GroupBox();
            this.labelCan2 = new System.Windows.Forms.Label();
            this.labelCan3 = new System.Windows.Forms.Label();
            this.labelCan4 = new System.Windows.Forms.Label();
            this.labelCan5 = new System.Windows.Forms.Label();
            this.labelCan6 = new System.Windows.Forms.Label();
            this.panelCan6 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan11 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan12 = new System.Windows.Forms.RadioButton();
            this.panelCan5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan9 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan10 = new System.Windows.Forms.RadioButton();
            this.panelCan4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan7 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan8 = new System.Windows.Forms.RadioButton();
            this.panelCan3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan5 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan6 = new System.Windows.Forms.RadioButton();
            this.panelCan2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan3 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan4 = new System.Windows.Forms.RadioButton();
            this.labelCan1 = new System.Windows.Forms.Label();
            this.panelCan1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCan1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCan2 = new System.Windows.Forms.RadioButton();
            this.GroupBox_SW = new System.Windows.Forms.GroupBox();
            this.labelCMOkuigoe = new System.Windows.Forms.Label();
            this.panelCMOkuigoe = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCMOkuigoe1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCMOkuigoe2 = new System.Windows.Forms.RadioButton();
            this.labelCMTest = new System.Windows.Forms.Label();
            this.panelCMTest = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCMTest1 = new System.Windows.Forms.RadioButton();
            this.radioButtonCMTest2 = new System.Windows.Forms.RadioButton();
            this.GroupBox_DSW.SuspendLayout();
            this.panelDsw8.SuspendLayout();
            this.panelDsw6.SuspendLayout();
            this.panelDsw5.SuspendLayout();
            this.panelDsw7.SuspendLayout();
            this.panelDsw4.SuspendLayout();
            this.panelDsw3.SuspendLayout();
            this.panelDsw2.SuspendLayout();
            this.panelDsw1.SuspendLayout();
            this.GroupBox_RSW.SuspendLayout();
            this.panelRsw8.SuspendLayout();
            this.panelRsw6.SuspendLayout();
            this.panelRsw5.SuspendLayout();
            this.panelRsw7.SuspendLayout();
            this.panelRsw4.SuspendLayout();
            this.panelRsw3.SuspendLayout();
            this.panelRsw2.SuspendLayout();
            this.panelRsw1.SuspendLayout();
            this.GroupBox_ESW.SuspendLayout();
            this.panelEsw8.SuspendLayout();
            this.panelEsw6.SuspendLayout();
            this.panelEsw5.SuspendLayout();
            this.panelEsw7.SuspendLayout();
            this.panelEsw4.SuspendLayout();
            this.panelEsw3.SuspendLayout();
            this.panelEsw2.SuspendLayout();
            this.panelEsw1.SuspendLayout();
            this.GroupBox_CAN.SuspendLayout();
            this.panelCan6.SuspendLayout();
            this.panelCan5.SuspendLayout();
            this.panelCan4.SuspendLayout();
            this.panelCan3.SuspendLayout();
            this.panelCan2.SuspendLayout();
            this.panelCan1.SuspendLayout();
            this.GroupBox_SW.SuspendLayout();
            this.panelCMOkuigoe.SuspendLayout();
            this.panelCMTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_DSW
            // 
            this.GroupBox_DSW.Controls.Add(this.labelDsw2);
            this.GroupBox_DSW.Controls.Add(this.labelDsw3);
            this.GroupBox_DSW.Controls.Add(this.labelDsw4);
            this.GroupBox_DSW.Controls.Add(this.labelDsw5);
            this.GroupBox_DSW.Controls.Add(this.labelDsw6);
            this.GroupBox_DSW.Controls.Add(this.labelDsw7);
            this.GroupBox_DSW.Controls.Add(this.labelDsw8);
            this.GroupBox_DSW.Controls.Add(this.panelDsw8);
            this.GroupBox_DSW.Controls.Add(this.panelDsw6);
            this.GroupBox_DSW.Controls.Add(this.panelDsw5);
            this.GroupBox_DSW.Controls.Add(this.panelDsw7);
            this.GroupBox_DSW.Controls.Add(this.panelDsw4);
            this.GroupBox_DSW.Controls.Add(this.panelDsw3);
            this.GroupBox_DSW.Controls.Add(this.panelDsw2);
            this.GroupBox_DSW.Controls.Add(this.labelDsw1);
            this.GroupBox_DSW.Controls.Add(this.panelDsw1);
            resources.ApplyResources(this.GroupBox_DSW, "GroupBox_DSW");
            this.GroupBox_DSW.Name = "GroupBox_DSW";
            this.GroupBox_DSW.TabStop = false;
            // 
            // labelDsw2
            // 
            resources.ApplyResources(this.labelDsw2, "labelDsw2");
            this.labelDsw2.Name = "labelDsw2";
            // 
            // labelDsw3
            // 
            resources.ApplyResources(this.labelDsw3, "labelDsw3");
            this.labelDsw3.Name = "labelDsw3";
            // 
            // labelDsw4
            // 
            resources.ApplyResources(this.labelDsw4, "labelDsw4");
            this.labelDsw4.Name = "labelDsw4";
            // 
            // labelDsw5
            // 
            resources.ApplyResources(this.labelDsw5, "labelDsw5");
            this.labelDsw5.Name = "labelDsw5";
            // 
            // labelDsw6
            // 
            resources.ApplyResources(this.labelDsw6, "labelDsw6");
            this.labelDsw6.Name = "labelDsw6";
            // 
            // labelDsw7
            // 
            resources.ApplyResources(this.labelDsw7, "labelDsw7");
            this.labelDsw7.Name = "labelDsw7";
            // 
            // labelDsw8
            // 
            resources.ApplyResources(this.labelDsw8, "labelDsw8");
            this.labelDsw8.Name = "labelDsw8";
            // 
            // panelDsw8
            // 
            this.panelDsw8.Controls.Add(this.radioButton8_1);
            this.panelDsw8.Controls.Add(this.radioButton8_2);
            resources.ApplyResources(this.panelDsw8, "panelDsw8");
            this.panelDsw8.Name = "panelDsw8";
            // 
            // radioButton8_1
            // 
            resources.ApplyResources(this.radioButton8_1, "radioButton8_1");
            this.radioButton8_1.AutoCheck = false;
            this.radioButton8_1.Name = "radioButton8_1";
            this.radioButton8_1.TabStop = true;
            this.radioButton8_1.UseVisualStyleBackColor = true;
            // 
            // radioButton8_2
            // 
            resources.ApplyResources(this.radioButton8_2, "radioButton8_2");
            this.radioButton8_2.AutoCheck = false;
            this.radioButton8_2.Name = "radioButton8_2";
            this.radioButton8_2.TabStop = true;
            this.radioButton8_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw6
            // 
            this.panelDsw6.Controls.Add(this.radioButton6_1);
            this.panelDsw6.Controls.Add(this.radioButton6_2);
            resources.ApplyResources(this.panelDsw6, "panelDsw6");
            this.panelDsw6.Name = "panelDsw6";
            // 
            // radioButton6_1
            // 
            resources.ApplyResources(this.radioButton6_1, "radioButton6_1");
            this.radioButton6_1.AutoCheck = false;
            this.radioButton6_1.Name = "radioButton6_1";
            this.radioButton6_1.TabStop = true;
            this.radioButton6_1.UseVisualStyleBackColor = true;
            // 
            // radioButton6_2
            // 
            resources.ApplyResources(this.radioButton6_2, "radioButton6_2");
            this.radioButton6_2.AutoCheck = false;
            this.radioButton6_2.Name = "radioButton6_2";
            this.radioButton6_2.TabStop = true;
            this.radioButton6_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw5
            // 
            this.panelDsw5.Controls.Add(this.radioButton5_1);
            this.panelDsw5.Controls.Add(this.radioButton5_2);
            resources.ApplyResources(this.panelDsw5, "panelDsw5");
            this.panelDsw5.Name = "panelDsw5";
            // 
            // radioButton5_1
            // 
            resources.ApplyResources(this.radioButton5_1, "radioButton5_1");
            this.radioButton5_1.AutoCheck = false;
            this.radioButton5_1.Name = "radioButton5_1";
            this.radioButton5_1.TabStop = true;
            this.radioButton5_1.UseVisualStyleBackColor = true;
            // 
            // radioButton5_2
            // 
            resources.ApplyResources(this.radioButton5_2, "radioButton5_2");
            this.radioButton5_2.AutoCheck = false;
            this.radioButton5_2.Name = "radioButton5_2";
            this.radioButton5_2.TabStop = true;
            this.radioButton5_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw7
            // 
            this.panelDsw7.Controls.Add(this.radioButton7_1);
            this.panelDsw7.Controls.Add(this.radioButton7_2);
            resources.ApplyResources(this.panelDsw7, "panelDsw7");
            this.panelDsw7.Name = "panelDsw7";
            // 
            // radioButton7_1
            // 
            resources.ApplyResources(this.radioButton7_1, "radioButton7_1");
            this.radioButton7_1.AutoCheck = false;
            this.radioButton7_1.Name = "radioButton7_1";
            this.radioButton7_1.TabStop = true;
            this.radioButton7_1.UseVisualStyleBackColor = true;
            // 
            // radioButton7_2
            // 
            resources.ApplyResources(this.radioButton7_2, "radioButton7_2");
            this.radioButton7_2.AutoCheck = false;
            this.radioButton7_2.Name = "radioButton7_2";
            this.radioButton7_2.TabStop = true;
            this.radioButton7_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw4
            // 
            this.panelDsw4.Controls.Add(this.radioButton4_1);
            this.panelDsw4.Controls.Add(this.radioButton4_2);
            resources.ApplyResources(this.panelDsw4, "panelDsw4");
            this.panelDsw4.Name = "panelDsw4";
            // 
            // radioButton4_1
            // 
            resources.ApplyResources(this.radioButton4_1, "radioButton4_1");
            this.radioButton4_1.AutoCheck = false;
            this.radioButton4_1.Name = "radioButton4_1";
            this.radioButton4_1.TabStop = true;
            this.radioButton4_1.UseVisualStyleBackColor = true;
            // 
            // radioButton4_2
            // 
            resources.ApplyResources(this.radioButton4_2, "radioButton4_2");
            this.radioButton4_2.AutoCheck = false;
            this.radioButton4_2.Name = "radioButton4_2";
            this.radioButton4_2.TabStop = true;
            this.radioButton4_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw3
            // 
            this.panelDsw3.Controls.Add(this.radioButton3_1);
            this.panelDsw3.Controls.Add(this.radioButton3_2);
            resources.ApplyResources(this.panelDsw3, "panelDsw3");
            this.panelDsw3.Name = "panelDsw3";
            // 
            // radioButton3_1
            // 
            resources.ApplyResources(this.radioButton3_1, "radioButton3_1");
            this.radioButton3_1.AutoCheck = false;
            this.radioButton3_1.Name = "radioButton3_1";
            this.radioButton3_1.TabStop = true;
            this.radioButton3_1.UseVisualStyleBackColor = true;
            // 
            // radioButton3_2
            // 
            resources.ApplyResources(this.radioButton3_2, "radioButton3_2");
            this.radioButton3_2.AutoCheck = false;
            this.radioButton3_2.Name = "radioButton3_2";
            this.radioButton3_2.TabStop = true;
            this.radioButton3_2.UseVisualStyleBackColor = true;
            // 
            // panelDsw2
            // 
            this.panelDsw2.Controls.Add(this.radioButton2_1);
            this.panelDsw2.Controls.Add(this.radioButton2_2);
            resources.ApplyResources(this.panelDsw2, "panelDsw2");
            this.panelDsw2.Name = "panelDsw2";
            // 
            // radioButton2_1
            // 
            resources.ApplyResources(this.radioButton2_1, "radioButton2_1");
            this.radioButton2_1.AutoCheck = false;
            this.radioButton2_1.Name = "radioButton2_1";
            this.radioButton2_1.TabStop = true;
            this.radioButton2_1.UseVisualStyleBackColor = true;
            // 
            // radioButton2_2
            // 
            resources.ApplyResources(this.radioButton2_2, "radioButton2_2");
            this.radioButton2_2.AutoCheck = false;
            this.radioButton2_2.Name = "radioButton2_2";
            this.radioButton2_2.TabStop = true;
            this.radioButton2_2.UseVisualStyleBackColor = true;
            // 
            // labelDsw1
            // 
            resources.ApplyResources(this.labelDsw1, "labelDsw1");
            this.labelDsw1.Name = "labelDsw1";
            // 
            // panelDsw1
            // 
            this.panelDsw1.Controls.Add(this.radioButton1_1);
            this.panelDsw1.Controls.Add(this.radioButton1_2);
            resources.ApplyResources(this.panelDsw1, "panelDsw1");
            this.panelDsw1.Name = "panelDsw1";
            // 
            // radioButton1_1
            // 
            resources.ApplyResources(this.radioButton1_1, "radioButton1_1");
            this.radioButton1_1.AutoCheck = false;
            this.radioButton1_1.Name = "radioButton1_1";
            this.radioButton1_1.TabStop = true;
            this.radioButton1_1.UseVisualStyleBackColor = true;
            // 
            // radioButton1_2
            // 
            resources.ApplyResources(this.radioButton1_2, "radioButton1_2");
            this.radioButton1_2.AutoCheck = false;
            this.radioButton1_2.Name = "radioButton1_2";
            this.radioButton1_2.TabStop = true;
            this.radioButton1_2.UseVisualStyleBackColor = true;
            // 
            // ClosButton
            // 
            resources.ApplyResources(this.ClosButton, "ClosButton");
            this.ClosButton.Name = "ClosButton";
            this.ClosButton.UseVisualStyleBackColor = true;
            this.ClosButton.Click += new System.EventHandler(this.ClosButton_Click);
            // 
            // CsvOutputButton
            // 
            resources.ApplyResources(this.CsvOutputButton, "CsvOutputButton");
            this.CsvOutputButton.Name = "CsvOutputButton";
            this.CsvOutputButton.UseVisualStyleBackColor = true;
            this.CsvOutputButton.Click += new System.EventHandler(this.CsvOutputButton_Click);
            // 
            // GroupBox_RSW
            // 
            this.GroupBox_RSW.Controls.Add(this.labelRsw2);
            this.GroupBox_RSW.Controls.Add(this.labelRsw3);
            this.GroupBox_RSW.Controls.Add(this.labelRsw4);
            this.GroupBox_RSW.Controls.Add(this.labelRsw5);
            this.GroupBox_RSW.Controls.Add(this.labelRsw6);
            this.GroupBox_RSW.Controls.Add(this.labelRsw7);
            this.GroupBox_RSW.Controls.Add(this.labelRsw8);
            this.GroupBox_RSW.Controls.Add(this.panelRsw8);
            this.GroupBox_RSW.Controls.Add(this.panelRsw6);
            this.GroupBox_RSW.Controls.Add(this.panelRsw5);
            this.GroupBox_RSW.Controls.Add(this.panelRsw7);
            this.GroupBox_RSW.Controls.Add(this.panelRsw4);
            this.GroupBox_RSW.Controls.Add(this.panelRsw3);
            this.GroupBox_RSW.Controls.Add(this.panelRsw2);
            this.GroupBox_RSW.Controls.Add(this.labelRsw1);
            this.GroupBox_RSW.Controls.Add(this.panelRsw1);
            resources.ApplyResources(this.GroupBox_RSW, "GroupBox_RSW");
            this.GroupBox_RSW.Name = "GroupBox_RSW";
            this.GroupBox_RSW.TabStop = false;
            // 
            // labelRsw2
            // 
            resources.ApplyResources(this.labelRsw2, "labelRsw2");
            this.labelRsw2.Name = "labelRsw2";
            // 
            // labelRsw3
            // 
            resources.ApplyResources(this.labelRsw3, "labelRsw3");
            this.labelRsw3.Name = "labelRsw3";
            // 
            // labelRsw4
            // 
            resources.ApplyResources(this.labelRsw4, "labelRsw4");
            this.labelRsw4.Name = "labelRsw4";
            // 
            // labelRsw5
            // 
            resources.ApplyResources(this.labelRsw5, "labelRsw5");
            this.labelRsw5.Name = "labelRsw5";
            // 
            // labelRsw6
            // 
            resources.ApplyResources(this.labelRsw6, "labelRsw6");
            this.labelRsw6.Name = "labelRsw6";
            // 
            // labelRsw7
            // 
            resources.ApplyResources(this.labelRsw7, "labelRsw7");
            this.labelRsw7.Name = "labelRsw7";
            // 
            // labelRsw8
            // 
            resources.ApplyResources(this.labelRsw8, "labelRsw8");
            this.labelRsw8.Name = "labelRsw8";
            // 
            // panelRsw8
            // 
            this.panelRsw8.Controls.Add(this.radioButtonRsw8_1);
            this.panelRsw8.Controls.Add(this.radioButtonRsw8_2);
            resources.ApplyResources(this.panelRsw8, "panelRsw8");
            this.panelRsw8.Name = "panelRsw8";
            // 
            // radioButtonRsw8_1
            // 
            resources.ApplyResources(this.radioButtonRsw8_1, "radioButtonRsw8_1");
            this.radioButtonRsw8_1.AutoCheck = false;
            this.radioButtonRsw8_1.Name = "radioButtonRsw8_1";
            this.radioButtonRsw8_1.TabStop = true;
            this.radioButtonRsw8_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw8_2
            // 
            resources.ApplyResources(this.radioButtonRsw8_2, "radioButtonRsw8_2");
            this.radioButtonRsw8_2.AutoCheck = false;
            this.radioButtonRsw8_2.Name = "radioButtonRsw8_2";
            this.radioButtonRsw8_2.TabStop = true;
            this.radioButtonRsw8_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw6
            // 
            this.panelRsw6.Controls.Add(this.radioButtonRsw6_1);
            this.panelRsw6.Controls.Add(this.radioButtonRsw6_2);
            resources.ApplyResources(this.panelRsw6, "panelRsw6");
            this.panelRsw6.Name = "panelRsw6";
            // 
            // radioButtonRsw6_1
            // 
            resources.ApplyResources(this.radioButtonRsw6_1, "radioButtonRsw6_1");
            this.radioButtonRsw6_1.AutoCheck = false;
            this.radioButtonRsw6_1.Name = "radioButtonRsw6_1";
            this.radioButtonRsw6_1.TabStop = true;
            this.radioButtonRsw6_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw6_2
            // 
            resources.ApplyResources(this.radioButtonRsw6_2, "radioButtonRsw6_2");
            this.radioButtonRsw6_2.AutoCheck = false;
            this.radioButtonRsw6_2.Name = "radioButtonRsw6_2";
            this.radioButtonRsw6_2.TabStop = true;
            this.radioButtonRsw6_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw5
            // 
            this.panelRsw5.Controls.Add(this.radioButtonRsw5_1);
            this.panelRsw5.Controls.Add(this.radioButtonRsw5_2);
            resources.ApplyResources(this.panelRsw5, "panelRsw5");
            this.panelRsw5.Name = "panelRsw5";
            // 
            // radioButtonRsw5_1
            // 
            resources.ApplyResources(this.radioButtonRsw5_1, "radioButtonRsw5_1");
            this.radioButtonRsw5_1.AutoCheck = false;
            this.radioButtonRsw5_1.Name = "radioButtonRsw5_1";
            this.radioButtonRsw5_1.TabStop = true;
            this.radioButtonRsw5_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw5_2
            // 
            resources.ApplyResources(this.radioButtonRsw5_2, "radioButtonRsw5_2");
            this.radioButtonRsw5_2.AutoCheck = false;
            this.radioButtonRsw5_2.Name = "radioButtonRsw5_2";
            this.radioButtonRsw5_2.TabStop = true;
            this.radioButtonRsw5_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw7
            // 
            this.panelRsw7.Controls.Add(this.radioButtonRsw7_1);
            this.panelRsw7.Controls.Add(this.radioButtonRsw7_2);
            resources.ApplyResources(this.panelRsw7, "panelRsw7");
            this.panelRsw7.Name = "panelRsw7";
            // 
            // radioButtonRsw7_1
            // 
            resources.ApplyResources(this.radioButtonRsw7_1, "radioButtonRsw7_1");
            this.radioButtonRsw7_1.AutoCheck = false;
            this.radioButtonRsw7_1.Name = "radioButtonRsw7_1";
            this.radioButtonRsw7_1.TabStop = true;
            this.radioButtonRsw7_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw7_2
            // 
            resources.ApplyResources(this.radioButtonRsw7_2, "radioButtonRsw7_2");
            this.radioButtonRsw7_2.AutoCheck = false;
            this.radioButtonRsw7_2.Name = "radioButtonRsw7_2";
            this.radioButtonRsw7_2.TabStop = true;
            this.radioButtonRsw7_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw4
            // 
            this.panelRsw4.Controls.Add(this.radioButtonRsw4_1);
            this.panelRsw4.Controls.Add(this.radioButtonRsw4_2);
            resources.ApplyResources(this.panelRsw4, "panelRsw4");
            this.panelRsw4.Name = "panelRsw4";
            // 
            // radioButtonRsw4_1
            // 
            resources.ApplyResources(this.radioButtonRsw4_1, "radioButtonRsw4_1");
            this.radioButtonRsw4_1.AutoCheck = false;
            this.radioButtonRsw4_1.Name = "radioButtonRsw4_1";
            this.radioButtonRsw4_1.TabStop = true;
            this.radioButtonRsw4_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw4_2
            // 
            resources.ApplyResources(this.radioButtonRsw4_2, "radioButtonRsw4_2");
            this.radioButtonRsw4_2.AutoCheck = false;
            this.radioButtonRsw4_2.Name = "radioButtonRsw4_2";
            this.radioButtonRsw4_2.TabStop = true;
            this.radioButtonRsw4_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw3
            // 
            this.panelRsw3.Controls.Add(this.radioButtonRsw3_1);
            this.panelRsw3.Controls.Add(this.radioButtonRsw3_2);
            resources.ApplyResources(this.panelRsw3, "panelRsw3");
            this.panelRsw3.Name = "panelRsw3";
            // 
            // radioButtonRsw3_1
            // 
            resources.ApplyResources(this.radioButtonRsw3_1, "radioButtonRsw3_1");
            this.radioButtonRsw3_1.AutoCheck = false;
            this.radioButtonRsw3_1.Name = "radioButtonRsw3_1";
            this.radioButtonRsw3_1.TabStop = true;
            this.radioButtonRsw3_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw3_2
            // 
            resources.ApplyResources(this.radioButtonRsw3_2, "radioButtonRsw3_2");
            this.radioButtonRsw3_2.AutoCheck = false;
            this.radioButtonRsw3_2.Name = "radioButtonRsw3_2";
            this.radioButtonRsw3_2.TabStop = true;
            this.radioButtonRsw3_2.UseVisualStyleBackColor = true;
            // 
            // panelRsw2
            // 
            this.panelRsw2.Controls.Add(this.radioButtonRsw2_1);
            this.panelRsw2.Controls.Add(this.radioButtonRsw2_2);
            resources.ApplyResources(this.panelRsw2, "panelRsw2");
            this.panelRsw2.Name = "panelRsw2";
            // 
            // radioButtonRsw2_1
            // 
            resources.ApplyResources(this.radioButtonRsw2_1, "radioButtonRsw2_1");
            this.radioButtonRsw2_1.AutoCheck = false;
            this.radioButtonRsw2_1.Name = "radioButtonRsw2_1";
            this.radioButtonRsw2_1.TabStop = true;
            this.radioButtonRsw2_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw2_2
            // 
            resources.ApplyResources(this.radioButtonRsw2_2, "radioButtonRsw2_2");
            this.radioButtonRsw2_2.AutoCheck = false;
            this.radioButtonRsw2_2.Name = "radioButtonRsw2_2";
            this.radioButtonRsw2_2.TabStop = true;
            this.radioButtonRsw2_2.UseVisualStyleBackColor = true;
            // 
            // labelRsw1
            // 
            resources.ApplyResources(this.labelRsw1, "labelRsw1");
            this.labelRsw1.Name = "labelRsw1";
            // 
            // panelRsw1
            // 
            this.panelRsw1.Controls.Add(this.radioButtonRsw1_1);
            this.panelRsw1.Controls.Add(this.radioButtonRsw1_2);
            resources.ApplyResources(this.panelRsw1, "panelRsw1");
            this.panelRsw1.Name = "panelRsw1";
            // 
            // radioButtonRsw1_1
            // 
            resources.ApplyResources(this.radioButtonRsw1_1, "radioButtonRsw1_1");
            this.radioButtonRsw1_1.AutoCheck = false;
            this.radioButtonRsw1_1.Name = "radioButtonRsw1_1";
            this.radioButtonRsw1_1.TabStop = true;
            this.radioButtonRsw1_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonRsw1_2
            // 
            resources.ApplyResources(this.radioButtonRsw1_2, "radioButtonRsw1_2");
            this.radioButtonRsw1_2.AutoCheck = false;
            this.radioButtonRsw1_2.Name = "radioButtonRsw1_2";
            this.radioButtonRsw1_2.TabStop = true;
            this.radioButtonRsw1_2.UseVisualStyleBackColor = true;
            // 
            // GroupBox_ESW
            // 
            this.GroupBox_ESW.Controls.Add(this.labelEsw2);
            this.GroupBox_ESW.Controls.Add(this.labelEsw3);
            this.GroupBox_ESW.Controls.Add(this.labelEsw4);
            this.GroupBox_ESW.Controls.Add(this.labelEsw5);
            this.GroupBox_ESW.Controls.Add(this.labelEsw6);
            this.GroupBox_ESW.Controls.Add(this.labelEsw7);
            this.GroupBox_ESW.Controls.Add(this.labelEsw8);
            this.GroupBox_ESW.Controls.Add(this.panelEsw8);
            this.GroupBox_ESW.Controls.Add(this.panelEsw6);
            this.GroupBox_ESW.Controls.Add(this.panelEsw5);
            this.GroupBox_ESW.Controls.Add(this.panelEsw7);
            this.GroupBox_ESW.Controls.Add(this.panelEsw4);
            this.GroupBox_ESW.Controls.Add(this.panelEsw3);
            this.GroupBox_ESW.Controls.Add(this.panelEsw2);
            this.GroupBox_ESW.Controls.Add(this.labelEsw1);
            this.GroupBox_ESW.Controls.Add(this.panelEsw1);
            resources.ApplyResources(this.GroupBox_ESW, "GroupBox_ESW");
            this.GroupBox_ESW.Name = "GroupBox_ESW";
            this.GroupBox_ESW.TabStop = false;
            // 
            // labelEsw2
            // 
            resources.ApplyResources(this.labelEsw2, "labelEsw2");
            this.labelEsw2.Name = "labelEsw2";
            // 
            // labelEsw3
            // 
            resources.ApplyResources(this.labelEsw3, "labelEsw3");
            this.labelEsw3.Name = "labelEsw3";
            // 
            // labelEsw4
            // 
            resources.ApplyResources(this.labelEsw4, "labelEsw4");
            this.labelEsw4.Name = "labelEsw4";
            // 
            // labelEsw5
            // 
            resources.ApplyResources(this.labelEsw5, "labelEsw5");
            this.labelEsw5.Name = "labelEsw5";
            // 
            // labelEsw6
            // 
            resources.ApplyResources(this.labelEsw6, "labelEsw6");
            this.labelEsw6.Name = "labelEsw6";
            // 
            // labelEsw7
            // 
            resources.ApplyResources(this.labelEsw7, "labelEsw7");
            this.labelEsw7.Name = "labelEsw7";
            // 
            // labelEsw8
            // 
            resources.ApplyResources(this.labelEsw8, "labelEsw8");
            this.labelEsw8.Name = "labelEsw8";
            // 
            // panelEsw8
            // 
            this.panelEsw8.Controls.Add(this.radioButtonEsw8_1);
            this.panelEsw8.Controls.Add(this.radioButtonEsw8_2);
            resources.ApplyResources(this.panelEsw8, "panelEsw8");
            this.panelEsw8.Name = "panelEsw8";
            // 
            // radioButtonEsw8_1
            // 
            resources.ApplyResources(this.radioButtonEsw8_1, "radioButtonEsw8_1");
            this.radioButtonEsw8_1.AutoCheck = false;
            this.radioButtonEsw8_1.Name = "radioButtonEsw8_1";
            this.radioButtonEsw8_1.TabStop = true;
            this.radioButtonEsw8_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw8_2
            // 
            resources.ApplyResources(this.radioButtonEsw8_2, "radioButtonEsw8_2");
            this.radioButtonEsw8_2.AutoCheck = false;
            this.radioButtonEsw8_2.Name = "radioButtonEsw8_2";
            this.radioButtonEsw8_2.TabStop = true;
            this.radioButtonEsw8_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw6
            // 
            this.panelEsw6.Controls.Add(this.radioButtonEsw6_1);
            this.panelEsw6.Controls.Add(this.radioButtonEsw6_2);
            resources.ApplyResources(this.panelEsw6, "panelEsw6");
            this.panelEsw6.Name = "panelEsw6";
            // 
            // radioButtonEsw6_1
            // 
            resources.ApplyResources(this.radioButtonEsw6_1, "radioButtonEsw6_1");
            this.radioButtonEsw6_1.AutoCheck = false;
            this.radioButtonEsw6_1.Name = "radioButtonEsw6_1";
            this.radioButtonEsw6_1.TabStop = true;
            this.radioButtonEsw6_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw6_2
            // 
            resources.ApplyResources(this.radioButtonEsw6_2, "radioButtonEsw6_2");
            this.radioButtonEsw6_2.AutoCheck = false;
            this.radioButtonEsw6_2.Name = "radioButtonEsw6_2";
            this.radioButtonEsw6_2.TabStop = true;
            this.radioButtonEsw6_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw5
            // 
            this.panelEsw5.Controls.Add(this.radioButtonEsw5_1);
            this.panelEsw5.Controls.Add(this.radioButtonEsw5_2);
            resources.ApplyResources(this.panelEsw5, "panelEsw5");
            this.panelEsw5.Name = "panelEsw5";
            // 
            // radioButtonEsw5_1
            // 
            resources.ApplyResources(this.radioButtonEsw5_1, "radioButtonEsw5_1");
            this.radioButtonEsw5_1.AutoCheck = false;
            this.radioButtonEsw5_1.Name = "radioButtonEsw5_1";
            this.radioButtonEsw5_1.TabStop = true;
            this.radioButtonEsw5_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw5_2
            // 
            resources.ApplyResources(this.radioButtonEsw5_2, "radioButtonEsw5_2");
            this.radioButtonEsw5_2.AutoCheck = false;
            this.radioButtonEsw5_2.Name = "radioButtonEsw5_2";
            this.radioButtonEsw5_2.TabStop = true;
            this.radioButtonEsw5_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw7
            // 
            this.panelEsw7.Controls.Add(this.radioButtonEsw7_1);
            this.panelEsw7.Controls.Add(this.radioButtonEsw7_2);
            resources.ApplyResources(this.panelEsw7, "panelEsw7");
            this.panelEsw7.Name = "panelEsw7";
            // 
            // radioButtonEsw7_1
            // 
            resources.ApplyResources(this.radioButtonEsw7_1, "radioButtonEsw7_1");
            this.radioButtonEsw7_1.AutoCheck = false;
            this.radioButtonEsw7_1.Name = "radioButtonEsw7_1";
            this.radioButtonEsw7_1.TabStop = true;
            this.radioButtonEsw7_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw7_2
            // 
            resources.ApplyResources(this.radioButtonEsw7_2, "radioButtonEsw7_2");
            this.radioButtonEsw7_2.AutoCheck = false;
            this.radioButtonEsw7_2.Name = "radioButtonEsw7_2";
            this.radioButtonEsw7_2.TabStop = true;
            this.radioButtonEsw7_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw4
            // 
            this.panelEsw4.Controls.Add(this.radioButtonEsw4_1);
            this.panelEsw4.Controls.Add(this.radioButtonEsw4_2);
            resources.ApplyResources(this.panelEsw4, "panelEsw4");
            this.panelEsw4.Name = "panelEsw4";
            // 
            // radioButtonEsw4_1
            // 
            resources.ApplyResources(this.radioButtonEsw4_1, "radioButtonEsw4_1");
            this.radioButtonEsw4_1.AutoCheck = false;
            this.radioButtonEsw4_1.Name = "radioButtonEsw4_1";
            this.radioButtonEsw4_1.TabStop = true;
            this.radioButtonEsw4_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw4_2
            // 
            resources.ApplyResources(this.radioButtonEsw4_2, "radioButtonEsw4_2");
            this.radioButtonEsw4_2.AutoCheck = false;
            this.radioButtonEsw4_2.Name = "radioButtonEsw4_2";
            this.radioButtonEsw4_2.TabStop = true;
            this.radioButtonEsw4_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw3
            // 
            this.panelEsw3.Controls.Add(this.radioButtonEsw3_1);
            this.panelEsw3.Controls.Add(this.radioButtonEsw3_2);
            resources.ApplyResources(this.panelEsw3, "panelEsw3");
            this.panelEsw3.Name = "panelEsw3";
            // 
            // radioButtonEsw3_1
            // 
            resources.ApplyResources(this.radioButtonEsw3_1, "radioButtonEsw3_1");
            this.radioButtonEsw3_1.AutoCheck = false;
            this.radioButtonEsw3_1.Name = "radioButtonEsw3_1";
            this.radioButtonEsw3_1.TabStop = true;
            this.radioButtonEsw3_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw3_2
            // 
            resources.ApplyResources(this.radioButtonEsw3_2, "radioButtonEsw3_2");
            this.radioButtonEsw3_2.AutoCheck = false;
            this.radioButtonEsw3_2.Name = "radioButtonEsw3_2";
            this.radioButtonEsw3_2.TabStop = true;
            this.radioButtonEsw3_2.UseVisualStyleBackColor = true;
            // 
            // panelEsw2
            // 
            this.panelEsw2.Controls.Add(this.radioButtonEsw2_1);
            this.panelEsw2.Controls.Add(this.radioButtonEsw2_2);
            resources.ApplyResources(this.panelEsw2, "panelEsw2");
            this.panelEsw2.Name = "panelEsw2";
            // 
            // radioButtonEsw2_1
            // 
            resources.ApplyResources(this.radioButtonEsw2_1, "radioButtonEsw2_1");
            this.radioButtonEsw2_1.AutoCheck = false;
            this.radioButtonEsw2_1.Name = "radioButtonEsw2_1";
            this.radioButtonEsw2_1.TabStop = true;
            this.radioButtonEsw2_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw2_2
            // 
            resources.ApplyResources(this.radioButtonEsw2_2, "radioButtonEsw2_2");
            this.radioButtonEsw2_2.AutoCheck = false;
            this.radioButtonEsw2_2.Name = "radioButtonEsw2_2";
            this.radioButtonEsw2_2.TabStop = true;
            this.radioButtonEsw2_2.UseVisualStyleBackColor = true;
            // 
            // labelEsw1
            // 
            resources.ApplyResources(this.labelEsw1, "labelEsw1");
            this.labelEsw1.Name = "labelEsw1";
            // 
            // panelEsw1
            // 
            this.panelEsw1.Controls.Add(this.radioButtonEsw1_1);
            this.panelEsw1.Controls.Add(this.radioButtonEsw1_2);
            resources.ApplyResources(this.panelEsw1, "panelEsw1");
            this.panelEsw1.Name = "panelEsw1";
            // 
            // radioButtonEsw1_1
            // 
            resources.ApplyResources(this.radioButtonEsw1_1, "radioButtonEsw1_1");
            this.radioButtonEsw1_1.AutoCheck = false;
            this.radioButtonEsw1_1.Name = "radioButtonEsw1_1";
            this.radioButtonEsw1_1.TabStop = true;
            this.radioButtonEsw1_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonEsw1_2
            // 
            resources.ApplyResources(this.radioButtonEsw1_2, "radioButtonEsw1_2");
            this.radioButtonEsw1_2.AutoCheck = false;
            this.radioButtonEsw1_2.Name = "radioButtonEsw1_2";
            this.radioButtonEsw1_2.TabStop = true;
            this.radioButtonEsw1_2.UseVisualStyleBackColor = true;
            // 
            // GroupBox_CAN
            // 
            this.GroupBox_CAN.Controls.Add(this.labelCan2);
            this.GroupBox_CAN.Controls.Add(this.labelCan3);
            this.GroupBox_CAN.Controls.Add(this.labelCan4);
            this.GroupBox_CAN.Controls.Add(this.labelCan5);
            this.GroupBox_CAN.Controls.Add(this.labelCan6);
            this.GroupBox_CAN.Controls.Add(this.panelCan6);
            this.GroupBox_CAN.Controls.Add(this.panelCan5);
            this.GroupBox_CAN.Controls.Add(this.panelCan4);
            this.GroupBox_CAN.Controls.Add(this.panelCan3);
            this.GroupBox_CAN.Controls.Add(this.panelCan2);
            this.GroupBox_CAN.Controls.Add(this.labelCan1);
            this.GroupBox_CAN.Controls.Add(this.panelCan1);
            resources.ApplyResources(this.GroupBox_CAN, "GroupBox_CAN");
            this.GroupBox_CAN.Name = "GroupBox_CAN";
            this.GroupBox_CAN.TabStop = false;
            // 
            // labelCan2
            // 
            resources.ApplyResources(this.labelCan2, "labelCan2");
            this.labelCan2.Name = "labelCan2";
            // 
            // labelCan3
            // 
            resources.ApplyResources(this.labelCan3, "labelCan3");
            this.labelCan3.Name = "labelCan3";
            // 
            // labelCan4
            // 
            resources.ApplyResources(this.labelCan4, "labelCan4");
            this.labelCan4.Name = "labelCan4";
            // 
            // labelCan5
            // 
            resources.ApplyResources(this.labelCan5, "labelCan5");
            this.labelCan5.Name = "labelCan5";
            // 
            // labelCan6
            // 
            resources.ApplyResources(this.labelCan6, "labelCan6");
            this.labelCan6.Name = "labelCan6";
            // 
            // panelCan6
            // 
            this.panelCan6.Controls.Add(this.radioButtonCan11);
            this.panelCan6.Controls.Add(this.radioButtonCan12);
            resources.ApplyResources(this.panelCan6, "panelCan6");
            this.panelCan6.Name = "panelCan6";
            // 
            // radioButtonCan11
            // 
            resources.ApplyResources(this.radioButtonCan11, "radioButtonCan11");
            this.radioButtonCan11.AutoCheck = false;
            this.radioButtonCan11.Name = "radioButtonCan11";
            this.radioButtonCan11.TabStop = true;
            this.radioButtonCan11.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan12
            // 
            resources.ApplyResources(this.radioButtonCan12, "radioButtonCan12");
            this.radioButtonCan12.AutoCheck = false;
            this.radioButtonCan12.Name = "radioButtonCan12";
            this.radioButtonCan12.TabStop = true;
            this.radioButtonCan12.UseVisualStyleBackColor = true;
            // 
            // panelCan5
            // 
            this.panelCan5.Controls.Add(this.radioButtonCan9);
            this.panelCan5.Controls.Add(this.radioButtonCan10);
            resources.ApplyResources(this.panelCan5, "panelCan5");
            this.panelCan5.Name = "panelCan5";
            // 
            // radioButtonCan9
            // 
            resources.ApplyResources(this.radioButtonCan9, "radioButtonCan9");
            this.radioButtonCan9.AutoCheck = false;
            this.radioButtonCan9.Name = "radioButtonCan9";
            this.radioButtonCan9.TabStop = true;
            this.radioButtonCan9.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan10
            // 
            resources.ApplyResources(this.radioButtonCan10, "radioButtonCan10");
            this.radioButtonCan10.AutoCheck = false;
            this.radioButtonCan10.Name = "radioButtonCan10";
            this.radioButtonCan10.TabStop = true;
            this.radioButtonCan10.UseVisualStyleBackColor = true;
            // 
            // panelCan4
            // 
            this.panelCan4.Controls.Add(this.radioButtonCan7);
            this.panelCan4.Controls.Add(this.radioButtonCan8);
            resources.ApplyResources(this.panelCan4, "panelCan4");
            this.panelCan4.Name = "panelCan4";
            // 
            // radioButtonCan7
            // 
            resources.ApplyResources(this.radioButtonCan7, "radioButtonCan7");
            this.radioButtonCan7.AutoCheck = false;
            this.radioButtonCan7.Name = "radioButtonCan7";
            this.radioButtonCan7.TabStop = true;
            this.radioButtonCan7.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan8
            // 
            resources.ApplyResources(this.radioButtonCan8, "radioButtonCan8");
            this.radioButtonCan8.AutoCheck = false;
            this.radioButtonCan8.Name = "radioButtonCan8";
            this.radioButtonCan8.TabStop = true;
            this.radioButtonCan8.UseVisualStyleBackColor = true;
            // 
            // panelCan3
            // 
            this.panelCan3.Controls.Add(this.radioButtonCan5);
            this.panelCan3.Controls.Add(this.radioButtonCan6);
            resources.ApplyResources(this.panelCan3, "panelCan3");
            this.panelCan3.Name = "panelCan3";
            // 
            // radioButtonCan5
            // 
            resources.ApplyResources(this.radioButtonCan5, "radioButtonCan5");
            this.radioButtonCan5.AutoCheck = false;
            this.radioButtonCan5.Name = "radioButtonCan5";
            this.radioButtonCan5.TabStop = true;
            this.radioButtonCan5.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan6
            // 
            resources.ApplyResources(this.radioButtonCan6, "radioButtonCan6");
            this.radioButtonCan6.AutoCheck = false;
            this.radioButtonCan6.Name = "radioButtonCan6";
            this.radioButtonCan6.TabStop = true;
            this.radioButtonCan6.UseVisualStyleBackColor = true;
            // 
            // panelCan2
            // 
            this.panelCan2.Controls.Add(this.radioButtonCan3);
            this.panelCan2.Controls.Add(this.radioButtonCan4);
            resources.ApplyResources(this.panelCan2, "panelCan2");
            this.panelCan2.Name = "panelCan2";
            // 
            // radioButtonCan3
            // 
            resources.ApplyResources(this.radioButtonCan3, "radioButtonCan3");
            this.radioButtonCan3.AutoCheck = false;
            this.radioButtonCan3.Name = "radioButtonCan3";
            this.radioButtonCan3.TabStop = true;
            this.radioButtonCan3.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan4
            // 
            resources.ApplyResources(this.radioButtonCan4, "radioButtonCan4");
            this.radioButtonCan4.AutoCheck = false;
            this.radioButtonCan4.Name = "radioButtonCan4";
            this.radioButtonCan4.TabStop = true;
            this.radioButtonCan4.UseVisualStyleBackColor = true;
            // 
            // labelCan1
            // 
            resources.ApplyResources(this.labelCan1, "labelCan1");
            this.labelCan1.Name = "labelCan1";
            // 
            // panelCan1
            // 
            this.panelCan1.Controls.Add(this.radioButtonCan1);
            this.panelCan1.Controls.Add(this.radioButtonCan2);
            resources.ApplyResources(this.panelCan1, "panelCan1");
            this.panelCan1.Name = "panelCan1";
            // 
            // radioButtonCan1
            // 
            resources.ApplyResources(this.radioButtonCan1, "radioButtonCan1");
            this.radioButtonCan1.AutoCheck = false;
            this.radioButtonCan1.Name = "radioButtonCan1";
            this.radioButtonCan1.TabStop = true;
            this.radioButtonCan1.UseVisualStyleBackColor = true;
            // 
            // radioButtonCan2
            // 
            resources.ApplyResources(this.radioButtonCan2, "radioButtonCan2");
            this.radioButtonCan2.AutoCheck = false;
            this.radioButtonCan2.Name = "radioButtonCan2";
            this.radioButtonCan2.TabStop = true;
            this.radioButtonCan2.UseVisualStyleBackColor = true;
            // 
            // GroupBox_SW
            // 
            this.GroupBox_SW.Controls.Add(this.labelCMOkuigoe);
            this.GroupBox_SW.Controls.Add(this.panelCMOkuigoe);
            this.GroupBox_SW.Controls.Add(this.labelCMTest);
            this.GroupBox_SW.Controls.Add(this.panelCMTest);
            resources.ApplyResources(this.GroupBox_SW, "GroupBox_SW");
            this.GroupBox_SW.Name = "GroupBox_SW";
            this.GroupBox_SW.TabStop = false;
            // 
            // labelCMOkuigoe
            // 
            resources.ApplyResources(this.labelCMOkuigoe, "labelCMOkuigoe");
            this.labelCMOkuigoe.Name = "labelCMOkuigoe";
            // 
            // panelCMOkuigoe
            // 
            this.panelCMOkuigoe.Controls.Add(this.radioButtonCMOkuigoe1);
            this.panelCMOkuigoe.Controls.Add(this.radioButtonCMOkuigoe2);
            resources.ApplyResources(this.panelCMOkuigoe, "panelCMOkuigoe");
            this.panelCMOkuigoe.Name = "panelCMOkuigoe";
            // 
            // radioButtonCMOkuigoe1
            // 
            resources.ApplyResources(this.radioButtonCMOkuigoe1, "radioButtonCMOkuigoe1");
            this.radioButtonCMOkuigoe1.AutoCheck = false;
            this.radioButtonCMOkuigoe1.Name = "radioButtonCMOkuigoe1";
            this.radioButtonCMOkuigoe1.TabStop = true;
            this.radioButtonCMOkuigoe1.UseVisualStyleBackColor = true;
            // 
            // radioButtonCMOkuigoe2
            // 
            resources.ApplyResources(this.radioButtonCMOkuigoe2, "radioButtonCMOkuigoe2");
            this.radioButtonCMOkuigoe2.AutoCheck = false;
            this.radioButtonCMOkuigoe2.Name = "radioButtonCMOkuigoe2";
            this.radioButtonCMOkuigoe2.TabStop = true;
            this.radioButtonCMOkuigoe2.UseVisualStyleBackColor = true;
            // 
            // labelCMTest
            // 
            resources.ApplyResources(this.labelCMTest, "labelCMTest");
            this.labelCMTest.Name = "labelCMTest";
            // 
            // panelCMTest
            // 
            this.panelCMTest.Controls.Add(this.radioButtonCMTest1);
            this.panelCMTest.Controls.Add(this.radioButtonCMTest2);
            resources.ApplyResources(this.panelCMTest, "panelCMTest");
            this.panelCMTest.Name = "panelCMTest";
            // 
            // radioButtonCMTest1
            // 
            resources.ApplyResources(this.radioButtonCMTest1, "radioButtonCMTest1");
            this.radioButtonCMTest1.AutoCheck = false;
            this.radioButtonCMTest1.Name = "radioButtonCMTest1";
            this.radioButtonCMTest1.TabStop = true;
            this.radioButtonCMTest1.UseVisualStyleBackColor = true;
            // 
            // radioButtonCMTest2
            // 
            resources.ApplyResources(this.radioButtonCMTest2, "radioButtonCMTest2");
            this.radioButtonCMTest2.AutoCheck = false;
            this.radioButtonCMTest2.Name = "radioButtonCMTest2";
            this.radioButtonCMTest2.TabStop = true;
            this.radioButtonCMTest2.UseVisualStyleBackColor = true;
            // 
            // DipSwitchSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.GroupBox_SW);
            this.Controls.Add(this.GroupBox_CAN);
            this.Controls.Add(this.GroupBox_ESW);
            this.Controls.Add(this.GroupBox_RSW);
            this.Controls.Add(this.ClosButton);
            this.Controls.Add(this.CsvOutputButton);
            this.Controls.Add(this.GroupBox_DSW);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DipSwitchSettingForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.GroupBox_DSW.ResumeLayout(false);
            this.GroupBox_DSW.PerformLayout();
            this.panelDsw8.ResumeLayout(false);
            this.panelDsw6.ResumeLayout(false);
            this.panelDsw5.ResumeLayout(false);
            this.panelDsw7.ResumeLayout(false);
            this.panelDsw4.ResumeLayout(false);
            this.panelDsw3.ResumeLayout(false);
            this.panelDsw2.ResumeLayout(false);
            this.panelDsw1.ResumeLayout(false);
            this.GroupBox_RSW.ResumeLayout(false);
            this.GroupBox_RSW.PerformLayout();
            this.panelRsw8.ResumeLayout(false);
            this.panelRsw6.ResumeLayout(false);
            this.panelRsw5.ResumeLayout(false);
            this.panelRsw7.ResumeLayout(false);
            this.panelRsw4.ResumeLayout(false);
            this.panelRsw3.ResumeLayout(false);
            this.panelRsw2.ResumeLayout(false);
            this.panelRsw1.ResumeLayout(false);
            this.GroupBox_ESW.ResumeLayout(false);
            this.GroupBox_ESW.PerformLayout();
            this.panelEsw8.ResumeLayout(false);
            this.panelEsw6.ResumeLayout(false);
            this.panelEsw5.ResumeLayout(false);
            this.panelEsw7.ResumeLayout(false);
            this.panelEsw4.ResumeLayout(false);
            this.panelEsw3.ResumeLayout(false);
            this.panelEsw2.ResumeLayout(false);
            this.panelEsw1.ResumeLayout(false);
            this.GroupBox_CAN.ResumeLayout(false);
            this.GroupBox_CAN.PerformLayout();
            this.panelCan6.ResumeLayout(false);
            this.panelCan5.ResumeLayout(false);
            this.panelCan4.ResumeLayout(false);
            this.panelCan3.ResumeLayout(false);
            this.panelCan2.ResumeLayout(false);
            this.panelCan1.ResumeLayout(false);
            this.GroupBox_SW.ResumeLayout(false);
            this.GroupBox_SW.PerformLayout();
            this.panelCMOkuigoe.ResumeLayout(false);
            this.panelCMTest.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupBox_DSW;
        private System.Windows.Forms.Button ClosButton;
        private System.Windows.Forms.Button CsvOutputButton;
        private System.Windows.Forms.FlowLayoutPanel panelDsw1;
        private System.Windows.Forms.RadioButton radioButton1_1;
        private System.Windows.Forms.RadioButton radioButton1_2;
        private System.Windows.Forms.Label labelDsw1;
        private System.Windows.Forms.Label labelDsw2;
        private System.Windows.Forms.Label labelDsw3;
        private System.Windows.Forms.Label labelDsw4;
        private System.Windows.Forms.Label labelDsw5;
        private System.Windows.Forms.Label labelDsw6;
        private System.Windows.Forms.Label labelDsw7;
        private System.Windows.Forms.Label labelDsw8;
        private System.Windows.Forms.FlowLayoutPanel panelDsw8;
        private System.Windows.Forms.RadioButton radioButton8_1;
        private System.Windows.Forms.RadioButton radioButton8_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw6;
        private System.Windows.Forms.RadioButton radioButton6_1;
        private System.Windows.Forms.RadioButton radioButton6_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw5;
        private System.Windows.Forms.RadioButton radioButton5_1;
        private System.Windows.Forms.RadioButton radioButton5_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw7;
        private System.Windows.Forms.RadioButton radioButton7_1;
        private System.Windows.Forms.RadioButton radioButton7_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw4;
        private System.Windows.Forms.RadioButton radioButton4_1;
        private System.Windows.Forms.RadioButton radioButton4_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw3;
        private System.Windows.Forms.RadioButton radioButton3_1;
        private System.Windows.Forms.RadioButton radioButton3_2;
        private System.Windows.Forms.FlowLayoutPanel panelDsw2;
        private System.Windows.Forms.RadioButton radioButton2_1;
        private System.Windows.Forms.RadioButton radioButton2_2;
        private System.Windows.Forms.GroupBox GroupBox_RSW;
        private System.Windows.Forms.Label labelRsw2;
        private System.Windows.Forms.Label labelRsw3;
        private System.Windows.Forms.Label labelRsw4;
        private System.Windows.Forms.Label labelRsw5;
        private System.Windows.Forms.Label labelRsw6;
        private System.Windows.Forms.Label labelRsw7;
        private System.Windows.Forms.Label labelRsw8;
        private System.Windows.Forms.FlowLayoutPanel panelRsw8;
        private System.Windows.Forms.RadioButton radioButtonRsw8_1;
        private System.Windows.Forms.RadioButton radioButtonRsw8_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw6;
        private System.Windows.Forms.RadioButton radioButtonRsw6_1;
        private System.Windows.Forms.RadioButton radioButtonRsw6_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw5;
        private System.Windows.Forms.RadioButton radioButtonRsw5_1;
        private System.Windows.Forms.RadioButton radioButtonRsw5_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw7;
        private System.Windows.Forms.RadioButton radioButtonRsw7_1;
        private System.Windows.Forms.RadioButton radioButtonRsw7_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw4;
        private System.Windows.Forms.RadioButton radioButtonRsw4_1;
        private System.Windows.Forms.RadioButton radioButtonRsw4_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw3;
        private System.Windows.Forms.RadioButton radioButtonRsw3_1;
        private System.Windows.Forms.RadioButton radioButtonRsw3_2;
        private System.Windows.Forms.FlowLayoutPanel panelRsw2;
        private System.Windows.Forms.RadioButton radioButtonRsw2_1;
        private System.Windows.Forms.RadioButton radioButtonRsw2_2;
        private System.Windows.Forms.Label labelRsw1;
        private System.Windows.Forms.FlowLayoutPanel panelRsw1;
        private System.Windows.Forms.RadioButton radioButtonRsw1_1;
        private System.Windows.Forms.RadioButton radioButtonRsw1_2;
        private System.Windows.Forms.GroupBox GroupBox_ESW;
        private System.Windows.Forms.Label labelEsw2;
        private System.Windows.Forms.Label labelEsw3;
        private System.Windows.Forms.Label labelEsw4;
        private System.Windows.Forms.Label labelEsw5;
        private System.Windows.Forms.Label labelEsw6;
        private System.Windows.Forms.Label labelEsw7;
        private System.Windows.Forms.Label labelEsw8;
        private System.Windows.Forms.FlowLayoutPanel panelEsw8;
        private System.Windows.Forms.RadioButton radioButtonEsw8_1;
        private System.Windows.Forms.RadioButton radioButtonEsw8_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw6;
        private System.Windows.Forms.RadioButton radioButtonEsw6_1;
        private System.Windows.Forms.RadioButton radioButtonEsw6_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw5;
        private System.Windows.Forms.RadioButton radioButtonEsw5_1;
        private System.Windows.Forms.RadioButton radioButtonEsw5_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw7;
        private System.Windows.Forms.RadioButton radioButtonEsw7_1;
        private System.Windows.Forms.RadioButton radioButtonEsw7_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw4;
        private System.Windows.Forms.RadioButton radioButtonEsw4_1;
        private System.Windows.Forms.RadioButton radioButtonEsw4_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw3;
        private System.Windows.Forms.RadioButton radioButtonEsw3_1;
        private System.Windows.Forms.RadioButton radioButtonEsw3_2;
        private System.Windows.Forms.FlowLayoutPanel panelEsw2;
        private System.Windows.Forms.RadioButton radioButtonEsw2_1;
        private System.Windows.Forms.RadioButton radioButtonEsw2_2;
        private System.Windows.Forms.Label labelEsw1;
        private System.Windows.Forms.FlowLayoutPanel panelEsw1;
        private System.Windows.Forms.RadioButton radioButtonEsw1_1;
        private System.Windows.Forms.RadioButton radioButtonEsw1_2;
        private System.Windows.Forms.GroupBox GroupBox_CAN;
        private System.Windows.Forms.Label labelCan2;
        private System.Windows.Forms.Label labelCan3;
        private System.Windows.Forms.Label labelCan4;
        private System.Windows.Forms.Label labelCan5;
        private System.Windows.Forms.Label labelCan6;
        private System.Windows.Forms.FlowLayoutPanel panelCan6;
        private System.Windows.Forms.RadioButton radioButtonCan11;
        private System.Windows.Forms.RadioButton radioButtonCan12;
        private System.Windows.Forms.FlowLayoutPanel panelCan5;
        private System.Windows.Forms.RadioButton radioButtonCan9;
        private System.Windows.Forms.RadioButton radioButtonCan10;
        private System.Windows.Forms.FlowLayoutPanel panelCan4;
        private System.Windows.Forms.RadioButton radioButtonCan7;
        private System.Windows.Forms.RadioButton radioButtonCan8;
        private System.Windows.Forms.FlowLayoutPanel panelCan3;
        private System.Windows.Forms.RadioButton radioButtonCan5;
        private System.Windows.Forms.RadioButton radioButtonCan6;
        private System.Windows.Forms.FlowLayoutPanel panelCan2;
        private System.Windows.Forms.RadioButton radioButtonCan3;
        private System.Windows.Forms.RadioButton radioButtonCan4;
        private System.Windows.Forms.Label labelCan1;
        private System.Windows.Forms.FlowLayoutPanel panelCan1;
        private System.Windows.Forms.RadioButton radioButtonCan1;
        private System.Windows.Forms.RadioButton radioButtonCan2;
        private System.Windows.Forms.GroupBox GroupBox_SW;
        private System.Windows.Forms.Label labelCMOkuigoe;
        private System.Windows.Forms.FlowLayoutPanel panelCMOkuigoe;
        private System.Windows.Forms.RadioButton radioButtonCMOkuigoe1;
        private System.Windows.Forms.RadioButton radioButtonCMOkuigoe2;
        private System.Windows.Forms.Label labelCMTest;
        private System.Windows.Forms.FlowLayoutPanel panelCMTest;
        private System.Windows.Forms.RadioButton radioButtonCMTest1;
        private System.Windows.Forms.RadioButton radioButtonCMTest2;
    }
}
