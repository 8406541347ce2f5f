/*
 * Gives this form's members a second set of names so that code which uses the short names reaches
 * the same fields, controls and methods. Each property alias reads the aliased field at every
 * access, so it always sees the current value. Only the two active-text-box aliases also write
 * through. The method aliases forward their arguments unchanged and return the target's result.
 * Overloads that share a short name are told apart only by their parameter lists, so a call with
 * the wrong argument shapes can bind to a different target.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// The handlers (.Handlers.cs) name this form's members by their obfuscated names; these join them to the members of .cs.
    /// </summary>
    public partial class OldCdContactAssignmentSettingForm
    {
        /// <summary>First line of a contact assignment setting file (its text is not in the tree).</summary>
        private const string FileFrist = nameof(FileFrist);

        /// <summary>
        /// The alias is a read-only expression body, so if the form assigns a new object to lib,
        /// later reads through this name return that new object.
        /// </summary>
        private OldCdManage fht => this.lib;
        private int fhu => this.address;
        private int fhv => this.slotNumber;
        private C1TextBox[] fia => this.vAddrTextArray;
        private C1TextBox[] fib => this.fnTextArray;
        private Label[] fhy => this.vAddrLabelArray;
        private Label[] fhz => this.fnLabelArray;
        /// <summary>
        /// Assigning through this alias sets activeVAddrTextBox itself, so the form's own code sees
        /// the change at once.
        /// </summary>
        private C1TextBox fhw { get => this.activeVAddrTextBox; set => this.activeVAddrTextBox = value; }
        private C1TextBox fhx { get => this.activeFnTextBox; set => this.activeFnTextBox = value; }
        private Color fhr => this.NumbRangeNotOverlapColor;
        private ComboBox fmb => this.ComboBox9_1;
        private ComboBox fpd => this.ComboBox9_25;
        private ComboBox fmc => this.ComboBox10;
        private ComboBox fpb => this.ComboBox10_25;
        private System.ComponentModel.IContainer fie => this.components;
        private Label fii => this.gradientLabel5;
        private Label fif => this.gradientLabel6;
        private Label fiq => this.gradientLabel7;
        private Label fis => this.gradientLabel8;
        private Button fix => this.button3;
        private Button fiu => this.button1;

        private void fpi() => this.ShowCurrentContacts();
        private void fpj() => this.ShowIOSetting();
        private void fpk() => this.SetupComboBoxes();
        private void fpl() => this.DisableComboBoxes();
        /// <summary>
        /// The compiler chooses among fpm, fpn and their overloads by argument count and type. For
        /// example, (int, Color) goes here, and (int, int, Color) goes to the range form on the
        /// next line.
        /// </summary>
        private void fpm(int index, Color color) => this.SetVAddrTextBackColor(index, color);
        private void fpn(int startIndex, int endIndex, Color color) => this.SetVAddrTextBackColor(startIndex, endIndex, color);
        private void fpn(int index, Color color) => this.SetFnTextBackColor(index, color);
        private void fpo(int startIndex, int endIndex, Color color) => this.SetFnTextBackColor(startIndex, endIndex, color);
        private void fpp(int startIndex, int endIndex, Color color) => this.SetVAddrTextColor(startIndex, endIndex, color);
        private void fpq(int startIndex, int endIndex, Color color) => this.SetFnTextColor(startIndex, endIndex, color);
        /// <summary>
        /// Returns whatever TryLoadCsv returns and passes its out value straight back to the
        /// caller.
        /// </summary>
        private bool fpm(string path, out OldCdContactList contactCombination) => this.TryLoadCsv(path, out contactCombination);
        private void fpm(OldCdContactList contactCombinations) => this.LoadTextBox(contactCombinations);
        private bool fpm(string path, int targetAddress) => this.SaveCombination(path, targetAddress);
        private void fpm(C1TextBox textBox) => this.SetVAddrTextBackColorAsRed(textBox);
        private bool fpn(int vAddr, int fn) => this.IsUniqueCombination(vAddr, fn);
        private bool fps() => this.Validate();
        private bool R() => this.CheckPairedFunctions();
        private bool s() => this.CheckContacts();
    }
}
