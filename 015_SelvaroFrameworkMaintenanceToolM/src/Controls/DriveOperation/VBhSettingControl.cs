/*
 * Builds a panel of eight VBControl children, then gathers them into the inherited vbControlArray
 * and initializes each one with its array position.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.DriveOperation {
    /// <summary>
    ///  Hバルブ設定画面コントロールクラス
    /// </summary>
    public partial class VBhSettingControl : AbstractVBSettingControl, IValveSettingControl {
       
        //==================================================================
        // Constractor
        //==================================================================
        public VBhSettingControl() {
            // Must run first: the VBControl fields stay null until the designer code creates them.
            InitializeComponent();
            // Array order fixes each control's index, so vbControl1 gets 0 and vbControl8 gets 7.
            vbControlArray = new VBControl[] { this.vbControl1, this.vbControl2, this.vbControl3, this.vbControl4, this.vbControl5, this.vbControl6, this.vbControl7, this.vbControl8 };
            for (int i = 0; i < vbControlArray.Length; i++) {
                // Passes the loop index i as each control's number, with null as the first
                // argument.
                vbControlArray[i].Initialize(null, i);
            }
        }
    }
}
