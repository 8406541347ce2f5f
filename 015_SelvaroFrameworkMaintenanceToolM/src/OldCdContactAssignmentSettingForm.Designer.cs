using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class OldCdContactAssignmentSettingForm
    {
        /// <summary>
        /// Contacts 1 to 12 stand in the upper block and 13 to 24 in the lower one; each column shows the
        /// contact number, the current address and function, and the two boxes for the new ones
        /// (Tag = contact number, read by the Enter handlers).
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem("File");
            this.toolStripMenuItem2 = new ToolStripMenuItem("Load", null, this.LoadButton_Click);
            this.toolStripMenuItem3 = new ToolStripMenuItem("Save", null, this.SaveButton_Click);
            this.toolStripMenuItem4 = new ToolStripMenuItem("Save All", null, this.SaveAllButton_Click);
            this.toolStripMenuItem5 = new ToolStripMenuItem("Help", null, this.HelpButton_Click);
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4 });
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem5 });
            this.gradientLabel1 = this.AddLabel(new GradientLabel(), 10, 32, 80, "Address");
            this.gradientLabel5 = this.AddLabel(new GradientLabel(), 90, 32, 50, "");
            this.gradientLabel2 = this.AddLabel(new GradientLabel(), 150, 32, 120, "Attribute Name");
            this.gradientLabel6 = this.AddLabel(new GradientLabel(), 270, 32, 180, "");
            this.gradientLabel3 = this.AddLabel(new GradientLabel(), 460, 32, 50, "Slot");
            this.gradientLabel7 = this.AddLabel(new GradientLabel(), 510, 32, 40, "");
            this.gradientLabel4 = this.AddLabel(new GradientLabel(), 560, 32, 90, "IO Setting");
            this.gradientLabel8 = this.AddLabel(new GradientLabel(), 650, 32, 100, "");
            this.groupBox1 = new GroupBox { Location = new Point(780, 24), Size = new Size(230, 50), Text = "IO Setting" };
            this.LabelInput = new Label { Location = new Point(10, 20), Size = new Size(100, 24), Text = "Input" };
            this.LabelOutput = new Label { Location = new Point(120, 20), Size = new Size(100, 24), Text = "Output" };
            this.groupBox1.Controls.AddRange(new Control[] { this.LabelInput, this.LabelOutput });
            this.label3 = this.AddLabel(new Label(), 10, 90, 115, "No");
            this.label4 = this.AddLabel(new Label(), 10, 116, 115, "Current Address");
            this.label5 = this.AddLabel(new Label(), 10, 142, 115, "Current Function");
            this.label6 = this.AddLabel(new Label(), 10, 170, 115, "Virtual Address");
            this.label7 = this.AddLabel(new Label(), 10, 200, 115, "Function");
            this.label8 = this.AddLabel(new Label(), 10, 316, 115, "Current Address");
            this.label9 = this.AddLabel(new Label(), 10, 342, 115, "Current Function");
            this.label10 = this.AddLabel(new Label(), 10, 370, 115, "Virtual Address");
            this.label11 = this.AddLabel(new Label(), 10, 400, 115, "Function");
            (this.LabelNo2, this.Label2vAddr, this.Label2fn, this.TextBox2vAddr, this.TextBox2fn) = this.AddContactColumn(1);
            (this.LabelNo3, this.Label3vAddr, this.Label3fn, this.TextBox3vAddr, this.TextBox3fn) = this.AddContactColumn(2);
            (this.LabelNo4, this.Label4vAddr, this.Label4fn, this.TextBox4vAddr, this.TextBox4fn) = this.AddContactColumn(3);
            (this.LabelNo5, this.Label5vAddr, this.Label5fn, this.TextBox5vAddr, this.TextBox5fn) = this.AddContactColumn(4);
            (this.LabelNo6, this.Label6vAddr, this.Label6fn, this.TextBox6vAddr, this.TextBox6fn) = this.AddContactColumn(5);
            (this.LabelNo7, this.Label7vAddr, this.Label7fn, this.TextBox7vAddr, this.TextBox7fn) = this.AddContactColumn(6);
            (this.LabelNo8, this.Label8vAddr, this.Label8fn, this.TextBox8vAddr, this.TextBox8fn) = this.AddContactColumn(7);
            (this.LabelNo9, this.Label9vAddr, this.Label9fn, this.TextBox9vAddr, this.TextBox9fn) = this.AddContactColumn(8);
            (this.LabelNo10, this.Label10vAddr, this.Label10fn, this.TextBox10vAddr, this.TextBox10fn) = this.AddContactColumn(9);
            (this.LabelNo11, this.Label11vAddr, this.Label11fn, this.TextBox11vAddr, this.TextBox11fn) = this.AddContactColumn(10);
            (this.LabelNo12, this.Label12vAddr, this.Label12fn, this.TextBox12vAddr, this.TextBox12fn) = this.AddContactColumn(11);
            (this.LabelNo13, this.Label13vAddr, this.Label13fn, this.TextBox13vAddr, this.TextBox13fn) = this.AddContactColumn(12);
            (this.LabelNo14, this.Label14vAddr, this.Label14fn, this.TextBox14vAddr, this.TextBox14fn) = this.AddContactColumn(13);
            (this.LabelNo15, this.Label15vAddr, this.Label15fn, this.TextBox15vAddr, this.TextBox15fn) = this.AddContactColumn(14);
            (this.LabelNo16, this.Label16vAddr, this.Label16fn, this.TextBox16vAddr, this.TextBox16fn) = this.AddContactColumn(15);
            (this.LabelNo17, this.Label17vAddr, this.Label17fn, this.TextBox17vAddr, this.TextBox17fn) = this.AddContactColumn(16);
            (this.LabelNo18, this.Label18vAddr, this.Label18fn, this.TextBox18vAddr, this.TextBox18fn) = this.AddContactColumn(17);
            (this.LabelNo19, this.Label19vAddr, this.Label19fn, this.TextBox19vAddr, this.TextBox19fn) = this.AddContactColumn(18);
            (this.LabelNo20, this.Label20vAddr, this.Label20fn, this.TextBox20vAddr, this.TextBox20fn) = this.AddContactColumn(19);
            (this.LabelNo21, this.Label21vAddr, this.Label21fn, this.TextBox21vAddr, this.TextBox21fn) = this.AddContactColumn(20);
            (this.LabelNo22, this.Label22vAddr, this.Label22fn, this.TextBox22vAddr, this.TextBox22fn) = this.AddContactColumn(21);
            (this.LabelNo23, this.Label23vAddr, this.Label23fn, this.TextBox23vAddr, this.TextBox23fn) = this.AddContactColumn(22);
            (this.LabelNo24, this.Label24vAddr, this.Label24fn, this.TextBox24vAddr, this.TextBox24fn) = this.AddContactColumn(23);
            (this.LabelNo25, this.Label25vAddr, this.Label25fn, this.TextBox25vAddr, this.TextBox25fn) = this.AddContactColumn(24);
            this.ComboBox9_1 = this.AddComboBox("ComboBox9_1", 130, 232, this.AddressComboBox_SelectedIndexChanged);
            this.ComboBox10 = this.AddComboBox("ComboBox10", 260, 232, this.FunctionComboBox_SelectedIndexChanged);
            this.ComboBox9_25 = this.AddComboBox("ComboBox9_25", 130, 432, this.AddressComboBox_SelectedIndexChanged);
            this.ComboBox10_25 = this.AddComboBox("ComboBox10_25", 260, 432, this.FunctionComboBox_SelectedIndexChanged);
            this.button1 = this.AddButton(130, "Send", this.SendButton_Click);
            this.button3 = this.AddButton(260, "Copy Current", this.CopyCurrentButton_Click);
            this.button4 = this.AddButton(390, "Clear", this.ClearButton_Click);
            this.button2 = this.AddButton(880, "Close", this.CloseButton_Click);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.ClientSize = new Size(1024, 530);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "OldCdContactAssignmentSettingForm";
            this.Text = "Old Cd Contact Assignment Setting";
            this.Load += this.OldCdContactAssignmentSettingForm_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private T AddLabel<T>(T label, int x, int y, int width, string text) where T : Label
        {
            label.Location = new Point(x, y);
            label.Size = new Size(width, 24);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(label);
            return label;
        }

        private (Label, Label, Label, C1TextBox, C1TextBox) AddContactColumn(int contactNumber)
        {
            int x = 130 + (contactNumber - 1) % 12 * 72;
            int y = contactNumber <= 12 ? 90 : 290;
            Label number = this.AddLabel(new Label(), x, y, 66, contactNumber.ToString());
            Label currentAddress = this.AddLabel(new Label { BorderStyle = BorderStyle.Fixed3D }, x, y + 26, 66, "");
            Label currentFunction = this.AddLabel(new Label { BorderStyle = BorderStyle.Fixed3D }, x, y + 52, 66, "");
            C1TextBox address = this.AddTextBox(contactNumber, x, y + 80, 3, this.AddressTextBox_Enter);
            C1TextBox function = this.AddTextBox(contactNumber, x, y + 110, 1, this.FunctionTextBox_Enter);
            return (number, currentAddress, currentFunction, address, function);
        }

        private C1TextBox AddTextBox(int contactNumber, int x, int y, int maxLength, EventHandler enter)
        {
            C1TextBox textBox = new C1TextBox { DataType = typeof(int), Location = new Point(x, y), Size = new Size(66, 26), MaxLength = maxLength, Tag = contactNumber, TextAlign = HorizontalAlignment.Center };
            textBox.Enter += enter;
            this.Controls.Add(textBox);
            return textBox;
        }

        private ComboBox AddComboBox(string name, int x, int y, EventHandler selectedIndexChanged)
        {
            ComboBox comboBox = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x, y), Size = new Size(120, 24) };
            comboBox.SelectedIndexChanged += selectedIndexChanged;
            this.Controls.Add(comboBox);
            return comboBox;
        }

        private Button AddButton(int x, string text, EventHandler click)
        {
            Button button = new Button { Location = new Point(x, 475), Size = new Size(120, 38), Text = text };
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }
    }
}
