using System.Windows.Forms;
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OptionalConfiguration;
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
	partial class OptionalConfigurationForm : Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AbstractForm
	{

		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && _components != null) {
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionalConfigurationForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			_mainmenu = new System.Windows.Forms.MenuStrip();
			_Menu_Return = new System.Windows.Forms.ToolStripMenuItem();
			_Menu_Top = new System.Windows.Forms.ToolStripMenuItem();
			_RightMainPanelAdrChange = new System.Windows.Forms.Button();
			_RigthBackTopPanelRightBackButton = new System.Windows.Forms.Button();
			_RigthBackTopPanelData = new System.Windows.Forms.DataGridView();
			_RigthBackTopPanelData_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_RigthBackTopPanelData_From = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_RigthBackTopPanelData_To = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_RigthBackTopPanelData_Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_LeftMainPanelPresetSettingFunctionButton = new System.Windows.Forms.Button();
			_LeftMainPanelPresetSettingOperationModeButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenaceTestDrivingButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenanceCapaSaveButton = new System.Windows.Forms.Button();
			_LeftMainPanelManualCommandButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenaceTrialOperateButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenanceerrorcodeButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenanceButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenanceFrame = new System.Windows.Forms.GroupBox();
			_LeftMainPanelPresetSettingFinalProduceDateButton = new System.Windows.Forms.Button();
			_LeftMainPanelPresetSettingDipSwitchButton = new System.Windows.Forms.Button();
			_LeftMainPanelPresetSettingComFunctionProtectButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenaceerrorcodeResetButton = new System.Windows.Forms.Button();
			_LeftMainPanelMaintenaceconnectioninfochangesButton = new System.Windows.Forms.Button();
			_MainTablePanel = new System.Windows.Forms.TableLayoutPanel();
			_LeftMainPanel = new System.Windows.Forms.Panel();
			_LeftTopPanel = new System.Windows.Forms.Panel();
			_LeftTopPanelMainteLabel = new GradientLabel();
			_LeftTopPanelUnitIndex = new GradientLabel();
			_LeftTopPanelUnitAdr = new GradientLabel();
			_LeftTopPanelKisyutype = new GradientLabel();
			_RigthBackTopPanel = new System.Windows.Forms.Panel();
			_RigthBackBottomPanel = new System.Windows.Forms.Panel();
			Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			_mainmenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) _RigthBackTopPanelData).BeginInit();
			_LeftMainPanelMaintenanceFrame.SuspendLayout();
			_MainTablePanel.SuspendLayout();
			_LeftMainPanel.SuspendLayout();
			_LeftTopPanel.SuspendLayout();
			_RigthBackTopPanel.SuspendLayout();
			_RigthBackBottomPanel.SuspendLayout();
			SuspendLayout();
			//
			//_mainmenu
			//
			_mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				_Menu_Return,
				_Menu_Top
			});
			resources.ApplyResources(_mainmenu, "_mainmenu");
			_mainmenu.Name = "_mainmenu";
			_Menu_Return.Name = "_Menu_Return";
			resources.ApplyResources(_Menu_Return, "_Menu_Return");
			_Menu_Return.Click += new System.EventHandler(this.CloseForm);
			_Menu_Top.Name = "_Menu_Top";
			resources.ApplyResources(_Menu_Top, "_Menu_Top");
			_Menu_Top.Click += new System.EventHandler(this.ToTopForm);
			resources.ApplyResources(_RightMainPanelAdrChange, "_RightMainPanelAdrChange");
			_RightMainPanelAdrChange.Name = "_RightMainPanelAdrChange";
			_RightMainPanelAdrChange.UseVisualStyleBackColor = true;
			_RightMainPanelAdrChange.Click += new System.EventHandler(this.CallChangeAdrForm);
			resources.ApplyResources(_RigthBackTopPanelRightBackButton, "_RigthBackTopPanelRightBackButton");
			_RigthBackTopPanelRightBackButton.Name = "_RigthBackTopPanelRightBackButton";
			_RigthBackTopPanelRightBackButton.UseVisualStyleBackColor = true;
			_RigthBackTopPanelRightBackButton.Click += new System.EventHandler(this.CloseFormByButton);

			_RigthBackTopPanelData.AllowUserToAddRows = false;
			_RigthBackTopPanelData.AllowUserToDeleteRows = false;
			_RigthBackTopPanelData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			_RigthBackTopPanelData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			_RigthBackTopPanelData.BackgroundColor = System.Drawing.SystemColors.Control;
			_RigthBackTopPanelData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 12F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			_RigthBackTopPanelData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			_RigthBackTopPanelData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			_RigthBackTopPanelData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				_RigthBackTopPanelData_ID,
				_RigthBackTopPanelData_From,
				_RigthBackTopPanelData_To,
				_RigthBackTopPanelData_Command
			});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 12F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(_RigthBackTopPanelData, "_RigthBackTopPanelData");
			_RigthBackTopPanelData.Name = "_RigthBackTopPanelData";
			_RigthBackTopPanelData.ReadOnly = true;
			_RigthBackTopPanelData.RowHeadersVisible = false;
			dataGridViewCellStyle3.NullValue = null;
			_RigthBackTopPanelData.RowsDefaultCellStyle = dataGridViewCellStyle3;
			_RigthBackTopPanelData.RowTemplate.Height = 21;
			_RigthBackTopPanelData.RowTemplate.ReadOnly = true;
			_RigthBackTopPanelData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData.TabStop = false;
			_RigthBackTopPanelData.CellPainting += OptionalConfigurationForm_CellPainting;
			_RigthBackTopPanelData.RowPostPaint += OptionalConfigurationForm_RowPostPaint;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			_RigthBackTopPanelData_ID.DefaultCellStyle = dataGridViewCellStyle4;
			_RigthBackTopPanelData_ID.FillWeight = 84.65191F;
			resources.ApplyResources(_RigthBackTopPanelData_ID, "_RigthBackTopPanelData_ID");
			_RigthBackTopPanelData_ID.Name = "_RigthBackTopPanelData_ID";
			_RigthBackTopPanelData_ID.ReadOnly = true;
			_RigthBackTopPanelData_ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			_RigthBackTopPanelData_From.DefaultCellStyle = dataGridViewCellStyle5;
			_RigthBackTopPanelData_From.FillWeight = 40.98392F;
			resources.ApplyResources(_RigthBackTopPanelData_From, "_RigthBackTopPanelData_From");
			_RigthBackTopPanelData_From.Name = "_RigthBackTopPanelData_From";
			_RigthBackTopPanelData_From.ReadOnly = true;
			_RigthBackTopPanelData_From.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData_From.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			_RigthBackTopPanelData_To.DefaultCellStyle = dataGridViewCellStyle6;
			_RigthBackTopPanelData_To.FillWeight = 41.02563F;
			resources.ApplyResources(_RigthBackTopPanelData_To, "_RigthBackTopPanelData_To");
			_RigthBackTopPanelData_To.Name = "_RigthBackTopPanelData_To";
			_RigthBackTopPanelData_To.ReadOnly = true;
			_RigthBackTopPanelData_To.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData_To.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			_RigthBackTopPanelData_Command.DefaultCellStyle = dataGridViewCellStyle7;
			_RigthBackTopPanelData_Command.FillWeight = 233.3385F;
			resources.ApplyResources(_RigthBackTopPanelData_Command, "_RigthBackTopPanelData_Command");
			_RigthBackTopPanelData_Command.Name = "_RigthBackTopPanelData_Command";
			_RigthBackTopPanelData_Command.ReadOnly = true;
			_RigthBackTopPanelData_Command.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			_RigthBackTopPanelData_Command.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

			resources.ApplyResources(_LeftMainPanelPresetSettingFunctionButton, "_LeftMainPanelPresetSettingFunctionButton");
			_LeftMainPanelPresetSettingFunctionButton.Name = "_LeftMainPanelPresetSettingFunctionButton";
			_LeftMainPanelPresetSettingFunctionButton.UseVisualStyleBackColor = true;
			_LeftMainPanelPresetSettingFunctionButton.Click += new System.EventHandler(this.CallDateTimeSettingForm);

			resources.ApplyResources(_LeftMainPanelPresetSettingOperationModeButton, "_LeftMainPanelPresetSettingOperationModeButton");
			_LeftMainPanelPresetSettingOperationModeButton.Name = "_LeftMainPanelPresetSettingOperationModeButton";
			_LeftMainPanelPresetSettingOperationModeButton.UseVisualStyleBackColor = true;
			_LeftMainPanelPresetSettingOperationModeButton.Click += new System.EventHandler(this.CallMonitorDipSwForm);

			resources.ApplyResources(_LeftMainPanelMaintenaceTestDrivingButton, "_LeftMainPanelMaintenaceTestDrivingButton");
			_LeftMainPanelMaintenaceTestDrivingButton.Name = "_LeftMainPanelMaintenaceTestDrivingButton";
			_LeftMainPanelMaintenaceTestDrivingButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenaceTestDrivingButton.Click += new System.EventHandler(this.CallForcedOperationForm);

			resources.ApplyResources(_LeftMainPanelMaintenanceCapaSaveButton, "_LeftMainPanelMaintenanceCapaSaveButton");
			_LeftMainPanelMaintenanceCapaSaveButton.Name = "_LeftMainPanelMaintenanceCapaSaveButton";
			_LeftMainPanelMaintenanceCapaSaveButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenanceCapaSaveButton.Click += new System.EventHandler(this.CallCapacitySaveForm);

			resources.ApplyResources(_LeftMainPanelManualCommandButton, "_LeftMainPanelManualCommandButton");
			_LeftMainPanelManualCommandButton.Name = "_LeftMainPanelManualCommandButton";
			_LeftMainPanelManualCommandButton.UseVisualStyleBackColor = true;
			_LeftMainPanelManualCommandButton.Click += new System.EventHandler(this.CallManualCommandForm);

			resources.ApplyResources(_LeftMainPanelMaintenaceTrialOperateButton, "_LeftMainPanelMaintenaceTrialOperateButton");
			_LeftMainPanelMaintenaceTrialOperateButton.Name = "_LeftMainPanelMaintenaceTrialOperateButton";
			_LeftMainPanelMaintenaceTrialOperateButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenaceTrialOperateButton.Click += new System.EventHandler(this.CallSoukinOpeForm);

			resources.ApplyResources(_LeftMainPanelMaintenanceerrorcodeButton, "_LeftMainPanelMaintenanceerrorcodeButton");
			_LeftMainPanelMaintenanceerrorcodeButton.Name = "_LeftMainPanelMaintenanceerrorcodeButton";
			_LeftMainPanelMaintenanceerrorcodeButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenanceerrorcodeButton.Click += new System.EventHandler(this.CallMemoryMonitorForm);

			resources.ApplyResources(_LeftMainPanelMaintenanceButton, "_LeftMainPanelMaintenanceButton");
			_LeftMainPanelMaintenanceButton.Name = "_LeftMainPanelMaintenanceButton";
			_LeftMainPanelMaintenanceButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenanceButton.Click += new System.EventHandler(this.CallSelfCheckForm);

			_LeftMainPanelMaintenanceFrame.BackColor = System.Drawing.SystemColors.Control;
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelPresetSettingFinalProduceDateButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelPresetSettingDipSwitchButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelPresetSettingComFunctionProtectButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenaceerrorcodeResetButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenaceconnectioninfochangesButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelPresetSettingFunctionButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelPresetSettingOperationModeButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenanceButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenanceCapaSaveButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenaceTestDrivingButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelManualCommandButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenanceerrorcodeButton);
			_LeftMainPanelMaintenanceFrame.Controls.Add(_LeftMainPanelMaintenaceTrialOperateButton);
			resources.ApplyResources(_LeftMainPanelMaintenanceFrame, "_LeftMainPanelMaintenanceFrame");
			_LeftMainPanelMaintenanceFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			_LeftMainPanelMaintenanceFrame.Name = "_LeftMainPanelMaintenanceFrame";
			_LeftMainPanelMaintenanceFrame.TabStop = false;

			resources.ApplyResources(_LeftMainPanelPresetSettingFinalProduceDateButton, "_LeftMainPanelPresetSettingFinalProduceDateButton");
			_LeftMainPanelPresetSettingFinalProduceDateButton.Name = "_LeftMainPanelPresetSettingFinalProduceDateButton";
			_LeftMainPanelPresetSettingFinalProduceDateButton.UseVisualStyleBackColor = true;
			_LeftMainPanelPresetSettingFinalProduceDateButton.Click += new System.EventHandler(this.CallRMIDataDownloadForm);

			resources.ApplyResources(_LeftMainPanelPresetSettingDipSwitchButton, "_LeftMainPanelPresetSettingDipSwitchButton");
			_LeftMainPanelPresetSettingDipSwitchButton.Name = "_LeftMainPanelPresetSettingDipSwitchButton";
			_LeftMainPanelPresetSettingDipSwitchButton.UseVisualStyleBackColor = true;
			_LeftMainPanelPresetSettingDipSwitchButton.Click += new System.EventHandler(this.CallFuFunctionMonitorForm);

			resources.ApplyResources(_LeftMainPanelPresetSettingComFunctionProtectButton, "_LeftMainPanelPresetSettingComFunctionProtectButton");
			_LeftMainPanelPresetSettingComFunctionProtectButton.Name = "_LeftMainPanelPresetSettingComFunctionProtectButton";
			_LeftMainPanelPresetSettingComFunctionProtectButton.UseVisualStyleBackColor = true;
			_LeftMainPanelPresetSettingComFunctionProtectButton.Click += new System.EventHandler(this.CallSettingForm);

			resources.ApplyResources(_LeftMainPanelMaintenaceerrorcodeResetButton, "_LeftMainPanelMaintenaceerrorcodeResetButton");
			_LeftMainPanelMaintenaceerrorcodeResetButton.Name = "_LeftMainPanelMaintenaceerrorcodeResetButton";
			_LeftMainPanelMaintenaceerrorcodeResetButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenaceerrorcodeResetButton.Click += new System.EventHandler(this.CallPreErrorMonitorForm);

			resources.ApplyResources(_LeftMainPanelMaintenaceconnectioninfochangesButton, "_LeftMainPanelMaintenaceconnectioninfochangesButton");
			_LeftMainPanelMaintenaceconnectioninfochangesButton.Name = "_LeftMainPanelMaintenaceconnectioninfochangesButton";
			_LeftMainPanelMaintenaceconnectioninfochangesButton.UseVisualStyleBackColor = true;
			_LeftMainPanelMaintenaceconnectioninfochangesButton.Click += new System.EventHandler(this.CallConnectionInfoChangeForm);

			//
			//_MainTablePanel
			//
			resources.ApplyResources(_MainTablePanel, "_MainTablePanel");
			_MainTablePanel.Controls.Add(_LeftMainPanel, 0, 2);
			_MainTablePanel.Controls.Add(_LeftTopPanel, 0, 1);
			_MainTablePanel.Controls.Add(_RigthBackTopPanel, 0, 3);
			_MainTablePanel.Controls.Add(_mainmenu, 0, 0);
			_MainTablePanel.Controls.Add(_RigthBackBottomPanel, 0, 4);
			_MainTablePanel.Name = "_MainTablePanel";
			//
			//_LeftMainPanel
			//
			_LeftMainPanel.Controls.Add(_LeftMainPanelMaintenanceFrame);
			resources.ApplyResources(_LeftMainPanel, "_LeftMainPanel");
			_LeftMainPanel.Name = "_LeftMainPanel";
			//
			//_LeftTopPanel
			//
			_LeftTopPanel.Controls.Add(_LeftTopPanelMainteLabel);
			_LeftTopPanel.Controls.Add(_LeftTopPanelUnitIndex);
			_LeftTopPanel.Controls.Add(_LeftTopPanelUnitAdr);
			_LeftTopPanel.Controls.Add(_LeftTopPanelKisyutype);
			_LeftTopPanel.Controls.Add(_RightMainPanelAdrChange);
			resources.ApplyResources(_LeftTopPanel, "_LeftTopPanel");
			_LeftTopPanel.Name = "_LeftTopPanel";
			//
			//_LeftTopPanelMainteLabel
			//
			_LeftTopPanelMainteLabel.BackColor = System.Drawing.SystemColors.Window;
			_LeftTopPanelMainteLabel.BackColor2 = System.Drawing.SystemColors.ControlDark;
			_LeftTopPanelMainteLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(_LeftTopPanelMainteLabel, "_LeftTopPanelMainteLabel");
			_LeftTopPanelMainteLabel.Name = "_LeftTopPanelMainteLabel";
			//
			//_LeftTopPanelUnitIndex
			//
			_LeftTopPanelUnitIndex.BackColor = System.Drawing.SystemColors.Window;
			_LeftTopPanelUnitIndex.BackColor2 = System.Drawing.SystemColors.Window;
			resources.ApplyResources(_LeftTopPanelUnitIndex, "_LeftTopPanelUnitIndex");
			_LeftTopPanelUnitIndex.Name = "_LeftTopPanelUnitIndex";
			//
			//_LeftTopPanelUnitAdr
			//
			_LeftTopPanelUnitAdr.BackColor = System.Drawing.SystemColors.Window;
			_LeftTopPanelUnitAdr.BackColor2 = System.Drawing.SystemColors.Window;
			resources.ApplyResources(_LeftTopPanelUnitAdr, "_LeftTopPanelUnitAdr");
			_LeftTopPanelUnitAdr.Name = "_LeftTopPanelUnitAdr";
			//
			//_LeftTopPanelKisyutype
			//
			_LeftTopPanelKisyutype.BackColor = System.Drawing.SystemColors.Window;
			_LeftTopPanelKisyutype.BackColor2 = System.Drawing.SystemColors.ControlDark;
			_LeftTopPanelKisyutype.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			resources.ApplyResources(_LeftTopPanelKisyutype, "_LeftTopPanelKisyutype");
			_LeftTopPanelKisyutype.Name = "_LeftTopPanelKisyutype";
			//
			//_RigthBackTopPanel
			//
			_RigthBackTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_RigthBackTopPanel.Controls.Add(_RigthBackTopPanelData);
			resources.ApplyResources(_RigthBackTopPanel, "_RigthBackTopPanel");
			_RigthBackTopPanel.Name = "_RigthBackTopPanel";
			//
			//_RigthBackBottomPanel
			//
			_RigthBackBottomPanel.Controls.Add(_RigthBackTopPanelRightBackButton);
			resources.ApplyResources(_RigthBackBottomPanel, "_RigthBackBottomPanel");
			_RigthBackBottomPanel.Name = "_RigthBackBottomPanel";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			Column1.DefaultCellStyle = dataGridViewCellStyle8;
			Column1.FillWeight = 101.5228F;
			resources.ApplyResources(Column1, "Column1");
			Column1.Name = "Column1";
			Column1.ReadOnly = true;
			Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			Column2.DefaultCellStyle = dataGridViewCellStyle9;
			Column2.FillWeight = 8.168142F;
			resources.ApplyResources(Column2, "Column2");
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			Column3.DefaultCellStyle = dataGridViewCellStyle10;
			Column3.FillWeight = 10.46683F;
			resources.ApplyResources(Column3, "Column3");
			Column3.Name = "Column3";
			Column3.ReadOnly = true;
			Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			Column4.DefaultCellStyle = dataGridViewCellStyle11;
			Column4.FillWeight = 279.8422F;
			resources.ApplyResources(Column4, "Column4");
			Column4.Name = "Column4";
			Column4.ReadOnly = true;
			Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			ControlBox = false;
			Controls.Add(_MainTablePanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MainMenuStrip = _mainmenu;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OptionalConfigurationForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			_mainmenu.ResumeLayout(false);
			_mainmenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize) _RigthBackTopPanelData).EndInit();
			_LeftMainPanelMaintenanceFrame.ResumeLayout(false);
			_MainTablePanel.ResumeLayout(false);
			_MainTablePanel.PerformLayout();
			_LeftMainPanel.ResumeLayout(false);
			_LeftTopPanel.ResumeLayout(false);
			_RigthBackTopPanel.ResumeLayout(false);
			_RigthBackBottomPanel.ResumeLayout(false);
			ResumeLayout(false);

		}
		internal System.Windows.Forms.MenuStrip _mainmenu;
		internal System.Windows.Forms.ToolStripMenuItem _Menu_Return;
		internal System.Windows.Forms.ToolStripMenuItem _Menu_Top;
		private GradientLabel _LeftTopPanelMainteLabel;
		private GradientLabel _LeftTopPanelUnitIndex;
		private GradientLabel _LeftTopPanelKisyutype;
		private GradientLabel _LeftTopPanelUnitAdr;
		internal System.Windows.Forms.Button _RigthBackTopPanelRightBackButton;
		internal System.Windows.Forms.DataGridView _RigthBackTopPanelData;
		internal System.Windows.Forms.Button _LeftMainPanelPresetSettingFunctionButton;
		internal System.Windows.Forms.Button _LeftMainPanelPresetSettingOperationModeButton;
		internal System.Windows.Forms.Button _LeftMainPanelPresetSettingComFunctionProtectButton;
		internal System.Windows.Forms.Button _LeftMainPanelPresetSettingDipSwitchButton;
		internal System.Windows.Forms.Button _LeftMainPanelPresetSettingFinalProduceDateButton;
		internal System.Windows.Forms.Button _LeftMainPanelManualCommandButton;
		internal System.Windows.Forms.GroupBox _LeftMainPanelMaintenanceFrame;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenaceconnectioninfochangesButton;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenaceTrialOperateButton;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenaceTestDrivingButton;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenaceerrorcodeResetButton;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenanceButton;
		internal System.Windows.Forms.TableLayoutPanel _MainTablePanel;
		internal System.Windows.Forms.Panel _LeftTopPanel;
		internal System.Windows.Forms.Panel _LeftMainPanel;
		internal System.Windows.Forms.Panel _RigthBackTopPanel;
		internal System.Windows.Forms.Panel _RigthBackBottomPanel;
		internal System.Windows.Forms.Button _RightMainPanelAdrChange;
		internal System.Windows.Forms.DataGridViewTextBoxColumn _RigthBackTopPanelData_ID;
		internal System.Windows.Forms.DataGridViewTextBoxColumn _RigthBackTopPanelData_From;
		internal System.Windows.Forms.DataGridViewTextBoxColumn _RigthBackTopPanelData_To;
		internal System.Windows.Forms.DataGridViewTextBoxColumn _RigthBackTopPanelData_Command;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenanceCapaSaveButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		internal System.Windows.Forms.Button _LeftMainPanelMaintenanceerrorcodeButton;
		private const int LEFT_MARGIN = 25;
		private const int TOP_MARGIN = 25;
		private const int HORIZONTAL_DIST = 310;
		private const int VERTICAL_DIST = 55;

		public enum DispMode
		{
			// 実行したコマンドを表示
			Tx = 0,
			// コマンドを受信した結果を表示
			Rx = 1
		}

		public OptionalConfigurationForm(int adr)
		{
			InitializeComponent();
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			_adr = adr;
			_LeftTopPanelUnitAdr.Text = _adr.ToString("x2");
			MainteAppliCommon.SetOverlapFlag(_adr);
			_LeftTopPanelUnitIndex.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeName;
			_RigthBackTopPanelData.Rows.Add(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OptionalConfigurationForm_001);
			_RigthBackTopPanelData.Rows.Add(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OptionalConfigurationForm_002);
			_RigthBackTopPanelData.Rows.Add(11);
			initVariable();
		}

		private void CloseForm(object sender, EventArgs e)
		{
			Close();
		}

		private void ToTopForm(object sender, EventArgs e)
		{
			// トップフォームを表示させる
			MainProcess.CloseToTopForm(this);
		}

		private void CallChangeAdrForm(object sender, EventArgs e)
		{
			MainteAppliCommon.CallChangeAdrForm(_adr);
			ReflectAdrChange();
		}

		private void CloseFormByButton(object sender, EventArgs e)
		{
			Close();
		}

		private void OptionalConfigurationForm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
				// フォーカス枠を描かないようにする
				DataGridViewPaintParts paintPart = e.PaintParts & ~DataGridViewPaintParts.Focus;
				// 通常通り描画する
				e.Paint(e.ClipBounds, paintPart);
				// 描画が完了したことを通知する
				e.Handled = true;
			}
		}

		private void OptionalConfigurationForm_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// 下線のみ表示（DataGridを1行ごとに罫線を表示させる）
			System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;

			if (e.RowIndex > 0) {
				DataGridViewColumn column = _RigthBackTopPanelData.Columns[0];
				System.Drawing.Pen pen = System.Drawing.SystemPens.Control;
				int left = dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0;
				int bottom = e.RowBounds.Top + e.RowBounds.Height - 1;
				e.Graphics.DrawLine(pen, left, bottom, left + column.Width, bottom);
			}
		}

		private void CallSelfCheckForm(object sender, EventArgs e)
		{
			if (MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanSelfDiagnosisMonitor()) {
				SelfCheckForm selfCheckForm = new SelfCheckForm(_adr);

				selfCheckForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01507);
			}
		}

		private void CallMemoryMonitorForm(object sender, EventArgs e)
		{
			IFunctionOptionalConfiguration biz = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

			if (biz.CanMemoryMonitor() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanMemoryMonitor()) {
				MemoryMonitorForm memoryMonitorForm = new MemoryMonitorForm(_adr);

				memoryMonitorForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01506);
			}
		}

		private void CallSoukinOpeForm(object sender, EventArgs e)
		{
			IFunctionOnlineMain biz1 = MainProcess.FunctionBehavior.IFunctionOnlineMain;

			switch (MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeCode) {
				case 132:
				case 166:
					if (biz1.CanDriveOperateBC() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanOperate()) {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationBcForm dringFormBC = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationBcForm(_adr, false);
						dringFormBC.ShowDialog(this);
						ReflectAdrChange();
					} else {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01503);
					}
					break;
				case 167:
				case 168:
					if (biz1.CanDriveOperateHVRF() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanOperate()) {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationHVRFForm dringFormHVRF = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationHVRFForm(_adr);
						dringFormHVRF.ShowDialog(this);
						ReflectAdrChange();
					} else {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01514);
					}
					break;
				case 131:
					if (biz1.CanDriveOperateOC() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanOperate()) {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationForm dringForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationForm(_adr, false);
						dringForm.ShowDialog(this);
						ReflectAdrChange();
					} else {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01503);
					}
					break;
				default:
					if (biz1.CanDriveOperateIC() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanOperate()) {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationForm dringFormIC = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation.DriveOperationForm(_adr, false);
						dringFormIC.ShowDialog(this);
						ReflectAdrChange();
					} else {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01503);
					}
					break;
			}
		}

		private void CallForcedOperationForm(object sender, EventArgs e)
		{
			Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitAttribute currentUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr];
			bool canForcedOperation = false;

			if (CanCallLumpForcedOperationForm(currentUnitAttribute)) {
				//for OC tool
				OcForcedOperationForm ocForcedOperation = new OcForcedOperationForm(_adr);

				ocForcedOperation.ShowDialog(this);

				canForcedOperation = true;
				//露出判定変更のため
				ReflectAdrChange();
			} else if (CanCallLumpForcedOperationForm(currentUnitAttribute.KisyuCode, currentUnitAttribute)) {
				//for IC tool
				IcForcedOperationForm icForcedOperation = new IcForcedOperationForm(_adr);

				icForcedOperation.ShowDialog(this);

				canForcedOperation = true;
				//露出判定変更のため
				ReflectAdrChange();
			}

			//I/F表示対象外エラー
			if (!canForcedOperation) {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01504);
			}
		}

		private void CallConnectionInfoChangeForm(object sender, EventArgs e)
		{
			IFunctionOptionalConfiguration biz = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

			if (biz.CanChangeConnectInfo() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanChangeConnectInfo()) {
				ConnectionInfoChangeForm connectionInfoChangeForm = new ConnectionInfoChangeForm(_adr);

				connectionInfoChangeForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01502);
			}
		}

		private void CallManualCommandForm(object sender, EventArgs e)
		{
			IFunctionOptionalConfiguration biz = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

			if (biz.CanSendManualCommand() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeCode != 154) {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.SendManualCommandForm sendManualCommandForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.SendManualCommandForm(_adr);

				sendManualCommandForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01508);
			}
		}

		private void CallCapacitySaveForm(object sender, EventArgs e)
		{
			IFunctionOptionalConfiguration biz = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

			if (biz.CanSaveCapacity() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanSaveCapacity()) {
				CapacitySaveForm capacitySaveForm = new CapacitySaveForm(_adr);

				capacitySaveForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01501);
			}
		}

		private void CallPreErrorMonitorForm(object sender, EventArgs e)
		{
			// 事前エラーデータ監視画面が実装されているユニットのみ呼び出すことで
			// リファレンスは追加していない
			MtNetLibrary.UnitAttribute currentUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr];

			if (currentUnitAttribute.IUnitEnables.CanPreErrorMonitor()) {
				PreErrorDataMonitorForm preErrorDataMonitorForm = new PreErrorDataMonitorForm(_adr);

				preErrorDataMonitorForm.ShowDialog();
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01511);
			}
		}

		private void CallDateTimeSettingForm(object sender, EventArgs e)
		{
			switch (MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeCode) {
				case 179:
					//リモコンの場合はみなし子機フラグをtrueとして、設定の機器情報を参照させる
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DateTimeSettingForm dateTime = new DateTimeSettingForm(_adr, true);

					dateTime.ShowDialog(this);
					break;
				default:
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DateTimeSettingForm dateTimeSettingForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.DateTimeSettingForm(_adr);

					dateTimeSettingForm.ShowDialog(this);
					break;
			}
		}

		private void CallSettingForm(object sender, EventArgs e)
		{
			var currentUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr];

			switch (currentUnitAttribute.AttributeCode) {
				case 131:
				case 155:
#pragma warning disable 618
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingStep25Form ocFunctionSettingForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.SettingStep25Form();
#pragma warning restore 618

					ocFunctionSettingForm.ShowDialog(this, _adr);
					break;
				case 128:
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.IcFunctionSettingMenuForm icFunctionSettingMenuForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.IcFunctionSettingMenuForm();
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.IcFunctionSettingKind kind = default(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.IcFunctionSettingKind);
					System.Windows.Forms.DialogResult menuResult = icFunctionSettingMenuForm.ShowIcFunctionSettingMenuForm(this, out kind);

					switch (menuResult) {
						case System.Windows.Forms.DialogResult.Cancel:
							break;
						case System.Windows.Forms.DialogResult.OK:
							CallIcFunctionSettingForm(kind);
							break;
						default:
							Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01510);
							break;
					}
					break;
				default:
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.HWHPInitializeSettingForm hwHPInitializeSettingForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.HWHPInitializeSettingForm();
					System.Windows.Forms.DialogResult res = hwHPInitializeSettingForm.ShowHWHPInitializeSettingForm(this, _adr);

					if (res == System.Windows.Forms.DialogResult.Abort) {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01509);
					}
					break;
			}
			ReflectAdrChange();
		}

		private void CallMonitorDipSwForm(object sender, EventArgs e)
		{
			var monitorDipSwForm = new MonitorDipSwitchForm();
			monitorDipSwForm.ShowDialog(this, _adr);
			ReflectAdrChange();
		}

		private void CallFuFunctionMonitorForm(object sender, EventArgs e)
		{
			IFunctionOptionalConfiguration biz = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration;

			if (biz.CanFuFunctionMonitor() && MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanFuFunctionMonitor()) {
				FuFunctionMonitorForm fuFunctionMonitorForm = new FuFunctionMonitorForm(_adr);

				fuFunctionMonitorForm.ShowDialog(this);
				ReflectAdrChange();
			} else {
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01513);
			}
		}

		private void CallRMIDataDownloadForm(object sender, EventArgs e)
		{
			Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitAttribute currentUnitAttribute = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr];

			if (currentUnitAttribute.AttributeCode != 17) {
				//G-50A以外
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01202);
				return;
			} else if (_adr != currentUnitAttribute.MainteToolNetLibrary.OpeMode.G50Info.G50MnetAddress) {
				//G-50AでなければRMIにアクセスできない
				Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01202);
				return;
			}

			System.Windows.Forms.DialogResult messageResult = Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.Q01201);

			if (messageResult != System.Windows.Forms.DialogResult.Yes) {
				return;
			}

			Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import.RMIOperationDataDownloadForm rmiOperationForm = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.Import.RMIOperationDataDownloadForm();

			rmiOperationForm.ShowDialog(this);
			ReflectAdrChange();
		}

		public void DispTxRxData(int fromAdr, int toAdr, string[] command, OptionalConfigurationForm.DispMode dispMode)
		{
			// 送信元アドレスを表示
			_RigthBackTopPanelData[1, (int)dispMode].Value = fromAdr;
			// 送信先アドレスを表示
			_RigthBackTopPanelData[2, (int)dispMode].Value = toAdr;
			if ((command != null)) {
				//送受信データを表示
				for (int i = 0; i <= command.Length - 1; i++) {
					_RigthBackTopPanelData[3, (int)dispMode + i].Value = command[i];
				}
			}
		}

		public void DispDataGridDataClear()
		{
			//DataGridView上の送受信データを全て空白にする
			for (int j = 1; j <= _RigthBackTopPanelData.ColumnCount - 1; j++) {
				for (int i = 0; i <= _RigthBackTopPanelData.RowCount - 1; i++) {
					_RigthBackTopPanelData[j, i].Value = "";
				}
			}
		}

		private void ReflectAdrChange()
		{
			if (MainteAppliCommon.Adr != _adr) {
				_adr = MainteAppliCommon.Adr;
				_LeftTopPanelUnitAdr.Text = _adr.ToString("x2");
				_LeftTopPanelUnitIndex.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeName;
			}
		}

		private bool CanCallLumpForcedOperationForm(Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitAttribute currentUnitAttribute)
		{
			//国内メルテック用の一括強制動作画面のみ呼び出すことによりリファレンスの追加はしていない
			bool result = false;

			if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration is FunctionOptionalConfigurationDomesticBrinobex) {
				if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanForcedOperateOC()) {
					if (currentUnitAttribute.CanUseLumpMonitor) {
						if (currentUnitAttribute.AttributeCode == 131 || currentUnitAttribute.AttributeCode == 155) {
							result = true;
						}
					}
				}
			}
			return result;
		}

		private bool CanCallLumpForcedOperationForm(int kisyuType, Selvaro.Framework.MaintenanceTool.MtNetLibrary.UnitAttribute unitAttribute)
		{
			if (unitAttribute.AttributeCode != 128) {
				return false;
			}
			switch (kisyuType) {
				//KRP925,970,1270
				//KRP7110,71150
				//KRP9140
				case 27:
				case 30:
				case 48:
				case 81:
					return false;
				default:
					return true;
			}
		}

		private void CallIcFunctionSettingForm(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.IcFunctionSettingKind kind)
		{
			switch (kind) {
				case IcFunctionSettingKind.IndoorUnitSetting:
					Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.IndoorUnitFunctionSettingForm popupIndoorUnitSannFunctionUI = new Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.IndoorUnitFunctionSettingForm();

					popupIndoorUnitSannFunctionUI.ShowDialog(this);
					break;
				case IcFunctionSettingKind.IcFunctionSetting:
					if (MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].IUnitEnables.CanSettingFunctionIC()) {
						SettingFunctionICForm popupIcFunctionSannSetting = new SettingFunctionICForm(_adr);

						popupIcFunctionSannSetting.ShowDialog(this);
					} else {
						Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.Show(Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.MessageForm.MessageCode.E01512);
					}
					break;
				case IcFunctionSettingKind.IcFunctionItemSetting:
					var popupIcFunctionItemSettingForm = new ICFunctionItemSettingForm();
					popupIcFunctionItemSettingForm.ShowDialog(this, _adr);
					break;
			}
		}

		#region データセットメソッド
		private void initVariable()
		{
			_buttons = new System.Windows.Forms.Button[] { _LeftMainPanelMaintenanceButton, _LeftMainPanelMaintenanceerrorcodeButton, _LeftMainPanelMaintenaceTrialOperateButton, _LeftMainPanelMaintenaceTestDrivingButton, _LeftMainPanelMaintenaceconnectioninfochangesButton, _LeftMainPanelManualCommandButton, _LeftMainPanelMaintenanceCapaSaveButton, _LeftMainPanelMaintenaceerrorcodeResetButton, _LeftMainPanelPresetSettingFunctionButton, _LeftMainPanelPresetSettingComFunctionProtectButton, _LeftMainPanelPresetSettingOperationModeButton, _LeftMainPanelPresetSettingDipSwitchButton, _LeftMainPanelPresetSettingFinalProduceDateButton };
			SetButtonEnabled();
			DisplayButtons();
		}

		private void SetButtonEnabled()
		{
			_buttons[0].Enabled = true;
			_buttons[1].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanMemoryMonitor();
			_buttons[2].Enabled = true;
			_buttons[3].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanForcedOperateIC();
			_buttons[4].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanChangeConnectInfo();
			_buttons[5].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanSendManualCommand();
			_buttons[6].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanSaveCapacity();
			_buttons[7].Enabled = MainProcess.FunctionBehavior.IFunctionOnlineMain.CanPreErrorDataMonitor();
			_buttons[8].Enabled = true;
			_buttons[9].Enabled = GetSettingCallButtonEnabled();
			_buttons[10].Enabled = true;
			_buttons[11].Enabled = MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanFuFunctionMonitor();
			_buttons[12].Enabled = GetDownloadRmiDataButtonEnabled();
		}

		private bool GetSettingCallButtonEnabled()
		{
			//工場設定／ＩＣ関連設定／ユニットコントロール／探知機選定エラー関連情報設定
			//   いずれかを成功したときButton有効にする
			if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanSettingStep25()) {
				return true;
			} else if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanIcFunctionSetting()) {
				return true;
			} else if (MainProcess.FunctionBehavior.IFunctionOnlineMain.CanSettingFunctionIC()) {
				return true;
			} else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanICFunctionItemSetting()) {
				return true;
			} else if (MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanHWHPInitializeSetting() && MainProcess.FunctionBehavior.Options.IsHWHPInitializeSetting) {
				return true;
			}
			return false;
		}

		private bool GetDownloadRmiDataButtonEnabled()
		{
			if (MainProcess.mtNetLibrary.OpeMode.ConnectDevice != MtNetLibrary.OperateMode.ConnectDeviceType.Modbus || MainProcess.FunctionBehavior.IFunctionOptionalConfiguration.CanRMIMonitorDataDownload() == false) {
				return false;
			}
			return true;
		}

		private void DisplayButtons()
		{
			//表示するボタンの数
			int verticalIndex = 0;
			int columnCount = 0;

			for (int i = 0; i < _buttons.Length; i++) {
				if (_buttons[i].Enabled) {
					_buttons[i].Location = new System.Drawing.Point((LEFT_MARGIN + (HORIZONTAL_DIST * columnCount)), TOP_MARGIN + (VERTICAL_DIST * verticalIndex));
					_buttons[i].Visible = true;

					if (verticalIndex <= 3) {
						verticalIndex++;
					} else {
						columnCount++;
						verticalIndex = 0;
					}
				} else {
					_buttons[i].Visible = false;
				}
			}
		}
		#endregion

		//マネージ データ

		private System.ComponentModel.IContainer _components;
		private int _adr;
		//表示するボタン格納用配列
		private System.Windows.Forms.Button[] _buttons;
	}
}
