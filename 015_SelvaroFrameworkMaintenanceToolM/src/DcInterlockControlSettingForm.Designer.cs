namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class DcInterlockControlSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcInterlockControlSettingForm));
            this.chkReportInterlockOpAbn1 = new System.Windows.Forms.CheckBox();
            this.chkInterlockOpAbn1 = new System.Windows.Forms.CheckBox();
            this.chkReportInterlockOpAbn2 = new System.Windows.Forms.CheckBox();
            this.chkInterlockOpAbn2 = new System.Windows.Forms.CheckBox();
            this.chkInterlockCp2 = new System.Windows.Forms.CheckBox();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.chkReportInterlockOpAbn3 = new System.Windows.Forms.CheckBox();
            this.chkInterlockCp3 = new System.Windows.Forms.CheckBox();
            this.chkInterlockOpAbn3 = new System.Windows.Forms.CheckBox();
            this.btnOutputData = new System.Windows.Forms.Button();
            this.chkReportInterlockOpAbn4 = new System.Windows.Forms.CheckBox();
            this.chkInterlockOpAbn4 = new System.Windows.Forms.CheckBox();
            this.chkInterlockCp4 = new System.Windows.Forms.CheckBox();
            this.lblcond1 = new System.Windows.Forms.Label();
            this.lblcond2 = new System.Windows.Forms.Label();
            this.lblcond3 = new System.Windows.Forms.Label();
            this.lblcond4 = new System.Windows.Forms.Label();
            this.btnTransition = new System.Windows.Forms.Button();
            this.chkReportInterlockOpAbn5 = new System.Windows.Forms.CheckBox();
            this.chkReportInterlockOpAbn6 = new System.Windows.Forms.CheckBox();
            this.lblReportInterlockOpAbn = new System.Windows.Forms.Label();
            this.btnSendDatatoMC = new System.Windows.Forms.Button();
            this.grpSpecialCondition = new System.Windows.Forms.GroupBox();
            this.chkInterlockCp1 = new System.Windows.Forms.CheckBox();
            this.lblReportInterlockOpAbnDetail = new System.Windows.Forms.Label();
            this.gbReportInterlockOpAbn = new System.Windows.Forms.Label();
            this.chkInterlockOpAbn5 = new System.Windows.Forms.CheckBox();
            this.chkInterlockOpAbn6 = new System.Windows.Forms.CheckBox();
            this.chkInterlockCp5 = new System.Windows.Forms.CheckBox();
            this.chkInterlockCp6 = new System.Windows.Forms.CheckBox();
            this.lblInterlockOpAbn = new System.Windows.Forms.Label();
            this.lblInterlockCp = new System.Windows.Forms.Label();
            this.lblInterlockOpAbnDetail = new System.Windows.Forms.Label();
            this.gbInterlockOpAbn = new System.Windows.Forms.Label();
            this.lblInterlockCpDetail = new System.Windows.Forms.Label();
            this.gbInterlockCp = new System.Windows.Forms.Label();
            this.lblcond5 = new System.Windows.Forms.Label();
            this.lblcond6 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTempStop = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlDateTime = new System.Windows.Forms.Panel();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.lblDcAddress = new GradientLabel();
            this.lblDcName = new GradientLabel();
            this.lblDcAddrNum = new GradientLabel();
            this.lblDcName2 = new GradientLabel();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            this.grpSpecialCondition.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.pnlDateTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkReportInterlockOpAbn1
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn1, "chkReportInterlockOpAbn1");
            this.chkReportInterlockOpAbn1.Name = "chkReportInterlockOpAbn1";
            this.chkReportInterlockOpAbn1.Tag = "";
            this.chkReportInterlockOpAbn1.UseVisualStyleBackColor = true;
            // 
            // chkInterlockOpAbn1
            // 
            resources.ApplyResources(this.chkInterlockOpAbn1, "chkInterlockOpAbn1");
            this.chkInterlockOpAbn1.Name = "chkInterlockOpAbn1";
            this.chkInterlockOpAbn1.Tag = "";
            this.chkInterlockOpAbn1.UseVisualStyleBackColor = true;
            // 
            // chkReportInterlockOpAbn2
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn2, "chkReportInterlockOpAbn2");
            this.chkReportInterlockOpAbn2.Name = "chkReportInterlockOpAbn2";
            this.chkReportInterlockOpAbn2.Tag = "";
            this.chkReportInterlockOpAbn2.UseVisualStyleBackColor = true;
            // 
            // chkInterlockOpAbn2
            // 
            resources.ApplyResources(this.chkInterlockOpAbn2, "chkInterlockOpAbn2");
            this.chkInterlockOpAbn2.Name = "chkInterlockOpAbn2";
            this.chkInterlockOpAbn2.Tag = "";
            this.chkInterlockOpAbn2.UseVisualStyleBackColor = true;
            // 
            // chkInterlockCp2
            // 
            resources.ApplyResources(this.chkInterlockCp2, "chkInterlockCp2");
            this.chkInterlockCp2.Name = "chkInterlockCp2";
            this.chkInterlockCp2.Tag = "";
            this.chkInterlockCp2.UseVisualStyleBackColor = true;
            // 
            // pnlGrid
            // 
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlGrid.Controls.Add(this.flexGrid);
            this.pnlGrid.Controls.Add(this.btnPaste);
            this.pnlGrid.Controls.Add(this.btnEdit);
            this.pnlGrid.Controls.Add(this.btnDel);
            this.pnlGrid.Controls.Add(this.btnCopy);
            this.pnlGrid.Name = "pnlGrid";
            // 
            // flexGrid
            // 
            resources.ApplyResources(this.flexGrid, "flexGrid");
            this.flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexGrid.AllowEditing = false;
            this.flexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.flexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.flexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.flexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.Rows.Count = 26;
            this.flexGrid.Rows.DefaultSize = 18;
            this.flexGrid.Rows.Fixed = 2;
            this.flexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.flexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexGrid.ShowSort = false;
            this.flexGrid.StyleInfo = resources.GetString("flexGrid.StyleInfo");
            this.flexGrid.TabStop = false;
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // chkReportInterlockOpAbn3
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn3, "chkReportInterlockOpAbn3");
            this.chkReportInterlockOpAbn3.Name = "chkReportInterlockOpAbn3";
            this.chkReportInterlockOpAbn3.Tag = "";
            this.chkReportInterlockOpAbn3.UseVisualStyleBackColor = true;
            // 
            // chkInterlockCp3
            // 
            resources.ApplyResources(this.chkInterlockCp3, "chkInterlockCp3");
            this.chkInterlockCp3.Name = "chkInterlockCp3";
            this.chkInterlockCp3.Tag = "";
            this.chkInterlockCp3.UseVisualStyleBackColor = true;
            // 
            // chkInterlockOpAbn3
            // 
            resources.ApplyResources(this.chkInterlockOpAbn3, "chkInterlockOpAbn3");
            this.chkInterlockOpAbn3.Name = "chkInterlockOpAbn3";
            this.chkInterlockOpAbn3.Tag = "";
            this.chkInterlockOpAbn3.UseVisualStyleBackColor = true;
            // 
            // btnOutputData
            // 
            resources.ApplyResources(this.btnOutputData, "btnOutputData");
            this.btnOutputData.Name = "btnOutputData";
            this.btnOutputData.UseVisualStyleBackColor = true;
            this.btnOutputData.Click += new System.EventHandler(this.btnOutputData_Click);
            // 
            // chkReportInterlockOpAbn4
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn4, "chkReportInterlockOpAbn4");
            this.chkReportInterlockOpAbn4.Name = "chkReportInterlockOpAbn4";
            this.chkReportInterlockOpAbn4.Tag = "";
            this.chkReportInterlockOpAbn4.UseVisualStyleBackColor = true;
            // 
            // chkInterlockOpAbn4
            // 
            resources.ApplyResources(this.chkInterlockOpAbn4, "chkInterlockOpAbn4");
            this.chkInterlockOpAbn4.Name = "chkInterlockOpAbn4";
            this.chkInterlockOpAbn4.Tag = "";
            this.chkInterlockOpAbn4.UseVisualStyleBackColor = true;
            // 
            // chkInterlockCp4
            // 
            resources.ApplyResources(this.chkInterlockCp4, "chkInterlockCp4");
            this.chkInterlockCp4.Name = "chkInterlockCp4";
            this.chkInterlockCp4.Tag = "";
            this.chkInterlockCp4.UseVisualStyleBackColor = true;
            // 
            // lblcond1
            // 
            resources.ApplyResources(this.lblcond1, "lblcond1");
            this.lblcond1.BackColor = System.Drawing.Color.DimGray;
            this.lblcond1.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond1.Name = "lblcond1";
            // 
            // lblcond2
            // 
            resources.ApplyResources(this.lblcond2, "lblcond2");
            this.lblcond2.BackColor = System.Drawing.Color.DimGray;
            this.lblcond2.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond2.Name = "lblcond2";
            // 
            // lblcond3
            // 
            resources.ApplyResources(this.lblcond3, "lblcond3");
            this.lblcond3.BackColor = System.Drawing.Color.DimGray;
            this.lblcond3.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond3.Name = "lblcond3";
            // 
            // lblcond4
            // 
            resources.ApplyResources(this.lblcond4, "lblcond4");
            this.lblcond4.BackColor = System.Drawing.Color.DimGray;
            this.lblcond4.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond4.Name = "lblcond4";
            // 
            // btnTransition
            // 
            resources.ApplyResources(this.btnTransition, "btnTransition");
            this.btnTransition.Name = "btnTransition";
            this.btnTransition.UseVisualStyleBackColor = true;
            this.btnTransition.Click += new System.EventHandler(this.btnTransition_Click);
            // 
            // chkReportInterlockOpAbn5
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn5, "chkReportInterlockOpAbn5");
            this.chkReportInterlockOpAbn5.Name = "chkReportInterlockOpAbn5";
            this.chkReportInterlockOpAbn5.Tag = "";
            this.chkReportInterlockOpAbn5.UseVisualStyleBackColor = true;
            // 
            // chkReportInterlockOpAbn6
            // 
            resources.ApplyResources(this.chkReportInterlockOpAbn6, "chkReportInterlockOpAbn6");
            this.chkReportInterlockOpAbn6.Name = "chkReportInterlockOpAbn6";
            this.chkReportInterlockOpAbn6.Tag = "";
            this.chkReportInterlockOpAbn6.UseVisualStyleBackColor = true;
            // 
            // lblReportInterlockOpAbn
            // 
            resources.ApplyResources(this.lblReportInterlockOpAbn, "lblReportInterlockOpAbn");
            this.lblReportInterlockOpAbn.Name = "lblReportInterlockOpAbn";
            // 
            // btnSendDatatoMC
            // 
            resources.ApplyResources(this.btnSendDatatoMC, "btnSendDatatoMC");
            this.btnSendDatatoMC.Name = "btnSendDatatoMC";
            this.btnSendDatatoMC.UseVisualStyleBackColor = true;
            this.btnSendDatatoMC.Click += new System.EventHandler(this.btnSendDatatoMC_Click);
            // 
            // grpSpecialCondition
            // 
            resources.ApplyResources(this.grpSpecialCondition, "grpSpecialCondition");
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn1);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn1);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp1);
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn2);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn2);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp2);
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn3);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn3);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp3);
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn4);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn4);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp4);
            this.grpSpecialCondition.Controls.Add(this.lblcond1);
            this.grpSpecialCondition.Controls.Add(this.lblcond2);
            this.grpSpecialCondition.Controls.Add(this.lblcond3);
            this.grpSpecialCondition.Controls.Add(this.lblcond4);
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn5);
            this.grpSpecialCondition.Controls.Add(this.chkReportInterlockOpAbn6);
            this.grpSpecialCondition.Controls.Add(this.lblReportInterlockOpAbn);
            this.grpSpecialCondition.Controls.Add(this.lblReportInterlockOpAbnDetail);
            this.grpSpecialCondition.Controls.Add(this.gbReportInterlockOpAbn);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn5);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockOpAbn6);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp5);
            this.grpSpecialCondition.Controls.Add(this.chkInterlockCp6);
            this.grpSpecialCondition.Controls.Add(this.lblInterlockOpAbn);
            this.grpSpecialCondition.Controls.Add(this.lblInterlockCp);
            this.grpSpecialCondition.Controls.Add(this.lblInterlockOpAbnDetail);
            this.grpSpecialCondition.Controls.Add(this.gbInterlockOpAbn);
            this.grpSpecialCondition.Controls.Add(this.lblInterlockCpDetail);
            this.grpSpecialCondition.Controls.Add(this.gbInterlockCp);
            this.grpSpecialCondition.Controls.Add(this.lblcond5);
            this.grpSpecialCondition.Controls.Add(this.lblcond6);
            this.grpSpecialCondition.Name = "grpSpecialCondition";
            this.grpSpecialCondition.TabStop = false;
            // 
            // chkInterlockCp1
            // 
            resources.ApplyResources(this.chkInterlockCp1, "chkInterlockCp1");
            this.chkInterlockCp1.Name = "chkInterlockCp1";
            this.chkInterlockCp1.Tag = "";
            this.chkInterlockCp1.UseVisualStyleBackColor = true;
            // 
            // lblReportInterlockOpAbnDetail
            // 
            resources.ApplyResources(this.lblReportInterlockOpAbnDetail, "lblReportInterlockOpAbnDetail");
            this.lblReportInterlockOpAbnDetail.Name = "lblReportInterlockOpAbnDetail";
            // 
            // gbReportInterlockOpAbn
            // 
            resources.ApplyResources(this.gbReportInterlockOpAbn, "gbReportInterlockOpAbn");
            this.gbReportInterlockOpAbn.Name = "gbReportInterlockOpAbn";
            // 
            // chkInterlockOpAbn5
            // 
            resources.ApplyResources(this.chkInterlockOpAbn5, "chkInterlockOpAbn5");
            this.chkInterlockOpAbn5.Name = "chkInterlockOpAbn5";
            this.chkInterlockOpAbn5.Tag = "";
            this.chkInterlockOpAbn5.UseVisualStyleBackColor = true;
            // 
            // chkInterlockOpAbn6
            // 
            resources.ApplyResources(this.chkInterlockOpAbn6, "chkInterlockOpAbn6");
            this.chkInterlockOpAbn6.Name = "chkInterlockOpAbn6";
            this.chkInterlockOpAbn6.Tag = "";
            this.chkInterlockOpAbn6.UseVisualStyleBackColor = true;
            // 
            // chkInterlockCp5
            // 
            resources.ApplyResources(this.chkInterlockCp5, "chkInterlockCp5");
            this.chkInterlockCp5.Name = "chkInterlockCp5";
            this.chkInterlockCp5.Tag = "";
            this.chkInterlockCp5.UseVisualStyleBackColor = true;
            // 
            // chkInterlockCp6
            // 
            resources.ApplyResources(this.chkInterlockCp6, "chkInterlockCp6");
            this.chkInterlockCp6.Name = "chkInterlockCp6";
            this.chkInterlockCp6.Tag = "";
            this.chkInterlockCp6.UseVisualStyleBackColor = true;
            // 
            // lblInterlockOpAbn
            // 
            resources.ApplyResources(this.lblInterlockOpAbn, "lblInterlockOpAbn");
            this.lblInterlockOpAbn.Name = "lblInterlockOpAbn";
            // 
            // lblInterlockCp
            // 
            resources.ApplyResources(this.lblInterlockCp, "lblInterlockCp");
            this.lblInterlockCp.Name = "lblInterlockCp";
            // 
            // lblInterlockOpAbnDetail
            // 
            resources.ApplyResources(this.lblInterlockOpAbnDetail, "lblInterlockOpAbnDetail");
            this.lblInterlockOpAbnDetail.Name = "lblInterlockOpAbnDetail";
            // 
            // gbInterlockOpAbn
            // 
            resources.ApplyResources(this.gbInterlockOpAbn, "gbInterlockOpAbn");
            this.gbInterlockOpAbn.Name = "gbInterlockOpAbn";
            // 
            // lblInterlockCpDetail
            // 
            resources.ApplyResources(this.lblInterlockCpDetail, "lblInterlockCpDetail");
            this.lblInterlockCpDetail.Name = "lblInterlockCpDetail";
            // 
            // gbInterlockCp
            // 
            resources.ApplyResources(this.gbInterlockCp, "gbInterlockCp");
            this.gbInterlockCp.Name = "gbInterlockCp";
            // 
            // lblcond5
            // 
            resources.ApplyResources(this.lblcond5, "lblcond5");
            this.lblcond5.BackColor = System.Drawing.Color.DimGray;
            this.lblcond5.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond5.Name = "lblcond5";
            // 
            // lblcond6
            // 
            resources.ApplyResources(this.lblcond6, "lblcond6");
            this.lblcond6.BackColor = System.Drawing.Color.DimGray;
            this.lblcond6.ForeColor = System.Drawing.SystemColors.Window;
            this.lblcond6.Name = "lblcond6";
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMenu});
            this.menuStrip.Name = "menuStrip";
            // 
            // mnuMenu
            // 
            resources.ApplyResources(this.mnuMenu, "mnuMenu");
            this.mnuMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHistory});
            this.mnuMenu.Name = "mnuMenu";
            // 
            // mnuHistory
            // 
            resources.ApplyResources(this.mnuHistory, "mnuHistory");
            this.mnuHistory.Name = "mnuHistory";
            this.mnuHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnTempStop
            // 
            resources.ApplyResources(this.btnTempStop, "btnTempStop");
            this.btnTempStop.Name = "btnTempStop";
            this.btnTempStop.UseVisualStyleBackColor = true;
            this.btnTempStop.Click += new System.EventHandler(this.btnTempStop_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // pnlDateTime
            // 
            resources.ApplyResources(this.pnlDateTime, "pnlDateTime");
            this.pnlDateTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDateTime.Controls.Add(this.lblDateTime);
            this.pnlDateTime.Name = "pnlDateTime";
            // 
            // lblDateTime
            // 
            resources.ApplyResources(this.lblDateTime, "lblDateTime");
            this.lblDateTime.Name = "lblDateTime";
            // 
            // lblDcAddress
            // 
            resources.ApplyResources(this.lblDcAddress, "lblDcAddress");
            this.lblDcAddress.BackColor = System.Drawing.SystemColors.Window;
            this.lblDcAddress.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblDcAddress.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblDcAddress.Name = "lblDcAddress";
            // 
            // lblDcName
            // 
            resources.ApplyResources(this.lblDcName, "lblDcName");
            this.lblDcName.BackColor = System.Drawing.SystemColors.Window;
            this.lblDcName.BackColor2 = System.Drawing.SystemColors.Window;
            this.lblDcName.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblDcName.Name = "lblDcName";
            // 
            // lblDcAddrNum
            // 
            resources.ApplyResources(this.lblDcAddrNum, "lblDcAddrNum");
            this.lblDcAddrNum.BackColor = System.Drawing.SystemColors.Window;
            this.lblDcAddrNum.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblDcAddrNum.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblDcAddrNum.Name = "lblDcAddrNum";
            // 
            // lblDcName2
            // 
            resources.ApplyResources(this.lblDcName2, "lblDcName2");
            this.lblDcName2.BackColor = System.Drawing.SystemColors.Window;
            this.lblDcName2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lblDcName2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblDcName2.Name = "lblDcName2";
            // 
            // DcInterlockControlSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.pnlDateTime);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.btnOutputData);
            this.Controls.Add(this.btnTransition);
            this.Controls.Add(this.btnSendDatatoMC);
            this.Controls.Add(this.grpSpecialCondition);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.btnTempStop);
            this.Controls.Add(this.lblDcAddress);
            this.Controls.Add(this.lblDcName);
            this.Controls.Add(this.lblDcAddrNum);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblDcName2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DcInterlockControlSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.DcInterlockControlForm_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            this.grpSpecialCondition.ResumeLayout(false);
            this.grpSpecialCondition.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlDateTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn1;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn1;
        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn2;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn2;
        private System.Windows.Forms.CheckBox chkInterlockCp2;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn3;
        private System.Windows.Forms.CheckBox chkInterlockCp3;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn3;
        private System.Windows.Forms.Button btnOutputData;
        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn4;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn4;
        private System.Windows.Forms.CheckBox chkInterlockCp4;
        private System.Windows.Forms.Label lblcond1;
        private System.Windows.Forms.Label lblcond2;
        private System.Windows.Forms.Label lblcond3;
        private System.Windows.Forms.Label lblcond4;
        private System.Windows.Forms.Button btnTransition;
        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn5;
        private System.Windows.Forms.CheckBox chkReportInterlockOpAbn6;
        private System.Windows.Forms.Label lblReportInterlockOpAbn;
        private System.Windows.Forms.Button btnSendDatatoMC;
        private System.Windows.Forms.GroupBox grpSpecialCondition;
        private System.Windows.Forms.CheckBox chkInterlockCp1;
        private System.Windows.Forms.Label lblReportInterlockOpAbnDetail;
        private System.Windows.Forms.Label gbReportInterlockOpAbn;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn5;
        private System.Windows.Forms.CheckBox chkInterlockOpAbn6;
        private System.Windows.Forms.CheckBox chkInterlockCp5;
        private System.Windows.Forms.CheckBox chkInterlockCp6;
        private System.Windows.Forms.Label lblInterlockOpAbn;
        private System.Windows.Forms.Label lblInterlockCp;
        private System.Windows.Forms.Label lblInterlockOpAbnDetail;
        private System.Windows.Forms.Label gbInterlockOpAbn;
        private System.Windows.Forms.Label lblInterlockCpDetail;
        private System.Windows.Forms.Label gbInterlockCp;
        private System.Windows.Forms.Label lblcond5;
        private System.Windows.Forms.Label lblcond6;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuHistory;
        private System.Windows.Forms.Button btnTempStop;
        private GradientLabel lblDcAddress;
        private GradientLabel lblDcName;
        private GradientLabel lblDcAddrNum;
        private System.Windows.Forms.Button btnBack;
        private GradientLabel lblDcName2;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
        private System.Windows.Forms.Panel pnlDateTime;
        private System.Windows.Forms.Label lblDateTime;
    }
}
