/*
 * Exposes the NumericUpDown value as an int, clamping assignments to the Minimum–Maximum range and
 * resetting unparsable text to Minimum when focus leaves.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    public class NumericUpDownEx : System.Windows.Forms.NumericUpDown
    {
        public int Value
        {
            get
            {
                return (int)base.Value;
            }
            set
            {
                // For example, with Maximum 100, setting 150 stores 100.
                if (this.Maximum < value)
                {
                    value = (int)this.Maximum;
                }
                if (this.Minimum > value)
                {
                    value = (int)this.Minimum;
                }
                base.Value = value;
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            // Only text that fails int parsing, such as an empty box, is reset.
            var success = int.TryParse(this.Text, out var val);
            if (!success)
            {
                this.Value = (int)this.Minimum;
            }
        }
    }
}
