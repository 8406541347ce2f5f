/*
 * Starts the updater. It forces the en-US culture, reads the command, visibility flag, screen
 * position and extra parameters from the command line, and runs the updater form centred on that
 * position. With too few arguments the process ends with the ErrorParams exit code before any form
 * is created.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace MntToolNetUpdater
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// Exit Code
        /// 0   :正常終了
        /// 1   :コマンドパラメータエラー
        /// 2   :例外発生
        /// 3   :操作キャンセル
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // GetCommandLineArgs puts the executable path at index 0, so four entries are needed:
            // the path, the command, the visibility flag and the position.
            string[] args = Environment.GetCommandLineArgs();

            //例:
            //MntToolNetUpdater.exe "Read" false 100,100 "D:\\data"

            if (args.Length <= 3)
            {
                MntToolNetUpdateCommand.SetExitValue(MntUpdateExitCode.ErrorParams, "2 or more command parameters required.");
                return;
            }

            //引数
            frmMntToolNetUpdater.MntToolNetUpdaterParam param = new frmMntToolNetUpdater.MntToolNetUpdaterParam();

            //引数1：コマンド
            param.Command = args[1];

            //引数2:表示
            param.Visible = args[2].ToLower() == "true";

            //IsJP
            param.IsJp = false;

            //引数3:表示位置
            Point point = new Point(0, 0);
            // A malformed position is ignored. Parsing stops at the first failure, so "100" alone
            // keeps X=100 and Y=0, and "abc,5" keeps (0,0).
            try
            {
                string[] locations = args[3].Split(',');
                point.X = int.Parse(locations[0]);
                point.Y = int.Parse(locations[1]);
            }
            catch
            {
            }

            //引数4以上:
            for (int idx = 4; idx < args.Length; idx++)
            {
                // Every entry from the fifth on is passed to the form unchanged and in order.
                param.Params.Add(args[idx]);
            }

            frmMntToolNetUpdater frmUpdater = new frmMntToolNetUpdater(param);
            frmUpdater.StartPosition = FormStartPosition.Manual;
            // The given point becomes the form's centre; for example a 400x300 form at 100,100 is
            // placed at -100,-50.
            frmUpdater.DesktopLocation = new Point(point.X - (frmUpdater.Width / 2), point.Y - (frmUpdater.Height / 2));
            Application.Run(frmUpdater);
        }
    }
}
