/*
 * Runs one instance of the launcher, loads the native comModule.dll from the executable's folder
 * and binds its exports to the delegates declared here, then branches on the first command-line
 * argument. For -M it programs the USB UART EEPROM with TXD not inverted and loads four regional
 * model databases into g_modelDB before showing the M-series forms. For -P it programs TXD
 * inverted, holds the DLL in its wait state around comMain and a power notice, then runs the
 * P-series form. EEPROM programming runs an external command-line tool located through the
 * registry: one scan, then a piped batch that programs a generated XML file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;
using comModule;
using Byte = System.Byte;

namespace comModule {
	static class Program {

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern bool FreeLibrary(IntPtr hModule);

		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = false, SetLastError = true)]
		internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

		/// <summary>
		/// Written to the working directory rather than modulePath, and deleted after the
		/// programming batch whether or not it succeeded.
		/// </summary>
		const string FTPROG_XML_FILE = "FT_Prog.xml";
		/// <summary>
		/// Opened under HKEY_LOCAL_MACHINE; the key's default value holds the tool's folder, and
		/// FTPROG_DEFAULT_FOLDER is used when that value is absent.
		/// </summary>
		const string FTPROG_REGISTORY_KEY = @"Software\FTDI\FT_Prog";
		const string FTPROG_DEFAULT_FOLDER = @"C:\Program Files\FTDI\FT_Prog";
		/// <summary>
		/// Starts with a backslash because it is appended directly to the folder string.
		/// </summary>
		const string FTPROG_PROCESS_NAME = @"\FT_Prog-CmdLine.exe";

		public const string COUNTRY_NAME_USA = "USA";
		public const string COUNTRY_NAME_EUROPE = "Europe";
		public const string COUNTRY_NAME_AUSTRALIA = "Australia";
		public const string COUNTRY_NAME_ASIA = "Asia";
		/// <summary>
		/// Temporary CSV that restoreModelFile reads from modulePath after the DLL restore call and
		/// then deletes, once per region.
		/// </summary>
		const string DBFILE_MODEL = @"\model_db.$$$";
		/// <summary>
		/// Values of g_series, also passed as the first argument to comMain.
		/// </summary>
		public const int P_SERIES = 0;
		public const int M_SERIES = 1;

		/// <summary>
		/// Selects the TXD element written by makeXml: INVERT_TXD writes true, any other value
		/// writes false.
		/// </summary>
		private const int NON_INVERT_TXD = 0;
		private const int INVERT_TXD = 1;

		/// <summary>
		/// One inner list per successful restoreModelFile call, in the order USA, Europe,
		/// Australia, Asia.
		/// </summary>
		public static List<List<T_modelDB>> g_modelDB = new List<List<T_modelDB>>();
		/// <summary>
		/// Counts data rows parsed across all regions and is never reset.
		/// </summary>
		public static int g_counter = 0;
		public static int g_series = P_SERIES;
		public static int g_comPort = 0;

		/// <summary>
		/// Holds one parsed CSV data row; fields can only be assigned through set. Type_code is
		/// 0xFF when the row has no Type_code column or an empty one.
		/// </summary>
		public struct T_modelDB {
			private string modelName;
			private string seriesName;
			private string db_name;
			private Byte Type_code;
			private int max_unit;

			public void set(string m, string s, string db, Byte t, int munit) {
				this.modelName = m;
				this.seriesName = s;
				this.db_name = db;
				this.Type_code = t;
				this.max_unit = munit;
			}

			public string getModel() {
				return this.modelName;
			}

			public string getSeries() {
				return this.seriesName;
			}

			public string getDb_name() {
				return this.db_name;
			}

			public byte getType_code() {
				return this.Type_code;
			}
			public int getMax_unit() {
				return this.max_unit;
			}
		}

		/**
		 * モジュール異常終了用
		 */
		public delegate int abortRequest();

		/**
		 * モジュール実行用
		 */
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int comMain(int series, string modulePath, string dbname, int comPort, string dbFilePath,int max_unit);

		/**
		 * 通信ステータスの問い合わせ用
		 */
		public delegate int getCommStatus();

		/**
		 * マスターメインスレッドの開始
		 */
		public delegate int mailSlotMain();
		
		/// <summary>
		/// Bound in restoreModelFile; its return value is ignored there, and success is judged only
		/// by whether model_db.$$$ exists afterwards.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int F_ramchk_modeldb_restoreCippe(string modulePath, string modelDatabase);

		/// <summary>
		/// Called with -1 before comMain and with 0 after the power notice dialog closes, only on
		/// the P-series path.
		/// </summary>
		public delegate int setInitializeCompleteWait(int param);

		public static string modulePath;

		[STAThread]
		static void Main() {
			const string modulename = "comModule";
			const string comModuleDLL_FILENAME = @"\comModule.dll";
			// Named mutex shared across processes; owning it marks this process as the running
			// instance.
			Mutex mu = new Mutex(false, modulename + "_mutex");
			bool hasHandle = false;
			try {
				Boolean retry_flag = false;
				do {
					try {
						// A zero timeout returns at once, reporting whether the mutex was
						// acquired.
						hasHandle = mu.WaitOne(0, false);
					}
					catch (AbandonedMutexException e) {
						//AbandonedMutexException は多重起動の意味では正、
						//ハンドルの取得はできる。
						hasHandle = true;
					}
					// Another instance holds the mutex, so one other process with this executable
					// name is terminated and the loop waits a second and tries again; if the
					// second attempt also fails, it terminates again and Main returns without
					// running anything.
					if (hasHandle == false) {
						//comModuleのDLLをロードする。
						LoadLibrary(modulePath + comModuleDLL_FILENAME);
						//起動中のcomModule.exeのプロセスを強制終了する。
						abortForceProcess(modulename + ".exe");
						Thread.Sleep(1000);
						if (retry_flag) return;
						retry_flag = true;
					}
				} while (hasHandle == false);
				Program.mainPorcedure();
			}
			finally {
				// ReleaseMutex throws when the mutex is not owned, so release happens only after a
				// successful acquire.
				if (hasHandle) {
					mu.ReleaseMutex();
				}
				mu.Close();
			}
		}

		private static void mainPorcedure() {
			// Element 0 is the program path, so [1] is the series switch and [2] the COM port
			// number.
			string[] clArg = Environment.GetCommandLineArgs();
            const string comModuleDLL_FILENAME = @"\comModule.dll";

			modulePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // LoadLibrary on an already loaded module returns the same handle, so the later loads
            // in restoreModelFile resolve exports from this same DLL instance.
            IntPtr hModule = LoadLibrary(modulePath + comModuleDLL_FILENAME);

			comMain comMain = (comModule.Program.comMain)Marshal.GetDelegateForFunctionPointer(GetProcAddress(hModule, "comMain"), typeof(comModule.Program.comMain));
			mailSlotMain mailSlotMain = (comModule.Program.mailSlotMain)Marshal.GetDelegateForFunctionPointer(GetProcAddress(hModule, "mailSlotMain"), typeof(comModule.Program.mailSlotMain));
			abortRequest abortRequest = (comModule.Program.abortRequest)Marshal.GetDelegateForFunctionPointer(GetProcAddress(hModule, "abortRequest"), typeof(comModule.Program.abortRequest));
			setInitializeCompleteWait setInitializeCompleteWait = (comModule.Program.setInitializeCompleteWait)Marshal.GetDelegateForFunctionPointer(GetProcAddress(hModule, "setInitializeCompleteWait"), typeof(comModule.Program.setInitializeCompleteWait));

			// スレッド起動
			mailSlotMain();
			// Fewer than two user arguments: the DLL is asked to abort, and the method waits one
			// second before returning.
			if (clArg.Length < 3) {
				// 引数が足りない
				abortRequest();
				Thread.Sleep(1000);
				return;
			}

			// -M requires EEPROM programming and all four regional databases to succeed; the first
			// failure aborts before any form opens.
			if (clArg[1] == "-M") {
				g_series = M_SERIES;
				if (execFT_Prog(NON_INVERT_TXD) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
				//db取得
				if (restoreModelFile(COUNTRY_NAME_USA) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
				if (restoreModelFile(COUNTRY_NAME_EUROPE) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
				if (restoreModelFile(COUNTRY_NAME_AUSTRALIA) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
				if (restoreModelFile(COUNTRY_NAME_ASIA) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
			}
			else if (clArg[1] == "-P") {
				// -P programs TXD inverted and loads no model database; any other switch skips
				// both branches and leaves g_series at its initial P_SERIES.
				g_series = P_SERIES;
				if (execFT_Prog(INVERT_TXD) == false) {
					abortRequest();
                    Thread.Sleep(1000);
					return;
				}
			}

			// The port comes from the second argument and is passed unchanged to comMain.
			g_comPort = int.Parse(clArg[2]);

			// P-series order: enter the DLL wait (-1), pause five seconds, call comMain with empty
			// database name and path and max_unit 0, show the power notice modally, release the
			// wait (0), then run the main form.
			if (g_series == P_SERIES) {
				setInitializeCompleteWait(-1);//待機開始
				Thread.Sleep(5000);
				comMain(g_series, modulePath, "", g_comPort, "", 0);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				PPowerNotice powerNotice = new PPowerNotice();
				powerNotice.ShowDialog();
				powerNotice.Dispose();
				setInitializeCompleteWait(0);//待機解除
				Application.Run(new Pseries());
			}

			// Mseries is shown modelessly; selectModel is the main form, and closing it ends the
			// message loop.
			if (g_series == M_SERIES) {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Mseries mseries = new Mseries();
				mseries.Show();
				Application.Run(new selectModel());
			}
		}

		/// <summary>
		/// For Europe the DLL receives "Europe_TMODEL.dat". The temporary file is deleted whether
		/// parsing succeeded or not; when it is missing, dbFileRead reports failure and File.Delete
		/// does nothing.
		/// </summary>
		private static bool restoreModelFile(string countryName) {
			const string comModuleDLL_FILENAME = @"\comModule.dll";
            IntPtr hModule = LoadLibrary(modulePath + comModuleDLL_FILENAME);
			F_ramchk_modeldb_restoreCippe restoreModelFunc = (F_ramchk_modeldb_restoreCippe)Marshal.GetDelegateForFunctionPointer(GetProcAddress(hModule, "F_ramchk_modeldb_restoreCippe"), typeof(F_ramchk_modeldb_restoreCippe));
			restoreModelFunc(modulePath, countryName + "_TMODEL.dat");
			bool retF = dbFileRead(modulePath + DBFILE_MODEL);
			File.Delete(modulePath + DBFILE_MODEL);
			return retF;
		}

        /// <summary>
        /// Reads a Shift_JIS CSV whose first line is a header and appends one list to g_modelDB. If
        /// the seventh header field is exactly Type_code, data rows carry that column between
        /// db_name and max_unit; otherwise rows have seven fields and Type_code is stored as 0xFF.
        /// </summary>
        private static bool dbFileRead(string dbfile) {
			string readLine;
			List<T_modelDB> modelDB_countryBased = new List<T_modelDB>();
			if(!(File.Exists(dbfile))) {
				DatabaseError DatabaseError = new DatabaseError();
				DatabaseError.ShowDialog();
				DatabaseError.Dispose();
				return false;
			}

			StreamReader dbReader = new StreamReader(dbfile, System.Text.Encoding.GetEncoding("shift_jis"));
			readLine = dbReader.ReadLine();//見出し行読み飛ばし
            // Zero only on an exact match; indexing [6] needs at least seven comma-separated
            // header fields.
            int tgtfile = String.Compare("Type_code",readLine.Split(',')[6]);
			while ((readLine = dbReader.ReadLine()) != null) {
				//データ行取得
				if (readLine.IndexOf("\"") != -1) {
					readLine = cobertString(readLine);
				}
                Match dataString;
                Byte type_code;
                if (tgtfile!=0) { 
                    // Every field before max_unit needs at least one non-comma character, so a row
                    // with an empty field there is skipped.
                    dataString = Regex.Match(readLine, "(?<id>[0-9]+),(?<fiscal_year>[^,]+),(?<series>[^,]+),(?<model>[^,]+),(?<comment>[^,]+),(?<db_name>[^,]+),(?<max_unit>[0-9]+)");
				    type_code = 0xFF;
                    if (dataString.Length == 0) {
                        continue;

                    }
                } else {
                    // Example row 1,FY,S,M,c,db,3,8 gives Type_code 3 and max_unit 8;
                    // Convert.ToByte throws when the Type_code text is not a number from 0 to 255.
                    dataString = Regex.Match(readLine, "(?<id>[0-9]+),(?<fiscal_year>[^,]+),(?<series>[^,]+),(?<model>[^,]+),(?<comment>[^,]+),(?<db_name>[^,]+),(?<Type_code>[^,]+),(?<max_unit>[0-9]+)");
                    if (dataString.Length != 0) {
					    type_code = Convert.ToByte(dataString.Result("${Type_code}"),10);
				    } else {
                        // Fallback for an empty Type_code column, seen as two adjacent commas; the
                        // stored code becomes 0xFF.
                        dataString = Regex.Match(readLine, "(?<id>[0-9]+),(?<fiscal_year>[^,]+),(?<series>[^,]+),(?<model>[^,]+),(?<comment>[^,]+),(?<db_name>[^,]+),,(?<max_unit>[0-9]+)");
					    type_code = 0xFF;
					    if (dataString.Length == 0) continue;
				    }
                }
				T_modelDB _modelDB = new T_modelDB();
				_modelDB.set(dataString.Result("${model}"), dataString.Result("${series}"), dataString.Result("${db_name}"), type_code, int.Parse(dataString.Result("${max_unit}")));
				modelDB_countryBased.Add(_modelDB);
				g_counter++;

			}
			dbReader.Close();
			// Added even when no row matched, so each restored region contributes exactly one
			// list.
			g_modelDB.Add(modelDB_countryBased);

			return true;
		}

		/// <summary>
		/// Strips double quotes and replaces each comma inside a quoted span with a space.
		/// Characters of a span build up in santi and are flushed before the next unquoted
		/// character or at the end. Trace: a,"b,c",d becomes a,b c,d.
		/// </summary>
		private static string cobertString(string str) {
			bool bCobert = false;
			int i;
			string conv = "";
			string santi = "";
			for (i = 0; i < str.Length; i++) {
				if (str.Substring(i, 1) == "\"") {
					if (bCobert == false) {
						bCobert = true;
					}
					else {
						bCobert = false;
					}
				}
				else if (bCobert == true) {
					if (str.Substring(i, 1) == ",") {
						santi = santi + " ";
					}
					else {
						santi = santi + str.Substring(i, 1);
					}
				}
				else {
					conv = conv + santi + str.Substring(i, 1);
					santi = "";
				}
			}
			conv = conv + santi;

			return conv;
		}

		#region プロセスの強制終了
		//---------------------------------------------
		// プロセスの強制終了用のdllインポート
		//---------------------------------------------
		public struct PROCESSENTRY32 {
			/// <summary>
			/// Must be set to the marshalled size of this struct before Process32First, or the call
			/// fails.
			/// </summary>
			public uint dwSize;
			public uint cntUsage;
			public uint th32ProcessID;
			public IntPtr th32DefaultHeapID;
			public uint th32ModuleID;
			public uint cntThreads;
			public uint th32ParentProcessID;
			public Int32 pcPriClassBase;
			public uint dwFlags;
			/// <summary>
			/// Fixed 260-character buffer holding the executable file name of each snapshot entry.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szExeFile;
		}

		/// <summary>
		/// Only Process is passed, which limits the snapshot to the process list.
		/// </summary>
		[Flags]
		private enum SnapshotFlags : uint {
			HeapList = 0x00000001,
			Process = 0x00000002,
			Thread = 0x00000004,
			Module = 0x00000008,
			Module32 = 0x00000010,
			Inherit = 0x80000000,
			All = 0x0000001F,
			NoHeaps = 0x40000000
		}

		private const int INVALID_HANDLE_VALUE = -1;

        [DllImport("kernel32.dll", SetLastError = true)]
		private static extern IntPtr CreateToolhelp32Snapshot(SnapshotFlags dwFlags, uint th32ProcessID);

		[DllImport("kernel32.dll")]
		private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

		[DllImport("kernel32.dll")]
		private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

		[DllImport("kernel32.dll")]
		private static extern Int32 TerminateProcess(IntPtr hProcess, UInt32 uExitCode);

		[DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool CloseHandle(IntPtr handle);

		/**
		 * プロセスの強制終了
		 */
		private static void abortForceProcess(string fullpath) {
			bool ret;
			PROCESSENTRY32 pe32 = new PROCESSENTRY32();

			IntPtr handle = IntPtr.Zero;

			//プロセス格納用のテンポラリオブジェクトを作成する。
			Process target = null;
			Process currentProcess = null;

			// Walks a process snapshot and terminates the first entry whose executable name equals
			// the argument and whose id differs from this process's id, then returns; matching
			// entries with this process's id are passed over.
			currentProcess = Process.GetCurrentProcess();

			//プロセス一覧を作成する。
			handle = CreateToolhelp32Snapshot(SnapshotFlags.Process, 0);

			if (handle.ToInt32() == INVALID_HANDLE_VALUE) {
				throw new System.ComponentModel.Win32Exception(
					Marshal.GetLastWin32Error(),
					"CreateToolhelp32Snapshot failed.");
			}

			pe32.dwSize = (uint)Marshal.SizeOf(typeof(PROCESSENTRY32));

			//起動中プロセス確認が終わるまでループする。
			ret = Process32First(handle, ref pe32);
			while (ret) {
				// Exact, case-sensitive comparison, so "comModule.exe" must match the snapshot
				// name character for character.
				if (fullpath.Equals(pe32.szExeFile)) {
					uint targetProcessId;
					targetProcessId = pe32.th32ProcessID;
					target = System.Diagnostics.Process.GetProcessById((int)targetProcessId);
					if (targetProcessId != (uint)currentProcess.Id)  //自分を終了させないように
					{
						// Exit code 0; only the first matching process is terminated.
						TerminateProcess(target.Handle, 0);
						CloseHandle(handle);
						return;
					}
				}
				ret = Process32Next(handle, ref pe32);
			}
			return;
		}
		#endregion

		#region FT-PROG操作関数
		//---------------------------------------------
		// FT_PROG操作用関数
		//---------------------------------------------
		private static bool execFT_Prog(int invert_txd) {
			string result = "";
			string id = "";
			string devicename = "";
			string xmldata = "";
			// Finds the tool in the registry, requires a scan that lists exactly one device, and
			// writes XML for the scanned chip type with the requested TXD inversion. It then
			// programs device 0 and deletes the XML; each failure shows a dialog and returns
			// false.
			RegistryKey entry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(FTPROG_REGISTORY_KEY, false);
			if (entry == null) {
				ReWriteSoftError ReWriteSoftError = new ReWriteSoftError();
				ReWriteSoftError.ShowDialog();
				ReWriteSoftError.Dispose();
				return false;
			}

			// An empty value name reads the key's default value.
			string ft_prog_folder = (string)entry.GetValue("", FTPROG_DEFAULT_FOLDER);
			entry.Close();

			if (File.Exists(ft_prog_folder + FTPROG_PROCESS_NAME) == false) {
				ReWriteSoftError ReWriteSoftError = new ReWriteSoftError();
				ReWriteSoftError.ShowDialog();
				ReWriteSoftError.Dispose();
				return false;
			}

			if (execCommandLine(ft_prog_folder + FTPROG_PROCESS_NAME, "scan", out result) == false) return false;

			if (getDeviceName(result, ref id, ref devicename)) {
				xmldata = makeXml(devicename,invert_txd);
				StreamWriter ft_progWriter = new StreamWriter(FTPROG_XML_FILE, false, Encoding.Unicode);
				ft_progWriter.WriteLine(xmldata);
				ft_progWriter.Close();

				// Commands are sent on stdin one per line: SCAN, PROG 0 with the XML file, then
				// exit.
				if (batchCommandLine(ft_prog_folder + FTPROG_PROCESS_NAME, "SCAN\nPROG 0 " + FTPROG_XML_FILE + " Cycl 0\nexit", out result) == false){
					File.Delete(FTPROG_XML_FILE);
					return false;
				}
				File.Delete(FTPROG_XML_FILE);
			}
			else {				
				ReWriteSoftError ReWriteSoftError = new ReWriteSoftError();
				ReWriteSoftError.ShowDialog();
				ReWriteSoftError.Dispose();
				return false;
			}

			return true;
		}

		/**
		 * コマンドラインの実行
		 */
		private static bool execCommandLine(string commandLine, string args, out string resultString) {
            // Stdout is read to the end, so this blocks until the tool closes its output; stderr
            // is redirected but never read.
            Process p = Process.Start(new ProcessStartInfo { FileName = commandLine, Arguments = args, CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, RedirectStandardError = true });
			resultString = p.StandardOutput.ReadToEnd();
			p.Close();
			if (-1 != resultString.IndexOf("No devices found")) {
				CableError CableError = new CableError();
				CableError.ShowDialog();
				CableError.Dispose();
				return false;
			}
			int deviceLine;
			// A second occurrence of Device after the first is taken to mean more than one
			// connected device. Output without Device passes this check.
			deviceLine = resultString.IndexOf("Device");
			if (-1 != resultString.IndexOf("Device", deviceLine + 1)) {
				MultiCableError MultiCableError = new MultiCableError();
				MultiCableError.ShowDialog();
				MultiCableError.Dispose();
				return false;
			}
			
			return true;
		}

		/**
		 * 変更ロジック
		 */
		private static bool batchCommandLine(string processPath, string batchCommand, out string resultString) {
			Process p = Process.Start(new ProcessStartInfo {
				FileName = processPath, Arguments = "", CreateNoWindow = true, UseShellExecute = false,
				RedirectStandardOutput = true, RedirectStandardInput = true, RedirectStandardError = true
			});
			StreamWriter stdin = p.StandardInput;
			stdin.AutoFlush = true;
			// The whole batch is written at once and stdin closed, so the tool reaches end of
			// input after exit.
			stdin.Write(batchCommand);
			stdin.Close();
			
			resultString = p.StandardOutput.ReadToEnd();
			p.Close();
			// Success is judged only by this phrase appearing in stdout.
			if (-1 == resultString.IndexOf("programmed successfully")) {
				ReWriteError ReWriteError = new ReWriteError();
				ReWriteError.ShowDialog();
				ReWriteError.Dispose();
				return false;
			}

			return true;
		}

		/**
		 * コマンドラインの出力結果からデバイス名を取得する
		 */
		private static bool getDeviceName(string str, ref string id, ref string deviceName) {
			// Uses the first line with digits, a colon and whitespace; greedy .+ leaves only the
			// last digit to id. For example, "Device 12: X, more" gives id 2 and deviceName X.
			// deviceName runs to the next comma and can cross line breaks.
			Match _match = Regex.Match(str, ".+(?<id>[0-9]+):\\s(?<deviceName>[^,]+)");
			if (_match.Length == 0) return false;
			id = _match.Result("${id}");
			deviceName = _match.Result("${deviceName}");
			return true;
		}

		/**
		 * XMLを作成する
		 */
		private static string makeXml(string devaiceName, int invert_txd)
		{
			// The chip type and product description come from the scanned name, and the serial
			// number is disabled. Only TXD inversion varies, while the other RS232 lines stay
			// uninverted. execFT_Prog writes the XML with Encoding.Unicode to match its utf-16
			// declaration.
			string str_invert_txd ="";
			//反転対象判定
			if (INVERT_TXD == invert_txd) {
				str_invert_txd = "true";
			} else {
				str_invert_txd = "false";
			}
			string ret;
			ret = "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n"
				+ "<FT_EEPROM>\r\n"
				+ "<Chip_Details>\r\n"
				+ "    " + "<Type>" + devaiceName + "</Type>\r\n"
				+ "  </Chip_Details>\r\n"
				+ "  <USB_String_Descriptors>\r\n"
				+ "   <Manufacturer>FTDI</Manufacturer>\r\n"
				+ "   <Product_Description>" + devaiceName + " Basic UART</Product_Description>\r\n"
				+ "   <SerialNumber_Enabled>false</SerialNumber_Enabled>\r\n"
				+ "   <SerialNumber />\r\n"
				+ "   <SerialNumberPrefix>DB</SerialNumberPrefix>\r\n"
				+ "   <SerialNumber_AutoGenerate>true</SerialNumber_AutoGenerate>\r\n"
				+ "  </USB_String_Descriptors>\r\n"
				+ "  <Hardware_Specific>\r\n"
				+ "\r\n"
				+ "    <Invert_RS232_Signals>\r\n"
				+ "      <TXD>"+ str_invert_txd +"</TXD>\r\n"
		        + "      <RXD>false</RXD>\r\n"
				+ "      <RTS>false</RTS>\r\n"
				+ "      <CTS>false</CTS>\r\n"
				+ "      <DTR>false</DTR>\r\n"
				+ "      <DSR>false</DSR>\r\n"
				+ "      <DCD>false</DCD>\r\n"
				+ "      <RI>false</RI>\r\n"
				+ "    </Invert_RS232_Signals>\r\n"
				+ "  </Hardware_Specific>\r\n"
				+ "</FT_EEPROM>";
			return ret;
		}
		#endregion
	}



}
