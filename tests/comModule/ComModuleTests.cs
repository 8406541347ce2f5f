/*
 * Tests comModule.exe in two ways: as a child Mono process with its own registry, working and
 * adapters folders, and by calling private static Program methods in this process through
 * reflection. Child runs are judged by the call log on stderr and by the adapter XML files
 * afterwards. In-process calls are judged by their return value, the type of dialog they showed,
 * or the rows of the last model list in g_modelDB. The collection turns off parallel runs because
 * the tests change process environment variables and a registry key.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MaintenanceTool.Tests.ComModule
{
    [CollectionDefinition("comModule", DisableParallelization = true)]
    public class ComModuleCollection { }

    /// <summary>comModule.exe with the stand-ins: native comModule.dll, libwin32shim.so, FT_Prog-CmdLine.exe.</summary>
    [Collection("comModule")]
    public class ComModuleTests
    {
        /// <summary>
        /// Program is looked up by its full name in the assembly that defines
        /// comModule.selectModel; every reflective call below goes through it.
        /// </summary>
        static readonly Type Program = typeof(global::comModule.selectModel).Assembly.GetType("comModule.Program");
        /// <summary>
        /// BinDir is that assembly's folder, where the child runs also expect comModule.exe to be.
        /// </summary>
        static readonly string BinDir = Path.GetDirectoryName(new Uri(Program.Assembly.CodeBase).LocalPath);
        /// <summary>
        /// ToolDir is two levels above BinDir; child runs register it as the tool folder.
        /// </summary>
        static readonly string ToolDir = Path.GetFullPath(Path.Combine(BinDir, "../../stubs/FT_Prog-CmdLine/bin"));
        /// <summary>
        /// The model list files are written in Shift-JIS, the encoding dbFileRead is tested with.
        /// </summary>
        static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// One adapter description; the number of such files in an adapters folder is the number of
        /// adapters present.
        /// </summary>
        static readonly string Adapter = "<?xml version=\"1.0\"?><FT_EEPROM><Chip_Details><Type>FT232R</Type></Chip_Details></FT_EEPROM>";

        /// <summary>
        /// Set once, before any test in this class runs, so that registry writes in this process go
        /// to a temporary folder.
        /// </summary>
        static ComModuleTests() { Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewDir()); }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "comModule" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Finds a non-public static method of Program by name and invokes it, returning its boxed
        /// result.
        /// </summary>
        static object Call(string method, params object[] args) => Program.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        /// <summary>
        /// Treats g_modelDB as a list of lists and returns the last one, which is the one
        /// dbFileRead has just filled.
        /// </summary>
        static IList LastModelList() { IList all = (IList)Program.GetField("g_modelDB").GetValue(null); return (IList)all[all.Count - 1]; }

        /// <summary>
        /// Calls a public parameterless getter on a row object by name.
        /// </summary>
        static object Get(object row, string getter) => row.GetType().GetMethod(getter).Invoke(row, null);

        /// <summary>Adapters folder of the FT_Prog stand-in holding the given number of FT232R adapters.</summary>
        static string Adapters(int count)
        {
            string dir = NewDir();
            // Files are named 0.xml, 1.xml and so on; the child-run tests read 0.xml back
            // afterwards.
            for (int n = 0; n < count; n++) File.WriteAllText(Path.Combine(dir, n + ".xml"), Adapter);
            return dir;
        }

        /// <summary>Runs execFT_Prog in this process and returns its result and the type of the dialog it showed (closed at once).</summary>
        static (bool, string) ProgramAdapter(int invertTxd, string toolFolder, string adapters)
        {
            // Points the adapters folder and the registry key's default value at this case's
            // folders before execFT_Prog runs; the key is removed in finally.
            Environment.SetEnvironmentVariable("FT_PROG_SIM_DIR", adapters);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\FTDI\FT_Prog")) key.SetValue("", toolFolder);
            string shown = null;
            // Forms that other tests left open (on their own threads) are not the dialog. A thread of the test's own closes the dialog
            // through the dialog's thread, so that no timer of the test thread's message queue is needed.
            var before = new ArrayList(Application.OpenForms);
            // done is read with Volatile.Read on the closer thread so that it sees the write made
            // in finally.
            bool done = false;
            var closer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    Form dialog = null;
                    // OpenForms can change while this thread enumerates it; the
                    // InvalidOperationException is ignored and the scan is retried after the next
                    // sleep.
                    try { dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !before.Contains(form) && form.Visible && form.IsHandleCreated); }
                    catch (InvalidOperationException) { continue; }
                    if (dialog == null) continue;
                    // shown keeps the type of the last dialog found; it is read only after Join,
                    // so the closer has finished writing it.
                    shown = dialog.GetType().Name;
                    // BeginInvoke posts Close to the dialog's own thread; if that fails with
                    // InvalidOperationException, the error is ignored.
                    try { dialog.BeginInvoke(new Action(dialog.Close)); }
                    catch (InvalidOperationException) { }
                }
            }) { IsBackground = true };
            closer.Start();
            // The closer thread closes the dialog that execFT_Prog shows, so the call can return
            // with its result.
            try { return ((bool)Call("execFT_Prog", invertTxd), shown); }
            finally
            {
                // Stops the closer, waits for it, then deletes the whole key tree; false means no
                // error is raised if the tree is missing.
                Volatile.Write(ref done, true);
                closer.Join();
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\FTDI", false);
            }
        }

        static Process Start(string args, string adapters)
        {
            // Each child gets its own registry folder in Mono's file-based layout, holding ToolDir
            // as the key's default value.
            string registry = NewDir(), keyDir = Path.Combine(registry, "LocalMachine/software/ftdi/ft_prog");
            Directory.CreateDirectory(keyDir);
            File.WriteAllText(Path.Combine(keyDir, "values.xml"), "<values><value name=\"\" type=\"string\">" + ToolDir + "</value></values>");
            // The child's stderr is redirected for the call log, and it runs in a new empty
            // working folder.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "comModule.exe") + "\" " + args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = NewDir() };
            // MONO_IOMAP=all makes Mono match file paths without regard to case and accept
            // backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            info.EnvironmentVariables["FT_PROG_SIM_DIR"] = adapters;
            return Process.Start(info);
        }

        /// <summary>Collects the stand-in's call log (stderr) until it contains the text or the time is up.</summary>
        static string WaitForLog(Process process, string text, int seconds)
        {
            var log = new StringBuilder();
            // Lines arrive on another thread, so every access to log is locked.
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            // Checks about every 100 ms, at most seconds × 10 times, so 15 seconds gives 150
            // checks; whatever was collected is returned even if the text never appears.
            for (int i = 0; i < seconds * 10; i++) { lock (log) if (log.ToString().Contains(text)) break; Thread.Sleep(100); }
            lock (log) return log.ToString();
        }

        [Fact]
        public void WithoutArgumentsTheModuleAbortsAndExits()
        {
            using (Process process = Start("", Adapters(1)))
            {
                // With no arguments the module must log abortRequest and exit by itself within 10
                // seconds.
                string log = WaitForLog(process, "abortRequest", 15);
                Assert.True(process.WaitForExit(10000));
                Assert.Contains("comModule.dll: abortRequest()", log);
            }
        }

        [Fact]
        public void PSeriesInvertsTxdThenStartsCommunicationOnThePort()
        {
            string adapters = Adapters(1);
            using (Process process = Start("-P 3", adapters))
            {
                // The child is killed as soon as comMain has been logged; the log and 0.xml are
                // checked afterwards.
                string log = WaitForLog(process, "comMain(", 30);
                process.Kill();
                Assert.Contains("setInitializeCompleteWait(-1)", log);
                // Port 3 from -P 3 shows up as comMain's fourth argument, with BinDir as its
                // second.
                Assert.Contains("comMain(0, " + BinDir + ", , 3, , 0)", log);
                // -P leaves TXD set to true in the only adapter's file.
                Assert.Contains("<TXD>true</TXD>", File.ReadAllText(Path.Combine(adapters, "0.xml")));
            }
        }

        [Fact]
        public void MSeriesProgramsTheAdapterWithoutInvertingTxdAndLoadsTheFourRegionLists()
        {
            string adapters = Adapters(1);
            using (Process process = Start("-M 3", adapters))
            {
                // Waits for the Asia list load, then two more seconds, to check that the module is
                // still running rather than aborting.
                string log = WaitForLog(process, "Asia_TMODEL.dat) = 0", 30);
                Thread.Sleep(2000);
                Assert.False(process.HasExited);
                process.Kill();
                // Splitting on ") = 0" gives one more piece than there are matches, so a count of
                // 4 means exactly four list loads succeeded.
                Assert.Equal(4, log.Split(new[] { ") = 0" }, StringSplitOptions.None).Length - 1);
                Assert.DoesNotContain("abortRequest", log);
                Assert.Contains("<TXD>false</TXD>", File.ReadAllText(Path.Combine(adapters, "0.xml")));
            }
        }

        [Theory]
        [InlineData(0, false, "CableError")]
        [InlineData(2, false, "MultiCableError")]
        [InlineData(1, true, "ReWriteError")]
        public void AdapterProgrammingFailureShowsItsError(int adapterCount, bool writeProtected, string error)
        {
            string adapters = Adapters(adapterCount);
            // A read-only 0.xml makes writing to the adapter fail.
            if (writeProtected) File.SetAttributes(Path.Combine(adapters, "0.xml"), FileAttributes.ReadOnly);

            // No adapter, two adapters or a read-only adapter each make execFT_Prog return false
            // and show the named dialog.
            Assert.Equal((false, error), ProgramAdapter(1, ToolDir, adapters));
        }

        [Fact]
        public void MissingRewriteToolShowsReWriteSoftError()
        {
            // A new empty folder registered as the tool folder leads to the missing-tool dialog.
            Assert.Equal((false, "ReWriteSoftError"), ProgramAdapter(1, NewDir(), Adapters(1)));
        }

        [Fact]
        public void ShiftJisListWithTypeCodeKeepsCodesQuotedCommasAndSkipsIncompleteRows()
        {
            string file = Path.Combine(NewDir(), "model_db.$$$");
            // Row 1 has a quoted model containing a comma, row 2 an empty Type_code and row 3 an
            // empty comment.
            File.WriteAllText(file, "id,fiscal_year,series,model,comment,db_name,Type_code,max_unit\r\n1,2019,M1,\"室外,機\",c,db1,5,16\r\n2,2020,M1,MA,c,db2,,32\r\n3,2020,M2,MB,,db3,1,8\r\n", ShiftJis);

            Assert.True((bool)Call("dbFileRead", file));
            IList rows = LastModelList();
            // Only rows 1 and 2 are kept: row 3, with its empty comment, is the incomplete one and
            // is skipped, while the empty Type_code in row 2 does not drop it.
            Assert.Equal(2, rows.Count);
            // The comma inside the quotes becomes a space, Type_code 5 is kept as a byte and
            // max_unit reads 16.
            Assert.Equal(new object[] { "室外 機", (byte)5, 16 }, new[] { Get(rows[0], "getModel"), Get(rows[0], "getType_code"), Get(rows[0], "getMax_unit") });
            // Row 2's empty Type_code reads as 0xFF.
            Assert.Equal(new object[] { "db2", (byte)0xFF, 32 }, new[] { Get(rows[1], "getDb_name"), Get(rows[1], "getType_code"), Get(rows[1], "getMax_unit") });
        }

        [Fact]
        public void ListWithoutTypeCodeColumnReadsSevenFieldRows()
        {
            string file = Path.Combine(NewDir(), "model_db.$$$");
            File.WriteAllText(file, "id,fiscal_year,series,model,comment,db_name,max_unit\r\n1,2019,M1,MA,標準,db1,16\r\n", ShiftJis);

            Assert.True((bool)Call("dbFileRead", file));
            // Without a Type_code column each row's code is 0xFF and max_unit is taken from the
            // seventh field.
            Assert.Equal(new object[] { "MA", (byte)0xFF, 16 }, new[] { Get(LastModelList()[0], "getModel"), Get(LastModelList()[0], "getType_code"), Get(LastModelList()[0], "getMax_unit") });
        }
    }
}
