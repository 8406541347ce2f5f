using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// A setting screen that names the screen to open after it closes (null ends the chain).
    /// </summary>
    public interface ITransitionableForm : IDisposable
    {
        DialogResult ShowDialog();

        ITransitionableForm NextForm();
    }
}
