namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DriveOperationBcForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveOperationBcForm));
            this.GroupBox_Pos1_Arbitrary = new System.Windows.Forms.GroupBox();
            this.Button_Pos2_MON_SV_Monitor = new System.Windows.Forms.Button();
            this.Button_Pos2_Fixed_SV_Send = new System.Windows.Forms.Button();
            this.Button_Pos2_Fixed_SV_Clear = new System.Windows.Forms.Button();
            this.ToggleButton_Pos1_SV_ABC_11 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_10 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_09 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_08 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_07 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_06 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_05 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_04 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_15 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_14 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_13 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_12 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_03 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_02 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_01 = new ToggleButton();
            this.ToggleButton_Pos1_SV_ABC_00 = new ToggleButton();
            this.Label_Pos1_15 = new System.Windows.Forms.Label();
            this.Label_Pos1_05 = new System.Windows.Forms.Label();
            this.Label_Pos1_01 = new System.Windows.Forms.Label();
            this.Label_Pos1_06 = new System.Windows.Forms.Label();
            this.Label_Pos1_12 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SV_C_11 = new ToggleButton();
            this.Label_Pos1_07 = new System.Windows.Forms.Label();
            this.Label_Pos1_14 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SV_A_00 = new ToggleButton();
            this.Label_Pos1_08 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SV_A_01 = new ToggleButton();
            this.Label_Pos1_09 = new System.Windows.Forms.Label();
            this.Label_Pos1_16 = new System.Windows.Forms.Label();
            this.Label_Pos1_10 = new System.Windows.Forms.Label();
            this.Label_Pos1_17 = new System.Windows.Forms.Label();
            this.Label_Pos1_11 = new System.Windows.Forms.Label();
            this.Label_Pos1_19 = new System.Windows.Forms.Label();
            this.Label_Pos1_13 = new System.Windows.Forms.Label();
            this.Label_Pos1_18 = new System.Windows.Forms.Label();
            this.Label_Pos1_20 = new System.Windows.Forms.Label();
            this.Label_Pos1_02 = new System.Windows.Forms.Label();
            this.Label_Pos1_03 = new System.Windows.Forms.Label();
            this.Label_Pos1_04 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SV_C_10 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_02 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_09 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_15 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_03 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_08 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_04 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_07 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_05 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_06 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_06 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_14 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_05 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_07 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_08 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_04 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_09 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_10 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_15 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_14 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_13 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_12 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_03 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_13 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_11 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_02 = new ToggleButton();
            this.ToggleButton_Pos1_SV_A_12 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_01 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_00 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_01 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_02 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_03 = new ToggleButton();
            this.ToggleButton_Pos1_SV_C_00 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_04 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_05 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_06 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_07 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_08 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_09 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_10 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_11 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_12 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_13 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_14 = new ToggleButton();
            this.ToggleButton_Pos1_SV_B_15 = new ToggleButton();
            this.Panel_Pos1_SvM = new System.Windows.Forms.Panel();
            this.Panel_Pos1_SvM_5 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos1_SvM_Fixed_5 = new ToggleButton();
            this.Label_Pos1_SvM_5 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SvM_Value_5 = new ToggleButton();
            this.Panel_Pos1_SvM_4 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos1_SvM_Fixed_4 = new ToggleButton();
            this.Label_Pos1_SvM_4 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SvM_Value_4 = new ToggleButton();
            this.Panel_Pos1_SvM_3 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos1_SvM_Fixed_3 = new ToggleButton();
            this.Label_Pos1_SvM_3 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SvM_Value_3 = new ToggleButton();
            this.Label_Pos1_SvM_Title_2 = new System.Windows.Forms.Label();
            this.Panel_Pos1_SvM_2 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos1_SvM_Fixed_2 = new ToggleButton();
            this.Label_Pos1_SvM_2 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SvM_Value_2 = new ToggleButton();
            this.Label_Pos1_SvM_Title_1 = new System.Windows.Forms.Label();
            this.Panel_Pos1_SvM_1 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos1_SvM_Fixed_1 = new ToggleButton();
            this.Label_Pos1_SvM_1 = new System.Windows.Forms.Label();
            this.ToggleButton_Pos1_SvM_Value_1 = new ToggleButton();
            this.GroupBox_Pos2 = new System.Windows.Forms.GroupBox();
            this.Panel_Pos2_Level_4 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos2_Level_4 = new ToggleButton();
            this.Button_Pos2_Level_4_1 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_4_2 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_4_3 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_4_4 = new System.Windows.Forms.Button();
            this.Label_Pos2_Level_4 = new GradientLabel();
            this.Label_Pos2_Level_4_Title = new GradientLabel();
            this.Panel_Pos2_Level_3 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos2_Level_3 = new ToggleButton();
            this.Button_Pos2_Level_3_1 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_3_2 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_3_3 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_3_4 = new System.Windows.Forms.Button();
            this.Label_Pos2_Level_3 = new GradientLabel();
            this.Label_Pos2_Level_3_Title = new GradientLabel();
            this.Panel_Pos2_Level_2 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos2_Level_2 = new ToggleButton();
            this.Label_Pos2_Level_2 = new GradientLabel();
            this.Button_Pos2_Level_2_1 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_2_2 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_2_3 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_2_4 = new System.Windows.Forms.Button();
            this.Label_Pos2_Level_2_Title = new GradientLabel();
            this.Panel_Pos2_Level_1 = new System.Windows.Forms.Panel();
            this.ToggleButton_Pos2_Level_1 = new ToggleButton();
            this.Label_Pos2_Level_1 = new GradientLabel();
            this.Button_Pos2_Level_1_1 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_1_2 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_1_3 = new System.Windows.Forms.Button();
            this.Button_Pos2_Level_1_4 = new System.Windows.Forms.Button();
            this.Label_Pos2_Level_1_Title = new GradientLabel();
            this.Button_Pos2_LEVEL_SET = new System.Windows.Forms.Button();
            this.Button_Pos2_LEVEL_Monitor = new System.Windows.Forms.Button();
            this.Button_Pos2_MoveAddress = new System.Windows.Forms.Button();
            this.Button_Pos3_Close = new System.Windows.Forms.Button();
            this.Label_Pos3_Caption = new System.Windows.Forms.Label();
            this.Label_Pos1_Title_Name = new GradientLabel();
            this.Label_Pos1_Title_No = new GradientLabel();
            this.Label_Pos1_Address = new GradientLabel();
            this.Label_Pos1_Title_Address = new GradientLabel();
            this.GroupBox_Pos1_Arbitrary.SuspendLayout();
            this.Panel_Pos1_SvM.SuspendLayout();
            this.Panel_Pos1_SvM_5.SuspendLayout();
            this.Panel_Pos1_SvM_4.SuspendLayout();
            this.Panel_Pos1_SvM_3.SuspendLayout();
            this.Panel_Pos1_SvM_2.SuspendLayout();
            this.Panel_Pos1_SvM_1.SuspendLayout();
            this.GroupBox_Pos2.SuspendLayout();
            this.Panel_Pos2_Level_4.SuspendLayout();
            this.Panel_Pos2_Level_3.SuspendLayout();
            this.Panel_Pos2_Level_2.SuspendLayout();
            this.Panel_Pos2_Level_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_Pos1_Arbitrary
            // 
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Button_Pos2_MON_SV_Monitor);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Button_Pos2_Fixed_SV_Send);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Button_Pos2_Fixed_SV_Clear);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_11);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_10);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_09);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_08);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_07);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_06);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_05);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_04);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_15);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_14);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_13);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_12);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_03);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_02);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_01);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_ABC_00);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_15);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_05);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_01);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_06);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_12);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_11);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_07);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_14);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_00);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_08);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_01);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_09);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_16);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_10);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_17);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_11);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_19);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_13);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_18);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_20);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_02);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_03);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Label_Pos1_04);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_10);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_02);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_09);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_15);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_03);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_08);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_04);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_07);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_05);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_06);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_06);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_14);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_05);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_07);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_08);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_04);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_09);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_10);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_15);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_14);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_13);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_12);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_03);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_13);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_11);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_02);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_A_12);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_01);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_00);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_01);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_02);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_03);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_C_00);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_04);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_05);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_06);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_07);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_08);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_09);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_10);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_11);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_12);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_13);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_14);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.ToggleButton_Pos1_SV_B_15);
            this.GroupBox_Pos1_Arbitrary.Controls.Add(this.Panel_Pos1_SvM);
            resources.ApplyResources(this.GroupBox_Pos1_Arbitrary, "GroupBox_Pos1_Arbitrary");
            this.GroupBox_Pos1_Arbitrary.Name = "GroupBox_Pos1_Arbitrary";
            this.GroupBox_Pos1_Arbitrary.TabStop = false;
            // 
            // Button_Pos2_MON_SV_Monitor
            // 
            resources.ApplyResources(this.Button_Pos2_MON_SV_Monitor, "Button_Pos2_MON_SV_Monitor");
            this.Button_Pos2_MON_SV_Monitor.Name = "Button_Pos2_MON_SV_Monitor";
            this.Button_Pos2_MON_SV_Monitor.UseVisualStyleBackColor = true;
            this.Button_Pos2_MON_SV_Monitor.Click += new System.EventHandler(this.Button_Pos2_MON_SV_Monitor_Click);
            // 
            // Button_Pos2_Fixed_SV_Send
            // 
            resources.ApplyResources(this.Button_Pos2_Fixed_SV_Send, "Button_Pos2_Fixed_SV_Send");
            this.Button_Pos2_Fixed_SV_Send.Name = "Button_Pos2_Fixed_SV_Send";
            this.Button_Pos2_Fixed_SV_Send.UseVisualStyleBackColor = true;
            this.Button_Pos2_Fixed_SV_Send.Click += new System.EventHandler(this.Button_Pos2_Fixed_SV_Send_Click);
            // 
            // Button_Pos2_Fixed_SV_Clear
            // 
            resources.ApplyResources(this.Button_Pos2_Fixed_SV_Clear, "Button_Pos2_Fixed_SV_Clear");
            this.Button_Pos2_Fixed_SV_Clear.Name = "Button_Pos2_Fixed_SV_Clear";
            this.Button_Pos2_Fixed_SV_Clear.TabStop = false;
            this.Button_Pos2_Fixed_SV_Clear.UseVisualStyleBackColor = true;
            this.Button_Pos2_Fixed_SV_Clear.Click += new System.EventHandler(this.ToggleButton_Pos2_Fixed_SV_Clear_Click);
            // 
            // ToggleButton_Pos1_SV_ABC_11
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_11, "ToggleButton_Pos1_SV_ABC_11");
            this.ToggleButton_Pos1_SV_ABC_11.Name = "ToggleButton_Pos1_SV_ABC_11";
            this.ToggleButton_Pos1_SV_ABC_11.State = false;
            this.ToggleButton_Pos1_SV_ABC_11.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_11.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_11.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_10
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_10, "ToggleButton_Pos1_SV_ABC_10");
            this.ToggleButton_Pos1_SV_ABC_10.Name = "ToggleButton_Pos1_SV_ABC_10";
            this.ToggleButton_Pos1_SV_ABC_10.State = false;
            this.ToggleButton_Pos1_SV_ABC_10.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_10.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_10.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_09
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_09, "ToggleButton_Pos1_SV_ABC_09");
            this.ToggleButton_Pos1_SV_ABC_09.Name = "ToggleButton_Pos1_SV_ABC_09";
            this.ToggleButton_Pos1_SV_ABC_09.State = false;
            this.ToggleButton_Pos1_SV_ABC_09.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_09.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_09.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_08
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_08, "ToggleButton_Pos1_SV_ABC_08");
            this.ToggleButton_Pos1_SV_ABC_08.Name = "ToggleButton_Pos1_SV_ABC_08";
            this.ToggleButton_Pos1_SV_ABC_08.State = false;
            this.ToggleButton_Pos1_SV_ABC_08.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_08.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_08.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_07
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_07, "ToggleButton_Pos1_SV_ABC_07");
            this.ToggleButton_Pos1_SV_ABC_07.Name = "ToggleButton_Pos1_SV_ABC_07";
            this.ToggleButton_Pos1_SV_ABC_07.State = false;
            this.ToggleButton_Pos1_SV_ABC_07.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_07.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_07.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_06
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_06, "ToggleButton_Pos1_SV_ABC_06");
            this.ToggleButton_Pos1_SV_ABC_06.Name = "ToggleButton_Pos1_SV_ABC_06";
            this.ToggleButton_Pos1_SV_ABC_06.State = false;
            this.ToggleButton_Pos1_SV_ABC_06.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_06.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_06.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_05
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_05, "ToggleButton_Pos1_SV_ABC_05");
            this.ToggleButton_Pos1_SV_ABC_05.Name = "ToggleButton_Pos1_SV_ABC_05";
            this.ToggleButton_Pos1_SV_ABC_05.State = false;
            this.ToggleButton_Pos1_SV_ABC_05.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_05.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_05.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_04
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_04, "ToggleButton_Pos1_SV_ABC_04");
            this.ToggleButton_Pos1_SV_ABC_04.Name = "ToggleButton_Pos1_SV_ABC_04";
            this.ToggleButton_Pos1_SV_ABC_04.State = false;
            this.ToggleButton_Pos1_SV_ABC_04.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_04.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_04.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_15
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_15, "ToggleButton_Pos1_SV_ABC_15");
            this.ToggleButton_Pos1_SV_ABC_15.Name = "ToggleButton_Pos1_SV_ABC_15";
            this.ToggleButton_Pos1_SV_ABC_15.State = false;
            this.ToggleButton_Pos1_SV_ABC_15.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_15.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_15.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_14
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_14, "ToggleButton_Pos1_SV_ABC_14");
            this.ToggleButton_Pos1_SV_ABC_14.Name = "ToggleButton_Pos1_SV_ABC_14";
            this.ToggleButton_Pos1_SV_ABC_14.State = false;
            this.ToggleButton_Pos1_SV_ABC_14.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_14.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_14.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_13
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_13, "ToggleButton_Pos1_SV_ABC_13");
            this.ToggleButton_Pos1_SV_ABC_13.Name = "ToggleButton_Pos1_SV_ABC_13";
            this.ToggleButton_Pos1_SV_ABC_13.State = false;
            this.ToggleButton_Pos1_SV_ABC_13.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_13.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_13.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_12
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_12, "ToggleButton_Pos1_SV_ABC_12");
            this.ToggleButton_Pos1_SV_ABC_12.Name = "ToggleButton_Pos1_SV_ABC_12";
            this.ToggleButton_Pos1_SV_ABC_12.State = false;
            this.ToggleButton_Pos1_SV_ABC_12.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_12.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_12.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_03
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_03, "ToggleButton_Pos1_SV_ABC_03");
            this.ToggleButton_Pos1_SV_ABC_03.Name = "ToggleButton_Pos1_SV_ABC_03";
            this.ToggleButton_Pos1_SV_ABC_03.State = false;
            this.ToggleButton_Pos1_SV_ABC_03.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_03.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_03.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_02
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_02, "ToggleButton_Pos1_SV_ABC_02");
            this.ToggleButton_Pos1_SV_ABC_02.Name = "ToggleButton_Pos1_SV_ABC_02";
            this.ToggleButton_Pos1_SV_ABC_02.State = false;
            this.ToggleButton_Pos1_SV_ABC_02.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_02.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_02.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_01
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_01, "ToggleButton_Pos1_SV_ABC_01");
            this.ToggleButton_Pos1_SV_ABC_01.Name = "ToggleButton_Pos1_SV_ABC_01";
            this.ToggleButton_Pos1_SV_ABC_01.State = false;
            this.ToggleButton_Pos1_SV_ABC_01.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_01.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_01.UseVisualStyleBackColor = true;
            // 
            // ToggleButton_Pos1_SV_ABC_00
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_ABC_00, "ToggleButton_Pos1_SV_ABC_00");
            this.ToggleButton_Pos1_SV_ABC_00.Name = "ToggleButton_Pos1_SV_ABC_00";
            this.ToggleButton_Pos1_SV_ABC_00.State = false;
            this.ToggleButton_Pos1_SV_ABC_00.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SV_ABC_00.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SV_ABC_00.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_15
            // 
            resources.ApplyResources(this.Label_Pos1_15, "Label_Pos1_15");
            this.Label_Pos1_15.Name = "Label_Pos1_15";
            // 
            // Label_Pos1_05
            // 
            resources.ApplyResources(this.Label_Pos1_05, "Label_Pos1_05");
            this.Label_Pos1_05.Name = "Label_Pos1_05";
            // 
            // Label_Pos1_01
            // 
            resources.ApplyResources(this.Label_Pos1_01, "Label_Pos1_01");
            this.Label_Pos1_01.Name = "Label_Pos1_01";
            // 
            // Label_Pos1_06
            // 
            resources.ApplyResources(this.Label_Pos1_06, "Label_Pos1_06");
            this.Label_Pos1_06.Name = "Label_Pos1_06";
            // 
            // Label_Pos1_12
            // 
            resources.ApplyResources(this.Label_Pos1_12, "Label_Pos1_12");
            this.Label_Pos1_12.Name = "Label_Pos1_12";
            // 
            // ToggleButton_Pos1_SV_C_11
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_11, "ToggleButton_Pos1_SV_C_11");
            this.ToggleButton_Pos1_SV_C_11.Name = "ToggleButton_Pos1_SV_C_11";
            this.ToggleButton_Pos1_SV_C_11.State = false;
            this.ToggleButton_Pos1_SV_C_11.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_11.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_11.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_11.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // Label_Pos1_07
            // 
            resources.ApplyResources(this.Label_Pos1_07, "Label_Pos1_07");
            this.Label_Pos1_07.Name = "Label_Pos1_07";
            // 
            // Label_Pos1_14
            // 
            resources.ApplyResources(this.Label_Pos1_14, "Label_Pos1_14");
            this.Label_Pos1_14.Name = "Label_Pos1_14";
            // 
            // ToggleButton_Pos1_SV_A_00
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_00, "ToggleButton_Pos1_SV_A_00");
            this.ToggleButton_Pos1_SV_A_00.Name = "ToggleButton_Pos1_SV_A_00";
            this.ToggleButton_Pos1_SV_A_00.State = false;
            this.ToggleButton_Pos1_SV_A_00.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_00.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_00.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_00.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // Label_Pos1_08
            // 
            resources.ApplyResources(this.Label_Pos1_08, "Label_Pos1_08");
            this.Label_Pos1_08.Name = "Label_Pos1_08";
            // 
            // ToggleButton_Pos1_SV_A_01
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_01, "ToggleButton_Pos1_SV_A_01");
            this.ToggleButton_Pos1_SV_A_01.Name = "ToggleButton_Pos1_SV_A_01";
            this.ToggleButton_Pos1_SV_A_01.State = false;
            this.ToggleButton_Pos1_SV_A_01.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_01.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_01.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_01.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // Label_Pos1_09
            // 
            resources.ApplyResources(this.Label_Pos1_09, "Label_Pos1_09");
            this.Label_Pos1_09.Name = "Label_Pos1_09";
            // 
            // Label_Pos1_16
            // 
            resources.ApplyResources(this.Label_Pos1_16, "Label_Pos1_16");
            this.Label_Pos1_16.Name = "Label_Pos1_16";
            // 
            // Label_Pos1_10
            // 
            resources.ApplyResources(this.Label_Pos1_10, "Label_Pos1_10");
            this.Label_Pos1_10.Name = "Label_Pos1_10";
            // 
            // Label_Pos1_17
            // 
            resources.ApplyResources(this.Label_Pos1_17, "Label_Pos1_17");
            this.Label_Pos1_17.Name = "Label_Pos1_17";
            // 
            // Label_Pos1_11
            // 
            resources.ApplyResources(this.Label_Pos1_11, "Label_Pos1_11");
            this.Label_Pos1_11.Name = "Label_Pos1_11";
            // 
            // Label_Pos1_19
            // 
            resources.ApplyResources(this.Label_Pos1_19, "Label_Pos1_19");
            this.Label_Pos1_19.Name = "Label_Pos1_19";
            // 
            // Label_Pos1_13
            // 
            resources.ApplyResources(this.Label_Pos1_13, "Label_Pos1_13");
            this.Label_Pos1_13.Name = "Label_Pos1_13";
            // 
            // Label_Pos1_18
            // 
            resources.ApplyResources(this.Label_Pos1_18, "Label_Pos1_18");
            this.Label_Pos1_18.Name = "Label_Pos1_18";
            // 
            // Label_Pos1_20
            // 
            resources.ApplyResources(this.Label_Pos1_20, "Label_Pos1_20");
            this.Label_Pos1_20.Name = "Label_Pos1_20";
            // 
            // Label_Pos1_02
            // 
            resources.ApplyResources(this.Label_Pos1_02, "Label_Pos1_02");
            this.Label_Pos1_02.Name = "Label_Pos1_02";
            // 
            // Label_Pos1_03
            // 
            resources.ApplyResources(this.Label_Pos1_03, "Label_Pos1_03");
            this.Label_Pos1_03.Name = "Label_Pos1_03";
            // 
            // Label_Pos1_04
            // 
            resources.ApplyResources(this.Label_Pos1_04, "Label_Pos1_04");
            this.Label_Pos1_04.Name = "Label_Pos1_04";
            // 
            // ToggleButton_Pos1_SV_C_10
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_10, "ToggleButton_Pos1_SV_C_10");
            this.ToggleButton_Pos1_SV_C_10.Name = "ToggleButton_Pos1_SV_C_10";
            this.ToggleButton_Pos1_SV_C_10.State = false;
            this.ToggleButton_Pos1_SV_C_10.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_10.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_10.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_10.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_02
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_02, "ToggleButton_Pos1_SV_A_02");
            this.ToggleButton_Pos1_SV_A_02.Name = "ToggleButton_Pos1_SV_A_02";
            this.ToggleButton_Pos1_SV_A_02.State = false;
            this.ToggleButton_Pos1_SV_A_02.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_02.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_02.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_02.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_09
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_09, "ToggleButton_Pos1_SV_C_09");
            this.ToggleButton_Pos1_SV_C_09.Name = "ToggleButton_Pos1_SV_C_09";
            this.ToggleButton_Pos1_SV_C_09.State = false;
            this.ToggleButton_Pos1_SV_C_09.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_09.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_09.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_09.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_15
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_15, "ToggleButton_Pos1_SV_A_15");
            this.ToggleButton_Pos1_SV_A_15.Name = "ToggleButton_Pos1_SV_A_15";
            this.ToggleButton_Pos1_SV_A_15.State = false;
            this.ToggleButton_Pos1_SV_A_15.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_15.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_15.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_15.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_A_03
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_03, "ToggleButton_Pos1_SV_A_03");
            this.ToggleButton_Pos1_SV_A_03.Name = "ToggleButton_Pos1_SV_A_03";
            this.ToggleButton_Pos1_SV_A_03.State = false;
            this.ToggleButton_Pos1_SV_A_03.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_03.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_03.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_03.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_08
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_08, "ToggleButton_Pos1_SV_C_08");
            this.ToggleButton_Pos1_SV_C_08.Name = "ToggleButton_Pos1_SV_C_08";
            this.ToggleButton_Pos1_SV_C_08.State = false;
            this.ToggleButton_Pos1_SV_C_08.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_08.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_08.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_08.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_04
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_04, "ToggleButton_Pos1_SV_A_04");
            this.ToggleButton_Pos1_SV_A_04.Name = "ToggleButton_Pos1_SV_A_04";
            this.ToggleButton_Pos1_SV_A_04.State = false;
            this.ToggleButton_Pos1_SV_A_04.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_04.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_04.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_04.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_07
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_07, "ToggleButton_Pos1_SV_C_07");
            this.ToggleButton_Pos1_SV_C_07.Name = "ToggleButton_Pos1_SV_C_07";
            this.ToggleButton_Pos1_SV_C_07.State = false;
            this.ToggleButton_Pos1_SV_C_07.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_07.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_07.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_07.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_05
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_05, "ToggleButton_Pos1_SV_A_05");
            this.ToggleButton_Pos1_SV_A_05.Name = "ToggleButton_Pos1_SV_A_05";
            this.ToggleButton_Pos1_SV_A_05.State = false;
            this.ToggleButton_Pos1_SV_A_05.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_05.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_05.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_05.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_A_06
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_06, "ToggleButton_Pos1_SV_A_06");
            this.ToggleButton_Pos1_SV_A_06.Name = "ToggleButton_Pos1_SV_A_06";
            this.ToggleButton_Pos1_SV_A_06.State = false;
            this.ToggleButton_Pos1_SV_A_06.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_06.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_06.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_06.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_06
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_06, "ToggleButton_Pos1_SV_C_06");
            this.ToggleButton_Pos1_SV_C_06.Name = "ToggleButton_Pos1_SV_C_06";
            this.ToggleButton_Pos1_SV_C_06.State = false;
            this.ToggleButton_Pos1_SV_C_06.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_06.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_06.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_06.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_14
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_14, "ToggleButton_Pos1_SV_A_14");
            this.ToggleButton_Pos1_SV_A_14.Name = "ToggleButton_Pos1_SV_A_14";
            this.ToggleButton_Pos1_SV_A_14.State = false;
            this.ToggleButton_Pos1_SV_A_14.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_14.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_14.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_14.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_05
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_05, "ToggleButton_Pos1_SV_C_05");
            this.ToggleButton_Pos1_SV_C_05.Name = "ToggleButton_Pos1_SV_C_05";
            this.ToggleButton_Pos1_SV_C_05.State = false;
            this.ToggleButton_Pos1_SV_C_05.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_05.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_05.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_05.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_07
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_07, "ToggleButton_Pos1_SV_A_07");
            this.ToggleButton_Pos1_SV_A_07.Name = "ToggleButton_Pos1_SV_A_07";
            this.ToggleButton_Pos1_SV_A_07.State = false;
            this.ToggleButton_Pos1_SV_A_07.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_07.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_07.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_07.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_A_08
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_08, "ToggleButton_Pos1_SV_A_08");
            this.ToggleButton_Pos1_SV_A_08.Name = "ToggleButton_Pos1_SV_A_08";
            this.ToggleButton_Pos1_SV_A_08.State = false;
            this.ToggleButton_Pos1_SV_A_08.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_08.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_08.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_08.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_04
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_04, "ToggleButton_Pos1_SV_C_04");
            this.ToggleButton_Pos1_SV_C_04.Name = "ToggleButton_Pos1_SV_C_04";
            this.ToggleButton_Pos1_SV_C_04.State = false;
            this.ToggleButton_Pos1_SV_C_04.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_04.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_04.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_04.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_09
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_09, "ToggleButton_Pos1_SV_A_09");
            this.ToggleButton_Pos1_SV_A_09.Name = "ToggleButton_Pos1_SV_A_09";
            this.ToggleButton_Pos1_SV_A_09.State = false;
            this.ToggleButton_Pos1_SV_A_09.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_09.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_09.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_09.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_A_10
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_10, "ToggleButton_Pos1_SV_A_10");
            this.ToggleButton_Pos1_SV_A_10.Name = "ToggleButton_Pos1_SV_A_10";
            this.ToggleButton_Pos1_SV_A_10.State = false;
            this.ToggleButton_Pos1_SV_A_10.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_10.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_10.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_10.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_15
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_15, "ToggleButton_Pos1_SV_C_15");
            this.ToggleButton_Pos1_SV_C_15.Name = "ToggleButton_Pos1_SV_C_15";
            this.ToggleButton_Pos1_SV_C_15.State = false;
            this.ToggleButton_Pos1_SV_C_15.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_15.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_15.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_15.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_C_14
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_14, "ToggleButton_Pos1_SV_C_14");
            this.ToggleButton_Pos1_SV_C_14.Name = "ToggleButton_Pos1_SV_C_14";
            this.ToggleButton_Pos1_SV_C_14.State = false;
            this.ToggleButton_Pos1_SV_C_14.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_14.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_14.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_14.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_C_13
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_13, "ToggleButton_Pos1_SV_C_13");
            this.ToggleButton_Pos1_SV_C_13.Name = "ToggleButton_Pos1_SV_C_13";
            this.ToggleButton_Pos1_SV_C_13.State = false;
            this.ToggleButton_Pos1_SV_C_13.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_13.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_13.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_13.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_C_12
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_12, "ToggleButton_Pos1_SV_C_12");
            this.ToggleButton_Pos1_SV_C_12.Name = "ToggleButton_Pos1_SV_C_12";
            this.ToggleButton_Pos1_SV_C_12.State = false;
            this.ToggleButton_Pos1_SV_C_12.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_12.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_12.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_12.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_C_03
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_03, "ToggleButton_Pos1_SV_C_03");
            this.ToggleButton_Pos1_SV_C_03.Name = "ToggleButton_Pos1_SV_C_03";
            this.ToggleButton_Pos1_SV_C_03.State = false;
            this.ToggleButton_Pos1_SV_C_03.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_03.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_03.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_03.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_13
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_13, "ToggleButton_Pos1_SV_A_13");
            this.ToggleButton_Pos1_SV_A_13.Name = "ToggleButton_Pos1_SV_A_13";
            this.ToggleButton_Pos1_SV_A_13.State = false;
            this.ToggleButton_Pos1_SV_A_13.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_13.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_13.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_13.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_A_11
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_11, "ToggleButton_Pos1_SV_A_11");
            this.ToggleButton_Pos1_SV_A_11.Name = "ToggleButton_Pos1_SV_A_11";
            this.ToggleButton_Pos1_SV_A_11.State = false;
            this.ToggleButton_Pos1_SV_A_11.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_11.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_11.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_11.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_02
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_02, "ToggleButton_Pos1_SV_C_02");
            this.ToggleButton_Pos1_SV_C_02.Name = "ToggleButton_Pos1_SV_C_02";
            this.ToggleButton_Pos1_SV_C_02.State = false;
            this.ToggleButton_Pos1_SV_C_02.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_02.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_02.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_02.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_A_12
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_A_12, "ToggleButton_Pos1_SV_A_12");
            this.ToggleButton_Pos1_SV_A_12.Name = "ToggleButton_Pos1_SV_A_12";
            this.ToggleButton_Pos1_SV_A_12.State = false;
            this.ToggleButton_Pos1_SV_A_12.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_A_12.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_A_12.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_A_12.Click += new System.EventHandler(this.ToggleButton_Pos1_AB_Click);
            // 
            // ToggleButton_Pos1_SV_C_01
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_01, "ToggleButton_Pos1_SV_C_01");
            this.ToggleButton_Pos1_SV_C_01.Name = "ToggleButton_Pos1_SV_C_01";
            this.ToggleButton_Pos1_SV_C_01.State = false;
            this.ToggleButton_Pos1_SV_C_01.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_01.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_01.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_01.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_B_00
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_00, "ToggleButton_Pos1_SV_B_00");
            this.ToggleButton_Pos1_SV_B_00.Name = "ToggleButton_Pos1_SV_B_00";
            this.ToggleButton_Pos1_SV_B_00.State = false;
            this.ToggleButton_Pos1_SV_B_00.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_00.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_00.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_00.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_01
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_01, "ToggleButton_Pos1_SV_B_01");
            this.ToggleButton_Pos1_SV_B_01.Name = "ToggleButton_Pos1_SV_B_01";
            this.ToggleButton_Pos1_SV_B_01.State = false;
            this.ToggleButton_Pos1_SV_B_01.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_01.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_01.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_01.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_02
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_02, "ToggleButton_Pos1_SV_B_02");
            this.ToggleButton_Pos1_SV_B_02.Name = "ToggleButton_Pos1_SV_B_02";
            this.ToggleButton_Pos1_SV_B_02.State = false;
            this.ToggleButton_Pos1_SV_B_02.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_02.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_02.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_02.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_03
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_03, "ToggleButton_Pos1_SV_B_03");
            this.ToggleButton_Pos1_SV_B_03.Name = "ToggleButton_Pos1_SV_B_03";
            this.ToggleButton_Pos1_SV_B_03.State = false;
            this.ToggleButton_Pos1_SV_B_03.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_03.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_03.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_03.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_C_00
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_C_00, "ToggleButton_Pos1_SV_C_00");
            this.ToggleButton_Pos1_SV_C_00.Name = "ToggleButton_Pos1_SV_C_00";
            this.ToggleButton_Pos1_SV_C_00.State = false;
            this.ToggleButton_Pos1_SV_C_00.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_C_00.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_C_00.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_C_00.Click += new System.EventHandler(this.ToggleButton_Pos1_D_Click);
            // 
            // ToggleButton_Pos1_SV_B_04
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_04, "ToggleButton_Pos1_SV_B_04");
            this.ToggleButton_Pos1_SV_B_04.Name = "ToggleButton_Pos1_SV_B_04";
            this.ToggleButton_Pos1_SV_B_04.State = false;
            this.ToggleButton_Pos1_SV_B_04.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_04.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_04.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_04.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_05
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_05, "ToggleButton_Pos1_SV_B_05");
            this.ToggleButton_Pos1_SV_B_05.Name = "ToggleButton_Pos1_SV_B_05";
            this.ToggleButton_Pos1_SV_B_05.State = false;
            this.ToggleButton_Pos1_SV_B_05.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_05.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_05.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_05.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_06
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_06, "ToggleButton_Pos1_SV_B_06");
            this.ToggleButton_Pos1_SV_B_06.Name = "ToggleButton_Pos1_SV_B_06";
            this.ToggleButton_Pos1_SV_B_06.State = false;
            this.ToggleButton_Pos1_SV_B_06.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_06.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_06.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_06.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_07
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_07, "ToggleButton_Pos1_SV_B_07");
            this.ToggleButton_Pos1_SV_B_07.Name = "ToggleButton_Pos1_SV_B_07";
            this.ToggleButton_Pos1_SV_B_07.State = false;
            this.ToggleButton_Pos1_SV_B_07.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_07.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_07.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_07.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_08
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_08, "ToggleButton_Pos1_SV_B_08");
            this.ToggleButton_Pos1_SV_B_08.Name = "ToggleButton_Pos1_SV_B_08";
            this.ToggleButton_Pos1_SV_B_08.State = false;
            this.ToggleButton_Pos1_SV_B_08.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_08.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_08.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_08.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_09
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_09, "ToggleButton_Pos1_SV_B_09");
            this.ToggleButton_Pos1_SV_B_09.Name = "ToggleButton_Pos1_SV_B_09";
            this.ToggleButton_Pos1_SV_B_09.State = false;
            this.ToggleButton_Pos1_SV_B_09.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_09.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_09.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_09.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_10
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_10, "ToggleButton_Pos1_SV_B_10");
            this.ToggleButton_Pos1_SV_B_10.Name = "ToggleButton_Pos1_SV_B_10";
            this.ToggleButton_Pos1_SV_B_10.State = false;
            this.ToggleButton_Pos1_SV_B_10.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_10.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_10.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_10.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_11
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_11, "ToggleButton_Pos1_SV_B_11");
            this.ToggleButton_Pos1_SV_B_11.Name = "ToggleButton_Pos1_SV_B_11";
            this.ToggleButton_Pos1_SV_B_11.State = false;
            this.ToggleButton_Pos1_SV_B_11.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_11.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_11.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_11.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_12
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_12, "ToggleButton_Pos1_SV_B_12");
            this.ToggleButton_Pos1_SV_B_12.Name = "ToggleButton_Pos1_SV_B_12";
            this.ToggleButton_Pos1_SV_B_12.State = false;
            this.ToggleButton_Pos1_SV_B_12.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_12.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_12.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_12.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_13
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_13, "ToggleButton_Pos1_SV_B_13");
            this.ToggleButton_Pos1_SV_B_13.Name = "ToggleButton_Pos1_SV_B_13";
            this.ToggleButton_Pos1_SV_B_13.State = false;
            this.ToggleButton_Pos1_SV_B_13.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_13.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_13.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_13.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_14
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_14, "ToggleButton_Pos1_SV_B_14");
            this.ToggleButton_Pos1_SV_B_14.Name = "ToggleButton_Pos1_SV_B_14";
            this.ToggleButton_Pos1_SV_B_14.State = false;
            this.ToggleButton_Pos1_SV_B_14.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_14.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_14.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_14.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // ToggleButton_Pos1_SV_B_15
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SV_B_15, "ToggleButton_Pos1_SV_B_15");
            this.ToggleButton_Pos1_SV_B_15.Name = "ToggleButton_Pos1_SV_B_15";
            this.ToggleButton_Pos1_SV_B_15.State = false;
            this.ToggleButton_Pos1_SV_B_15.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SV_B_15.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SV_B_15.UseVisualStyleBackColor = true;
            this.ToggleButton_Pos1_SV_B_15.Click += new System.EventHandler(this.ToggleButton_Pos1_C_Click);
            // 
            // Panel_Pos1_SvM
            // 
            this.Panel_Pos1_SvM.Controls.Add(this.Panel_Pos1_SvM_5);
            this.Panel_Pos1_SvM.Controls.Add(this.Panel_Pos1_SvM_4);
            this.Panel_Pos1_SvM.Controls.Add(this.Panel_Pos1_SvM_3);
            this.Panel_Pos1_SvM.Controls.Add(this.Label_Pos1_SvM_Title_2);
            this.Panel_Pos1_SvM.Controls.Add(this.Panel_Pos1_SvM_2);
            this.Panel_Pos1_SvM.Controls.Add(this.Label_Pos1_SvM_Title_1);
            this.Panel_Pos1_SvM.Controls.Add(this.Panel_Pos1_SvM_1);
            resources.ApplyResources(this.Panel_Pos1_SvM, "Panel_Pos1_SvM");
            this.Panel_Pos1_SvM.Name = "Panel_Pos1_SvM";
            // 
            // Panel_Pos1_SvM_5
            // 
            this.Panel_Pos1_SvM_5.Controls.Add(this.ToggleButton_Pos1_SvM_Fixed_5);
            this.Panel_Pos1_SvM_5.Controls.Add(this.Label_Pos1_SvM_5);
            this.Panel_Pos1_SvM_5.Controls.Add(this.ToggleButton_Pos1_SvM_Value_5);
            resources.ApplyResources(this.Panel_Pos1_SvM_5, "Panel_Pos1_SvM_5");
            this.Panel_Pos1_SvM_5.Name = "Panel_Pos1_SvM_5";
            // 
            // ToggleButton_Pos1_SvM_Fixed_5
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Fixed_5, "ToggleButton_Pos1_SvM_Fixed_5");
            this.ToggleButton_Pos1_SvM_Fixed_5.Name = "ToggleButton_Pos1_SvM_Fixed_5";
            this.ToggleButton_Pos1_SvM_Fixed_5.State = false;
            this.ToggleButton_Pos1_SvM_Fixed_5.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SvM_Fixed_5.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SvM_Fixed_5.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_5
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_5, "Label_Pos1_SvM_5");
            this.Label_Pos1_SvM_5.Name = "Label_Pos1_SvM_5";
            // 
            // ToggleButton_Pos1_SvM_Value_5
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Value_5, "ToggleButton_Pos1_SvM_Value_5");
            this.ToggleButton_Pos1_SvM_Value_5.Name = "ToggleButton_Pos1_SvM_Value_5";
            this.ToggleButton_Pos1_SvM_Value_5.State = false;
            this.ToggleButton_Pos1_SvM_Value_5.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SvM_Value_5.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SvM_Value_5.UseVisualStyleBackColor = true;
            // 
            // Panel_Pos1_SvM_4
            // 
            this.Panel_Pos1_SvM_4.Controls.Add(this.ToggleButton_Pos1_SvM_Fixed_4);
            this.Panel_Pos1_SvM_4.Controls.Add(this.Label_Pos1_SvM_4);
            this.Panel_Pos1_SvM_4.Controls.Add(this.ToggleButton_Pos1_SvM_Value_4);
            resources.ApplyResources(this.Panel_Pos1_SvM_4, "Panel_Pos1_SvM_4");
            this.Panel_Pos1_SvM_4.Name = "Panel_Pos1_SvM_4";
            // 
            // ToggleButton_Pos1_SvM_Fixed_4
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Fixed_4, "ToggleButton_Pos1_SvM_Fixed_4");
            this.ToggleButton_Pos1_SvM_Fixed_4.Name = "ToggleButton_Pos1_SvM_Fixed_4";
            this.ToggleButton_Pos1_SvM_Fixed_4.State = false;
            this.ToggleButton_Pos1_SvM_Fixed_4.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SvM_Fixed_4.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SvM_Fixed_4.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_4
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_4, "Label_Pos1_SvM_4");
            this.Label_Pos1_SvM_4.Name = "Label_Pos1_SvM_4";
            // 
            // ToggleButton_Pos1_SvM_Value_4
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Value_4, "ToggleButton_Pos1_SvM_Value_4");
            this.ToggleButton_Pos1_SvM_Value_4.Name = "ToggleButton_Pos1_SvM_Value_4";
            this.ToggleButton_Pos1_SvM_Value_4.State = false;
            this.ToggleButton_Pos1_SvM_Value_4.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SvM_Value_4.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SvM_Value_4.UseVisualStyleBackColor = true;
            // 
            // Panel_Pos1_SvM_3
            // 
            this.Panel_Pos1_SvM_3.Controls.Add(this.ToggleButton_Pos1_SvM_Fixed_3);
            this.Panel_Pos1_SvM_3.Controls.Add(this.Label_Pos1_SvM_3);
            this.Panel_Pos1_SvM_3.Controls.Add(this.ToggleButton_Pos1_SvM_Value_3);
            resources.ApplyResources(this.Panel_Pos1_SvM_3, "Panel_Pos1_SvM_3");
            this.Panel_Pos1_SvM_3.Name = "Panel_Pos1_SvM_3";
            // 
            // ToggleButton_Pos1_SvM_Fixed_3
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Fixed_3, "ToggleButton_Pos1_SvM_Fixed_3");
            this.ToggleButton_Pos1_SvM_Fixed_3.Name = "ToggleButton_Pos1_SvM_Fixed_3";
            this.ToggleButton_Pos1_SvM_Fixed_3.State = false;
            this.ToggleButton_Pos1_SvM_Fixed_3.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SvM_Fixed_3.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SvM_Fixed_3.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_3
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_3, "Label_Pos1_SvM_3");
            this.Label_Pos1_SvM_3.Name = "Label_Pos1_SvM_3";
            // 
            // ToggleButton_Pos1_SvM_Value_3
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Value_3, "ToggleButton_Pos1_SvM_Value_3");
            this.ToggleButton_Pos1_SvM_Value_3.Name = "ToggleButton_Pos1_SvM_Value_3";
            this.ToggleButton_Pos1_SvM_Value_3.State = false;
            this.ToggleButton_Pos1_SvM_Value_3.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SvM_Value_3.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SvM_Value_3.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_Title_2
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_Title_2, "Label_Pos1_SvM_Title_2");
            this.Label_Pos1_SvM_Title_2.Name = "Label_Pos1_SvM_Title_2";
            // 
            // Panel_Pos1_SvM_2
            // 
            this.Panel_Pos1_SvM_2.Controls.Add(this.ToggleButton_Pos1_SvM_Fixed_2);
            this.Panel_Pos1_SvM_2.Controls.Add(this.Label_Pos1_SvM_2);
            this.Panel_Pos1_SvM_2.Controls.Add(this.ToggleButton_Pos1_SvM_Value_2);
            resources.ApplyResources(this.Panel_Pos1_SvM_2, "Panel_Pos1_SvM_2");
            this.Panel_Pos1_SvM_2.Name = "Panel_Pos1_SvM_2";
            // 
            // ToggleButton_Pos1_SvM_Fixed_2
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Fixed_2, "ToggleButton_Pos1_SvM_Fixed_2");
            this.ToggleButton_Pos1_SvM_Fixed_2.Name = "ToggleButton_Pos1_SvM_Fixed_2";
            this.ToggleButton_Pos1_SvM_Fixed_2.State = false;
            this.ToggleButton_Pos1_SvM_Fixed_2.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SvM_Fixed_2.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SvM_Fixed_2.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_2
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_2, "Label_Pos1_SvM_2");
            this.Label_Pos1_SvM_2.Name = "Label_Pos1_SvM_2";
            // 
            // ToggleButton_Pos1_SvM_Value_2
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Value_2, "ToggleButton_Pos1_SvM_Value_2");
            this.ToggleButton_Pos1_SvM_Value_2.Name = "ToggleButton_Pos1_SvM_Value_2";
            this.ToggleButton_Pos1_SvM_Value_2.State = false;
            this.ToggleButton_Pos1_SvM_Value_2.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SvM_Value_2.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SvM_Value_2.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_Title_1
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_Title_1, "Label_Pos1_SvM_Title_1");
            this.Label_Pos1_SvM_Title_1.Name = "Label_Pos1_SvM_Title_1";
            // 
            // Panel_Pos1_SvM_1
            // 
            this.Panel_Pos1_SvM_1.Controls.Add(this.ToggleButton_Pos1_SvM_Fixed_1);
            this.Panel_Pos1_SvM_1.Controls.Add(this.Label_Pos1_SvM_1);
            this.Panel_Pos1_SvM_1.Controls.Add(this.ToggleButton_Pos1_SvM_Value_1);
            resources.ApplyResources(this.Panel_Pos1_SvM_1, "Panel_Pos1_SvM_1");
            this.Panel_Pos1_SvM_1.Name = "Panel_Pos1_SvM_1";
            // 
            // ToggleButton_Pos1_SvM_Fixed_1
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Fixed_1, "ToggleButton_Pos1_SvM_Fixed_1");
            this.ToggleButton_Pos1_SvM_Fixed_1.Name = "ToggleButton_Pos1_SvM_Fixed_1";
            this.ToggleButton_Pos1_SvM_Fixed_1.State = false;
            this.ToggleButton_Pos1_SvM_Fixed_1.TextOff = (string)gt.mna();
            this.ToggleButton_Pos1_SvM_Fixed_1.TextOn = (string)gt.mob();
            this.ToggleButton_Pos1_SvM_Fixed_1.UseVisualStyleBackColor = true;
            // 
            // Label_Pos1_SvM_1
            // 
            resources.ApplyResources(this.Label_Pos1_SvM_1, "Label_Pos1_SvM_1");
            this.Label_Pos1_SvM_1.Name = "Label_Pos1_SvM_1";
            // 
            // ToggleButton_Pos1_SvM_Value_1
            // 
            resources.ApplyResources(this.ToggleButton_Pos1_SvM_Value_1, "ToggleButton_Pos1_SvM_Value_1");
            this.ToggleButton_Pos1_SvM_Value_1.Name = "ToggleButton_Pos1_SvM_Value_1";
            this.ToggleButton_Pos1_SvM_Value_1.State = false;
            this.ToggleButton_Pos1_SvM_Value_1.TextOff = (string)gt.jee();
            this.ToggleButton_Pos1_SvM_Value_1.TextOn = (string)gt.jek();
            this.ToggleButton_Pos1_SvM_Value_1.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Pos2
            // 
            this.GroupBox_Pos2.Controls.Add(this.Panel_Pos2_Level_4);
            this.GroupBox_Pos2.Controls.Add(this.Panel_Pos2_Level_3);
            this.GroupBox_Pos2.Controls.Add(this.Panel_Pos2_Level_2);
            this.GroupBox_Pos2.Controls.Add(this.Panel_Pos2_Level_1);
            this.GroupBox_Pos2.Controls.Add(this.Button_Pos2_LEVEL_SET);
            this.GroupBox_Pos2.Controls.Add(this.Button_Pos2_LEVEL_Monitor);
            resources.ApplyResources(this.GroupBox_Pos2, "GroupBox_Pos2");
            this.GroupBox_Pos2.Name = "GroupBox_Pos2";
            this.GroupBox_Pos2.TabStop = false;
            // 
            // Panel_Pos2_Level_4
            // 
            this.Panel_Pos2_Level_4.Controls.Add(this.ToggleButton_Pos2_Level_4);
            this.Panel_Pos2_Level_4.Controls.Add(this.Button_Pos2_Level_4_1);
            this.Panel_Pos2_Level_4.Controls.Add(this.Button_Pos2_Level_4_2);
            this.Panel_Pos2_Level_4.Controls.Add(this.Button_Pos2_Level_4_3);
            this.Panel_Pos2_Level_4.Controls.Add(this.Button_Pos2_Level_4_4);
            this.Panel_Pos2_Level_4.Controls.Add(this.Label_Pos2_Level_4);
            this.Panel_Pos2_Level_4.Controls.Add(this.Label_Pos2_Level_4_Title);
            resources.ApplyResources(this.Panel_Pos2_Level_4, "Panel_Pos2_Level_4");
            this.Panel_Pos2_Level_4.Name = "Panel_Pos2_Level_4";
            // 
            // ToggleButton_Pos2_Level_4
            // 
            resources.ApplyResources(this.ToggleButton_Pos2_Level_4, "ToggleButton_Pos2_Level_4");
            this.ToggleButton_Pos2_Level_4.Name = "ToggleButton_Pos2_Level_4";
            this.ToggleButton_Pos2_Level_4.State = false;
            this.ToggleButton_Pos2_Level_4.TextOff = (string)gt.mrz();
            this.ToggleButton_Pos2_Level_4.TextOn = (string)gt.mob();
            this.ToggleButton_Pos2_Level_4.UseVisualStyleBackColor = true;
            // 
            // Button_Pos2_Level_4_1
            // 
            resources.ApplyResources(this.Button_Pos2_Level_4_1, "Button_Pos2_Level_4_1");
            this.Button_Pos2_Level_4_1.Name = "Button_Pos2_Level_4_1";
            this.Button_Pos2_Level_4_1.Tag = gt.msb();
            this.Button_Pos2_Level_4_1.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_4_1.Click += new System.EventHandler(this.Button_Pos2_LEV4_On_Click);
            // 
            // Button_Pos2_Level_4_2
            // 
            resources.ApplyResources(this.Button_Pos2_Level_4_2, "Button_Pos2_Level_4_2");
            this.Button_Pos2_Level_4_2.Name = "Button_Pos2_Level_4_2";
            this.Button_Pos2_Level_4_2.Tag = gt.jqh();
            this.Button_Pos2_Level_4_2.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_4_2.Click += new System.EventHandler(this.Button_Pos2_LEV4_On_Click);
            // 
            // Button_Pos2_Level_4_3
            // 
            resources.ApplyResources(this.Button_Pos2_Level_4_3, "Button_Pos2_Level_4_3");
            this.Button_Pos2_Level_4_3.Name = "Button_Pos2_Level_4_3";
            this.Button_Pos2_Level_4_3.Tag = gt.mse();
            this.Button_Pos2_Level_4_3.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_4_3.Click += new System.EventHandler(this.Button_Pos2_LEV4_On_Click);
            // 
            // Button_Pos2_Level_4_4
            // 
            resources.ApplyResources(this.Button_Pos2_Level_4_4, "Button_Pos2_Level_4_4");
            this.Button_Pos2_Level_4_4.Name = "Button_Pos2_Level_4_4";
            this.Button_Pos2_Level_4_4.Tag = gt.jql();
            this.Button_Pos2_Level_4_4.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_4_4.Click += new System.EventHandler(this.Button_Pos2_LEV4_On_Click);
            // 
            // Label_Pos2_Level_4
            // 
            this.Label_Pos2_Level_4.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_4.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_4, "Label_Pos2_Level_4");
            this.Label_Pos2_Level_4.Name = "Label_Pos2_Level_4";
            // 
            // Label_Pos2_Level_4_Title
            // 
            this.Label_Pos2_Level_4_Title.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_4_Title.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos2_Level_4_Title.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_4_Title, "Label_Pos2_Level_4_Title");
            this.Label_Pos2_Level_4_Title.Name = "Label_Pos2_Level_4_Title";
            // 
            // Panel_Pos2_Level_3
            // 
            this.Panel_Pos2_Level_3.Controls.Add(this.ToggleButton_Pos2_Level_3);
            this.Panel_Pos2_Level_3.Controls.Add(this.Button_Pos2_Level_3_1);
            this.Panel_Pos2_Level_3.Controls.Add(this.Button_Pos2_Level_3_2);
            this.Panel_Pos2_Level_3.Controls.Add(this.Button_Pos2_Level_3_3);
            this.Panel_Pos2_Level_3.Controls.Add(this.Button_Pos2_Level_3_4);
            this.Panel_Pos2_Level_3.Controls.Add(this.Label_Pos2_Level_3);
            this.Panel_Pos2_Level_3.Controls.Add(this.Label_Pos2_Level_3_Title);
            resources.ApplyResources(this.Panel_Pos2_Level_3, "Panel_Pos2_Level_3");
            this.Panel_Pos2_Level_3.Name = "Panel_Pos2_Level_3";
            // 
            // ToggleButton_Pos2_Level_3
            // 
            resources.ApplyResources(this.ToggleButton_Pos2_Level_3, "ToggleButton_Pos2_Level_3");
            this.ToggleButton_Pos2_Level_3.Name = "ToggleButton_Pos2_Level_3";
            this.ToggleButton_Pos2_Level_3.State = false;
            this.ToggleButton_Pos2_Level_3.TextOff = (string)gt.mrz();
            this.ToggleButton_Pos2_Level_3.TextOn = (string)gt.mob();
            this.ToggleButton_Pos2_Level_3.UseVisualStyleBackColor = true;
            // 
            // Button_Pos2_Level_3_1
            // 
            resources.ApplyResources(this.Button_Pos2_Level_3_1, "Button_Pos2_Level_3_1");
            this.Button_Pos2_Level_3_1.Name = "Button_Pos2_Level_3_1";
            this.Button_Pos2_Level_3_1.Tag = gt.msb();
            this.Button_Pos2_Level_3_1.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_3_1.Click += new System.EventHandler(this.Button_Pos2_LEV3_On_Click);
            // 
            // Button_Pos2_Level_3_2
            // 
            resources.ApplyResources(this.Button_Pos2_Level_3_2, "Button_Pos2_Level_3_2");
            this.Button_Pos2_Level_3_2.Name = "Button_Pos2_Level_3_2";
            this.Button_Pos2_Level_3_2.Tag = gt.jqh();
            this.Button_Pos2_Level_3_2.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_3_2.Click += new System.EventHandler(this.Button_Pos2_LEV3_On_Click);
            // 
            // Button_Pos2_Level_3_3
            // 
            resources.ApplyResources(this.Button_Pos2_Level_3_3, "Button_Pos2_Level_3_3");
            this.Button_Pos2_Level_3_3.Name = "Button_Pos2_Level_3_3";
            this.Button_Pos2_Level_3_3.Tag = gt.mse();
            this.Button_Pos2_Level_3_3.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_3_3.Click += new System.EventHandler(this.Button_Pos2_LEV3_On_Click);
            // 
            // Button_Pos2_Level_3_4
            // 
            resources.ApplyResources(this.Button_Pos2_Level_3_4, "Button_Pos2_Level_3_4");
            this.Button_Pos2_Level_3_4.Name = "Button_Pos2_Level_3_4";
            this.Button_Pos2_Level_3_4.Tag = gt.jql();
            this.Button_Pos2_Level_3_4.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_3_4.Click += new System.EventHandler(this.Button_Pos2_LEV3_On_Click);
            // 
            // Label_Pos2_Level_3
            // 
            this.Label_Pos2_Level_3.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_3.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_3, "Label_Pos2_Level_3");
            this.Label_Pos2_Level_3.Name = "Label_Pos2_Level_3";
            // 
            // Label_Pos2_Level_3_Title
            // 
            this.Label_Pos2_Level_3_Title.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_3_Title.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos2_Level_3_Title.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_3_Title, "Label_Pos2_Level_3_Title");
            this.Label_Pos2_Level_3_Title.Name = "Label_Pos2_Level_3_Title";
            // 
            // Panel_Pos2_Level_2
            // 
            this.Panel_Pos2_Level_2.Controls.Add(this.ToggleButton_Pos2_Level_2);
            this.Panel_Pos2_Level_2.Controls.Add(this.Label_Pos2_Level_2);
            this.Panel_Pos2_Level_2.Controls.Add(this.Button_Pos2_Level_2_1);
            this.Panel_Pos2_Level_2.Controls.Add(this.Button_Pos2_Level_2_2);
            this.Panel_Pos2_Level_2.Controls.Add(this.Button_Pos2_Level_2_3);
            this.Panel_Pos2_Level_2.Controls.Add(this.Button_Pos2_Level_2_4);
            this.Panel_Pos2_Level_2.Controls.Add(this.Label_Pos2_Level_2_Title);
            resources.ApplyResources(this.Panel_Pos2_Level_2, "Panel_Pos2_Level_2");
            this.Panel_Pos2_Level_2.Name = "Panel_Pos2_Level_2";
            // 
            // ToggleButton_Pos2_Level_2
            // 
            resources.ApplyResources(this.ToggleButton_Pos2_Level_2, "ToggleButton_Pos2_Level_2");
            this.ToggleButton_Pos2_Level_2.Name = "ToggleButton_Pos2_Level_2";
            this.ToggleButton_Pos2_Level_2.State = false;
            this.ToggleButton_Pos2_Level_2.TextOff = (string)gt.mrz();
            this.ToggleButton_Pos2_Level_2.TextOn = (string)gt.mob();
            this.ToggleButton_Pos2_Level_2.UseVisualStyleBackColor = true;
            // 
            // Label_Pos2_Level_2
            // 
            this.Label_Pos2_Level_2.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_2.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_2, "Label_Pos2_Level_2");
            this.Label_Pos2_Level_2.Name = "Label_Pos2_Level_2";
            // 
            // Button_Pos2_Level_2_1
            // 
            resources.ApplyResources(this.Button_Pos2_Level_2_1, "Button_Pos2_Level_2_1");
            this.Button_Pos2_Level_2_1.Name = "Button_Pos2_Level_2_1";
            this.Button_Pos2_Level_2_1.Tag = gt.msb();
            this.Button_Pos2_Level_2_1.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_2_1.Click += new System.EventHandler(this.Button_Pos2_LEV2_On_Click);
            // 
            // Button_Pos2_Level_2_2
            // 
            resources.ApplyResources(this.Button_Pos2_Level_2_2, "Button_Pos2_Level_2_2");
            this.Button_Pos2_Level_2_2.Name = "Button_Pos2_Level_2_2";
            this.Button_Pos2_Level_2_2.Tag = gt.jqh();
            this.Button_Pos2_Level_2_2.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_2_2.Click += new System.EventHandler(this.Button_Pos2_LEV2_On_Click);
            // 
            // Button_Pos2_Level_2_3
            // 
            resources.ApplyResources(this.Button_Pos2_Level_2_3, "Button_Pos2_Level_2_3");
            this.Button_Pos2_Level_2_3.Name = "Button_Pos2_Level_2_3";
            this.Button_Pos2_Level_2_3.Tag = gt.mse();
            this.Button_Pos2_Level_2_3.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_2_3.Click += new System.EventHandler(this.Button_Pos2_LEV2_On_Click);
            // 
            // Button_Pos2_Level_2_4
            // 
            resources.ApplyResources(this.Button_Pos2_Level_2_4, "Button_Pos2_Level_2_4");
            this.Button_Pos2_Level_2_4.Name = "Button_Pos2_Level_2_4";
            this.Button_Pos2_Level_2_4.Tag = gt.jql();
            this.Button_Pos2_Level_2_4.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_2_4.Click += new System.EventHandler(this.Button_Pos2_LEV2_On_Click);
            // 
            // Label_Pos2_Level_2_Title
            // 
            this.Label_Pos2_Level_2_Title.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_2_Title.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos2_Level_2_Title.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_2_Title, "Label_Pos2_Level_2_Title");
            this.Label_Pos2_Level_2_Title.Name = "Label_Pos2_Level_2_Title";
            // 
            // Panel_Pos2_Level_1
            // 
            this.Panel_Pos2_Level_1.Controls.Add(this.ToggleButton_Pos2_Level_1);
            this.Panel_Pos2_Level_1.Controls.Add(this.Label_Pos2_Level_1);
            this.Panel_Pos2_Level_1.Controls.Add(this.Button_Pos2_Level_1_1);
            this.Panel_Pos2_Level_1.Controls.Add(this.Button_Pos2_Level_1_2);
            this.Panel_Pos2_Level_1.Controls.Add(this.Button_Pos2_Level_1_3);
            this.Panel_Pos2_Level_1.Controls.Add(this.Button_Pos2_Level_1_4);
            this.Panel_Pos2_Level_1.Controls.Add(this.Label_Pos2_Level_1_Title);
            resources.ApplyResources(this.Panel_Pos2_Level_1, "Panel_Pos2_Level_1");
            this.Panel_Pos2_Level_1.Name = "Panel_Pos2_Level_1";
            // 
            // ToggleButton_Pos2_Level_1
            // 
            resources.ApplyResources(this.ToggleButton_Pos2_Level_1, "ToggleButton_Pos2_Level_1");
            this.ToggleButton_Pos2_Level_1.Name = "ToggleButton_Pos2_Level_1";
            this.ToggleButton_Pos2_Level_1.State = false;
            this.ToggleButton_Pos2_Level_1.TextOff = (string)gt.mrz();
            this.ToggleButton_Pos2_Level_1.TextOn = (string)gt.mob();
            this.ToggleButton_Pos2_Level_1.UseVisualStyleBackColor = true;
            // 
            // Label_Pos2_Level_1
            // 
            this.Label_Pos2_Level_1.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_1.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_1, "Label_Pos2_Level_1");
            this.Label_Pos2_Level_1.Name = "Label_Pos2_Level_1";
            // 
            // Button_Pos2_Level_1_1
            // 
            resources.ApplyResources(this.Button_Pos2_Level_1_1, "Button_Pos2_Level_1_1");
            this.Button_Pos2_Level_1_1.Name = "Button_Pos2_Level_1_1";
            this.Button_Pos2_Level_1_1.Tag = gt.msb();
            this.Button_Pos2_Level_1_1.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_1_1.Click += new System.EventHandler(this.Button_Pos2_LEV1_On_Click);
            // 
            // Button_Pos2_Level_1_2
            // 
            resources.ApplyResources(this.Button_Pos2_Level_1_2, "Button_Pos2_Level_1_2");
            this.Button_Pos2_Level_1_2.Name = "Button_Pos2_Level_1_2";
            this.Button_Pos2_Level_1_2.Tag = gt.jqh();
            this.Button_Pos2_Level_1_2.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_1_2.Click += new System.EventHandler(this.Button_Pos2_LEV1_On_Click);
            // 
            // Button_Pos2_Level_1_3
            // 
            resources.ApplyResources(this.Button_Pos2_Level_1_3, "Button_Pos2_Level_1_3");
            this.Button_Pos2_Level_1_3.Name = "Button_Pos2_Level_1_3";
            this.Button_Pos2_Level_1_3.Tag = gt.mse();
            this.Button_Pos2_Level_1_3.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_1_3.Click += new System.EventHandler(this.Button_Pos2_LEV1_On_Click);
            // 
            // Button_Pos2_Level_1_4
            // 
            resources.ApplyResources(this.Button_Pos2_Level_1_4, "Button_Pos2_Level_1_4");
            this.Button_Pos2_Level_1_4.Name = "Button_Pos2_Level_1_4";
            this.Button_Pos2_Level_1_4.Tag = gt.jql();
            this.Button_Pos2_Level_1_4.UseVisualStyleBackColor = true;
            this.Button_Pos2_Level_1_4.Click += new System.EventHandler(this.Button_Pos2_LEV1_On_Click);
            // 
            // Label_Pos2_Level_1_Title
            // 
            this.Label_Pos2_Level_1_Title.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos2_Level_1_Title.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos2_Level_1_Title.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos2_Level_1_Title, "Label_Pos2_Level_1_Title");
            this.Label_Pos2_Level_1_Title.Name = "Label_Pos2_Level_1_Title";
            // 
            // Button_Pos2_LEVEL_SET
            // 
            resources.ApplyResources(this.Button_Pos2_LEVEL_SET, "Button_Pos2_LEVEL_SET");
            this.Button_Pos2_LEVEL_SET.Name = "Button_Pos2_LEVEL_SET";
            this.Button_Pos2_LEVEL_SET.UseVisualStyleBackColor = true;
            this.Button_Pos2_LEVEL_SET.Click += new System.EventHandler(this.Button_Pos2_LEVEL_SET_Click);
            // 
            // Button_Pos2_LEVEL_Monitor
            // 
            resources.ApplyResources(this.Button_Pos2_LEVEL_Monitor, "Button_Pos2_LEVEL_Monitor");
            this.Button_Pos2_LEVEL_Monitor.Name = "Button_Pos2_LEVEL_Monitor";
            this.Button_Pos2_LEVEL_Monitor.UseVisualStyleBackColor = true;
            this.Button_Pos2_LEVEL_Monitor.Click += new System.EventHandler(this.Button_Pos2_LEVEL_Monitor_Click);
            // 
            // Button_Pos2_MoveAddress
            // 
            resources.ApplyResources(this.Button_Pos2_MoveAddress, "Button_Pos2_MoveAddress");
            this.Button_Pos2_MoveAddress.Name = "Button_Pos2_MoveAddress";
            this.Button_Pos2_MoveAddress.UseVisualStyleBackColor = true;
            this.Button_Pos2_MoveAddress.Click += new System.EventHandler(this.Button_Pos2_MoveAddress_Click);
            // 
            // Button_Pos3_Close
            // 
            resources.ApplyResources(this.Button_Pos3_Close, "Button_Pos3_Close");
            this.Button_Pos3_Close.Name = "Button_Pos3_Close";
            this.Button_Pos3_Close.UseVisualStyleBackColor = true;
            this.Button_Pos3_Close.Click += new System.EventHandler(this.Button_Pos3_Close_Click);
            // 
            // Label_Pos3_Caption
            // 
            resources.ApplyResources(this.Label_Pos3_Caption, "Label_Pos3_Caption");
            this.Label_Pos3_Caption.Name = "Label_Pos3_Caption";
            // 
            // Label_Pos1_Title_Name
            // 
            this.Label_Pos1_Title_Name.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Title_Name.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Title_Name.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos1_Title_Name, "Label_Pos1_Title_Name");
            this.Label_Pos1_Title_Name.Name = "Label_Pos1_Title_Name";
            // 
            // Label_Pos1_Title_No
            // 
            this.Label_Pos1_Title_No.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Title_No.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos1_Title_No.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos1_Title_No, "Label_Pos1_Title_No");
            this.Label_Pos1_Title_No.Name = "Label_Pos1_Title_No";
            // 
            // Label_Pos1_Address
            // 
            this.Label_Pos1_Address.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Address.BackColor2 = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Address.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos1_Address, "Label_Pos1_Address");
            this.Label_Pos1_Address.Name = "Label_Pos1_Address";
            // 
            // Label_Pos1_Title_Address
            // 
            this.Label_Pos1_Title_Address.BackColor = System.Drawing.SystemColors.Window;
            this.Label_Pos1_Title_Address.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.Label_Pos1_Title_Address.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            resources.ApplyResources(this.Label_Pos1_Title_Address, "Label_Pos1_Title_Address");
            this.Label_Pos1_Title_Address.Name = "Label_Pos1_Title_Address";
            // 
            // DriveOperationBcForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.Label_Pos3_Caption);
            this.Controls.Add(this.Button_Pos3_Close);
            this.Controls.Add(this.Label_Pos1_Title_Name);
            this.Controls.Add(this.Label_Pos1_Title_No);
            this.Controls.Add(this.Button_Pos2_MoveAddress);
            this.Controls.Add(this.Label_Pos1_Address);
            this.Controls.Add(this.Label_Pos1_Title_Address);
            this.Controls.Add(this.GroupBox_Pos2);
            this.Controls.Add(this.GroupBox_Pos1_Arbitrary);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DriveOperationBcForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DriveOperationBcForm_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.GroupBox_Pos1_Arbitrary.ResumeLayout(false);
            this.Panel_Pos1_SvM.ResumeLayout(false);
            this.Panel_Pos1_SvM_5.ResumeLayout(false);
            this.Panel_Pos1_SvM_4.ResumeLayout(false);
            this.Panel_Pos1_SvM_3.ResumeLayout(false);
            this.Panel_Pos1_SvM_2.ResumeLayout(false);
            this.Panel_Pos1_SvM_1.ResumeLayout(false);
            this.GroupBox_Pos2.ResumeLayout(false);
            this.Panel_Pos2_Level_4.ResumeLayout(false);
            this.Panel_Pos2_Level_3.ResumeLayout(false);
            this.Panel_Pos2_Level_2.ResumeLayout(false);
            this.Panel_Pos2_Level_1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private GradientLabel Label_Pos1_Title_Address;
        private GradientLabel Label_Pos1_Title_No;
        private GradientLabel Label_Pos1_Address;
        private GradientLabel Label_Pos1_Title_Name;
        private System.Windows.Forms.Button Button_Pos2_MoveAddress;
        private System.Windows.Forms.Button Button_Pos3_Close;
        private System.Windows.Forms.Button Button_Pos2_LEVEL_Monitor;
        private System.Windows.Forms.Button Button_Pos2_MON_SV_Monitor;
        private System.Windows.Forms.Button Button_Pos2_Fixed_SV_Clear;
        private System.Windows.Forms.Button Button_Pos2_LEVEL_SET;
        private System.Windows.Forms.Button Button_Pos2_Fixed_SV_Send;
        private ToggleButton ToggleButton_Pos1_SV_ABC_00;
        private ToggleButton ToggleButton_Pos1_SV_ABC_01;
        private ToggleButton ToggleButton_Pos1_SV_ABC_02;
        private ToggleButton ToggleButton_Pos1_SV_ABC_03;
        private ToggleButton ToggleButton_Pos1_SV_ABC_04;
        private ToggleButton ToggleButton_Pos1_SV_ABC_05;
        private ToggleButton ToggleButton_Pos1_SV_ABC_06;
        private ToggleButton ToggleButton_Pos1_SV_ABC_07;
        private ToggleButton ToggleButton_Pos1_SV_ABC_08;
        private ToggleButton ToggleButton_Pos1_SV_ABC_09;
        private ToggleButton ToggleButton_Pos1_SV_ABC_10;
        private ToggleButton ToggleButton_Pos1_SV_ABC_11;
        private ToggleButton ToggleButton_Pos1_SV_ABC_12;
        private ToggleButton ToggleButton_Pos1_SV_ABC_13;
        private ToggleButton ToggleButton_Pos1_SV_ABC_14;
        private ToggleButton ToggleButton_Pos1_SV_ABC_15;
        private ToggleButton ToggleButton_Pos1_SV_A_00;
        private ToggleButton ToggleButton_Pos1_SV_A_01;
        private ToggleButton ToggleButton_Pos1_SV_A_02;
        private ToggleButton ToggleButton_Pos1_SV_A_03;
        private ToggleButton ToggleButton_Pos1_SV_A_04;
        private ToggleButton ToggleButton_Pos1_SV_A_05;
        private ToggleButton ToggleButton_Pos1_SV_A_06;
        private ToggleButton ToggleButton_Pos1_SV_A_07;
        private ToggleButton ToggleButton_Pos1_SV_A_08;
        private ToggleButton ToggleButton_Pos1_SV_A_09;
        private ToggleButton ToggleButton_Pos1_SV_A_10;
        private ToggleButton ToggleButton_Pos1_SV_A_11;
        private ToggleButton ToggleButton_Pos1_SV_A_12;
        private ToggleButton ToggleButton_Pos1_SV_A_13;
        private ToggleButton ToggleButton_Pos1_SV_A_14;
        private ToggleButton ToggleButton_Pos1_SV_A_15;
        private ToggleButton ToggleButton_Pos1_SV_B_00;
        private ToggleButton ToggleButton_Pos1_SV_B_01;
        private ToggleButton ToggleButton_Pos1_SV_B_02;
        private ToggleButton ToggleButton_Pos1_SV_B_03;
        private ToggleButton ToggleButton_Pos1_SV_B_04;
        private ToggleButton ToggleButton_Pos1_SV_B_05;
        private ToggleButton ToggleButton_Pos1_SV_B_06;
        private ToggleButton ToggleButton_Pos1_SV_B_07;
        private ToggleButton ToggleButton_Pos1_SV_B_08;
        private ToggleButton ToggleButton_Pos1_SV_B_09;
        private ToggleButton ToggleButton_Pos1_SV_B_10;
        private ToggleButton ToggleButton_Pos1_SV_B_11;
        private ToggleButton ToggleButton_Pos1_SV_B_12;
        private ToggleButton ToggleButton_Pos1_SV_B_13;
        private ToggleButton ToggleButton_Pos1_SV_B_14;
        private ToggleButton ToggleButton_Pos1_SV_B_15;
        private ToggleButton ToggleButton_Pos1_SV_C_00;
        private ToggleButton ToggleButton_Pos1_SV_C_01;
        private ToggleButton ToggleButton_Pos1_SV_C_02;
        private ToggleButton ToggleButton_Pos1_SV_C_03;
        private ToggleButton ToggleButton_Pos1_SV_C_04;
        private ToggleButton ToggleButton_Pos1_SV_C_05;
        private ToggleButton ToggleButton_Pos1_SV_C_06;
        private ToggleButton ToggleButton_Pos1_SV_C_07;
        private ToggleButton ToggleButton_Pos1_SV_C_08;
        private ToggleButton ToggleButton_Pos1_SV_C_09;
        private ToggleButton ToggleButton_Pos1_SV_C_10;
        private ToggleButton ToggleButton_Pos1_SV_C_11;
        private ToggleButton ToggleButton_Pos1_SV_C_12;
        private ToggleButton ToggleButton_Pos1_SV_C_13;
        private ToggleButton ToggleButton_Pos1_SV_C_14;
        private ToggleButton ToggleButton_Pos1_SV_C_15;
        private System.Windows.Forms.GroupBox GroupBox_Pos2;
        private System.Windows.Forms.GroupBox GroupBox_Pos1_Arbitrary;
        private System.Windows.Forms.Label Label_Pos3_Caption;
        private System.Windows.Forms.Label Label_Pos1_01;
        private System.Windows.Forms.Label Label_Pos1_02;
        private System.Windows.Forms.Label Label_Pos1_03;
        private System.Windows.Forms.Label Label_Pos1_04;
        private System.Windows.Forms.Label Label_Pos1_05;
        private System.Windows.Forms.Label Label_Pos1_06;
        private System.Windows.Forms.Label Label_Pos1_07;
        private System.Windows.Forms.Label Label_Pos1_08;
        private System.Windows.Forms.Label Label_Pos1_09;
        private System.Windows.Forms.Label Label_Pos1_10;
        private System.Windows.Forms.Label Label_Pos1_11;
        private System.Windows.Forms.Label Label_Pos1_12;
        private System.Windows.Forms.Label Label_Pos1_13;
        private System.Windows.Forms.Label Label_Pos1_SvM_Title_1;
        private System.Windows.Forms.Label Label_Pos1_SvM_Title_2;
        private System.Windows.Forms.Label Label_Pos1_14;
        private System.Windows.Forms.Label Label_Pos1_15;
        private System.Windows.Forms.Label Label_Pos1_16;
        private System.Windows.Forms.Label Label_Pos1_17;
        private System.Windows.Forms.Label Label_Pos1_18;
        private System.Windows.Forms.Label Label_Pos1_19;
        private System.Windows.Forms.Label Label_Pos1_20;
        private System.Windows.Forms.Panel Panel_Pos1_SvM;
        private System.Windows.Forms.Panel Panel_Pos1_SvM_5;
        private ToggleButton ToggleButton_Pos1_SvM_Fixed_5;
        private ToggleButton ToggleButton_Pos1_SvM_Value_5;
        private System.Windows.Forms.Label Label_Pos1_SvM_5;
        private System.Windows.Forms.Panel Panel_Pos1_SvM_4;
        private ToggleButton ToggleButton_Pos1_SvM_Fixed_4;
        private ToggleButton ToggleButton_Pos1_SvM_Value_4;
        private System.Windows.Forms.Label Label_Pos1_SvM_4;
        private System.Windows.Forms.Panel Panel_Pos1_SvM_3;
        private ToggleButton ToggleButton_Pos1_SvM_Fixed_3;
        private ToggleButton ToggleButton_Pos1_SvM_Value_3;
        private System.Windows.Forms.Label Label_Pos1_SvM_3;
        private System.Windows.Forms.Panel Panel_Pos1_SvM_2;
        private ToggleButton ToggleButton_Pos1_SvM_Fixed_2;
        private ToggleButton ToggleButton_Pos1_SvM_Value_2;
        private System.Windows.Forms.Label Label_Pos1_SvM_2;
        private System.Windows.Forms.Panel Panel_Pos1_SvM_1;
        private ToggleButton ToggleButton_Pos1_SvM_Fixed_1;
        private ToggleButton ToggleButton_Pos1_SvM_Value_1;
        private System.Windows.Forms.Label Label_Pos1_SvM_1;
        private System.Windows.Forms.Panel Panel_Pos2_Level_4;
        private System.Windows.Forms.Panel Panel_Pos2_Level_3;
        private ToggleButton ToggleButton_Pos2_Level_3;
        private System.Windows.Forms.Button Button_Pos2_Level_3_1;
        private System.Windows.Forms.Button Button_Pos2_Level_3_2;
        private System.Windows.Forms.Button Button_Pos2_Level_3_3;
        private System.Windows.Forms.Button Button_Pos2_Level_3_4;
        private GradientLabel Label_Pos2_Level_3;
        private GradientLabel Label_Pos2_Level_3_Title;
        private System.Windows.Forms.Panel Panel_Pos2_Level_2;
        private ToggleButton ToggleButton_Pos2_Level_2;
        private GradientLabel Label_Pos2_Level_2;
        private System.Windows.Forms.Button Button_Pos2_Level_2_1;
        private System.Windows.Forms.Button Button_Pos2_Level_2_2;
        private System.Windows.Forms.Button Button_Pos2_Level_2_3;
        private System.Windows.Forms.Button Button_Pos2_Level_2_4;
        private GradientLabel Label_Pos2_Level_2_Title;
        private System.Windows.Forms.Panel Panel_Pos2_Level_1;
        private ToggleButton ToggleButton_Pos2_Level_1;
        private GradientLabel Label_Pos2_Level_1;
        private System.Windows.Forms.Button Button_Pos2_Level_1_1;
        private System.Windows.Forms.Button Button_Pos2_Level_1_2;
        private System.Windows.Forms.Button Button_Pos2_Level_1_3;
        private System.Windows.Forms.Button Button_Pos2_Level_1_4;
        private GradientLabel Label_Pos2_Level_1_Title;
        private ToggleButton ToggleButton_Pos2_Level_4;
        private System.Windows.Forms.Button Button_Pos2_Level_4_1;
        private System.Windows.Forms.Button Button_Pos2_Level_4_2;
        private System.Windows.Forms.Button Button_Pos2_Level_4_3;
        private System.Windows.Forms.Button Button_Pos2_Level_4_4;
        private GradientLabel Label_Pos2_Level_4;
        private GradientLabel Label_Pos2_Level_4_Title;

    }
}
