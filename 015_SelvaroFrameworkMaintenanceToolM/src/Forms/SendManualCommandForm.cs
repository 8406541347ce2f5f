/*
 * Provides a form for typing a hexadecimal command string, sending it to a network unit and
 * showing both the sent command and the reply in a grid. The constructor builds eleven fixed grid
 * rows, and the send handler fills them through ClearDispCommand and DispCommand before passing
 * the exchange to MainteAppliCommon for logging. The text box handlers and the on-screen digit
 * buttons keep the input to at most 32 hex characters, shown in upper case. _adr holds the unit
 * address; the send and address-change handlers both read it, and the address-change handler can
 * replace it.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
    using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class SendManualCommandForm : AbstractForm
    {
        /// <summary>
        /// Unit address used both for the header labels and as the first argument of each
        /// ManualCommandModel.
        /// </summary>
        private int _adr;
        private IContainer components;
        private Panel pnlAdrSetting;
        private Panel pnlDispCommand;
        private Panel pnlNumberSelection;
        private Button btnRef;
        private Label lblSendData;
        private Button btnSend;
        private Button btnCloseForm;
        private Button btnNum1;
        private Button btnNum2;
        private Button btnNum3;
        private Button btnNum4;
        private Button btnNum5;
        private Button btnNum6;
        private Button btnNum7;
        private Button btnNum8;
        private Button btnNum9;
        private Button btnNum0;
        private Button btnNumA;
        private Button btnNumB;
        private Button btnNumC;
        private Button btnNumD;
        private Button btnNumE;
        private Button btnNumF;
        private DataGridView dataGridView1;
        private Button btnCloseButton;
        private Label label1;
        private TextBox commandStringTextBox;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn header3;
        private DataGridViewTextBoxColumn viewTextBoxColumn4;
        private GradientLabel lblToAdr;
        private GradientLabel lblToAttribute;
        private GradientLabel lblFromAdr;
        private GradientLabel lblFromAttribute;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn toAddressColumn;
        private DataGridViewTextBoxColumn fromAddressColumn;
        private DataGridViewTextBoxColumn txCommandColumn;

        /// <summary>
        /// Row 0 and row 1 get a label in column 0, and nine blank rows follow, giving eleven rows
        /// in total. DispCommand relies on this count for its row offsets. The address is shown as
        /// two hex digits, so 26 becomes "1A".
        /// </summary>
        public SendManualCommandForm(int adr)
        {
            this.InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.dataGridView1.Rows.Add(
                new object[] { Resources.SendManualCommand_002 });

            this.dataGridView1.Rows.Add(
                new object[] { Resources.SendManualCommand_003 });
            this.dataGridView1.Rows.Add(9);

            _adr = adr;

            this.lblFromAdr.Text = _adr.ToString("X2");
            this.lblFromAttribute.Text =
                MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeName;

            this.ActiveControl = this.commandStringTextBox;
        }

        /// <summary>
        /// The numeric values 0 and 1 also serve as the grid row where DispCommand starts writing.
        /// </summary>
        public enum DispMode
        {
            Tx,
            Rx,
        }

        /// <summary>
        /// Writes the addresses into columns 1 and 2 of the mode's row. It then writes one command
        /// per row in column 3, capped at ten. For Rx with 12 commands, rows 1 to 10 are filled and
        /// the last two commands are dropped. A null command array still updates the addresses.
        /// </summary>
        private void DispCommand(int toAddress, int fromAddress, string[] commands, DispMode mode)
        {
            int rowIndex = (int) mode;
            this.dataGridView1[1, rowIndex].Value = toAddress;
            this.dataGridView1[2, rowIndex].Value = fromAddress;

            if (commands == null)
            {
                return;
            }

            int length = (commands.Length > 10)
                            ? 10
                            : commands.Length;

            for (int i= 0; i < length; i++)
            {
                this.dataGridView1[3, rowIndex + i].Value = commands[i];
            }
        }

        /// <summary>
        /// Starts at column 1, so the row labels in column 0 are kept.
        /// </summary>
        private void ClearDispCommand()
        {
            for (int j = 1; j < this.dataGridView1.ColumnCount; j++)
            {
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    this.dataGridView1[j, i].Value = "";
                }
            }
        }

        /// <summary>
        /// Opens the address-change dialog with the current address. The labels and _adr change
        /// only when a different address comes back.
        /// </summary>
        private void btnSendButton_Click(object sender, EventArgs e)
        {
            int adr = MainteAppliCommon.CallChangeAdrForm(_adr);
            if (adr != _adr)
            {
                _adr = adr;

                this.lblFromAdr.Text = _adr.ToString("X2");
                this.lblFromAttribute.Text =
                    MainProcess.mtNetLibrary.UnitAttributeInfo[_adr].AttributeName;
            }
        }

        private void btnCloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Paints every part except the focus rectangle, so clicked cells show no focus outline.
        /// Header cells have index -1 and keep the default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                DataGridViewPaintParts paintParts = e.PaintParts & ~DataGridViewPaintParts.Focus;
                e.Paint(e.ClipBounds, paintParts);
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Texts shorter than four characters only show a message. Otherwise the grid is cleared,
        /// the Tx row is filled, the command is sent, and then the reply and the log are shown in
        /// that order.
        /// </summary>
        private void btnSendImageButton_Click(object sender, EventArgs e)
        {
            if (this.commandStringTextBox.Text.Length >= 4)
            {
                // 送信データ表示エリアをクリア
                this.ClearDispCommand();

                ManualCommandModel data =
                    new ManualCommandModel(
                        _adr,
                        MainProcess.mtNetLibrary.GetMonitorManager().SelfMnetAddress,
                        this.commandStringTextBox.Text.ToString());

                // 送信データ表示
                this.DispCommand(data.FromAddress, data.ToAddress, new string[] { data.TxCommand }, DispMode.Tx);

                SendManualCommand command = new SendManualCommand(
                    MainProcess.mtNetLibrary);

                ManualCommandModel receiveData =
                    command.Send(data);

                // 受信データ表示
                this.DispCommand(receiveData.ToAddress, receiveData.FromAddress, receiveData.RxCommands, DispMode.Rx);

                // コマンドログ表示
                MainteAppliCommon.DispCommand(data.FromAddress, data.ToAddress, data.TxCommand, receiveData.RxCommands);
            }
            else
            {
                MessageBox.Show(Resources.SendManualCommand_001);
            }
        }

        /// <summary>
        /// Removes the last character, if there is one. InitializeComponent attaches this handler
        /// to btnNum1.
        /// </summary>
        private void btnnum_Click(object sender, EventArgs e)
        {
            if (this.commandStringTextBox.Text.Length > 0)
            {
                this.commandStringTextBox.Text = this.commandStringTextBox.Text.Remove(this.commandStringTextBox.Text.Length - 1);
            }
        }

        /// <summary>
        /// Appends the clicked button's text while the box holds fewer than 32 characters.
        /// </summary>
        private void btnnum_Click1(object sender, EventArgs e)
        {
            Button button = sender as Button;

            if (this.commandStringTextBox.Text.Length < 32)
            {
                this.commandStringTextBox.AppendText(button.Text);
            }
        }

        /// <summary>
        /// Enter runs the send handler directly. Backspace (code 8) is always let through, even at
        /// the 32-character limit, so the user can still delete.
        /// </summary>
        private void commandStringTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // エンターキー
            if (e.KeyChar == '\r')
            {
                this.btnSendImageButton_Click(sender, e);
                return;
            }

            // 0123456789 ABCDEF 以外の文字入力をマスクする
            if ((e.KeyChar < '0'
                || e.KeyChar > '9')
                    && (e.KeyChar < 'A'
                    || e.KeyChar > 'F')
                        && (e.KeyChar < 'a'
                        || e.KeyChar > 'f'))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }
            }

            // 32文字以上のキー入力をマスク
            if ((e.KeyChar != 8) && (this.commandStringTextBox.Text.Length >= 32))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Upper-cases the text so that lower-case a to f typed through KeyPress appear as A to F.
        /// The caret is then moved to the end so typing continues after the last character.
        /// </summary>
        private void commandStringTextBox_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();
            ((TextBox)sender).Select(((TextBox)sender).Text.Length, 0);
        }

        /// <summary>
        /// For every row after row 0, draws a line in the control colour over the bottom grid line
        /// of column 0. That colour matches column 0's background, so the label cells of rows 1 to
        /// 10 look like one block.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (e.RowIndex > 0)
            {
                DataGridViewColumn column = this.dataGridView1.Columns[0];
                Pen gridLinePen = SystemPens.Control;
                int leftmostBorderWidth = grid.RowHeadersVisible
                                            ? grid.RowHeadersWidth
                                            : 0;
                int lastRowBottom = e.RowBounds.Top + e.RowBounds.Height - 1;
                e.Graphics.DrawLine(
                    gridLinePen,
                    leftmostBorderWidth,
                    lastRowBottom,
                    leftmostBorderWidth + column.Width,
                    lastRowBottom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connects btnRef to the address change, btnCloseForm to closing, btnCloseButton to
        /// sending, btnNum1 to deleting, and the other digit buttons and btnSend to appending. Only
        /// the four columns passed to AddRange are put in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendManualCommandForm));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            DataGridViewCellStyle style11 = new DataGridViewCellStyle();
            this.pnlAdrSetting = new Panel();
            this.lblFromAttribute = new GradientLabel();
            this.lblToAttribute = new GradientLabel();
            this.lblFromAdr = new GradientLabel();
            this.lblToAdr = new GradientLabel();
            this.btnRef = new Button();
            this.pnlNumberSelection = new Panel();
            this.commandStringTextBox = new TextBox();
            this.label1 = new Label();
            this.btnNum1 = new Button();
            this.btnNum2 = new Button();
            this.btnNum3 = new Button();
            this.btnNum4 = new Button();
            this.btnNum5 = new Button();
            this.btnNum6 = new Button();
            this.btnNum7 = new Button();
            this.btnNum8 = new Button();
            this.btnNum9 = new Button();
            this.btnNum0 = new Button();
            this.btnNumA = new Button();
            this.btnNumB = new Button();
            this.btnNumC = new Button();
            this.btnNumD = new Button();
            this.btnNumE = new Button();
            this.btnNumF = new Button();
            this.lblSendData = new Label();
            this.btnSend = new Button();
            this.pnlDispCommand = new Panel();
            this.dataGridView1 = new DataGridView();
            this.txCommandColumn = new DataGridViewTextBoxColumn();
            this.toAddressColumn = new DataGridViewTextBoxColumn();
            this.fromAddressColumn = new DataGridViewTextBoxColumn();
            this.viewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.btnCloseForm = new Button();
            this.btnCloseButton = new Button();
            this.column6 = new DataGridViewTextBoxColumn();
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.header3 = new DataGridViewTextBoxColumn();
            this.pnlAdrSetting.SuspendLayout();
            this.pnlNumberSelection.SuspendLayout();
            this.pnlDispCommand.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.pnlAdrSetting, "pnlAdrSetting");
            this.pnlAdrSetting.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAdrSetting.Controls.Add(this.lblFromAttribute);
            this.pnlAdrSetting.Controls.Add(this.lblToAttribute);
            this.pnlAdrSetting.Controls.Add(this.lblFromAdr);
            this.pnlAdrSetting.Controls.Add(this.lblToAdr);
            this.pnlAdrSetting.Controls.Add(this.btnRef);
            this.pnlAdrSetting.Name = "pnlAdrSetting";
            resources.ApplyResources(this.lblFromAttribute, "lblFromAttribute");
            this.lblFromAttribute.BackColor = SystemColors.Window;
            this.lblFromAttribute.BackColor2 = SystemColors.Window;
            this.lblFromAttribute.GradientMode = LinearGradientMode.Vertical;
            this.lblFromAttribute.Name = "lblFromAttribute";
            resources.ApplyResources(this.lblToAttribute, "lblToAttribute");
            this.lblToAttribute.BackColor = SystemColors.Window;
            this.lblToAttribute.BackColor2 = SystemColors.ControlDark;
            this.lblToAttribute.GradientMode = LinearGradientMode.Vertical;
            this.lblToAttribute.Name = "lblToAttribute";
            resources.ApplyResources(this.lblFromAdr, "lblFromAdr");
            this.lblFromAdr.BackColor = SystemColors.Window;
            this.lblFromAdr.BackColor2 = SystemColors.Window;
            this.lblFromAdr.GradientMode = LinearGradientMode.Vertical;
            this.lblFromAdr.Name = "lblFromAdr";
            resources.ApplyResources(this.lblToAdr, "lblToAdr");
            this.lblToAdr.BackColor = SystemColors.Window;
            this.lblToAdr.BackColor2 = SystemColors.ControlDark;
            this.lblToAdr.GradientMode = LinearGradientMode.Vertical;
            this.lblToAdr.Name = "lblToAdr";
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new EventHandler(this.btnSendButton_Click);
            resources.ApplyResources(this.pnlNumberSelection, "pnlNumberSelection");
            this.pnlNumberSelection.BorderStyle = BorderStyle.FixedSingle;
            this.pnlNumberSelection.Controls.Add(this.commandStringTextBox);
            this.pnlNumberSelection.Controls.Add(this.label1);
            this.pnlNumberSelection.Controls.Add(this.btnNum1);
            this.pnlNumberSelection.Controls.Add(this.btnNum2);
            this.pnlNumberSelection.Controls.Add(this.btnNum3);
            this.pnlNumberSelection.Controls.Add(this.btnNum4);
            this.pnlNumberSelection.Controls.Add(this.btnNum5);
            this.pnlNumberSelection.Controls.Add(this.btnNum6);
            this.pnlNumberSelection.Controls.Add(this.btnNum7);
            this.pnlNumberSelection.Controls.Add(this.btnNum8);
            this.pnlNumberSelection.Controls.Add(this.btnNum9);
            this.pnlNumberSelection.Controls.Add(this.btnNum0);
            this.pnlNumberSelection.Controls.Add(this.btnNumA);
            this.pnlNumberSelection.Controls.Add(this.btnNumB);
            this.pnlNumberSelection.Controls.Add(this.btnNumC);
            this.pnlNumberSelection.Controls.Add(this.btnNumD);
            this.pnlNumberSelection.Controls.Add(this.btnNumE);
            this.pnlNumberSelection.Controls.Add(this.btnNumF);
            this.pnlNumberSelection.Controls.Add(this.lblSendData);
            this.pnlNumberSelection.Controls.Add(this.btnSend);
            this.pnlNumberSelection.Name = "pnlNumberSelection";
            resources.ApplyResources(this.commandStringTextBox, "commandStringTextBox");
            this.commandStringTextBox.Name = "commandStringTextBox";
            this.commandStringTextBox.TextChanged += new EventHandler(this.commandStringTextBox_TextChanged);
            this.commandStringTextBox.KeyPress += new KeyPressEventHandler(this.commandStringTextBox_KeyPress);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.btnNum1, "btnNum1");
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.UseVisualStyleBackColor = true;
            this.btnNum1.Click += new EventHandler(this.btnnum_Click);
            resources.ApplyResources(this.btnNum2, "btnNum2");
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.UseVisualStyleBackColor = true;
            this.btnNum2.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum3, "btnNum3");
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.UseVisualStyleBackColor = true;
            this.btnNum3.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum4, "btnNum4");
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.UseVisualStyleBackColor = true;
            this.btnNum4.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum5, "btnNum5");
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.UseVisualStyleBackColor = true;
            this.btnNum5.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum6, "btnNum6");
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.UseVisualStyleBackColor = true;
            this.btnNum6.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum7, "btnNum7");
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.UseVisualStyleBackColor = true;
            this.btnNum7.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum8, "btnNum8");
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.UseVisualStyleBackColor = true;
            this.btnNum8.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum9, "btnNum9");
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.UseVisualStyleBackColor = true;
            this.btnNum9.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNum0, "btnNum0");
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.UseVisualStyleBackColor = true;
            this.btnNum0.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumA, "btnNumA");
            this.btnNumA.Name = "btnNumA";
            this.btnNumA.UseVisualStyleBackColor = true;
            this.btnNumA.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumB, "btnNumB");
            this.btnNumB.Name = "btnNumB";
            this.btnNumB.UseVisualStyleBackColor = true;
            this.btnNumB.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumC, "btnNumC");
            this.btnNumC.Name = "btnNumC";
            this.btnNumC.UseVisualStyleBackColor = true;
            this.btnNumC.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumD, "btnNumD");
            this.btnNumD.Name = "btnNumD";
            this.btnNumD.UseVisualStyleBackColor = true;
            this.btnNumD.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumE, "btnNumE");
            this.btnNumE.Name = "btnNumE";
            this.btnNumE.UseVisualStyleBackColor = true;
            this.btnNumE.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.btnNumF, "btnNumF");
            this.btnNumF.Name = "btnNumF";
            this.btnNumF.UseVisualStyleBackColor = true;
            this.btnNumF.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.lblSendData, "lblSendData");
            this.lblSendData.Name = "lblSendData";
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnnum_Click1);
            resources.ApplyResources(this.pnlDispCommand, "pnlDispCommand");
            this.pnlDispCommand.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDispCommand.Controls.Add(this.dataGridView1);
            this.pnlDispCommand.Name = "pnlDispCommand";
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.BackgroundColor = SystemColors.Control;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("ＭＳ 明朝", 12f);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.txCommandColumn, this.toAddressColumn, this.fromAddressColumn, this.viewTextBoxColumn4 });
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("ＭＳ 明朝", 12f);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style2;
            this.dataGridView1.RowHeadersVisible = false;
            style3.NullValue = null;
            this.dataGridView1.RowsDefaultCellStyle = style3;
            this.dataGridView1.RowTemplate.Height = 0x15;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            style4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style4.BackColor = SystemColors.Control;
            style4.ForeColor = SystemColors.ControlText;
            style4.SelectionBackColor = SystemColors.Control;
            style4.SelectionForeColor = SystemColors.ControlText;
            this.txCommandColumn.DefaultCellStyle = style4;
            this.txCommandColumn.FillWeight = 79.21126f;
            resources.ApplyResources(this.txCommandColumn, "txCommandColumn");
            this.txCommandColumn.Name = "txCommandColumn";
            this.txCommandColumn.ReadOnly = true;
            this.txCommandColumn.Resizable = DataGridViewTriState.False;
            this.txCommandColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.txCommandColumn.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style5.BackColor = SystemColors.Window;
            style5.ForeColor = SystemColors.ControlText;
            style5.SelectionBackColor = SystemColors.Window;
            style5.SelectionForeColor = SystemColors.ControlText;
            this.toAddressColumn.DefaultCellStyle = style5;
            this.toAddressColumn.FillWeight = 51.16503f;
            resources.ApplyResources(this.toAddressColumn, "toAddressColumn");
            this.toAddressColumn.Name = "toAddressColumn";
            this.toAddressColumn.ReadOnly = true;
            this.toAddressColumn.Resizable = DataGridViewTriState.False;
            this.toAddressColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.toAddressColumn.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style6.BackColor = SystemColors.Window;
            style6.ForeColor = SystemColors.ControlText;
            style6.SelectionBackColor = SystemColors.Window;
            style6.SelectionForeColor = SystemColors.ControlText;
            this.fromAddressColumn.DefaultCellStyle = style6;
            this.fromAddressColumn.FillWeight = 51.28204f;
            resources.ApplyResources(this.fromAddressColumn, "fromAddressColumn");
            this.fromAddressColumn.Name = "fromAddressColumn";
            this.fromAddressColumn.ReadOnly = true;
            this.fromAddressColumn.Resizable = DataGridViewTriState.False;
            this.fromAddressColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.fromAddressColumn.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = SystemColors.Window;
            style7.ForeColor = SystemColors.ControlText;
            style7.SelectionBackColor = SystemColors.Window;
            style7.SelectionForeColor = SystemColors.ControlText;
            this.viewTextBoxColumn4.DefaultCellStyle = style7;
            this.viewTextBoxColumn4.FillWeight = 218.3416f;
            resources.ApplyResources(this.viewTextBoxColumn4, "viewTextBoxColumn4");
            this.viewTextBoxColumn4.Name = "viewTextBoxColumn4";
            this.viewTextBoxColumn4.ReadOnly = true;
            this.viewTextBoxColumn4.Resizable = DataGridViewTriState.False;
            this.viewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.viewTextBoxColumn4.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            resources.ApplyResources(this.btnCloseForm, "btnCloseForm");
            this.btnCloseForm.ImageKey = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnCloseForm.UseVisualStyleBackColor = true;
            this.btnCloseForm.Click += new EventHandler(this.btnCloseButton_Click);
            resources.ApplyResources(this.btnCloseButton, "btnCloseButton");
            this.btnCloseButton.ImageKey = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            this.btnCloseButton.Name = "btnCloseButton";
            this.btnCloseButton.UseVisualStyleBackColor = true;
            this.btnCloseButton.Click += new EventHandler(this.btnSendImageButton_Click);
            style8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style8.BackColor = SystemColors.Control;
            style8.ForeColor = SystemColors.ControlText;
            style8.SelectionBackColor = SystemColors.Control;
            style8.SelectionForeColor = SystemColors.ControlText;
            this.column6.DefaultCellStyle = style8;
            this.column6.FillWeight = 101.5228f;
            resources.ApplyResources(this.column6, "column6");
            this.column6.Name = "column6";
            this.column6.ReadOnly = true;
            this.column6.Resizable = DataGridViewTriState.False;
            this.column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.column6.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style9.BackColor = SystemColors.Window;
            style9.ForeColor = SystemColors.ControlText;
            style9.SelectionBackColor = SystemColors.Window;
            style9.SelectionForeColor = SystemColors.ControlText;
            this.column1.DefaultCellStyle = style9;
            this.column1.FillWeight = 8.168142f;
            resources.ApplyResources(this.column1, "column1");
            this.column1.Name = "column1";
            this.column1.ReadOnly = true;
            this.column1.Resizable = DataGridViewTriState.False;
            this.column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.column1.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style10.BackColor = SystemColors.Window;
            style10.ForeColor = SystemColors.ControlText;
            style10.SelectionBackColor = SystemColors.Window;
            style10.SelectionForeColor = SystemColors.ControlText;
            this.column2.DefaultCellStyle = style10;
            this.column2.FillWeight = 10.46683f;
            resources.ApplyResources(this.column2, "column2");
            this.column2.Name = "column2";
            this.column2.ReadOnly = true;
            this.column2.Resizable = DataGridViewTriState.False;
            this.column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.column2.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            style11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style11.BackColor = SystemColors.Window;
            style11.ForeColor = SystemColors.ControlText;
            style11.SelectionBackColor = SystemColors.Window;
            style11.SelectionForeColor = SystemColors.ControlText;
            this.header3.DefaultCellStyle = style11;
            this.header3.FillWeight = 279.8422f;
            resources.ApplyResources(this.header3, "header3");
            this.header3.Name = "header3";
            this.header3.ReadOnly = true;
            this.header3.Resizable = DataGridViewTriState.False;
            this.header3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.header3.ToolTipText = Resources.ErrorReportModeSettingForm_MsgCancellAllCompleted2WithoutSC2;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.ControlBox = false;
            base.Controls.Add(this.btnCloseButton);
            base.Controls.Add(this.btnCloseForm);
            base.Controls.Add(this.pnlDispCommand);
            base.Controls.Add(this.pnlNumberSelection);
            base.Controls.Add(this.pnlAdrSetting);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SendManualCommandForm";
            base.ShowIcon = false;
            this.pnlAdrSetting.ResumeLayout(false);
            this.pnlNumberSelection.ResumeLayout(false);
            this.pnlNumberSelection.PerformLayout();
            this.pnlDispCommand.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
