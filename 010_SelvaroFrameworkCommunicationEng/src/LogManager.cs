/*
 * Provides one shared writer per log name, created lazily under a lock on the dictionary. Each
 * LogOutput opens a UTF-8 file in the program's Log folder on its first written line and appends
 * to it. ChangeLogFile and StopLogOutput close every writer, and the next line written opens a new
 * timestamped file. Nothing is written while IsOutputLog is false, and NotSave outputs go only to
 * Trace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Selvaro.Framework {
	/// <summary> ログ種別（種別ごとに一つのログファイル） </summary>
	public enum LogType {
		Debug,
		PROCESS,
		PROCESS_LOG,
		Process,
		SYSTEM,
		SystemLog,
		EIConverter,
		Mtl,
		File,
		/// <summary> ファイルに保存しない（トレース出力のみ） </summary>
		NotSave,
		MNTLOG,
		MAINTENANCETOOL,
		TestToolCommLog,
		Communication,
		CommLog,
		OpLog,
		Operation,
		Office,
		Logger1,
		IASC_Simple,
		/// <summary> 再接続（ChangeLogFileの理由） </summary>
		Reconnect
	}

	/// <summary> ログ出力インターフェース </summary>
	public interface ILogOutput {
		/// <summary> 1行出力する（LogManager.IsOutputLogがfalseの間は出力しない） </summary>
		void OutputLog(string message);

		/// <summary> バッファ中のログをファイルへ書き出す </summary>
		void ForceOutputLog();
	}

	/// <summary> ログ管理（プログラムフォルダのLogフォルダへ種別ごとにファイル出力） </summary>
	public static class LogManager {
		/// <summary> プロセスログのファイル名先頭 </summary>
		public const string LOG_FILE_PROCESS = "Process";

		/// <summary>
		/// Keyed by file name, so every caller asking for the same name shares one writer.
		/// </summary>
		private static readonly Dictionary<string, LogOutput> outputs = new Dictionary<string, LogOutput>();

		/// <summary>
		/// Appended to the names of files opened after ChangeLogFile. It starts empty.
		/// </summary>
		private static string fileSuffix = string.Empty;

		/// <summary> [RW]ログを出力するか </summary>
		public static bool IsOutputLog { get; set; }

		/// <summary> [R]ログフォルダ </summary>
		public static string GetLogPath {
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
		}

		/// <summary> 種別のログ出力インスタンスを返す </summary>
		public static ILogOutput GetLogOutputInstance(LogType type)
		{
			// Only LogType.NotSave gets trace-only output. Other types log to a file named after
			// the enum value.
			return GetLogOutputInstance(type.ToString(), type == LogType.NotSave);
		}

		/// <summary> ファイル名（拡張子なし）を指定したログ出力インスタンスを返す </summary>
		internal static ILogOutput GetLogOutputInstance(string fileName, bool notSave = false)
		{
			lock (outputs) {
				LogOutput output;
				// The notSave flag of the first request for a name is kept, and later requests
				// reuse that instance.
				if (!outputs.TryGetValue(fileName, out output)) {
					output = new LogOutput(fileName, notSave);
					outputs.Add(fileName, output);
				}
				return output;
			}
		}

		/// <summary> 全ログのファイルを閉じ、以降は理由を付けた新しいファイルへ出力する </summary>
		public static void ChangeLogFile(LogType reason)
		{
			lock (outputs) {
				// The suffix only affects files opened after this point. Closing each writer
				// forces its next line into a new file.
				fileSuffix = "_" + reason;
				foreach (LogOutput output in outputs.Values) {
					output.Close();
				}
			}
		}

		/// <summary> 全ログを書き出してファイルを閉じる </summary>
		public static void StopLogOutput()
		{
			lock (outputs) {
				foreach (LogOutput output in outputs.Values) {
					output.Close();
				}
			}
		}

		private sealed class LogOutput : ILogOutput {
			private readonly string name;
			private readonly bool notSave;
			private StreamWriter writer;

			internal LogOutput(string name, bool notSave)
			{
				this.name = name;
				this.notSave = notSave;
			}

			public void OutputLog(string message)
			{
				// Checked before formatting, so disabled logging costs nothing.
				if (!IsOutputLog) {
					return;
				}
				string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + message;
				if (notSave) {
					System.Diagnostics.Trace.WriteLine(line);
					return;
				}
				lock (this) {
					if (writer == null) {
						Directory.CreateDirectory(GetLogPath);
						// The file name is the log name, the time the file was opened, then the
						// suffix. A new file is created after each Close.
						string path = Path.Combine(GetLogPath, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + fileSuffix + ".log");
						// The file is opened in append mode with UTF-8 encoding.
						writer = new StreamWriter(path, true, Encoding.UTF8);
					}
					writer.WriteLine(line);
				}
			}

			public void ForceOutputLog()
			{
				lock (this) {
					// A log that has written nothing yet has no writer, so there is nothing to
					// flush.
					writer?.Flush();
				}
			}

			internal void Close()
			{
				lock (this) {
					writer?.Dispose();
					// Clearing the writer makes the next OutputLog open a new file.
					writer = null;
				}
			}
		}
	}
}

namespace LogManager {
	// 旧版の名前空間（using LogManager; の参照先）。型はSelvaro.Frameworkにある。
}
