using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public static partial class MainProcess
    {
        /// <summary>
        /// Closes the given screen and every screen opened before it, back to the main form
        /// (トップフォームを表示させる).
        /// </summary>
        internal static void CloseToTopForm(Form form)
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            for (var i = forms.IndexOf(form); i >= 0 && !(forms[i] is MainForm); i--)
            {
                forms[i].Close();
            }
        }
    }
}
