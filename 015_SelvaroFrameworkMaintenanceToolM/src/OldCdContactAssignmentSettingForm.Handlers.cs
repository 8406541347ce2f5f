/*
 * Event handlers and checks for a form that edits 24 rows of address and function numbers for slot
 * fhv of fht. Each row is a pair of boxes, fia[i] and fib[i]. They are filled by typing, by
 * copying from fhy/fhz, by loading an XML file, or by picking from a combo box. The Enter handlers
 * store the focused box in fhw or fhx, and the combo handlers then write into that box. Sending
 * validates through fps, builds a contact list from the boxes, sends it, then blocks on a
 * background call before refreshing with fpi.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
  using System; 
  using System.Drawing;
  using System.IO; 
  using System.Windows.Forms; 
  using System.ComponentModel;
  using System.Collections.Generic;
  using C1.Win.C1List; 
  using C1.Win.C1Input; 
  using C1.Win.C1FlexGrid;
  using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
  public partial class OldCdContactAssignmentSettingForm : Form {
    /// <summary>
    /// Rows with function 6 need partners 7 and 8, and rows with 7 or 8 need partner 6. For
    /// example, address 5 with function 7 looks up only (5, 6). A partner found in another slot
    /// fails at once. A partner found in this slot fails if fpn(address, partner) is true or the
    /// slot's Contacts lack the pair. A missing partner fails only when fpn is true. The first
    /// failing row is passed to fpm and false is returned.
    /// </summary>
    private bool CheckPairedFunctions() {
      OldCdSlot currentSlot = fht.Slots[fhv];
      for (int number = 1; number <= 24; number++) {
        int index = number - 1;
        C1TextBox addressBox = fia[index];
        C1TextBox functionBox = fib[index];
        int address = (int)addressBox.Value;
        int functionNumber = (int)functionBox.Value;
        if (functionNumber == 6 || functionNumber == 7 || functionNumber == 8) {
          List<int> pairedFunctions = new List<int>();
          if (functionNumber == 6) {
            pairedFunctions.Add(7);
            pairedFunctions.Add(8);
          } else if (functionNumber == 7 || functionNumber == 8) {
            pairedFunctions.Add(6);
          }
          foreach (var another in pairedFunctions) {
            OldCdSlot foundSlot = fht.Slots.Find(address, another);
            if (foundSlot == null) {
              if (fpn(address, another)) {
                fpm(fib[index]);
                return false;
              }
              continue;
            }
            if (foundSlot == currentSlot) {
              if (fpn(address, another)) {
                fpm(fib[index]);
                return false;
              }
              if (!currentSlot.Contacts.Contains(address, another)) {
                fpm(fib[index]);
                return false;
              }
            } else {
              fpm(fib[index]);
              return false;
            }
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Rows with address 254 or function 0 are skipped. Every other row must make fpn(address,
    /// function) true, or the first failing row is passed to fpm.
    /// </summary>
    private bool CheckContacts() {
      OldCdSlot slot = fht.Slots[fhv];
      for (int number = 1; number <= 24; number++) {
        int index = number - 1;
        C1TextBox addressBox = fia[index];
        C1TextBox functionBox = fib[index];
        int address = (int)addressBox.Value;
        int functionNumber = (int)functionBox.Value;
        if (address != 254 && functionNumber != 0) {
          if (!fpn(address, functionNumber)) {
            fpm(fib[index]);
            return false;
          }
        }
      }
      return true;
    }
    /// <summary>
    /// The contact list is indexed 1 to 24 while the box arrays start at 0, so row number 1 reads
    /// fia[0] and fib[0]. The direct casts need every box to hold a boxed int.
    /// </summary>
    private OldCdContactList CreateContactList() {
      OldCdContactList contactList = new OldCdContactList();
      for (int number = 1; number <= 24; number++) {
        int index = number - 1;
        contactList[number].VirtualAddress = (int)fia[index].Value;
        contactList[number].FunctionNumber = (int)fib[index].Value;
      }
      return contactList;
    }
    /// <summary>
    /// fht.C() runs on a worker thread while the modal wait form keeps the UI responsive.
    /// RunWorkerCompleted is posted to the UI thread and closes the form, so ShowDialog returns
    /// only after result is set. If C() throws, BackgroundWorker captures the exception and result
    /// stays false.
    /// </summary>
    private bool WaitAssignmentMonitor() {
      bool result = false;
      var waitForm = new WaitMonitorForm(false);
      waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);
      var bw = new BackgroundWorker();
      bw.DoWork += (x, y) => {
        result = fht.C();
      };
      bw.RunWorkerCompleted += (x, y) => waitForm.Close();
      bw.RunWorkerAsync();
      // The worker sets result; the wait dialog closes when the worker has finished.
      waitForm.ShowDialog(this);
      return result;
    }
    private void OldCdContactAssignmentSettingForm_Load(object sender, EventArgs e) {
      DpiSetting.ResetFontSize(this);
      // The unit number is zero-padded to three digits, so 7 shows as "007"; the slot number is
      // padded to two digits.
      fii.Text = fhu.ToString("D3");
      fif.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[fhu].AttributeName;
      fiq.Text = fhv.ToString("D2");
      fis.Text = fht.Slots[fhv].CurrentIOSettingToString();
      fpj();
      fpk();
      fpi();
      // Until fht reports a completed assignment monitor, fix stays disabled.
      if (!fht.IsCompletedAssignmentMonitor) {
        fix.Enabled = false;
      }
    }
    private void SendButton_Click(object sender, EventArgs e) {
      var result = MessageBox.Show(this, Properties.Resources.OldCdContactAssignmentSettingForm_Message_ConfirmSendSetting,
        Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      if (result == DialogResult.OK) {
        fpp(1, 24, SystemColors.ControlText);
        fpq(1, 24, SystemColors.ControlText);
        // fpp and fpq run over all 24 rows before fps validates.
        if (fps()) {
          OldCdContactList contactList = CreateContactList();
          // Refresh repaints before the blocking send.
          Refresh();
          Cursor.Current = Cursors.WaitCursor;
          if (fht.SendContactAssignmentSetting(fhu, fhv, contactList)) {
            Cursor.Current = Cursors.Default;
          } else {
            MessageBox.Show(this, Properties.Resources.Message_ResponseNothing,
              Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // This early return skips the reset block below, leaving the combo selections and
            // fhw/fhx as they are.
            return;
          }
          if (WaitAssignmentMonitor()) {
            fpi();
            MessageBox.Show(this, Properties.Resources.OldCdContactAssignmentSettingForm_Message_SendSettingFinished,
              Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
          }
        } else {
          MessageBox.Show(this, Properties.Resources.OldCdContactAssignmentSettingForm_Message_InvalidInput,
              Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }
      }
      // fhw and fhx are cleared before the combos are deselected. Setting SelectedIndex to -1
      // raises SelectedIndexChanged, and the handlers return early on a null target instead of
      // reading Items[-1].
      fhw = null;
      fhx = null;
      fpn(1, 24, SystemColors.Window);
      fpo(1, 24, SystemColors.Window);
      fmb.SelectedIndex = -1;
      fpd.SelectedIndex = -1;
      fmc.SelectedIndex = -1;
      fpb.SelectedIndex = -1;
      fpl();
      return;
    }
    private void CloseButton_Click(object sender, EventArgs e) {
      this.Close();
    }
    private void CopyCurrentButton_Click(object sender, EventArgs e) {
      for (int index = 0; index < 24; index++) {
        // int.Parse throws if a current-value label does not hold an integer.
        fia[index].Value = int.Parse(fhy[index].Text);
        fib[index].Value = int.Parse(fhz[index].Text);
      }
    }
    private void ClearButton_Click(object sender, EventArgs e) {
      for (int index = 0; index < 24; index++) {
        fia[index].Value = null;
        fib[index].Value = null;
      }
    }
    private void AddressTextBox_Enter(object sender, EventArgs e) {
      var that = sender as C1TextBox;
      if (that == null) {
        return;
      }
      // Tag holds the row number 1 to 24 as text. Rows 1 to 12 use the fmb combo and rows 13 to 24
      // use fpd, so only the combo for this half is enabled.
      int tag = int.Parse(that.Tag.ToString());
      if (tag >= 1 && tag <= 12) {
        fmb.Enabled = true;
        fpd.Enabled = false;
      } else {
        fmb.Enabled = false;
        fpd.Enabled = true;
      }
      fpn(1, 24, SystemColors.Window);
      fpm(tag, Color.LawnGreen);
      // The combo handler writes its pick into this box.
      fhw = that;
    }
    private void FunctionTextBox_Enter(object sender, EventArgs e) {
      var that = sender as C1TextBox;
      if (that == null) {
        return;
      }
      // This mirrors AddressTextBox_Enter for function boxes: rows 1 to 12 use fmc and rows 13 to
      // 24 use fpb, and the entered box is stored in fhx.
      int tag = int.Parse(that.Tag.ToString());
      if (tag >= 1 && tag <= 12) {
        fmc.Enabled = true;
        fpb.Enabled = false;
      } else {
        fmc.Enabled = false;
        fpb.Enabled = true;
      }
      fpo(1, 24, SystemColors.Window);
      fpn(tag, fhr);
      fhx = that;
    }
    private void AddressComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      var that = sender as ComboBox;
      if (that == null) {
        return;
      }
      // A pick made without a box entered first is ignored.
      if (fhw == null) {
        return;
      }
      fhw.Value = int.Parse(that.Items[that.SelectedIndex].ToString());
      // The combo is disabled again until the next box in its half is entered. fhw is then
      // cleared, so a later pick cannot overwrite the same box.
      that.Enabled = false;
      if (that.Name == fmb.Name) {
        fpn(1, 12, SystemColors.Window);
      } else if (that.Name == fpd.Name) {
        fpn(13, 24, SystemColors.Window);
      }
      fhw = null;
      fiu.Focus();
    }
    private void FunctionComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      var that = sender as ComboBox;
      if (that == null) {
        return;
      }
      if (fhx == null) {
        return;
      }
      // This mirrors AddressComboBox_SelectedIndexChanged, using fhx and the fmc/fpb halves.
      fhx.Value = int.Parse(that.Items[that.SelectedIndex].ToString());
      that.Enabled = false;
      if (that.Name == fmc.Name) {
        fpo(1, 12, SystemColors.Window);
      } else if (that.Name == fpb.Name) {
        fpo(13, 24, SystemColors.Window);
      }
      fhx = null;
      fiu.Focus();
    }
    private void LoadButton_Click(object sender, EventArgs e) {
      var ofd = new OpenFileDialog();
      ofd.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\";
      ofd.Filter = "Contact Assignment Setting File (*.xml)|*.xml";
      ofd.Title = Properties.Resources.Message_Title_Load;
      OldCdContactList contactList;
      // Because of short-circuit evaluation, fpm reads the file only after the dialog returns OK.
      // A false return leaves the boxes unchanged.
      if (ofd.ShowDialog() != DialogResult.OK || !fpm(ofd.FileName, out contactList)) {
        return;
      }
      fpm(contactList);
    }
    private void SaveButton_Click(object sender, EventArgs e) {
      var sfd = new SaveFileDialog();
      sfd.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\";
      sfd.Filter = "Contact Assignment Setting File (*.xml)|*.xml";
      sfd.Title = Properties.Resources.Message_Title_Save;
      if (sfd.ShowDialog() == DialogResult.OK) {
        // Saving passes the current slot number fhv.
        fpm(sfd.FileName, fhv);
      }
    }
    private void SaveAllButton_Click(object sender, EventArgs e) {
      var sfd = new SaveFileDialog();
      sfd.InitialDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\";
      sfd.Filter = "Contact Assignment Setting File (*.xml)|*.xml";
      sfd.Title = Properties.Resources.Message_Title_SaveAll;
      // The work runs in FileOk so that the confirmation can cancel it. Setting Cancel keeps the
      // save dialog open, and nothing is written.
      sfd.FileOk += (x, y) => {
        var fileDialog = x as SaveFileDialog;
        if (fileDialog == null) {
          return;
        }
        string fileName = fileDialog.FileName;
        if (MessageBox.Show(this, string.Concat(fileName, Environment.NewLine, Properties.Resources.OldCdContactAssignmentSettingForm_Message_SaveFileAll),
          Properties.Resources.Message_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
          y.Cancel = true;
          return;
        }
        string directory = Path.GetDirectoryName(fileName);
        string name = Path.GetFileNameWithoutExtension(fileName);
        string extension = Path.GetExtension(fileName);
        // Ten files are written, each named with its number before the extension. For example,
        // D:\set.xml gives D:\set1.xml through D:\set10.xml, and each number is passed to fpm.
        for (int number = 1; number <= 10; number++) {
          string path = directory + @"\" + name + number.ToString() + extension;
          fpm(path, number);
        }
      };
      sfd.ShowDialog();
    }
    private void HelpButton_Click(object sender, EventArgs e) {
      MainProcess.FitToScreen(this);
    }
    protected override void Dispose(bool disposing) {
      // fie is disposed only on an explicit Dispose, not from a finalizer, before the base form
      // releases its own components.
      if (disposing && (fie != null)) {
        fie.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
