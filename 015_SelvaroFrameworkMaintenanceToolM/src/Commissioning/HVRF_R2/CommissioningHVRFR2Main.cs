/*
 * Runs a commissioning sequence as a chain of modal dialogs and stops as soon as one returns
 * anything other than OK. Every dialog after the first confirmation receives the same library
 * object built in the constructor, so any state it holds can carry from step to step.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Commissioning.HVRF_R2 {
    public class CommissioningHVRFR2Main {
        Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary g_MtLib;
        Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib g_Lib;
        public CommissioningHVRFR2Main(Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary mtLib) {
            this.g_MtLib = mtLib;
            // Created once here and shared by every dialog that Run opens after confirmation.
            this.g_Lib = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning.CommissioningHVRFR2Lib(mtLib);
        }

        public void Run() {
            if(ConfirmForm()!=System.Windows.Forms.DialogResult.OK) {
                return;
            }

            if(PrepareForm1() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            if(PrepareForm2() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            // After each processing dialog that ends with OK, the third preparation dialog is
            // shown again before the next run; any other result from either dialog ends Run.
            do {
                if(PrepareForm3() != System.Windows.Forms.DialogResult.OK) {
                    return;
                }
            } while(ProcForm() == System.Windows.Forms.DialogResult.OK);
        }

        private System.Windows.Forms.DialogResult ConfirmForm() {
            // Unlike the later steps, confirmation gets no library object.
            Forms.ConfirmForm cnfForm = new Forms.ConfirmForm();
            return cnfForm.ShowDialog();
        }

        private System.Windows.Forms.DialogResult PrepareForm1() {
            Forms.PrepareForm1 pareForm = new Forms.PrepareForm1(g_Lib);
            return pareForm.ShowDialog();
        }

        private System.Windows.Forms.DialogResult PrepareForm2() {
            Forms.PrepareForm2 pareForm = new Forms.PrepareForm2(g_Lib);
            return pareForm.ShowDialog();
        }

        private System.Windows.Forms.DialogResult PrepareForm3() {
            Forms.PrepareForm3 pareForm = new Forms.PrepareForm3(g_Lib);
            return pareForm.ShowDialog();
        }

        private System.Windows.Forms.DialogResult ProcForm() {
            Forms.ProcForm procForm = new Forms.ProcForm(g_Lib);
            return procForm.ShowDialog();
        }
    }
}
