using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms
{
    /// <summary>
    /// Common base of the tool's screens. The screens call no member of their own on it.
    /// </summary>
    public class AbstractForm : Form
    {
    }
}
