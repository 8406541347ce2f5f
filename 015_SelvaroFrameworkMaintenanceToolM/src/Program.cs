using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using System;
using System.Text;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// The class that executes tool start-up
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Application global exception handling
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            //The application handler
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            //The application handler
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            // Application run
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary.MConst.LANGUAGE.English);
            // Culture applies only to this thread; threads started elsewhere keep the system
            // culture for formatting and resource lookup.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Selvaro.Framework.MaintenanceTool.MaintenanceToolNetLibrary.MConst.LANGUAGE.English);
          
            // Mono posts every Windows Forms completion to the thread that first makes this context: the main thread
            // makes it here, before the title screen's thread does (on .NET the first window on this thread does the same).
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // Main process
            MainProcess.MainteToolMain();

            // Exit
            try
            {
                // Any failure while exiting is swallowed, so shutdown never reaches the
                // unhandled-exception dialog.
                Application.Exit();
            }
            catch { }
        }

        /// <summary>
        /// The application handler of the operation managed exception
        /// </summary>
        /// <param name="sender">The event original</param>
        /// <param name="e">The argument about the event</param>
        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Exceptions raised in the UI message loop arrive here; the tool keeps running after
            // the dialog closes.
            new ExceptionMessageForm(9998, e.Exception, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.C00101))).ShowDialog();
        }

        /// <summary>
        /// The application handler of the unhandled exception
        /// </summary>
        /// <param name="sender">The event original</param>
        /// <param name="e">The argument about the event</param>
        public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not derive from Exception; such objects show no dialog, and the
            // process still terminates after this handler returns.
            Exception exObj = e.ExceptionObject as Exception;
            if (exObj != null)
            {
                new ExceptionMessageForm(9999, exObj, MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), MessageForm.MessageCode.C00101))).ShowDialog();
            }
        }
    }
}
