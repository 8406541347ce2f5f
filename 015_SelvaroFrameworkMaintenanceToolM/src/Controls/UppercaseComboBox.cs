/*
 * Combo box whose native window is created with the uppercase style bit, so its text shows in
 * capitals.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    class UppercaseComboBox : System.Windows.Forms.ComboBox
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style |= 0x2000; // CBS_UPPERCASE
                return p;
            }
        }
    }
}
