using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Forms
{
    /// <summary>
    /// Common base of the test run screens. The screens call no member of their own on it.
    /// </summary>
    public class AbstractTestrunForm : Form
    {
    }
}
