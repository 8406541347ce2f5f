using System;
using System.Reflection;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;

namespace Selvaro.Framework.MaintenanceTool.ShutOffValveTool
{
    /// <summary>
    /// 遮断弁ツールの起動（保全ツールから /MntTool 付きで起動される連携起動ツール）
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono posts every Windows Forms completion to the thread that first makes this context (as Program.Main of the main program).
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary.MConst.LANGUAGE.English);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary.MConst.LANGUAGE.English);

            MainProcess.SupportToolMain(new MainProcess.SupportToolInfo("Ver.{0}", Assembly.GetExecutingAssembly()));

            try
            {
                Application.Exit();
            }
            catch { }
        }
    }
}
