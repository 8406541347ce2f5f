using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// The designer offers this item on both StatusStrip and ToolStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip | ToolStripItemDesignerAvailability.ToolStrip)]
    internal class ToolstripCheckBox : ToolStripControlHost
    {
        /// <summary>
        /// The hosted control is always a NotSelectableCheckBox, which the cast in the property
        /// below relies on. The Button appearance draws it as a toggle button.
        /// </summary>
        public ToolstripCheckBox()
            : base(new NotSelectableCheckBox())
        {
            // Call base constructor, passing in
            // an instance of a new CheckBox control.
            // Set default properties for the CheckBox control. 
            Appearance = Appearance.Button;
            AutoSize = true;
        }

        // Declare a strongly typed property of type CheckBox.
        public NotSelectableCheckBox NotSelectableCheckBox
        {
            get
            {
                return (NotSelectableCheckBox)Control;
            }
        }

        /// <summary>
        /// This forwards to the hosted control, so designer edits reach the real check box.
        /// </summary>
        public Appearance Appearance
        {
            get
            {
                return NotSelectableCheckBox.Appearance;
            }
            set
            {
                NotSelectableCheckBox.Appearance = value;
            }

        }
    }
}
