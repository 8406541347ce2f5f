/*
 * Shows and edits the 24 contacts of one slot held by an OldCdManage, where each contact pairs a
 * virtual address with a function number. The constructor gathers the numbered labels and
 * C1TextBox controls into 24-entry arrays, so that contact n maps to index n - 1, and the display,
 * colouring, loading and validation methods all walk those arrays. Settings move through Shift_JIS
 * CSV files: SaveCombination writes a marker line, a caption row, 24 quoted rows and two remark
 * lines, and TryLoadCsv reads the same layout back for LoadTextBox to copy into the boxes.
 * Validate first turns blank entries into the not-connected values 254 and 0, then runs a chain of
 * checks that stops at the first failure and turns the offending box's text red. The slot's Input
 * or Output setting decides which function numbers the combo boxes offer and which numbers
 * validation accepts.
 */
using System;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

using System.Text;
using System.IO;
using System.Drawing;
using System.Globalization;
using C1.Win.C1Input;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public partial class OldCdContactAssignmentSettingForm : Form
    {
        // Constants
        private const char Comma = ',';
        /// <summary>
        /// Text colours for the edit boxes. SetVAddrTextBackColorAsRed paints the overlap colour
        /// (red) onto a box that fails validation, and LoadTextBox later restores ControlText.
        /// </summary>
        private readonly Color NumbRangeNotOverlapColor = Color.LawnGreen;
        private readonly Color NumbRangeOverlapColor = Color.Red;
        // Variables
        private OldCdManage lib;
        /// <summary>
        /// Goes only into the remark line of saved files, both as the key for the unit attribute
        /// name and as a printed number; it does not pick the slot being edited.
        /// </summary>
        private int address;
        /// <summary>
        /// Index into lib.Slots of the slot whose contacts this form shows, colours and validates.
        /// </summary>
        private int slotNumber;
        private C1TextBox activeVAddrTextBox;
        private C1TextBox activeFnTextBox;
        // Controls
        private System.ComponentModel.IContainer components;
        private GradientLabel gradientLabel1;
        private GradientLabel gradientLabel2;
        private GradientLabel gradientLabel3;
        private GradientLabel gradientLabel4;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private GradientLabel gradientLabel5;
        private GradientLabel gradientLabel6;
        private GradientLabel gradientLabel7;
        private GradientLabel gradientLabel8;
        private Button button1;
        private Button button2;
        private GroupBox groupBox1;
        private Button button3;
        private Button button4;
        private Label LabelInput;
        private Label label1;
        private Label LabelOutput;
        private Label label2;
        private Label LabelNo2;
        private Label Label2vAddr;
        private Label Label2fn;
        private C1TextBox TextBox2vAddr;
        private C1TextBox TextBox2fn;
        private Panel Panel2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Panel panel1;
        private C1TextBox TextBox3vAddr;
        private C1TextBox TextBox3fn;
        private Label LabelNo3;
        private Label Label3vAddr;
        private Label Label3fn;
        private Panel Panel3;
        private C1TextBox TextBox4vAddr;
        private C1TextBox TextBox4fn;
        private Label LabelNo4;
        private Label Label4vAddr;
        private Label Label4fn;
        private Panel Panel4;
        private C1TextBox TextBox5vAddr;
        private C1TextBox TextBox5fn;
        private Label LabelNo5;
        private Label Label5vAddr;
        private Label Label5fn;
        private Panel Panel5;
        private C1TextBox TextBox6vAddr;
        private C1TextBox TextBox6fn;
        private Label LabelNo6;
        private Label Label6vAddr;
        private Label Label6fn;
        private Panel Panel6;
        private C1TextBox TextBox7vAddr;
        private C1TextBox TextBox7fn;
        private Label LabelNo7;
        private Label Label7vAddr;
        private Label Label7fn;
        private Panel Panel7;
        private C1TextBox TextBox8vAddr;
        private C1TextBox TextBox8fn;
        private Label LabelNo8;
        private Label Label8vAddr;
        private Label Label8fn;
        private Panel Panel8;
        private C1TextBox TextBox9vAddr;
        private C1TextBox TextBox9fn;
        private Label LabelNo9;
        private Label Label9vAddr;
        private Label Label9fn;
        private Panel Panel9;
        private C1TextBox TextBox10vAddr;
        private C1TextBox TextBox10fn;
        private Label LabelNo10;
        private Label Label10vAddr;
        private Label Label10fn;
        private Panel Panel10;
        private C1TextBox TextBox11vAddr;
        private C1TextBox TextBox11fn;
        private Label LabelNo11;
        private Label Label11vAddr;
        private Label Label11fn;
        private Panel Panel11;
        private C1TextBox TextBox12vAddr;
        private C1TextBox TextBox12fn;
        private Label LabelNo12;
        private Label Label12vAddr;
        private Label Label12fn;
        private Panel Panel12;
        private C1TextBox TextBox13vAddr;
        private C1TextBox TextBox13fn;
        private Label LabelNo13;
        private Label Label13vAddr;
        private Label Label13fn;
        private Panel Panel13;
        private ComboBox ComboBox9_1;
        private ComboBox ComboBox10;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private C1TextBox TextBox17vAddr;
        private C1TextBox TextBox17fn;
        private Label LabelNo17;
        private Label Label17vAddr;
        private Label Label17fn;
        private Panel Panel17;
        private C1TextBox TextBox25vAddr;
        private C1TextBox TextBox25fn;
        private Label LabelNo25;
        private Label Label25vAddr;
        private Label Label25fn;
        private Panel Panel25;
        private C1TextBox TextBox14vAddr;
        private C1TextBox TextBox14fn;
        private Label LabelNo14;
        private Label Label14vAddr;
        private Label Label14fn;
        private Panel Panel14;
        private C1TextBox TextBox24vAddr;
        private C1TextBox TextBox24fn;
        private Label LabelNo24;
        private Label Label24vAddr;
        private Label Label24fn;
        private Panel Panel24;
        private C1TextBox TextBox15vAddr;
        private C1TextBox TextBox15fn;
        private Label LabelNo15;
        private Label Label15vAddr;
        private Label Label15fn;
        private Panel Panel15;
        private C1TextBox TextBox23vAddr;
        private C1TextBox TextBox23fn;
        private Label LabelNo23;
        private Label Label23vAddr;
        private Label Label23fn;
        private Panel Panel23;
        private C1TextBox TextBox16vAddr;
        private C1TextBox TextBox16fn;
        private Label LabelNo16;
        private Label Label16vAddr;
        private Label Label16fn;
        private Panel Panel16;
        private C1TextBox TextBox22vAddr;
        private C1TextBox TextBox22fn;
        private Label LabelNo22;
        private Label Label22vAddr;
        private Label Label22fn;
        private Panel Panel22;
        private C1TextBox TextBox18vAddr;
        private C1TextBox TextBox18fn;
        private Label LabelNo18;
        private Label Label18vAddr;
        private Label Label18fn;
        private Panel Panel18;
        private C1TextBox TextBox21vAddr;
        private C1TextBox TextBox21fn;
        private Label LabelNo21;
        private Label Label21vAddr;
        private Label Label21fn;
        private Panel Panel21;
        private C1TextBox TextBox19vAddr;
        private C1TextBox TextBox19fn;
        private Label LabelNo19;
        private Label Label19vAddr;
        private Label Label19fn;
        private Panel Panel19;
        private C1TextBox TextBox20vAddr;
        private C1TextBox TextBox20fn;
        private Label LabelNo20;
        private Label Label20vAddr;
        private Label Label20fn;
        private ComboBox ComboBox10_25;
        private Label label7;
        private ComboBox ComboBox9_25;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        // Control arrays
        private Label[] vAddrLabelArray = new Label[24];
        private Label[] fnLabelArray = new Label[24];
        /// <summary>
        /// All four 24-entry arrays are filled in the constructor in contact order, and the loops
        /// over them reach every entry, so each entry must hold a control.
        /// </summary>
        private C1TextBox[] vAddrTextArray = new C1TextBox[24];
        private C1TextBox[] fnTextArray = new C1TextBox[24];
        /// <summary>
        /// Each combo array has two boxes. SetupComboBoxes fills the first group with 254 and 1 to
        /// 100, and the second group with 0 plus numbers that depend on the IO setting.
        /// </summary>
        private ComboBox[] comboBoxArray1 = new ComboBox[2];
        private ComboBox[] comboBoxArray2 = new ComboBox[2];

        /// <summary>Create instance of OldCdContactAssignmentSettingForm.</summary>
        /// <param name="address">Address</param>
        /// <param name="slotNumber">Slot number</param>
        /// <param name="lib">OldCD manage</param>
        public OldCdContactAssignmentSettingForm(int address, int slotNumber, OldCdManage lib)
        {
            // The control fields have no initializers, so the arrays filled below would hold null
            // unless those fields were set first; InitializeComponent runs before them for that
            // reason.
            this.InitializeComponent();
            // 保守ツールのインスタンスを生成
            this.lib = new OldCdManage(MainProcess.mtNetLibrary);
            // メンバ変数を初期化
            this.address = address;
            this.slotNumber = slotNumber;
            // From here on every Slots lookup goes through the manager passed in by the caller,
            // which replaces the instance created just above.
            this.lib = lib;
            // 配列を初期化
            // バーチャルアドレス用のラベル
            this.vAddrLabelArray[0] = this.Label2vAddr;
            this.vAddrLabelArray[1] = this.Label3vAddr;
            this.vAddrLabelArray[2] = this.Label4vAddr;
            this.vAddrLabelArray[3] = this.Label5vAddr;
            this.vAddrLabelArray[4] = this.Label6vAddr;
            this.vAddrLabelArray[5] = this.Label7vAddr;
            this.vAddrLabelArray[6] = this.Label8vAddr;
            this.vAddrLabelArray[7] = this.Label9vAddr;
            this.vAddrLabelArray[8] = this.Label10vAddr;
            this.vAddrLabelArray[9] = this.Label11vAddr;
            this.vAddrLabelArray[10] = this.Label12vAddr;
            this.vAddrLabelArray[11] = this.Label13vAddr;
            this.vAddrLabelArray[12] = this.Label14vAddr;
            this.vAddrLabelArray[13] = this.Label15vAddr;
            this.vAddrLabelArray[14] = this.Label16vAddr;
            this.vAddrLabelArray[15] = this.Label17vAddr;
            this.vAddrLabelArray[16] = this.Label18vAddr;
            this.vAddrLabelArray[17] = this.Label19vAddr;
            this.vAddrLabelArray[18] = this.Label20vAddr;
            this.vAddrLabelArray[19] = this.Label21vAddr;
            this.vAddrLabelArray[20] = this.Label22vAddr;
            this.vAddrLabelArray[21] = this.Label23vAddr;
            this.vAddrLabelArray[22] = this.Label24vAddr;
            this.vAddrLabelArray[23] = this.Label25vAddr;
            // ファンクション用のラベル
            this.fnLabelArray[0] = this.Label2fn;
            this.fnLabelArray[1] = this.Label3fn;
            this.fnLabelArray[2] = this.Label4fn;
            this.fnLabelArray[3] = this.Label5fn;
            this.fnLabelArray[4] = this.Label6fn;
            this.fnLabelArray[5] = this.Label7fn;
            this.fnLabelArray[6] = this.Label8fn;
            this.fnLabelArray[7] = this.Label9fn;
            this.fnLabelArray[8] = this.Label10fn;
            this.fnLabelArray[9] = this.Label11fn;
            this.fnLabelArray[10] = this.Label12fn;
            this.fnLabelArray[11] = this.Label13fn;
            this.fnLabelArray[12] = this.Label14fn;
            this.fnLabelArray[13] = this.Label15fn;
            this.fnLabelArray[14] = this.Label16fn;
            this.fnLabelArray[15] = this.Label17fn;
            this.fnLabelArray[16] = this.Label18fn;
            this.fnLabelArray[17] = this.Label19fn;
            this.fnLabelArray[18] = this.Label20fn;
            this.fnLabelArray[19] = this.Label21fn;
            this.fnLabelArray[20] = this.Label22fn;
            this.fnLabelArray[21] = this.Label23fn;
            this.fnLabelArray[22] = this.Label24fn;
            this.fnLabelArray[23] = this.Label25fn;
            // バーチャルアドレス用のテキストボックス
            this.vAddrTextArray[0] = this.TextBox2vAddr;
            this.vAddrTextArray[1] = this.TextBox3vAddr;
            this.vAddrTextArray[2] = this.TextBox4vAddr;
            this.vAddrTextArray[3] = this.TextBox5vAddr;
            this.vAddrTextArray[4] = this.TextBox6vAddr;
            this.vAddrTextArray[5] = this.TextBox7vAddr;
            this.vAddrTextArray[6] = this.TextBox8vAddr;
            this.vAddrTextArray[7] = this.TextBox9vAddr;
            this.vAddrTextArray[8] = this.TextBox10vAddr;
            this.vAddrTextArray[9] = this.TextBox11vAddr;
            this.vAddrTextArray[10] = this.TextBox12vAddr;
            this.vAddrTextArray[11] = this.TextBox13vAddr;
            this.vAddrTextArray[12] = this.TextBox14vAddr;
            this.vAddrTextArray[13] = this.TextBox15vAddr;
            this.vAddrTextArray[14] = this.TextBox16vAddr;
            this.vAddrTextArray[15] = this.TextBox17vAddr;
            this.vAddrTextArray[16] = this.TextBox18vAddr;
            this.vAddrTextArray[17] = this.TextBox19vAddr;
            this.vAddrTextArray[18] = this.TextBox20vAddr;
            this.vAddrTextArray[19] = this.TextBox21vAddr;
            this.vAddrTextArray[20] = this.TextBox22vAddr;
            this.vAddrTextArray[21] = this.TextBox23vAddr;
            this.vAddrTextArray[22] = this.TextBox24vAddr;
            this.vAddrTextArray[23] = this.TextBox25vAddr;
            // ファンクション用のテキストボックス
            this.fnTextArray[0] = this.TextBox2fn;
            this.fnTextArray[1] = this.TextBox3fn;
            this.fnTextArray[2] = this.TextBox4fn;
            this.fnTextArray[3] = this.TextBox5fn;
            this.fnTextArray[4] = this.TextBox6fn;
            this.fnTextArray[5] = this.TextBox7fn;
            this.fnTextArray[6] = this.TextBox8fn;
            this.fnTextArray[7] = this.TextBox9fn;
            this.fnTextArray[8] = this.TextBox10fn;
            this.fnTextArray[9] = this.TextBox11fn;
            this.fnTextArray[10] = this.TextBox12fn;
            this.fnTextArray[11] = this.TextBox13fn;
            this.fnTextArray[12] = this.TextBox14fn;
            this.fnTextArray[13] = this.TextBox15fn;
            this.fnTextArray[14] = this.TextBox16fn;
            this.fnTextArray[15] = this.TextBox17fn;
            this.fnTextArray[16] = this.TextBox18fn;
            this.fnTextArray[17] = this.TextBox19fn;
            this.fnTextArray[18] = this.TextBox20fn;
            this.fnTextArray[19] = this.TextBox21fn;
            this.fnTextArray[20] = this.TextBox22fn;
            this.fnTextArray[21] = this.TextBox23fn;
            this.fnTextArray[22] = this.TextBox24fn;
            this.fnTextArray[23] = this.TextBox25fn;
            // IOセッティング入力用のコンボボックス
            this.comboBoxArray1[0] = this.ComboBox9_1;
            this.comboBoxArray1[1] = this.ComboBox9_25;
            this.comboBoxArray2[0] = this.ComboBox10;
            this.comboBoxArray2[1] = this.ComboBox10_25;
        }

        /// <summary>Show the current contacts of the slot on the labels.</summary>
        private void ShowCurrentContacts()
        {
            // Reads the pairs stored in lib for the edited slot, not the edit boxes, so these
            // labels show the held values rather than unsaved input.
            OldCdSlot slot = this.lib.Slots[this.slotNumber];
            for (int i = 1; i <= 24; i++)
            {
                // Contacts is numbered 1 to 24 while the arrays are 0-based. For example, i = 24
                // reads Contacts[24] and writes index 23, the Label25 controls.
                int zeroRelative = i - 1;
                // The address is formatted with the current culture and the function with the
                // invariant culture; SaveCombination writes the two columns with the same
                // cultures.
                this.vAddrLabelArray[zeroRelative].Text = slot.Contacts[i].VirtualAddress.ToString(CultureInfo.CurrentCulture);
                this.fnLabelArray[zeroRelative].Text = slot.Contacts[i].FunctionNumber.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Highlight the label of the current IO setting.</summary>
        private void ShowIOSetting()
        {
            // Both labels are first reset to the window colour, so only the label of the current
            // setting is given ControlText. A setting that is neither Input nor Output leaves both
            // at the reset colour.
            this.LabelInput.ForeColor = SystemColors.Window;
            this.LabelOutput.ForeColor = SystemColors.Window;
            OldCdSlot.IOSetting setting = this.lib.Slots[this.slotNumber].CurrentIOSetting;
            if (setting == OldCdSlot.IOSetting.Input)
            {
                this.LabelInput.ForeColor = SystemColors.ControlText;
                return;
            }
            if (setting == OldCdSlot.IOSetting.Output)
            {
                this.LabelOutput.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>Set comboBox items.</summary>
        private void SetupComboBoxes()
        {
            // Only the item lists are built here. Every combo box is disabled at the end, so none
            // is usable until it is enabled again.
            foreach (ComboBox comboBox in this.comboBoxArray1)
            {
                // Each box in the first group ends up with 101 items: 254 first, then 1 to 100 in
                // order. Index 0 is therefore always the not-connected address.
                comboBox.Items.Add(254.ToString(CultureInfo.CurrentCulture));
                for (int i = 1; i <= 100; i++)
                {
                    comboBox.Items.Add(i.ToString(CultureInfo.CurrentCulture));
                }
            }
            foreach (ComboBox comboBox in this.comboBoxArray2)
            {
                // 0 comes first, followed by 1 to 4 for Input (5 items) or 6 to 8 for Output (4
                // items). Any other setting leaves only 0.
                comboBox.Items.Add(0.ToString(CultureInfo.InvariantCulture));
                OldCdSlot.IOSetting setting = this.lib.Slots[this.slotNumber].CurrentIOSetting;
                if (setting == OldCdSlot.IOSetting.Input)
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        comboBox.Items.Add(i.ToString(CultureInfo.InvariantCulture));
                    }
                }
                else if (setting == OldCdSlot.IOSetting.Output)
                {
                    for (int i = 6; i <= 8; i++)
                    {
                        comboBox.Items.Add(i.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
            // 全コンボボックス無効化
            this.DisableComboBoxes();
        }

        /// <summary>Disable comboBox1 and comboBox2.</summary>
        private void DisableComboBoxes()
        {
            // Only Enabled changes here; items and selections are kept.
            foreach (ComboBox comboBox in this.comboBoxArray1)
            {
                comboBox.Enabled = false;
            }
            foreach (ComboBox comboBox in this.comboBoxArray2)
            {
                comboBox.Enabled = false;
            }
        }

        /// <summary>Set vAddrText background back color.</summary>
        /// <param name="index">Target index</param>
        /// <param name="color">Target color</param>
        private void SetVAddrTextBackColor(int index, Color color)
        {
            // index is the 1-based contact number, so index 1 colours vAddrTextArray[0]
            // (TextBox2vAddr). Values outside 1 to 24 fall outside the array and throw
            // IndexOutOfRangeException.
            this.vAddrTextArray[index - 1].BackColor = color;
        }

        /// <summary>Set vAddrText background back color in the specified range.</summary>
        /// <param name="startIndex">Start index</param>
        /// <param name="endIndex">End index</param>
        /// <param name="color">Target color</param>
        private void SetVAddrTextBackColor(int startIndex, int endIndex, Color color)
        {
            // Both ends are inclusive: (1, 24) visits all 24 boxes, and a start larger than the
            // end visits none.
            for (int i = startIndex; i <= endIndex; i++)
            {
                this.SetVAddrTextBackColor(i, color);
            }
        }

        /// <summary>Set fnText background back color.</summary>
        /// <param name="index">Target index</param>
        /// <param name="color">Target color</param>
        private void SetFnTextBackColor(int index, Color color)
        {
            // Same 1-based mapping as the address variant, applied to the function boxes.
            this.fnTextArray[index - 1].BackColor = color;
        }

        /// <summary>Set fnText background back color in the specified range.</summary>
        /// <param name="startIndex">Start index</param>
        /// <param name="endIndex">End index</param>
        /// <param name="color">Target color</param>
        private void SetFnTextBackColor(int startIndex, int endIndex, Color color)
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                this.SetFnTextBackColor(i, color);
            }
        }

        /// <summary>Set vAddrText color.</summary>
        /// <param name="index">Target index</param>
        /// <param name="color">Target color</param>
        private void SetVAddrTextColor(int index, Color color)
        {
            // Changes the text colour only; the background is left as it is.
            vAddrTextArray[index - 1].ForeColor = color;
        }

        /// <summary>Set vAddrText color in the specified range.</summary>
        /// <param name="startIndex">Start index</param>
        /// <param name="endIndex">End index</param>
        /// <param name="color">Target color</param>
        private void SetVAddrTextColor(int startIndex, int endIndex, Color color)
        {
            // Inclusive range over contact numbers; LoadTextBox passes (1, 24) to reset every box
            // at once.
            for (int i = startIndex; i <= endIndex; i++)
            {
                SetVAddrTextColor(i, color);
            }
        }

        /// <summary>Set fnText color.</summary>
        /// <param name="index">Target index</param>
        /// <param name="color">Target color</param>
        private void SetFnTextColor(int index, Color color)
        {
            // Same 1-based mapping, applied to the text colour of the function boxes.
            fnTextArray[index - 1].ForeColor = color;
        }

        /// <summary>Set fnText color in the specified range.</summary>
        /// <param name="startIndex">Start index</param>
        /// <param name="endIndex">End index</param>
        /// <param name="color">Target color</param>
        private void SetFnTextColor(int startIndex, int endIndex, Color color)
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                SetFnTextColor(i, color);
            }
        }

        /// <summary>Load combination from the file.</summary>
        /// <param name="path">Filename</param>
        /// <param name="contactCombination">Structure to load</param>
        /// <returns>If process succeeded, false otherwise</returns>
        private bool TryLoadCsv(string path, out OldCdContactList contactCombination)
        {
            // The list is created before anything is read, so the caller gets a list even on
            // failure, and entries stored before the failing row remain in it. Each failure shows
            // its own warning, so callers only need the return value.
            contactCombination = new OldCdContactList();
            try
            {
                // 設定ファイルを開く
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read))
                using (StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // 初行チェック
                    string line = streamReader.ReadLine();
                    // A file with no lines is reported as invalid. A file whose first line is not
                    // exactly FileFrist gets the separate not-a-settings-file message instead.
                    if (line == null)
                    {
                        MessageBox.Show(
                            this,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidFile,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return false;
                    }
                    else if (line != OldCdContactAssignmentSettingForm.FileFrist)
                    {
                        MessageBox.Show(
                            this,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_NotSettingFile,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return false;
                    }
                    // ヘッダー行をスキップする
                    line = streamReader.ReadLine();
                    // The second line is the caption row; only its presence is checked, and its
                    // text is never compared.
                    if (line == null)
                    {
                        MessageBox.Show(
                            this,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidFile,
                            Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return false;
                    }
                    // 各行のチェックと読み込み
                    for (int i = 1; i <= 24; i++)
                    {
                        // Data rows must follow straight after the caption row. A missing,
                        // unparsable or misnumbered row rejects the whole file.
                        line = streamReader.ReadLine();
                        if (line == null)
                        {
                            MessageBox.Show(
                                this,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidFile,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return false;
                        }
                        int index;
                        OldCdContact contact;
                        // The per-line overload sets index and contact and returns false on any
                        // format or range problem.
                        if (!TryLoadCsv(line, out index, out contact))
                        {
                            MessageBox.Show(
                                this,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidFile,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return false;
                        }
                        // The row number must match its position. For example, if the third data
                        // row starts with "4", i is 3 and index is 4, so the file is rejected even
                        // if a row numbered 3 appears later.
                        if (i != index)
                        {
                            MessageBox.Show(
                                this,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidFile,
                                Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return false;
                        }
                        else
                        {
                            // read
                            contactCombination[i] = contact;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening or reading the file, including failure to get the
                // Shift_JIS encoding, are shown with their own message rather than the
                // invalid-file text.
                MessageBox.Show(
                    this,
                    ex.Message,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            // Reached after exactly 24 rows. Lines after them, such as the remark lines
            // SaveCombination appends, are not read.
            return true;
        }

        /// <summary>Load combination by line from csv of the specified line.</summary>
        /// <param name="line">Specified line to load</param>
        /// <param name="index">Load index</param>
        /// <param name="contact">Contact combination to load</param>
        /// <returns>If process succeeded, false otherwise</returns>
        private bool TryLoadCsv(string line, out int index, out OldCdContact contact)
        {
            // Out parameters must be assigned before any return, so both get defaults first; on
            // failure the caller sees index 0 and a fresh contact.
            index = 0;
            contact = new OldCdContact();
            // The line is split on every comma without regard to quotes, so a comma inside a
            // quoted value yields more than three fields and the line is rejected.
            string[] fields = line.Split(new char[] { OldCdContactAssignmentSettingForm.Comma });
            // 正しく分割できているか判定
            const int FieldCount = 3;
            // Exactly three fields are expected: contact number, virtual address and function
            // number.
            if (fields.Length != FieldCount)
            {
                return false;
            }
            // クオートを取り除く
            string[] separated = new string[3];
            int firstQuoteIndex;
            string after;
            int lastQuoteIndex;
            for (int i = 0; i < separated.Length; i++)
            {
                // Text before the first quote is ignored, and a field without any quote fails.
                firstQuoteIndex = fields[i].IndexOf('"');
                if (firstQuoteIndex < 0)
                {
                    return false;
                }
                // 後方クオートを取り除く
                after = fields[i].Substring(firstQuoteIndex + 1);
                // The last quote after the first one ends the value, and text after it is dropped.
                // For example, the field "12" gives after = 12" and Remove(2) leaves 12, while ""
                // gives an empty string.
                lastQuoteIndex = after.LastIndexOf('"');
                if (lastQuoteIndex < 0)
                {
                    return false;
                }
                // 取得
                separated[i] = after.Remove(lastQuoteIndex);
            }
            // parsed[0] is the contact number, parsed[1] the virtual address and parsed[2] the
            // function number.
            int[] parsed = new int[3];
            // 変換
            if (int.TryParse(separated[0], out parsed[0]) == false)
            {
                // The contact number cannot be empty, because int.TryParse fails on an empty
                // string.
                return false;
            }
            // An empty address is read as 254 and an empty function as 0, the same not-connected
            // values ConvertEmptyToDefault puts into blank boxes.
            if (separated[1] == string.Empty)
            {
                parsed[1] = 254;
            }
            else if (int.TryParse(separated[1], out parsed[1]) == false)
            {
                return false;
            }
            if (separated[2] == string.Empty)
            {
                parsed[2] = 0;
            }
            else if (int.TryParse(separated[2], out parsed[2]) == false)
            {
                return false;
            }
            // 値の妥当性を判定
            if (parsed[0] < 1 || parsed[0] > 24)
            {
                // Only the contact number is range-checked here. Address and function values are
                // accepted as parsed and are left to the checks on the text boxes.
                return false;
            }
            // 配列へ代入
            index = parsed[0];
            contact.VirtualAddress = parsed[1];
            contact.FunctionNumber = parsed[2];
            // For example, the line "7","","3" gives index 7, virtual address 254 and function 3.
            return true;
        }

        /// <summary>Load the specified combination data to text box.</summary>
        /// <param name="contactCombinations">Target combination</param>
        private void LoadTextBox(OldCdContactList contactCombinations)
        {
            // Contact n of the list goes into the boxes at index n - 1, the same mapping the
            // labels use. The numbers are assigned to Value rather than typed as text.
            for (int i = 1; i <= 24; i++)
            {
                int zeroRelative = i - 1;
                this.vAddrTextArray[zeroRelative].Value = contactCombinations[i].VirtualAddress;
                this.fnTextArray[zeroRelative].Value = contactCombinations[i].FunctionNumber;
            }
            // テキストボックスの色を変更
            SetVAddrTextColor(1, 24, SystemColors.ControlText);
            // Resetting all 24 boxes to normal colours removes any red text left by an earlier
            // failed validation.
            SetFnTextColor(1, 24, SystemColors.ControlText);
            SetVAddrTextBackColor(1, 24, SystemColors.Window);
            SetFnTextBackColor(1, 24, SystemColors.Window);
            // コンボボックスを全て無効にする
            DisableComboBoxes();
        }

        /// <summary>Save combination to the file.</summary>
        /// <param name="path">Target path</param>
        /// <param name="targetAddress">Target address</param>
        /// <returns>If process succeeded, false otherwise</returns>
        private bool SaveCombination(string path, int targetAddress)
        {
            // FileMode.Create truncates an existing file before writing, so an exception after
            // opening can leave the file only partly written.
            try
            {
                // ファイルを新規作成
                using (FileStream stream = File.Open(path, FileMode.Create, FileAccess.Write))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("Shift_JIS")))
                {
                    // 初行を書き込み
                    writer.Write(this.GetHeaderLineToCombinationSetting());
                    // 組合せを書き込み
                    OldCdSlot slot = this.lib.Slots[targetAddress];        // 組合せ
                    // The rows come from lib.Slots[targetAddress], the stored contacts rather than
                    // the edit boxes. The same argument is printed as the slot in the remark line.
                    for (int i = 1; i <= 24; i++)
                    {
                        // Each row is three quoted values with no spaces, which is the form the
                        // per-line TryLoadCsv accepts. The contact number uses the default
                        // ToString, while the other two columns use explicit cultures.
                        writer.Write('"' + i.ToString() + '"');
                        writer.Write(OldCdContactAssignmentSettingForm.Comma);
                        writer.Write('"' + slot.Contacts[i].VirtualAddress.ToString(CultureInfo.CurrentCulture) + '"');
                        writer.Write(OldCdContactAssignmentSettingForm.Comma);
                        writer.Write('"' + slot.Contacts[i].FunctionNumber.ToString(CultureInfo.InvariantCulture) + '"');
                        // Rows are written in contact order 1 to 24, the order TryLoadCsv
                        // requires.
                        writer.WriteLine();
                    }
                    // 備考欄を書き込み
                    writer.Write(this.GetRemarkToCombinationSetting(targetAddress));
                }
            }
            catch (Exception ex)
            {
                // Errors from creating or writing the file, or from building the remark line, end
                // here: the user sees the exception message and the method returns false.
                MessageBox.Show(
                    this,
                    ex.Message,
                    Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties.Resources.Message_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>Get the header line.</summary>
        /// <returns>Created string</returns>
        private string GetHeaderLineToCombinationSetting()
        {
            // 初行を作成
            StringBuilder builder = new StringBuilder();
            // The first line is FileFrist alone, and TryLoadCsv compares it exactly to recognise a
            // settings file.
            builder.Append(OldCdContactAssignmentSettingForm.FileFrist);
            builder.AppendLine();
            // ヘッダー行を作成
            builder.Append('"' + Resources.ContactNumber + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            // The caption row uses the localized resource texts. The loader only checks that this
            // row exists, so its wording does not affect reading.
            builder.Append('"' + Resources.VirtualAddress + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + Resources.Function + '"');
            builder.AppendLine();
            // Both lines end with a newline, so the first contact row that SaveCombination writes
            // starts on its own line.
            return builder.ToString();
        }

        /// <summary>Get the remark line.</summary>
        /// <param name="address">Address</param>
        /// <returns>Created string</returns>
        private string GetRemarkToCombinationSetting(int address)
        {
            // 備考行を作成
            StringBuilder builder = new StringBuilder();
            // The parameter address shadows the field. this.address supplies the unit attribute
            // name and the printed address, while plain address prints the slot passed in by the
            // caller.
            builder.Append('"' + Resources.MainForm_009 + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            // UnitAttributeInfo is indexed by the form's address. An exception thrown here is
            // caught by SaveCombination, which calls this inside its try block.
            builder.Append('"' + MainProcess.mtNetLibrary.UnitAttributeInfo[this.address].AttributeName + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + Resources.MainForm_008 + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + this.address.ToString(CultureInfo.CurrentCulture) + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + Resources.Slot + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + address.ToString() + '"');
            builder.AppendLine();
            // DateTime.Now is read once, so the date and time columns come from the same instant.
            DateTime saveAt = DateTime.Now;
            builder.Append('"' + MainteAppliCommon.ToDateString(saveAt) + '"');
            builder.Append(OldCdContactAssignmentSettingForm.Comma);
            builder.Append('"' + MainteAppliCommon.ToTimeString(saveAt) + '"');
            // The result is two lines, both written after the 24 contact rows; the loader stops
            // before reaching them.
            builder.AppendLine();
            return builder.ToString();
        }

        /// <summary>Set the text color of the target to the overlap color.</summary>
        /// <param name="textBox1">Target</param>
        private void SetVAddrTextBackColorAsRed(C1.Win.C1Input.C1TextBox textBox1)
        {
            // Despite the name, this sets the text (foreground) colour, not the background. The
            // validation methods call it for function boxes as well as address boxes.
            textBox1.ForeColor = this.NumbRangeOverlapColor;
        }

        /// <summary>Validate check.</summary>
        /// <returns>If validate check succeeded, false otherwise</returns>
        private bool Validate()
        {
            // Blank boxes are filled first because every later check unboxes Value with an (int)
            // cast, which would fail on an empty value.
            this.ConvertEmptyToDefault();
            // The checks run in a fixed order and return at the first failure, so at most one box
            // is marked per call and each later check runs only after the earlier ones have
            // passed.
            if (!this.ValidateVirtualAddresses())
            {
                return false;
            }
            if (!this.ValidateFunctionNumbers())
            {
                return false;
            }
            if (!this.ValidateNotConnected())
            {
                return false;
            }
            if (!this.ValidateUsedCombinations())
            {
                return false;
            }
            if (!this.R())
            {
                return false;
            }
            if (!this.s())
            {
                return false;
            }
            // True only when every check in the chain has passed.
            return true;
        }

        /// <summary>Convert empty data to default value.</summary>
        private void ConvertEmptyToDefault()
        {
            // 未入力時対策
            // バーチャルアドレスは値が無ければ254(NC)にする
            // ファンクションは値が無ければ0(NC)にする
            foreach (C1.Win.C1Input.C1TextBox box2 in this.vAddrTextArray)
            {
                // A blank address box becomes 254, and so does an address of 0, so 0 never
                // survives as an address.
                if (box2.ValueIsDbNull)
                {
                    box2.Value = 254;
                }
                else
                {
                    // The cast needs Value to hold a boxed int; any other stored type throws
                    // InvalidCastException.
                    if ((int)box2.Value == 0)
                    {
                        box2.Value = 254;
                    }
                }
            }
            foreach (C1.Win.C1Input.C1TextBox box in this.fnTextArray)
            {
                // A blank function box becomes 0. Unlike the address, an entered 0 is kept, since
                // 0 already means not connected.
                if (box.ValueIsDbNull)
                {
                    box.Value = 0;
                }
            }
        }

        /// <summary>Validate the virtual addresses.</summary>
        /// <returns>If validate succeeded, false otherwise.</returns>
        private bool ValidateVirtualAddresses()
        {
            // Boxes are checked in contact order, so only the first failing box, the one with the
            // lowest contact number, is marked red.
            foreach (C1.Win.C1Input.C1TextBox textBox1 in this.vAddrTextArray)
            {
                int value = (int)textBox1.Value;
                // 254 is accepted even when IsValidVirtualAddress rejects it, because it is the
                // not-connected address. Any other rejected value marks its box and ends the loop.
                if (!OldCdContact.IsValidVirtualAddress(value) && value != 254)
                {
                    // アドレス番号エラー
                    SetVAddrTextBackColorAsRed(textBox1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>Validate the function numbers for the current IO setting.</summary>
        /// <returns>If validate succeeded, false otherwise.</returns>
        private bool ValidateFunctionNumbers()
        {
            // Input selects the input-number rule; Output and any other setting fall through to
            // the output-number rule.
            if (this.lib.Slots[this.slotNumber].CurrentIOSetting == OldCdSlot.IOSetting.Input)
            {
                return ValidateFunctionNumbers(delegate(int fn) { return OldCdContact.IsValidInputFunctionNumber(fn); });
            }
            else
            {
                return ValidateFunctionNumbers(delegate(int fn) { return OldCdContact.IsValidOutputFunctionNumber(fn); });
            }
        }

        /// <summary>Validate the function numbers with the specified function.</summary>
        /// <param name="delegateFun">Validation function</param>
        /// <returns>If validate succeeded, false otherwise</returns>
        private bool ValidateFunctionNumbers(Predicate<int> delegateFun)
        {
            // 0 always passes, whatever the predicate says. Any other rejected number marks its
            // function box and stops the loop.
            foreach (C1.Win.C1Input.C1TextBox textBox1 in this.fnTextArray)
            {
                int fn = (int)textBox1.Value;
                if (!delegateFun(fn))
                {
                    if (fn != 0)
                    {	// ファンクション番号エラー
                        SetVAddrTextBackColorAsRed(textBox1);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>Validate that no function is set for a not connected address.</summary>
        /// <returns>If validate succeeded, false otherwise.</returns>
        private bool ValidateNotConnected()
        {
            // A function may only be set on a connected contact. For example, address 254 with
            // function 3 fails and marks the function box, while address 12 with function 0 passes
            // here.
            for (int i = 0; i < 24; i++)
            {
                C1.Win.C1Input.C1TextBox vAddrTextBox1 = this.vAddrTextArray[i];
                C1.Win.C1Input.C1TextBox fnTextBox1 = this.fnTextArray[i];
                int vAddr = (int)vAddrTextBox1.Value;
                int fn = (int)fnTextBox1.Value;
                if (vAddr == 254 && fn != 0)
                {	// 設定したアドレス番号が("NC")にもかかわらず、ファンクションが設定されています。
                    SetVAddrTextBackColorAsRed(fnTextBox1);
                    return false;
                }
            }
            return true;
        }

        /// <summary>Validate the combinations used by the slots.</summary>
        /// <returns>If validate succeeded, false otherwise.</returns>
        private bool ValidateUsedCombinations()
        {
            // 自スロットを取得
            OldCdSlot owner = this.lib.Slots[this.slotNumber];
            // Each pair is looked up across all slots through lib.Slots.Find. A pair held by
            // another slot fails. A pair held by this slot must appear only once among the 24 rows
            // and must be in this slot's stored contacts. A pair Find does not return for any slot
            // passes here with no further check.
            for (int i = 1; i <= 24; i++)
            {
                int zeroRelatibe = i - 1;
                // 判定対象を取得
                C1.Win.C1Input.C1TextBox vAddrTextBox1 = this.vAddrTextArray[zeroRelatibe];
                C1.Win.C1Input.C1TextBox fnTextBox1 = this.fnTextArray[zeroRelatibe];
                // Only the pair 254/0 is skipped below. 254 with a non-zero function has already
                // been rejected by ValidateNotConnected, while a real address with function 0 is
                // still looked up.
                int vAddr = (int)vAddrTextBox1.Value;
                int fn = (int)fnTextBox1.Value;
                // "NC"は判定対象外
                if (vAddr != 254 || fn != 0)
                {
                    // 他のOldCDスロットから該当する組合せを探す
                    OldCdSlot usedSlot = this.lib.Slots.Find(vAddr, fn);
                    if (usedSlot != null)
                    {
                        // ビジー
                        if (usedSlot != owner)
                        {	// 他のOldCDスロットで使っている。警告表示を行う。
                            SetVAddrTextBackColorAsRed(fnTextBox1);
                            return false;
                        }
                        else
                        {	// 自スロットで使っているがユニーク警告表示を行う
                            // Reached only when Find returns this slot. A repeated pair, such as
                            // contacts 3 and 7 both set to 12/4, fails here.
                            if (!this.IsUniqueCombination(vAddr, fn))
                            {
                                SetVAddrTextBackColorAsRed(fnTextBox1);
                                return false;
                            }
                        }

                        // Reached only for pairs Find attributes to this slot that are also unique
                        // among the boxes; the slot's stored contact list must contain the pair as
                        // well.
                        if (!owner.Contacts.Contains(vAddr, fn))
                        {	// エラー
                            // 使われているOldCdのIOセッティングが矛盾している
                            SetVAddrTextBackColorAsRed(fnTextBox1);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>Check that the combination is entered exactly once.</summary>
        /// <param name="vAddr">Virtual address</param>
        /// <param name="fn">Function</param>
        /// <returns>If validate succeeded, false otherwise</returns>
        private bool IsUniqueCombination(int vAddr, int fn)
        {
            // Counts the rows whose address and function both match. When the pair is read from
            // one of the boxes, as ValidateUsedCombinations does, the count is at least 1, and
            // exactly 1 means no other row repeats it. For example, rows 3 and 7 both holding 12/4
            // give a count of 2 and false.
            int founds = 0;
            for (int i = 0; i < 24; i++)
            {
                if ((int)this.vAddrTextArray[i].Value == vAddr)
                {
                    if ((int)this.fnTextArray[i].Value == fn)
                    {
                        founds++;
                    }
                }
            }
            if (founds == 1)
            {
                return true;
            }
            return false;
        }
    }
}
