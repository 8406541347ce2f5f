/*
 * Converts the monitoring records stored for one request into time-series text files (CSV, TSV or
 * JSON), and also rebuilds records from a CSV file, appends TSV sections, zips a file with a
 * password and builds batch result texts. The parameter-based Run chooses units and modes,
 * attaches the caller's callbacks to the ProgressChanged and CheckIsCanceled events, and hands off
 * to Runパワーコン. Runパワーコン gets per-unit commands and display tables from GetCommandFromMonitorInfo,
 * writes headers, then walks the range day by day, decoding received rows into display values.
 * MonInfo, IsForceDevelop, _useTables and both events are shared instance state read throughout.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	/// テキストコンバートクラス
	/// </summary>
	public class TextConvert
	{
		#region パブリック定数
		/// <summary>テキストフォーマット</summary>
		public enum TxRxDataOutFormat
		{
			/// <summary>csv</summary>
			Csv = 0,
			/// <summary>tsv</summary>
			Tsv
		}

		/// <summary>コンバートモード</summary>
		public enum ConvertMode
		{
			/// <summary>通常</summary>
			Normal = 0,
			/// <summary>開発</summary>
			Develop
		}

		/// <summary>TSVファイルのセクション</summary>
		public enum TsvSection
		{
			/// <summary>ファイル情報</summary>
			FileInfo = 1,
			/// <summary>ユニット情報</summary>
			UnitInfo = 2,
			/// <summary>接続情報</summary>
			Connection = 3,
			/// <summary>運転項目情報</summary>
			OperationInfo = 4,
			/// <summary>運転データ</summary>
			Operation = 5,
			/// <summary>運転時間</summary>
			TotalTime = 6,
			/// <summary>運転回数</summary>
			OperationNum = 7,
		}

		/// <summary>プログレスハンドラ</summary>
		/// <param name="value">進捗%</param>
		public delegate void Progress(int value);
		#endregion パブリック定数

		#region プライベート定数
		/// <summary>出力バッファの書き出し閾値（容量に対する割合）</summary>
		private const double OUTPUT_THRESH_MARGIN = 0.9;
		/// <summary>DB読込周期</summary>
		private const double OUTPUT_READ_DB_CYCLE = 1440d;
		/// <summary>開示利用タイトル</summary>
		private const string DISCLOSURE_TITLE = "disclosure";
		#endregion プライベート定数

		#region コールバック・キャンセル処理
		/// <summary>キャンセル例外</summary>
		public class CancelException : Exception
		{
			/// <summary>コンストラクタ</summary>
			public CancelException() : base()
			{
			}
		}

		/// <summary>
		/// テキストコンバートパラメータ
		/// </summary>
		public class TextConvertParam
		{
			/// <summary>対象ユニット。未指定（null）の場合は全ユニットが対象</summary>
			public IEnumerable<int> TargetUnits { get; set; }
			/// <summary>開始日。未指定（null）の場合は納入日</summary>
			public DateTime? StartTime { get; set; }
			/// <summary>終了日。未指定（null）の場合は更新日</summary>
			public DateTime? EndTime { get; set; }
			/// <summary>間引き条件。デフォルトは1サイクル毎＝全サイクル出力</summary>
			public int Interval { get; set; } = 1;
			/// <summary>コンバートモード</summary>
			public ConvertMode TxtConvMode { get; set; }
			/// <summary>コールバック（処理進捗）</summary>
			public Action<int> ProgressCallback { get; set; }
			/// <summary>コールバック（処理キャンセルチェック）</summary>
			/// <returns>true=キャンセル</returns>
			public Func<bool> CancelCheckCallback { get; set; }
			/// <summary>停止判定の起動待時間（秒）</summary>
			public int StabilizationWaitTime { get; set; }
			/// <summary>暗号化</summary>
			public bool Encrypt { get; set; }
			/// <summary>パスワード。未指定（IsNullOrEmpty で判定）の場合は既定のパスワード</summary>
			public string Password { get; set; } = "";
			/// <summary>開発モード</summary>
			public bool DevelopMode { get; set; }
		}
		#endregion コールバック・キャンセル処理

		#region プロパティ
		/// <summary>基幹処理ライブラリ</summary>
		protected MainteToolNetLibrary MtNetPack { get; set; }

		/// <summary>特定仕様か</summary>
		private bool IsBrinobexDev { get; set; }

		/// <summary>停止判定の起動待時間（秒）</summary>
		public int StabilizationWaitTime { get; set; }

		/// <summary>要求管理番号</summary>
		private string RequestID { get; set; }

		/// <summary>モニタ情報</summary>
		private MonitorInfoModel MonInfo { get; set; }

		/// <summary>モニタ表示形態</summary>
		private int Edition { get; set; }

		/// <summary>テキストデータで使用するエンコード</summary>
		private Encoding TsvEncode => Encoding.GetEncoding(Strs.kFmtXmlAdd);

		/// <summary>日付フォーマット文字列</summary>
		public static string DateFormat => Resources.TextConvert_016;

		/// <summary>時刻フォーマット文字列</summary>
		public static string TimeFormat => Strs.TimeFmt24_HMS;

		#region App2Text 内部フィールド
		/// <summary>ユニットアドレス、使用するテーブルリスト</summary>
		private Dictionary<int, List<string>> _useTables = new Dictionary<int, List<string>>();
		#endregion App2Text 内部フィールド

		/// <summary>進捗通知イベント</summary>
		public event Progress ProgressChanged;
		/// <summary>コンバート処理中に呼び出す、キャンセル状態をチェックするコールバック</summary>
		/// <returns>true=ユーザーによるキャンセルを受付</returns>
		public event Func<bool> CheckIsCanceled;

		/// <summary>ユーザーのキャンセル要求が行われていたら例外を発行して処理を中断する</summary>
		private void CheckCancelOrThrowCancelException()
		{
			// With no subscriber the null-conditional yields null and the check counts as not
			// cancelled. With several subscribers, a multicast Func<bool> returns only the last
			// handler's result, so only that handler decides.
			if (CheckIsCanceled?.Invoke() ?? false)
				throw new CancelException();
		}

		/// <summary>開発データ利用中かどうか</summary>
		public bool IsForceDevelop { get; set; } = false;
		/// <summary>開示利用時の出力か</summary>
		private bool _isOutDisclosure = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mtNetPack">基幹処理ライブラリ</param>
		/// <param name="edition">モニタ表示形態</param>
		/// <param name="requestID">要求管理番号</param>
		/// <param name="isBrinobexDev">特定仕様</param>
		/// <param name="isOutDisclosure">開示利用出力か</param>
		public TextConvert(MainteToolNetLibrary mtNetPack, int edition, string requestID, bool isBrinobexDev, bool isOutDisclosure = false)
		{
			MtNetPack = mtNetPack;
			Edition = edition;
			RequestID = requestID;
			// MonInfo is loaded once here for the request. GetStartTime, GetEndTime,
			// CheckStartTime and both file-info headers read it later, and InitializeMonitorInfo
			// can replace it with an empty model.
			MonInfo = MtNetPack.DBManager.MonitorInfo.Get(RequestID);
			IsBrinobexDev = isBrinobexDev;
			_isOutDisclosure = isOutDisclosure;
		}
		#endregion プロパティ ---------------------------------

		#region テキストコンバート
		/// <summary>
		/// 指定したパラメータでテキストファイルを出力する
		/// </summary>
		/// <param name="outputFilePath">テキストの出力先パス</param>
		/// <param name="param">テキストコンバートパラメータ</param>
		/// <param name="dataCount">コンバートしたレコード数</param>
		/// <returns>true=正常終了　false=キャンセル</returns>
		public bool Run(string outputFilePath, TextConvertParam param, out int dataCount)
		{
			// Starting at zero means the early return below, and any exception thrown before the
			// inner Run assigns its out value, both report zero converted records.
			dataCount = 0;

			GetTargetUnitsAndModeFromParam(param, out IEnumerable<int> target, out var mode);

			// When no unit passes the table checks, nothing is created and the call still counts
			// as success, with dataCount 0.
			if (!target.Any())
			{
				return true;
			}

			// CreateDirectory does nothing when the folder already exists. It only makes sure the
			// parent of the output file exists before the writer opens it.
			Directory.CreateDirectory(Path.GetDirectoryName(outputFilePath));

			// A null StartTime falls back to MonInfo.StartDateTime and a null EndTime falls back
			// to MonInfo.Updated, so an empty parameter converts everything recorded for the
			// request.
			var start = param.StartTime ?? GetStartTime();
			var end = param.EndTime ?? GetEndTime();
			var baseOutPath = outputFilePath;

			// The wrappers are kept in locals so the exact same delegate instances can be removed
			// from the events in the finally block. A null param or a null callback turns them
			// into no-ops that report "not cancelled".
			Progress progressHandler = i => param?.ProgressCallback?.Invoke(i);
			Func<bool> cancelHandler = () => param?.CancelCheckCallback?.Invoke() == true;

			try
			{
				// Copied before the run because Runパワーコン passes StabilizationWaitTime to
				// EstimateSpurtTemperature when it builds the estimated-temperature column.
				StabilizationWaitTime = param.StabilizationWaitTime;
				ProgressChanged += progressHandler;
				CheckIsCanceled += cancelHandler;
				// GetCommandFromMonitorInfo reads IsForceDevelop when it creates its
				// MonitorCommandGenerator. It has to be set before the inner Run and is reset in
				// finally so later calls on this instance are not affected.
				IsForceDevelop = param.DevelopMode;
				// This path always writes CSV, because the array-based Run passes
				// TxRxDataOutFormat.Csv. param.Interval becomes the thinning filter. For example,
				// Interval 3 keeps cycles 1, 4, 7 and so on.
				Run(target.ToArray(), mode.Select(x => (int)x).ToArray(), start, end, param.Interval, baseOutPath, out dataCount);
			}
			catch (Exception e)
			{
				// Any failure, including cancellation, deletes the partly written output. Errors
				// from the delete itself are swallowed so they cannot hide the original exception.
				try { File.Delete(baseOutPath); } catch { }
				// Cancellation is reported as a false return rather than an exception. Every other
				// exception is rethrown with "throw;", which keeps its stack trace.
				if (e is CancelException)
				{
					return false;
				}
				throw;
			}
			finally
			{
				// Detaching in finally stops handlers from piling up when the same instance runs
				// several conversions. Otherwise a later run would also call earlier callers'
				// progress and cancel functions.
				ProgressChanged -= progressHandler;
				CheckIsCanceled -= cancelHandler;
				IsForceDevelop = false;
			}

			return true;
		}

		/// <summary>
		/// パラメータからユニットとモードを取得する
		/// </summary>
		/// <param name="param">テキストコンバートパラメータ</param>
		/// <param name="targetUnits">対象ユニットのリスト</param>
		/// <param name="targetModes">対象ユニットのコンバートモードのリスト</param>
		private void GetTargetUnitsAndModeFromParam(TextConvertParam param, out IEnumerable<int> targetUnits, out IEnumerable<ConvertMode> targetModes)
		{
			var unit = new List<int>();
			var mode = new List<ConvertMode>();
			// 対象ユニット
			targetUnits = unit;
			// The out parameters point at the local lists straight away, so the units and modes
			// added in the loop are visible to the caller in matching index order.
			targetModes = mode;
			// GetUnitModels filters with the requested TxtConvMode. Which mode is finally used for
			// each unit is decided separately below.
			foreach (var textConverUnitModel in GetUnitModels((int)param.TxtConvMode))
			{
				// A null TargetUnits selects every convertible unit. Addresses the caller lists
				// that are not convertible are ignored, not reported.
				if (param.TargetUnits == null || param.TargetUnits.Contains(textConverUnitModel.Address))
				{
					// DevelopMode overrides TxtConvMode, so a develop request is attempted even
					// when TxtConvMode is Normal.
					var targetMode = param.DevelopMode ? ConvertMode.Develop : param.TxtConvMode;
					// A non-Normal mode is used only if CheckTable finds its table. Otherwise the
					// unit falls back to Normal, and it is dropped if the Normal table is missing
					// too. For example, a develop request for a unit that has only the default
					// table converts that unit as Normal. CheckTable answers true for
					// trend-display units, so those always keep the requested mode.
					if (targetMode != ConvertMode.Normal && CheckTable(textConverUnitModel.Address, (int)targetMode, out string outfileName))
					{
						unit.Add(textConverUnitModel.Address);
						mode.Add(targetMode);
					}
					else
					{
						targetMode = ConvertMode.Normal;
						if (CheckTable(textConverUnitModel.Address, (int)targetMode, out outfileName))
						{
							unit.Add(textConverUnitModel.Address);
							mode.Add(targetMode);
						}
					}
				}
			}
		}

		/// <summary>
		/// コンバート可能なユニットを、指定したモードを考慮して取得する
		/// </summary>
		/// <param name="mode">コンバートモード</param>
		/// <returns>コンバート可能なユニットモデル</returns>
		public TextConverUnitModel[] GetUnitModels(int mode)
		{
			var result = new List<TextConverUnitModel>();
			// Each call recreates the UnitInfoManager entries from the database rows of this
			// request and loads their attributes with FromDB. Later lookups through
			// UnitAttributeInfo by address depend on this having run first.
			foreach (var unitInfoModel in MtNetPack.DBManager.UnitInfo.Get(RequestID))
			{
				MtNetPack.UnitInfoManager.CreateUnit(unitInfoModel.UnitAdrs, unitInfoModel.UnitAttrCode, unitInfoModel.UnitKisyuCode, unitInfoModel.LocationCode);
				MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs].FromDB(unitInfoModel);

				var lib = new OperationMonitorLibrary(MtNetPack, Edition, RequestID);
				var fname = MtNetPack.MonDataFile.GetMonFileName(MtNetPack.UnitAttributeInfo[unitInfoModel.UnitAdrs]);
				// A unit qualifies when its ddp table exists in the mode's directory or in the
				// default directory. Otherwise, if trend display is enabled, it still qualifies
				// when lump monitoring is usable or BCheckMonitorTableFiles succeeds. Units that
				// meet none of these are left out of the result.
				if (MtNetPack.MonDataFile.CheckDdpTable(fname.master, (MonitorTableLoader.TableDirectory)mode) ||
					MtNetPack.MonDataFile.CheckDdpTable(fname.master, MonitorTableLoader.TableDirectory.Default))

				{
					TextConverUnitModel data = new TextConverUnitModel();
					data.Address = unitInfoModel.UnitAdrs;
					data.AttributeName = MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs].AttributeName;
					result.Add(data);
				}
				else if (lib.JudgeTrendDispEnabled(MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs]))
				{
					if (MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs].CanUseLumpMonitor)
					{
						TextConverUnitModel data = new TextConverUnitModel();
						data.Address = unitInfoModel.UnitAdrs;
						data.AttributeName = MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs].AttributeName;
						result.Add(data);
					}
					else
					{
						string aliveTable = "";
						MonitorTableLoader.CheckTableResult checkResult;
						if (MtNetPack.MonDataFile.BCheckMonitorTableFiles(MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs], out aliveTable, out checkResult))
						{
							TextConverUnitModel data = new TextConverUnitModel();
							data.Address = unitInfoModel.UnitAdrs;
							data.AttributeName = MtNetPack.UnitInfoManager.UnitAttributeInfo[unitInfoModel.UnitAdrs].AttributeName;
							result.Add(data);
						}
					}
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// テキストコンバート可能な開始日時を取得する
		/// </summary>
		/// <returns>開始日時</returns>
		public DateTime GetStartTime()
		{
			// Earliest convertible time: the monitoring start stored in MonInfo when the instance
			// was built.
			return MonInfo.StartDateTime;
		}

		/// <summary>
		/// テキストコンバート可能な終了日時を取得する
		/// </summary>
		/// <returns>終了日時</returns>
		public DateTime GetEndTime()
		{
			// Latest convertible time: the update time stored in MonInfo.
			return MonInfo.Updated;
		}

		/// <summary>
		/// WEB継続テキストコンバート可能な開始時間かを判定する
		/// </summary>
		/// <returns>true:OK  false:NG</returns>
		public bool CheckStartTime(DateTime startTime)
		{
			// Adding 999 ms lets a start time truncated to whole seconds still count. For example,
			// with a stored start of 10:00:00.500, a request for 10:00:00.000 passes because
			// 10:00:00.999 is later. The upper bound is inclusive.
			if (startTime.AddMilliseconds(999) >= MonInfo.StartDateTime && startTime <= MonInfo.CurTxDateTimeOrUpdateTime)
				return true;

			return false;
		}

		/// <summary>
		/// 該当ユニットのモード別テーブル有無
		/// </summary>
		/// <param name="adr">ユニットアドレス</param>
		/// <param name="mode">コンバートモード</param>
		/// <param name="outfileName">出力ファイル名</param>
		/// <returns>true:存在する  false:エラー/存在しない</returns>
		public bool CheckTable(int adr, int mode, out string outfileName)
		{
			var rtn = false;
			var lib = new OperationMonitorLibrary(MtNetPack, Edition, RequestID);
			// For trend-display units no ddp table is needed, so the result is true with an empty
			// file name. For the others, the name is the master table name plus the text
			// extension, and the result is whether that table exists in the directory matching the
			// mode number.
			if (lib.JudgeTrendDispEnabled(MtNetPack.UnitInfoManager.UnitAttributeInfo[adr]))
			{
				outfileName = "";
				rtn = true;
			}
			else
			{
				//--- モード別ddpファイル名の取得
				var fname = MtNetPack.MonDataFile.GetMonFileName(MtNetPack.UnitAttributeInfo[adr]);

				//--- 出力ファイル名
				outfileName = fname.master + Strs.kExtTxt;

				//--- 存在チェック
				rtn = MtNetPack.MonDataFile.CheckDdpTable(fname.master, (MonitorTableLoader.TableDirectory)mode);
			}
			return rtn;
		}
		#endregion テキストコンバート

		#region テキストコンバート処理（App2Text レガシー処理）
		/// <summary>
		/// [テキストコンバートツール レガシー処理] 時系列テキストコンバート処理
		/// </summary>
		/// <param name="adrs">テキストコンバート対象機器のアドレス配列</param>
		/// <param name="mode">機器別テキストコンバートモード</param>
		/// <param name="startTime">テキストコンバート開始日時</param>
		/// <param name="endTime">テキストコンバート終了日時</param>
		/// <param name="format">テキストコンバート出力ファイルフォーマット</param>
		/// <param name="fileName">テキストコンバート結果出力ファイルパス</param>
		/// <param name="filter">テキストコンバート間引き条件</param>
		/// <returns>テキストコンバート完了レプートデータ数</returns>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		private int Runパワーコン(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, TxRxDataOutFormat format, string fileName, Func<int, int, bool> filter)
		{
			// The counter i adds the size of each day's filtered record table, and that sum is the
			// method's return value.
			int i = 0;
			string[][] rxCommandAll;
			string[][] rxCommandToAll;
			int lastRecord = -1;
			var spt = default(EstimateSpurtTemperature);

			MonitorDispTbl[][] dspTblAll;
			SortedList<int, string>[] ddpTables;
			// The command locals are passed crosswise: the local rxCommandAll receives the
			// method's fourth output, and that array is the one matched against received rows
			// below. All outputs are indexed like adrs.
			GetCommandFromMonitorInfo(adrs, mode, out rxCommandToAll, out rxCommandAll, out dspTblAll, out ddpTables);

			// ProgressChanged is invoked without a null check, so callers must subscribe before
			// calling. The public Run with a parameter object does this.
			ProgressChanged(5);
			CheckCancelOrThrowCancelException();

			// FileMode.Create truncates an existing file. The writer uses the encoding named by
			// Strs.kFmtFileSys, unlike the TsvEncode used when the TSV is appended to later.
			using (var stw = new StreamWriter(File.Open(fileName, FileMode.Create), Encoding.GetEncoding(Strs.kFmtFileSys)))
			{
				// Both header builders fill titleList through CreateTextFileTableHeader. That list
				// fixes the column order used for every data row written below.
				var strData = format == TxRxDataOutFormat.Tsv ?
					CreateTextNoatSaveTableHeader(adrs, dspTblAll, ddpTables, out var titleList) :
					CreateTextHeader(adrs, dspTblAll, ddpTables, out titleList);

				// The file-info block comes before the item header. The TSV version needs
				// titleList so it can print each unit's item count.
				stw.Write(format == TxRxDataOutFormat.Tsv ? CreateTextFileInfoHeader(adrs, titleList) : makeFileHeader(adrs));
				stw.Write(strData);

				ProgressChanged(10);
				CheckCancelOrThrowCancelException();

				var stb = new StringBuilder();

				//対象日時
				var targetDate = startTime;

				//取得MAXレコード
				int maxRecord = MtNetPack.DBManager.TxRxData.GetMaxRecordNumber(RequestID);
				lastRecord = -1;
				int cycleCount = 0;
				int prevRecordNo = -1;
				// The number of iterations is whole days plus one, with each window starting at
				// startTime plus k days. For example, a range of 1 day 23 hours gives Days = 1 and
				// so two windows, which start at startTime and at startTime plus one day.
				for (int k = 0; k < (endTime - startTime).Days + 1; k++)
				{

					//受信詳細テーブルから検索に引っ掛かるレコードを取り出す
					var tmpStartTime = targetDate;
					// targetDate moves ahead one day, so the next window starts exactly where this
					// one ended.
					targetDate = tmpStartTime.AddDays(1);
					var records = MtNetPack.DBManager.TxRxData.Get(RequestID, tmpStartTime, targetDate, adrs);

					var dataList = new List<TextConvertDataModel>();

					if (records.Count > 0)
					{
						//検索遅延の影響でサイクル番号、下書ヘッダが変わる場合があるので対応
						var recordTable = new SortedList<int, List<TxRxDataModel>>();
						// cycleCount grows whenever the record number changes between consecutive
						// rows. prevRecordNo survives across days, so a cycle split over two
						// windows is not counted twice. The filter receives the running cycle
						// count and the record number.
						foreach (var record in records)
						{
							if (prevRecordNo != record.MoniRecordNo)
								cycleCount++;
							prevRecordNo = record.MoniRecordNo;
							if (filter(cycleCount, record.MoniRecordNo))
							{
								// SortedList keeps the cycles in ascending record-number order
								// whatever order the database returns the rows in, which the
								// lastRecord test below depends on.
								if (!recordTable.ContainsKey(record.MoniRecordNo))
									recordTable.Add(record.MoniRecordNo, new List<TxRxDataModel>());
								recordTable[record.MoniRecordNo].Add(record);
							}
						}
						i += recordTable.Count;

						// Only record numbers above lastRecord are written. A cycle already
						// written from the previous day's window, for example one straddling the
						// boundary, is therefore not repeated.
						recordTable.Keys.ToList().FindAll(x => x > lastRecord).ForEach(a =>
						{
							DateTime txTime = DateTime.MinValue;
							// A fresh slot array is made for every cycle. Commands not received in
							// this cycle stay null when they are passed to Analyze.
							string[][] rxDataDB = new string[rxCommandAll.GetLength(0)][];
							for (int x = 0; x < rxCommandAll.GetLength(0); x++)
								rxDataDB[x] = new string[rxCommandAll[x].Length];

							//レーコードリストを使って、アドレスとコマンドで並び替え下書テーブルのエリアに上書きする
							recordTable[a].ForEach(c =>
							{
								// Header rows carry the cycle's transmit time. The last header in
								// the group wins, and a cycle with no header keeps
								// DateTime.MinValue.
								if (IsHeader(c))
								{
									txTime = c.TxDateTime;
								}
								else
								{
									// Rows from addresses outside adrs are ignored.
									var index = Array.IndexOf(adrs, c.UnitAdrs);
									if (index > -1)
									{
										//サイクル包含住所探索
										for (int x = 0; x < rxCommandAll[index].Length; x++)
										{
											// This compares the first l characters, where l is the
											// length of the expected command. Strings.Left returns
											// the whole string when it is shorter. So expected
											// "AB" matches received "AB12", and only the first
											// matching slot is filled.
											var l = rxCommandAll[index][x].Length;
											if (Microsoft.VisualBasic.Strings.Left(rxCommandAll[index][x], l) == Microsoft.VisualBasic.Strings.Left(c.HDCMOP, l))
											{
												rxDataDB[index][x] = c.HDCMOP;
												break;
											}
										}
									}
								}
							});

							//コマンドから表示エリアへ文字表示アイテムをコマンドから変換する
							for (int x = 0; x < adrs.Length; x++)
							{
								// Analyze writes decoded values into the shared dspTblAll arrays
								// by ref. Those arrays are reused for every cycle, so each row's
								// values must be copied out before the next cycle is analysed.
								MonitorCommandAnalyzer.Analyze(rxDataDB[x], rxCommandAll[x], MtNetPack.MonDataFile.MonConvTbl, ref dspTblAll[x], MtNetPack.ValueDispType);
							}

							var txt = new TextConvertDataModel();
							txt.Record = a;
							txt.txTime = txTime;
							var list = new List<string>();
							foreach (var textConvertDataTitleModel in titleList)
							{
								int j1 = Array.IndexOf(adrs, textConvertDataTitleModel.Adress);
								// The estimated-temperature column has DispTblPos equal to the
								// table length, past its end. Its value is therefore calculated
								// here and never read from the display table.
								if (textConvertDataTitleModel.ItemName == EstimateSpurtTemperature.Caption)
								{
									string s = default;

									// The estimator is built once per call, from a separate
									// OperationMonitorLibrary loaded from the database with lump
									// monitoring and with mode 0 commands for every unit. It is
									// reused for all later rows.
									if (spt == null)
									{
										OperationMonitorLibrary operation1 = new OperationMonitorLibrary(MtNetPack, Edition, RequestID);

										operation1.SetMonitorInfoFromDB();
										operation1.SetLumpMonitor();

										GetCommandFromMonitorInfo(operation1.UnitAddress, Enumerable.Repeat(0, operation1.UnitAddress.Count()).ToArray(), out var x1, out var x2, out var x3, out var x4);
										operation1.SetMonitorComamnds(x1, x2, x3);
										spt = new EstimateSpurtTemperature(MtNetPack, operation1, StabilizationWaitTime);
									}

									// The "no temperature" text stays unless the unit is one the
									// estimator calculates, the calculation succeeds, and the
									// cycle time is outside the unit's stabilization wait.
									s = Resources.TxtConvertNoneTemp;

									if (spt.IsCalcUnit(textConvertDataTitleModel.Adress))
									{
										if (spt.Calc(dspTblAll[j1], out double result))
										{
											if (!spt.IsStabilizationWaiting(textConvertDataTitleModel.Adress, txt.txTime))
											{
												s = result.ToString(EstimateSpurtTemperature.DecFormat);
											}
										}
									}

									list.Add(s);
								}
								else
								{
									// Ordinary columns read the value at the title's DispTblPos in
									// its unit's table. j1 is found from the title's address, in
									// adrs order.
									list.Add(dspTblAll[j1][textConvertDataTitleModel.DispTblPos].ItemValue);
								}
							}

							txt.Values = list.ToArray();

							dataList.Add(txt);

							// Keys are visited in ascending order, so after the loop lastRecord
							// holds the highest record written so far.
							lastRecord = a;
						});
					}

					stb = new StringBuilder();
					// A new StringBuilder has the default capacity of 16 characters, which puts
					// this threshold at 14. Nearly every row therefore triggers a write below.
					int outputThreshold = (int)(stb.Capacity * OUTPUT_THRESH_MARGIN);

					//メモリに溜まったら出力
					dataList.ForEach(x =>
					{
						//行ごとにテキストで保存する
						//YYYY/MM/DD,hh:mm:ss,cycle,v1,v2,v3…

						if (format == TxRxDataOutFormat.Tsv)
						{
							//レコードNO
							//日付
							//サイクルNO
							stb.Append(string.Format(Resources.TextConvert_Report_005_Contents, x.Record, x.txTime)).Append(Strs.TAB);
						}
						else
						{
							//YYYY/MM/DD
							//HH:MM:SS
							//サイクルNO
							stb.Append(x.txTime.ToString(DateFormat)).Append(Strs.kCmt);
							stb.Append(x.txTime.ToString(Strs.TimeFmt24_HMS)).Append(Strs.kCmt);
							stb.Append(x.Record).Append(Strs.kCmt);
						}

						for (int j = 0; j < x.Values.Length; j++)
						{
							// Every value, including the last one, is followed by a separator, so
							// each row ends with a separator before the line break.
							stb.Append(x.Values[j]).Append(format == TxRxDataOutFormat.Tsv ? Strs.TAB : Strs.kCmt);
						}
						stb.AppendLine();
						if (stb.Length >= outputThreshold)
						{
							//保存処理
							stw.Write(stb.ToString());

							stb = new StringBuilder();
							// The threshold is recomputed from the new builder, so it stays at 90
							// % of its capacity.
							outputThreshold = (int)(stb.Capacity * OUTPUT_THRESH_MARGIN);
						}
					});
					// Rows still buffered below the threshold are flushed at the end of each day,
					// so nothing carries over to the next window.
					stw.Write(stb.ToString());

					// Progress runs from 20 toward 100 in steps of the completed day fraction. For
					// example, with 4 days the calls report 20, 40, 60 and 80, followed by the
					// final 100.
					ProgressChanged(20 + (int)(k / (double)((endTime - startTime).Days + 1) * 80));
					CheckCancelOrThrowCancelException();
				}
				ProgressChanged(100);     //完了
			}
			return i;
		}

		/// <summary>
		/// [テキストコンバートツール レガシー処理] JSON形式での時系列テキストコンバート処理
		/// </summary>
		/// <param name="adrs">テキストコンバート対象機器のアドレス配列</param>
		/// <param name="mode">機器別テキストコンバートモード</param>
		/// <param name="startTime">テキストコンバート開始日時</param>
		/// <param name="endTime">テキストコンバート終了日時</param>
		/// <param name="fileName">テキストコンバート結果出力ファイルパス</param>
		/// <param name="filter">テキストコンバート間引き条件</param>
		/// <returns>テキストコンバート完了レプートデータ数</returns>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		private int Runパワーコン(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, string fileName, Func<int, int, bool> filter)
		{
			int i = 0, lastRecord;
			string[][] rxCommandAll;
			string[][] rxCommandToAll;
			MonitorDispTbl[][] dspTblAll;
			SortedList<int, string>[] ddpTables;
			GetCommandFromMonitorInfo(adrs, mode, out rxCommandToAll, out rxCommandAll, out dspTblAll, out ddpTables);

			// These master table names become the CommandId of items when a unit's display table
			// has no named items.
			string[] mdpTbIds = adrs.Select(a => MtNetPack.MonDataFile.GetMonFileName(MtNetPack.UnitAttributeInfo[a]).master).ToArray();
			// The whole JSON document is built in memory and written only once, after every day
			// has been processed.
			MaintenanceDataModel jsonData = new MaintenanceDataModel();
			foreach (var a in adrs)
			{
				var d = new MaintenanceDataModel.MaintenanceDataUnitInfoModel(MtNetPack.UnitAttributeInfo[a]);
				jsonData.MonitorData.Units.Add(d);
			}
			ProgressChanged(10);
			CheckCancelOrThrowCancelException();

			//取得MAXレコード
			int maxRecord = MtNetPack.DBManager.TxRxData.GetMaxRecordNumber(RequestID);
			lastRecord = -1;
			int cycleCount = 0;
			int prevRecordNo = -1;
			int k;
			int dataDayLange = (endTime - startTime).Days + 1;
			// k is 1-based here, so each window starts at startTime plus k-1 days and spans one
			// day.
			for (k = 1; k <= dataDayLange; k++)
			{

				//受信詳細テーブルから検索に引っ掛かるレコードを取り出す
				var dataList = new List<TextConvertDataModel>();

				var tmpStartTime = startTime.AddDays(k - 1);
				var tmpEndTime = tmpStartTime.AddDays(1);
				var records = MtNetPack.DBManager.TxRxData.Get(RequestID, tmpStartTime, tmpEndTime, adrs);

				if (records.Count > 0)
				{
					//検索遅延の影響でサイクル番号、下書ヘッダが変わる場合があるので対応
					var recordTable = new SortedList<int, List<TxRxDataModel>>();
					foreach (var record in records)
					{
						if (prevRecordNo != record.MoniRecordNo)
							cycleCount++;
						prevRecordNo = record.MoniRecordNo;
						if (filter(cycleCount, record.MoniRecordNo))
						{
							if (!recordTable.ContainsKey(record.MoniRecordNo))
								recordTable.Add(record.MoniRecordNo, new List<TxRxDataModel>());
							recordTable[record.MoniRecordNo].Add(record);
						}
					}
					i += recordTable.Count;

					int cntRec = 1;
					var lastRecNo = recordTable.Keys.ToList().FindAll(x => x > lastRecord);
					var allCnt = lastRecNo.Count;
					lastRecNo.ForEach(a =>
					{
						// Progress and cancellation are checked on every 10th cycle and on the
						// day's last cycle. For example, with 2 days, half of day 1 reports 20 +
						// 0.5 × (0.5 × 80) = 40, and the end of day 2 reports 100.
						if (cntRec % 10 == 0 || cntRec == allCnt)
						{
							ProgressChanged(20 + (int)(k / (double)dataDayLange * (cntRec / (double)allCnt * 80)));
							CheckCancelOrThrowCancelException();
						}

						DateTime txTime = DateTime.MinValue;
						string[][] rxDataDB = new string[rxCommandAll.GetLength(0)][];
						for (int x = 0; x < rxCommandAll.GetLength(0); x++)
							rxDataDB[x] = new string[rxCommandAll[x].Length];

						//レーコードリストを使って、アドレスとコマンドで並び替え下書テーブルのエリアに上書きする
						recordTable[a].ForEach(c =>
						{
							if (IsHeader(c))
							{
								txTime = c.TxDateTime;
							}
							else
							{
								var index = Array.IndexOf(adrs, c.UnitAdrs);
								if (index > -1)
								{
									//サイクル包含住所探索
									for (int x = 0; x < rxCommandAll[index].Length; x++)
									{
										var l = rxCommandAll[index][x].Length;
										if (Microsoft.VisualBasic.Strings.Left(rxCommandAll[index][x], l) == Microsoft.VisualBasic.Strings.Left(c.HDCMOP, l))
										{
											rxDataDB[index][x] = c.HDCMOP;
											break;
										}
									}
								}
							}
						});

						//コマンドから表示エリアへ文字表示アイテムをコマンドから変換する
						for (int x = 0; x < adrs.Length; x++)
						{
							MonitorCommandAnalyzer.Analyze(rxDataDB[x], rxCommandAll[x], MtNetPack.MonDataFile.MonConvTbl, ref dspTblAll[x], MtNetPack.ValueDispType);
						}

						var cycle = new MaintenanceDataModel.MaintenanceDataCycleModel();
						cycle.Date = txTime;
						for (int j = 0; j < adrs.Length; j++)
						{
							var unitData = new MaintenanceDataModel.MaintenanceDataCycleModel.UnitModel()
							{
								Address = adrs[j],
								Items = new List<MaintenanceDataModel.MaintenanceDataItemModel>()
							};
							MonitorCommandAnalyzer.Analyze(rxDataDB[j], rxCommandAll[j], MtNetPack.MonDataFile.MonConvTbl, ref dspTblAll[j], MtNetPack.ValueDispType);
							var j2 = 1;
							var jsonModelOutAll =
								$"{MtNetPack.UnitAttributeInfo[adrs[j]].TableAttributeName}{MtNetPack.UnitAttributeInfo[adrs[j]].WriteSts_TypeName}_";
							// A table counts as set when at least one entry has an item name. In
							// that case each entry is written as its own item, with a CommandId
							// built from the table attribute name, the write status and the
							// conversion table file number.
							var isDspTblSetted =
								dspTblAll[j].Any() && dspTblAll[j].Any(x => !string.IsNullOrEmpty(x.ItemName));

							foreach (var i2 in dspTblAll[j])
							{
								// Without names, items come from the ddp table. j2 walks its
								// 1-based keys and takes the display entry at key minus one. For
								// example, keys {2, 5} give entries 1 and 4, named by the ddp
								// values and numbered 1 and 2.
								var dspI2 = isDspTblSetted ? i2 : dspTblAll[j][ddpTables[j].Keys[j2 - 1] - 1];
								var items = unitData.Items;
								var item = new MaintenanceDataModel.MaintenanceDataItemModel()
								{
									CommandId = isDspTblSetted ? jsonModelOutAll + i2.ConvTableFileNo : mdpTbIds[j],
									ItemNo = isDspTblSetted ? i2.ItemNo : j2,
									Name = isDspTblSetted ? i2.ItemName : ddpTables[j].Values[j2 -1],
									Value = i2.DispType != MonitorDispTbl.DispTypes.Error ? dspI2.ItemValue?.Trim() ?? "" : Strs.HYPHEN,
									Value_Org = i2.DispType != MonitorDispTbl.DispTypes.Error ? dspI2.ItemValue2?.Trim() ?? "" : Strs.HYPHEN,
									Unit = (int)MaintenanceDataModel.ConvertUnitType(TrsDispDataMethod.GetDBDispPattern(dspI2.DatLen, dspI2.TrsPtn, dspI2.DspTblNo)),
									Display = dspI2.DspTblNo,
									Trans = dspI2.TrsPtn
								};
								items.Add(item);
								j2++;
								// Once every ddp key has been used, the loop stops, even if the
								// display table has more entries.
								if (!isDspTblSetted && j2 > ddpTables[j].Count)
								{
									break;
								}
							}

							cycle.Units.Add(unitData);
						}

						jsonData.MonitorData.Cycles.Add(cycle);

						lastRecord = a;
						cntRec++;
					});
				}
			}

			// The file is written before the last cancellation check. A cancel detected here
			// leaves the written file in place unless the caller deletes it.
			File.WriteAllText(fileName, jsonData.ContentToString());
			CheckCancelOrThrowCancelException();

			ProgressChanged(100);     //完了
			return i;
		}
		#endregion テキストコンバート処理

		#region パブリック メソッド
		/// <summary>
		/// 指定した機器のデータベースにある計測器テキストを文字列化する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <param name="startTime">開始日時</param>
		/// <param name="endTime">終了日時</param>
		/// <param name="recordInterval">記録間隔</param>
		/// <param name="fileName">出力ファイル名（フルパス）</param>
		/// <param name="convertedDataCount">コンバートしたデータ数</param>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		public void Run(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, int recordInterval, string fileName, out int convertedDataCount)
		{
			convertedDataCount = 0;
			//使用するデータ
			convertedDataCount = Runパワーコン(adrs, mode, startTime, endTime, TxRxDataOutFormat.Csv, fileName, (c, d) => { return ((c - 1) % recordInterval) == 0; });
		}

		/// <summary>
		/// 指定した機器のデータベースにある計測器テキストをJSON形式で文字列化する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <param name="startTime">開始日時</param>
		/// <param name="endTime">終了日時</param>
		/// <param name="recordInterval">記録間隔</param>
		/// <param name="fileName">出力ファイル名（フルパス）</param>
		/// <param name="convertedDataCount">コンバートしたデータ数</param>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		public void RunJson(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, int recordInterval, string fileName, out int convertedDataCount)
		{
			convertedDataCount = 0;
			//使用するデータ
			convertedDataCount = Runパワーコン(adrs, mode, startTime, endTime, fileName, (c, d) => { return ((c - 1) % recordInterval) == 0; });
		}

		/// <summary>
		/// 指定した機器のデータベースにある計測器テキストをTsv形式で文字列化する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <param name="startTime">開始日時</param>
		/// <param name="endTime">終了日時</param>
		/// <param name="recordInterval">記録間隔</param>
		/// <param name="fileName">出力ファイル名（フルパス）</param>
		/// <param name="convertedDataCount">コンバートしたデータ数</param>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		public void RunTsv(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, int recordInterval, string fileName, out int convertedDataCount)
		{
			convertedDataCount = 0;
			//使用するデータ
			convertedDataCount = Runパワーコン(adrs, mode, startTime, endTime, TxRxDataOutFormat.Tsv, fileName, (c, d) => { return ((c - 1) % recordInterval) == 0; });
		}

		/// <summary>
		/// 指定した機器のデータベースにある計測器テキストをTsv形式で文字列化する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <param name="reportTime">出力対象の日時リスト</param>
		/// <param name="fileName">出力ファイル名（フルパス）</param>
		/// <param name="convertedDataCount">コンバートしたデータ数</param>
		/// <exception cref="CancelException">テキストコンバートのユーザーキャンセル</exception>
		public void RunTsv(int[] adrs, int[] mode, List<DateTime> reportTime, string fileName, out int convertedDataCount)
		{
			convertedDataCount = 0;
			//使用するデータ
			var recordNoList = new List<int>();
			var dates = new List<DateTime>();
			foreach (var time in reportTime)
			{
				// Each requested time is resolved to one record number plus the time range of that
				// record. The smallest and largest of these bound the scan, and the filter keeps
				// exactly the listed record numbers, whatever the cycle count.
				recordNoList.Add(MtNetPack.DBManager.TxRxData.Get(RequestID, time, out DateTime min, out DateTime max));
				dates.Add(min);
				dates.Add(max);
			}
			dates.Sort();

			// An empty reportTime list leaves dates empty, and First() then throws
			// InvalidOperationException.
			convertedDataCount = Runパワーコン(adrs, mode, dates.First(), dates.Last(), TxRxDataOutFormat.Tsv, fileName, (c, d) => { return recordNoList.Contains(d); });
		}

		/// <summary>
		/// TSVファイルに追加情報を付加する
		/// </summary>
		/// <param name="path">ファイルパス</param>
		/// <param name="info">追加情報</param>
		public void AppendAdditionalTsv(string path, TsvAdditionalInfo info)
		{
			// A previous section 6 is looked for first, so that appending twice replaces the
			// earlier sections 6 and 7 instead of adding them again.
			var lineNumSec6 = GetLineNumberForSecionByBlankLine(path, (int)TsvSection.TotalTime);
			if (lineNumSec6 != -1)
			{
				var lines = File.ReadAllLines(path, TsvEncode);
				lines = lines.Take(lineNumSec6 - 2).ToArray();      // SEC.6 のタイトル行より前に空行まで２行削る
				File.WriteAllLines(path, lines, TsvEncode);         // 削ったものを書き戻す
			}
			StringBuilder stb = new StringBuilder();
			stb.AppendLine("");

			// [セクション６] 運転時間
			stb.AppendLine(Resources.TextConvert_Report_006_Header);
			foreach (var unit in info.KeitoUnits)
			{
				// Each system unit gets one line. A compressor value without data becomes an empty
				// field, so the column count stays fixed.
				stb.AppendLine(string.Format(Strs.HYO16,
					unit.Address,				// ユニットアドレス
					unit.TotalTime.Comp1.HasValue ? unit.TotalTime.Comp1.ToString() : "",         // 伝送時間-圧縮機1
					unit.TotalTime.Comp2.HasValue ? unit.TotalTime.Comp2.ToString() : "",         // 伝送時間-圧縮機2
					unit.TotalTime.Comp3.HasValue ? unit.TotalTime.Comp3.ToString() : ""          // 伝送時間-圧縮機3
				));
			}

			// [セクション７] 運転回数
			stb.AppendLine("");
			stb.AppendLine(Resources.TextConvert_Report_007_Header);
			foreach (var unit in info.KeitoUnits)
			{
				stb.AppendLine(string.Format(Strs.HYO17,
					unit.Address,				// ユニットアドレス
					unit.TotalCount.Comp1.HasValue ? unit.TotalCount.Comp1.ToString() : "",     // 起動回数-圧縮機1
					unit.TotalCount.Comp2.HasValue ? unit.TotalCount.Comp2.ToString() : ""      // 起動回数-圧縮機2
				));
			}

			// The appended text uses TsvEncode, the same encoding used to read the file and write
			// it back above.
			File.AppendAllText(path, stb.ToString(), TsvEncode);
		}
		#endregion パブリック メソッド

		#region プライベート メソッド（App2Text レガシー処理）
		/// <summary>
		/// 対象機のモニタリング定周期要求コマンドおよびモニタ表示テーブルを取得する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <returns>子機毎の監視テーブル名リスト</returns>
		protected SortedList<int, string>[] GetDdpTable(int[] adrs, int[] mode = null)
		{
			if (mode == null)
			{
				// A missing mode array means mode 0 for every address.
				mode = new int[adrs.Length];
			}
			// This call also clears _useTables and, for disclosure output, fills it again for
			// these addresses, as every call to GetCommandFromMonitorInfo does.
			GetCommandFromMonitorInfo(adrs, mode, out string[][] rxCommandAll, out string[][] rxCommandToAll, out MonitorDispTbl[][] dspTblAll, out SortedList<int, string>[] ddpTables);
			return ddpTables;
		}

		/// <summary>
		/// テキスト生成（基幹の着せ替え機能未使用のテキストコンバート出力）
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="dspTblAll">機器毎のテキスト情報リスト</param>
		/// <param name="ddpTables">子機毎の監視テーブル名リスト</param>
		/// <param name="format">ファイル出力フォーマット</param>
		/// <param name="stw">ストリーム出力先</param>
		protected void OutputHeader(int[] adrs, MonitorDispTbl[][] dspTblAll, SortedList<int, string>[] ddpTables, TxRxDataOutFormat format, StreamWriter stw)
		{
			if (ddpTables == null)
			{
				// An array of null entries makes CreateTextFileTableHeader take its column titles
				// from the display tables rather than from ddp tables.
				ddpTables = new SortedList<int, string>[adrs.Length];
			}
			var strData = format == TxRxDataOutFormat.Tsv ? CreateTextNoatSaveTableHeader(adrs, dspTblAll, ddpTables, out List<TextConvertDataTitleModel> titleList) : CreateTextHeader(adrs, dspTblAll, ddpTables, out titleList);
			stw.Write(format == TxRxDataOutFormat.Tsv ? CreateTextFileInfoHeader(adrs, titleList) : makeFileHeader(adrs));
			stw.Write(strData);
		}

		/// <summary>
		/// テキストレコード出力
		/// </summary>
		/// <param name="time">出力時間</param>
		/// <param name="cycleNo">出力サイクルレコードNo</param>
		/// <param name="dspTbl">表示テーブル</param>
		/// <param name="ddpTables">テキストファイルの項目リスト（機器ごと）</param>
		/// <param name="format">出力フォーマット</param>
		/// <param name="stw">ストリーム出力先</param>
		public void OutputRecord(DateTime time, int cycleNo, MonitorDispTbl[][] dspTbl, SortedList<int, string>[] ddpTables, TxRxDataOutFormat format, StreamWriter stw)
		{
			// A row holds date, time and cycle number, then the values. A ddp table selects
			// position j when it has key j+1; otherwise the TextEnabled items are used. No
			// disclosure filter or estimated-temperature column is applied here.
			var split = format == TxRxDataOutFormat.Tsv ? Strs.TAB : Strs.kCmt;
			var strBudr = new StringBuilder();
			strBudr.Append(time.ToString(Resources.TextConvert_016)).Append(split);
			strBudr.Append(time.ToString(Strs.TimeFmt24_HMS)).Append(split);
			strBudr.Append(cycleNo).Append(split);
			for (int i = 0; i < dspTbl.Count(); i++)
			{
				var z = dspTbl[i];
				if (ddpTables[i] != null)
				{
					for (int j = 0; j < z.Count(); j++)
					{
						if (ddpTables[i].ContainsKey(j + 1))
						{
							strBudr.Append(z[j].ItemValue).Append(split);
						}
					}
				}
				else
				{
					foreach (var y in z.Where(a => a.TextEnabled))
					{
						strBudr.Append(y.ItemValue).Append(split);
					}
				}
			}
			stw.WriteLine(strBudr.ToString());
		}

		/// <summary>
		/// テキストファイル出力全般
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="time">表示時間</param>
		/// <param name="cycleNo">表示サイクルレコードNo</param>
		/// <param name="dspTbl">表示テーブル</param>
		/// <param name="format">出力フォーマット</param>
		/// <param name="stw">ストリーム出力先</param>
		public void TextConvetOneRecord(int[] adrs, DateTime time, int cycleNo, MonitorDispTbl[][] dspTbl, TxRxDataOutFormat format, StreamWriter stw)
		{
			// The header is written on every call, so each call produces a complete header
			// followed by exactly one record.
			var ddpTables = GetDdpTable(adrs);
			OutputHeader(adrs, dspTbl, ddpTables, format, stw);
			OutputRecord(time, cycleNo, dspTbl, ddpTables, format, stw);
		}

		/// <summary>
		/// 指定セクションの先頭行番号の計算
		/// </summary>
		/// <param name="fileName">ファイルパス</param>
		/// <param name="area">セクションNo.</param>
		/// <returns>行番号。見つからない場合は-1</returns>
		private int GetLineNumberForSecionByBlankLine(string fileName, int area)
		{
			if (!File.Exists(fileName)) return -1;

			using (var fs = File.OpenRead(fileName))
			using (var sr = new StreamReader(fs, TsvEncode))
			{
				var wasPreDiv = false;
				var area_no = 1;
				var cnt = 0;
				while (!sr.EndOfStream)
				{
					cnt++;
					if (string.IsNullOrEmpty(sr.ReadLine().Trim()))
					{
						if (!wasPreDiv)
						{
							area_no++;
							wasPreDiv = true;
						}
					}
					else
					{
						wasPreDiv = false;
						if (area_no == area)
						{
							// The result is the 1-based line number of the first non-blank line of
							// the wanted section. -1 is returned when the file is missing, when a
							// later section is reached first, or when the file ends.
							return cnt;
						}
						else if (area_no > area)
						{
							return -1;
						}
					}
				}
			}
			return -1;
		}
		#endregion プライベート メソッド

		#region 特定仕様専用
		/// <summary>
		/// マルチコン 時系列テキストコンバート処理
		/// </summary>
		/// <param name="adrs">テキストコンバート対象機器のアドレス配列</param>
		/// <param name="mode">機器別テキストコンバートモード</param>
		/// <param name="startTime">テキストコンバート開始日時</param>
		/// <param name="endTime">テキストコンバート終了日時</param>
		/// <param name="outTitle">テキストコンバート出力タイトルリスト</param>
		/// <param name="outData">テキストコンバート出力データリスト</param>
		public void RunImds(int[] adrs, int[] mode, DateTime startTime, DateTime endTime, out TextConvertDataTitleModel[] outTitle, out TextConvertDataModel[] outData)
		{
			var titleList = new List<TextConvertDataTitleModel>();
			var dataList = new List<TextConvertDataModel>();
			var rxCommandAll = new string[adrs.Length][];
			var rxCommandToAll = new string[adrs.Length][];
			var dspTblAll = new MonitorDispTbl[adrs.Length][];
			var ddpTables = new SortedList<int, string>[adrs.Length];

			OperationMonitorLibrary mon = new OperationMonitorLibrary(MtNetPack, Edition, RequestID);
			MonitorCommandGenerator monc = new MonitorCommandGenerator(MtNetPack, mon);
			for (int i = 0; i < adrs.Length; i++)
			{
				// Commands are built here without IsForceDevelop, and _useTables is not touched,
				// unlike GetCommandFromMonitorInfo.
				monc.CreateMonitorComamnds(adrs[i], adrs, RequestID, MtNetPack.UnitInfoManager.UnitAttributeInfo[adrs[i]].CanUseLumpMonitor, false,
									out rxCommandAll[i], out rxCommandToAll[i], out dspTblAll[i]);

				if (!mon.JudgeTrendDispEnabled(MtNetPack.UnitInfoManager.UnitAttributeInfo[adrs[i]]))
				{
					//ファイル読込
					ddpTables[i] = MtNetPack.MonDataFile.ReadDdpTable(
						MtNetPack.MonDataFile.GetMonFileName(MtNetPack.UnitAttributeInfo[adrs[i]]).master, (MonitorTableLoader.TableDirectory)mode[i]);
				}
				else
				{
					ddpTables[i] = null;
				}
			}
			ProgressChanged(5);

			// Columns come from ddp keys when a table was read, and from TextEnabled display
			// entries otherwise. No disclosure filter or estimated column is added.
			for (int i = 0; i < adrs.Length; i++)
			{
				for (int j = 0; j < dspTblAll[i].Length; j++)
				{
					if (ddpTables[i] != null)
					{
						if (ddpTables[i].ContainsKey(j + 1))
						{
							var title = new TextConvertDataTitleModel();
							title.Adress = adrs[i];
							title.AttributeName = MtNetPack.UnitAttributeInfo[adrs[i]].AttributeName;
							title.ItemName = ddpTables[i][j + 1];
							title.DispTblPos = j;
							titleList.Add(title);
						}
					}
					else if (dspTblAll[i][j].TextEnabled)
					{
						var title = new TextConvertDataTitleModel();
						title.Adress = adrs[i];
						title.AttributeName = MtNetPack.UnitAttributeInfo[adrs[i]].AttributeName;
						title.ItemName = dspTblAll[i][j].ItemName;
						title.DispTblPos = j;
						titleList.Add(title);
					}
				}
			}
			ProgressChanged(10);

			//一旦コンバードデータベースから受信詳細を取得する
			var records = MtNetPack.DBManager.TxRxData.Get(RequestID, startTime, endTime, adrs);

			var recordTable = new SortedList<int, List<TxRxDataModel>>();
			//受信記録を記録番号としてテーブル化する
			for (int i = 0; i < records.Count; i++)
			{
				int rc = records[i].MoniRecordNo;

				if(!recordTable.ContainsKey(rc))
					recordTable.Add(rc, new List<TxRxDataModel>());
				
				recordTable[rc].Add(records[i]);
			}
			ProgressChanged(20);

			int j2 = 0;
			foreach (var rc in recordTable.Keys)
			{
				j2++;
				var txTime = DateTime.MinValue;
				// In this path the second command array from CreateMonitorComamnds is used both
				// for the slot layout and for the prefix matching.
				string[][] rxDataDB = new string[rxCommandToAll.GetLength(0)][];
				for (int x = 0; x < rxCommandToAll.GetLength(0); x++)
					rxDataDB[x] = new string[rxCommandToAll[x].Length];

				//レーコードリストを使って、アドレスとコマンドで並び替え下書テーブルのエリアに上書きする
				recordTable[rc].ForEach(c =>
				{
					if (IsHeader(c))
					{
						txTime = c.TxDateTime;
					}
					else
					{
						var index = Array.IndexOf(adrs, c.UnitAdrs);
						if (index > -1)
						{
							//サイクル包含住所探索
							for (int x = 0; x < rxCommandToAll[index].Length; x++)
							{
								var l = rxCommandToAll[index][x].Length;
								if (Microsoft.VisualBasic.Strings.Left(rxCommandToAll[index][x], l) == Microsoft.VisualBasic.Strings.Left(c.HDCMOP, l))
								{
									rxDataDB[index][x] = c.HDCMOP;
									break;
								}
							}
						}
					}
				});

				//コマンドから表示エリアへ文字表示アイテムをコマンドから変換する
				for (int i = 0; i < adrs.Length; i++)
				{
					MonitorCommandAnalyzer.Analyze(rxDataDB[i], rxCommandToAll[i], MtNetPack.MonDataFile.MonConvTbl, ref dspTblAll[i], MtNetPack.ValueDispType);
				}
				var txt = new TextConvertDataModel();
				txt.Record = rc;
				txt.txTime = txTime;
				var list = new List<string>();
				foreach (var title in titleList)
				{
					int j1 = Array.IndexOf(adrs, title.Adress);
					list.Add(dspTblAll[j1][title.DispTblPos].ItemValue);
				}
				txt.Values = list.ToArray();

				dataList.Add(txt);
				// Progress goes from 20 to 90 as records are processed. For example, record 70 of
				// 140 reports 55. This method never reports 100 and never checks for cancellation.
				ProgressChanged(20 + (int)((j2 / (double)recordTable.Count) * 70));
			}
			outTitle = titleList.ToArray();
			outData = dataList.ToArray();
		}
		#endregion 特定仕様専用

		#region 暗号化
		/// <summary>
		/// ファイルを暗号化する
		/// </summary>
		/// <param name="file">出力する時系列テキストファイル名</param>
		/// <param name="zipPath">暗号化したテキストファイル名</param>
		/// <param name="newFileName">ファイルをコピーしたときの正式名称</param>
		/// <param name="pass">パスワード</param>
		public void EncryptFile(string file, string zipPath, string newFileName = null, string pass = "<zip-password>")
		{
			// The file is copied into a fresh temporary folder under the chosen name, so the zip
			// entry carries newFileName instead of the source name. The whole folder is then
			// added.
			var tmpDir = MntFile.CreateTempDirectory(Strs.ExportFileLog);
			var fileName = string.IsNullOrEmpty(newFileName) ? Path.GetFileName(file) : newFileName;
			var newFilePath = Path.Combine(tmpDir, fileName);
			File.Copy(file, newFilePath);
			using (ZipFile zip = new ZipFile())
			{
				zip.ProvisionalAlternateEncoding = Encoding.GetEncoding(Strs.kFmtXmlAdd);
				zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression; // 圧縮率を最良にする
				zip.ZipErrorAction = ZipErrorAction.Skip; // ファイル書き出し途中のものがある場合のエラー対策として、エラー発生時はスキップする
				zip.Password = pass;                      // パスワードを付ける
				zip.AddDirectory(tmpDir);
				zip.Save(zipPath);                        // 保存
			}

			// The temporary folder is removed only after the zip has been saved successfully.
			Directory.Delete(tmpDir, true);
		}
		#endregion 暗号化

		#region 外部非開放扱いメソッド
		/// <summary>
		/// モニタ情報を初期化する
		/// </summary>
		public void InitializeMonitorInfo()
		{
			// Later calls to GetStartTime, GetEndTime and the header builders then see the default
			// values of an empty model.
			MonInfo = new MonitorInfoModel();
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		/// コマンドを取り出す
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="mode">テキストコンバートモード</param>
		/// <param name="rxCommandAll">機器毎受信コマンド配列</param>
		/// <param name="rxCommandToAll">機器毎送信コマンド配列</param>
		/// <param name="dspTblAll">機器毎のテキスト情報リスト</param>
		/// <param name="ddpTables">子機毎の監視テーブル名リスト</param>
		private void GetCommandFromMonitorInfo(int[] adrs, int[] mode, out string[][] rxCommandAll, out string[][] rxCommandToAll, out MonitorDispTbl[][] dspTblAll, out SortedList<int, string>[] ddpTables)
		{
			rxCommandAll = new string[adrs.Length][];
			rxCommandToAll = new string[adrs.Length][];
			dspTblAll = new MonitorDispTbl[adrs.Length][];
			ddpTables = new SortedList<int, string>[adrs.Length];

			OperationMonitorLibrary mon = new OperationMonitorLibrary(MtNetPack, Edition, RequestID);
			// IsForceDevelop is passed to the generator here, which is how the DevelopMode set in
			// Run takes effect.
			MonitorCommandGenerator monc = new MonitorCommandGenerator(MtNetPack, mon, IsForceDevelop);

			// Cleared on every call, so _useTables always describes only the latest address set.
			// It is refilled only for disclosure output.
			_useTables.Clear();
			for (int i = 0; i < adrs.Length; i++)
			{
				monc.CreateMonitorComamnds(adrs[i], adrs, RequestID, MtNetPack.UnitInfoManager.UnitAttributeInfo[adrs[i]].CanUseLumpMonitor, false,
									out rxCommandAll[i], out rxCommandToAll[i], out dspTblAll[i]);

				// Trend-display units get no ddp table. A null entry makes the header and row
				// builders fall back to the display table's own flags.
				if (!mon.JudgeTrendDispEnabled(MtNetPack.UnitInfoManager.UnitAttributeInfo[adrs[i]]))
				{
					//ファイル読込
					ddpTables[i] = MtNetPack.MonDataFile.ReadDdpTable(
						MtNetPack.MonDataFile.GetMonFileName(MtNetPack.UnitAttributeInfo[adrs[i]]).master, (MonitorTableLoader.TableDirectory)mode[i]);
				}
				else
				{
					ddpTables[i] = null;
				}

				// The used table names are deduplicated and compared in upper case. When both an
				// MVC table and an EsqTrn table are present, entries containing the replacement
				// string are removed.
				if (_isOutDisclosure)
				{
					var useTable = monc.UseTables.Distinct().ToList();
					if (useTable.Any(x => x.ToUpper().Contains(IndOutConst.UseTableMVC)))
					{
						if (useTable.Any(x => x.ToUpper().Contains(IndOutConst.UseTableEsqTrn)))
						{
							useTable.RemoveAll(x => x.ToUpper().Contains(IndOutConst.UseTableEsqTrnReplaceString));
						}
					}
					// Dictionary.Add throws ArgumentException when adrs contains the same address
					// twice, so addresses must be unique for disclosure output.
					_useTables.Add(adrs[i], useTable);
				}
			}
		}

		/// <summary>
		/// 容量コードを算出
		/// </summary>
		/// <param name="attr">ユニット</param>
		/// <returns>容量コード</returns>
		private int GetCapacityCode(UnitAttribute attr)
		{
			// Units that do not implement IOperationStatus always get 0. Otherwise the capacity is
			// converted to the UL model number when that display type is selected.
			int capa = 0;

			//容量コードの算出が容易なものだけ設定する
			if (attr is IOperationStatus oper)
			{
				capa = oper.Capacity;
				if (MtNetPack.ValueDispType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL_ModelNumber)
				{
					var argValueDisp = new ValueDisplayType(MtNetPack);
					capa = argValueDisp.ConvertCapacityValueCapaToULModel(capa);
				}
			}
			return capa;
		}

		/// <summary>
		/// 変換対象名を置き換え
		/// </summary>
		/// <param name="str">変換対象</param>
		/// <returns>変換結果</returns>
		private string ConvNameItem(string str)
		{
			// Empty input gives an empty string and non-numeric text is returned unchanged.
			// Numbers are divided by 10000 before formatting, so "12345" becomes 1.2345 in the
			// HYO12 format. Parsing uses the current culture.
			if (string.IsNullOrEmpty(str))
				return "";
			if (!double.TryParse(str, out var dec))
				return str;
			return (dec / 10000).ToString(Strs.HYO12);
		}

		/// <summary>
		/// 子機別ヘッダ情報生成
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <returns>ヘッダ情報</returns>
		public string makeFileHeader(int[] adrs)
		{
			// ヘッダ情報作成
			StringBuilder stb = new StringBuilder();
			stb.Append(Strs.kFixKtC);
			// The first line comes entirely from MonInfo: start time, update time, converter model
			// with MNSIGN removed, unit count, current record number and send interval.
			stb.AppendLine(string.Format(Resources.TextConvert_001, MonInfo.StartDateTime, MonInfo.Updated, MonInfo.MNConverterModel.Replace(Strs.MNSIGN, ""), adrs.Length, MonInfo.CurMoniRecordNo, MonInfo.SendInterval));

			foreach (var a in adrs)
			{
				var a1 = MtNetPack.UnitAttributeInfo[a];
				var a2 = new StringBuilder();

				// The connected units are listed as address and attribute code pairs joined
				// through the SLASH3 format.
				a1.ConnectInfo.UnitList.ForEach(y => a2.Append(string.Format(Strs.SLASH3, y.Address, y.AttributeCode)));

				var fmt = Resources.TextConvert_002;
				if (MtNetPack.ValueDispType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL_ModelNumber)
					fmt = Resources.TextConvert_002_ULM;
				stb.Append(Strs.kFixKtC);
				// A write status of Market appends the rewrite marker to the type name and to the
				// serial number. Group and branch numbers equal to 999 are written as the HYOMPTY
				// placeholder.
				var line = string.Format(
							fmt,
							a1.Address,
							a1.AttributeName,
							a1.ProductBrandUnitTypeName + (a1.WriteSts_TypeName == Command.UnitIdFunc_WriteSts.Market ? Resources.TextConvert_UnitId_Rewrite : ""),
							a1.SoftwareVersion,
							a1.SubSoftwareVersion,

							GetCapacityCode(a1),
							a1.FactoryPlaceCode,
							a1.TypeCode,
							a1.SubNo,
							a1 is IIndoorSeries ? (((IIndoorSeries)a1).GroupNo != 999 ? ((IIndoorSeries)a1).GroupNo.ToString() : Strs.HYOMPTY) : Strs.HYOMPTY,
							a1 is IIndoorSeries ? (((IIndoorSeries)a1).BranchNo != 999 ? ((IIndoorSeries)a1).BranchNo.ToString() : Strs.HYOMPTY) : Strs.HYOMPTY,
							a2.ToString(),
							a1.SerialNumber + (a1.WriteSts_SerialNumber == Command.UnitIdFunc_WriteSts.Market ? Resources.TextConvert_UnitId_Rewrite : "")
							);

				//開示利用のみ出力する情報を追加
				if (_isOutDisclosure)
				{
					// For disclosure output each unit line is prefixed with its used table names.
					// That needs _useTables to have been filled for the same addresses by a
					// preceding GetCommandFromMonitorInfo call, and an empty prefix is written
					// otherwise.
					line = (_useTables.ContainsKey(a)
						? string.Join(Strs.DOTOT, _useTables[a])
						: "") + Strs.kCmt + line;
				}
				stb.AppendLine(line);
			}
			return stb.ToString();
		}

		/// <summary>
		/// 基幹着せ替え機能未使用のフォーマット出力用
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="titleList">機器毎タイトル情報生成用リスト</param>
		/// <returns>ヘッダ情報</returns>
		private string CreateTextFileInfoHeader(int[] adrs, List<TextConvertDataTitleModel> titleList)
		{
			int cnt = 0;
			var connects = new List<Units>();
			bool appMode3 = true; // JTB2065 強制的にTrye(New App) テキストコンバートでアプリ名を取得出来ない対応

			var stb = new StringBuilder();
			stb.AppendLine(Resources.TextConvert_Report_001_Header);
			stb.AppendLine(string.Format(Resources.TextConvert_Report_001_Contents,
												appMode3 ? Strs.NEW : Strs.LEGACY, // JTB2065 強制的にTrye(New App) テキストコンバートでアプリ名を取得出来ない対応
												MonInfo.StartDateTime,
												MonInfo.Updated,
												adrs.Length,
												MonInfo.CurMoniRecordNo,
												MonInfo.SendInterval));
			stb.AppendLine("");

			//マルチ関連の項目作成
			if (appMode3)
			{
				// Each listed unit gets one line with its identifiers, version fields converted by
				// ConvNameItem, its capacity code and its number of output columns counted from
				// titleList.
				stb.AppendLine(Resources.TextConvert_Report_002_Header_102);
				//子機のユニット情報作成
				foreach (var i in adrs)
				{
					int j = i;
					var attr = MtNetPack.UnitAttributeInfo[j];
					stb.AppendLine(string.Format(Resources.TextConvert_Report_002_Contents_102,
										attr.Address,
										attr.AttributeName,
										attr.AttributeCode,
										attr.KisyuCode,
										attr.TypeCode,
										ConvNameItem(attr.SoftwareVersion),
										ConvNameItem(attr.SubSoftwareVersion),
										GetCapacityCode(attr),
										attr is IIndoorSeries ? (((IIndoorSeries)attr).GroupNo != 999 ? ((IIndoorSeries)attr).GroupNo.ToString() : "") : "",                                //GNo
										attr is IIndoorSeries ? (((IIndoorSeries)attr).BranchNo != 999 ? ((IIndoorSeries)attr).BranchNo.ToString() : "") : "",                                //BNo
										titleList.Count(x => x.Adress == j),
										attr.ProductBrandUnitTypeName,
										attr.FactoryPlaceCode,
										(int)attr.WriteSts_TypeName,
										attr.SerialNumber,
										(int)attr.WriteSts_SerialNumber
										));
					//接続情報(幹線としての情報を集める)
					connects.AddRange(attr.ConnectInfo.UnitList.FindAll(x => x.AttributeCode == 18));
					// cnt ends as the largest connection count of any unit, which fixes how many
					// wiring columns the header below gets.
					cnt = Math.Max(cnt, attr.ConnectInfo.Count);
				}
				// Connected units with attribute code 18 are grouped by address, so each appears
				// only once even when several units list it. They are written with just an
				// address, attribute name and code.
				foreach (var tr in connects.ToLookup(x => x.Address))
				{
					stb.AppendLine(string.Format(Resources.TextConvert_Report_002_Contents_102,
										tr.Key,                                                 // ユニットアドレス
										MtNetPack.GetAttributeName(18),                         // 属性名（ASCII）
										18,                                                     // 属性コード
										"",                                                     // 機種コード
										"",                                                     // 形名アドレス
										"",                                                     // ソフトウェアバージョン
										"",                                                     // サブバージョン
										"",                                                     // 容量コード
										"",                                                     // GNo
										"",                                                     // BNo
										"",                                                     // 所属実データ数
										"",                                                     // メーカー冷媒種別数
										"",                                                     // 製造所コード
										"",                                                     // 仕向コード
										"",                                                     // 製造番号
										"")                                                     // 仕向コード
										);
				}
			}
			else
			{
				stb.AppendLine(Resources.TextConvert_Report_002_Header);
				//子機のユニット情報作成
				foreach (var i in adrs)
				{
					int j = i;
					var attr = MtNetPack.UnitAttributeInfo[j];
					stb.AppendLine(string.Format(Resources.TextConvert_Report_002_Contents,
										attr.Address,
										attr.AttributeName,
										attr.AttributeCode,
										attr.KisyuCode,
										attr.TypeCode,
										ConvNameItem(attr.SoftwareVersion),
										ConvNameItem(attr.SubSoftwareVersion),
										GetCapacityCode(attr),
										attr is IIndoorSeries ? (((IIndoorSeries)attr).GroupNo != 999 ? ((IIndoorSeries)attr).GroupNo.ToString() : "") : "",                                //GNo
										attr is IIndoorSeries ? (((IIndoorSeries)attr).BranchNo != 999 ? ((IIndoorSeries)attr).BranchNo.ToString() : "") : "",                                //BNo
										titleList.Count(x => x.Adress == j),
										attr.ProductBrandUnitTypeName,
										attr.FactoryPlaceCode
										));
					//接続情報(幹線としての情報を集める)
					connects.AddRange(attr.ConnectInfo.UnitList.FindAll(x => x.AttributeCode == 18));
					cnt = Math.Max(cnt, attr.ConnectInfo.Count);
				}
				foreach (var tr in connects.ToLookup(x => x.Address))
				{
					stb.AppendLine(string.Format(Resources.TextConvert_Report_002_Contents,
										tr.Key,                                                 // ユニットアドレス
										MtNetPack.GetAttributeName(18),                         // 属性名（ASCII）
										18,                                                     // 属性コード
										"",                                                     // 機種コード
										"",                                                     // 形名アドレス
										"",                                                     // ソフトウェアバージョン
										"",                                                     // サブバージョン
										"",                                                     // 容量コード
										"",                                                     // GNo
										"",                                                     // BNo
										"",                                                     // 所属実データ数
										"",                                                     // メーカー冷媒種別数
										""                                                      // 製造所コード
									));
				}
			}
			stb.AppendLine("");

			//子機別の配線情報（配線番号）
			var last = Resources.TextConvert_Report_003_Header.Split('\t').ToList().Last();
			stb.Append(Resources.TextConvert_Report_003_Header).Append(Strs.kCmy);
			for (int i = 2; i <= cnt; i++)
				stb.Append(last).Append(i.ToString()).Append(Strs.TAB);

			//最後の区切り文字を改行に変える
			stb.Remove(stb.Length - 1, 1).AppendLine("");
			foreach (var adr in adrs)
			{
				var attr = MtNetPack.UnitAttributeInfo[adr];
				stb.Append(adr.ToString()).Append(Strs.TAB);
				attr.ConnectInfo.UnitList.ForEach(x => stb.Append(x.Address.ToString()).Append(Strs.TAB));
				//最後の区切り文字を改行に変える
				stb.Remove(stb.Length - 1, 1).AppendLine("");
			}
			stb.AppendLine("");
			return stb.ToString();
		}

		/// <summary>
		/// テキストコンバート出力の時系列ヘッダー用タイトル情報生成
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="dspTblAll">機器毎のテキスト情報リスト</param>
		/// <param name="ddpTables">子機毎の監視テーブル名リスト</param>
		/// <param name="titleList">機器毎タイトル情報生成用リスト</param>
		private void CreateTextFileTableHeader(int[] adrs, MonitorDispTbl[][] dspTblAll, SortedList<int, string>[] ddpTables, out List<TextConvertDataTitleModel> titleList)
		{
			// Titles follow adrs order and then display-table position. This list fixes the order
			// of columns in both the header and the data rows.
			titleList = new List<TextConvertDataTitleModel>();
			for (int i = 0; i < adrs.Length; i++)
			{
				for (int j = 0; j < dspTblAll[i].Length; j++)
				{
					if (ddpTables[i] != null)
					{
						// With a ddp table, position j is a column when key j+1 exists and, for
						// disclosure output, when the entry's disclosure flag equals
						// DiscComOpenYesM.
						if (ddpTables[i].ContainsKey(j + 1)
							&& (!_isOutDisclosure || dspTblAll[i][j].Disclosure.Equals(IndOutConst.DiscComOpenYesM)))
						{
							//ﾕﾆｯﾄ数
							//ﾕﾆｯﾄｱﾄﾞﾚｽ
							//表示項目
							var title = new TextConvertDataTitleModel();
							title.Adress = adrs[i];
							title.AttributeName = MtNetPack.UnitAttributeInfo[adrs[i]].AttributeName;
							title.ItemName = ddpTables[i][j + 1];
							title.DispTblPos = j;
							titleList.Add(title);
						}
					}
					else if (_isOutDisclosure
						? dspTblAll[i][j].Disclosure.Equals(IndOutConst.DiscComOpenYesM)
						: dspTblAll[i][j].TextEnabled)
					{
						//ﾕﾆｯﾄ数
						//ﾕﾆｯﾄｱﾄﾞﾚｽ
						//表示項目
						var title = new TextConvertDataTitleModel();
						title.Adress = adrs[i];
						title.AttributeName = MtNetPack.UnitAttributeInfo[adrs[i]].AttributeName;
						title.ItemName = dspTblAll[i][j].ItemName;
						title.DispTblPos = j;
						titleList.Add(title);
					}
				}

				// 吹出温度推定値の出力
				if (IsBrinobexDev && MtNetPack.UnitAttributeInfo[adrs[i]].AttributeCode == 128 && !_isOutDisclosure)
				{
					var title = new TextConvertDataTitleModel()
					{
						Adress = adrs[i],
						AttributeName = MtNetPack.UnitAttributeInfo[adrs[i]].AttributeName,
						ItemName = EstimateSpurtTemperature.Caption,
						DispTblPos = dspTblAll[i].Length
					};
					titleList.Add(title);
				}
			}
		}

		/// <summary>
		/// [時系列出力の項目ヘッダ] 基幹着せ替え機能未使用,基幹変数名でのテキストコンバート ヘッダ出力
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="dspTblAll">機器毎のテキスト情報リスト</param>
		/// <param name="ddpTables">子機毎の監視テーブル名リスト</param>
		/// <param name="titleList">機器毎タイトル情報生成用リスト</param>
		/// <returns>ヘッダ情報</returns>
		private string CreateTextHeader(int[] adrs, MonitorDispTbl[][] dspTblAll, SortedList<int, string>[] ddpTables, out List<TextConvertDataTitleModel> titleList)
		{
			// Two header lines are written: first each column's attribute name and address, then
			// three fixed column names followed by the item names. Every field in both lines ends
			// with a separator.
			CreateTextFileTableHeader(adrs, dspTblAll, ddpTables, out titleList);

			//CSVヘッダ出力
			var outCsvHeader = new StringBuilder();
			//入室温度12CL-1,入室相対湿度12CL-1,.,圧縮機1周波数指令値00-00

			outCsvHeader.Append(Strs.kCsvHeadBlank);
			for (int i = 0; i < titleList.Count; i++)
				outCsvHeader.Append(string.Format(Strs.Hyo03, titleList[i].AttributeName, titleList[i].Adress));

			outCsvHeader.AppendLine();
			outCsvHeader.Append(Resources.TextConvert_003).Append(Strs.kCmt);
			outCsvHeader.Append(Resources.TextConvert_004).Append(Strs.kCmt);
			outCsvHeader.Append(Resources.TextConvert_005).Append(Strs.kCmt);
			for (int i = 0; i < titleList.Count; i++)
				outCsvHeader.Append(titleList[i].ItemName).Append(Strs.kCmt);
			outCsvHeader.AppendLine();

			return outCsvHeader.ToString();
		}

		/// <summary>
		/// [時系列出力の項目ヘッダ] 基幹着せ替え機能未使用、基幹変数名でのテキストコンバート ヘッダ出力
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="dspTblAll">機器毎テキスト情報リスト</param>
		/// <param name="ddpTables">子機毎の監視テーブル名リスト</param>
		/// <param name="titleList">機器毎タイトル情報生成用リスト</param>
		/// <returns>ヘッダ情報</returns>
		private string CreateTextNoatSaveTableHeader(int[] adrs, MonitorDispTbl[][] dspTblAll, SortedList<int, string>[] ddpTables, out List<TextConvertDataTitleModel> titleList)
		{
			// A numbered list of items is written first, starting at 1, then after a blank line
			// one header line of address-prefixed item names.
			CreateTextFileTableHeader(adrs, dspTblAll, ddpTables, out titleList);

			StringBuilder stb = new StringBuilder();
			stb.AppendLine(Resources.TextConvert_Report_004_Header);
			for (int i = 0; i < titleList.Count; i++)
			{
				stb.Append(string.Format(Resources.TextConvert_Report_004_Contents, i + 1, titleList[i].Adress, titleList[i].ItemName));
				stb.AppendLine();
			}
			stb.AppendLine();
			stb.Append(Resources.TextConvert_Report_005_Header);
			foreach (var title in titleList)
			{
				stb.Append(string.Format(Strs.HYO11, title.Adress)).Append(title.ItemName);
			}
			stb.AppendLine();
			return stb.ToString();
		}

		/// <summary>
		/// 受信記録がヘッダかどうかの判定
		/// </summary>
		/// <param name="record">受信レコード</param>
		/// <returns>判定結果</returns>
		private bool IsHeader(TxRxDataModel record)
		{
			// A record counts as a cycle header when its command text is blank or equals the
			// monitor start string. Its TxDateTime is then used as the cycle time.
			if (record.HDCMOP.Trim() == "") return true;
			if (record.HDCMOP == OperationMonitorLibrary.MONITOR_START_STRING)
			{
				return true;
			}
			return false;
		}
		#endregion プライベートメソッド
		/// <summary>
		/// 変換データからテキストファイルを出力する
		/// </summary>
		/// <param name="adrs">アドレス配列</param>
		/// <param name="startTime">開始日時</param>
		/// <param name="endTime">終了日時</param>
		/// <param name="format">出力フォーマット</param>
		/// <param name="filePath">出力ファイルパス</param>
		/// <param name="conversionRecords">変換データリスト</param>
		/// <returns>出力したレコード数</returns>
		public int Run(int[] adrs, DateTime startTime, DateTime endTime, TxRxDataOutFormat format, string filePath, IEnumerable<ConversionRecord> conversionRecords)
		{
			int cnt = 0;

			var dspTblAll = new List<MonitorDispTbl[]>();
			//変換データの先頭レコードから項目情報を作る
			if (conversionRecords.Any())
			{
				// The item layout is taken from the first record only. Every later record must
				// list the same units and items in the same order, or values shift under the wrong
				// headings.
				foreach (var data in conversionRecords.First().Units)
				{
					var ary = data.Items.Select(i => new MonitorDispTbl() { ItemName = i.ItemName, ItemValue = i.Value, TextEnabled = true });
					dspTblAll.Add(ary.ToArray());
				}
			}
			// An array of null entries means every item, all marked TextEnabled above, becomes a
			// column.
			var ddpTables = new SortedList<int, string>[dspTblAll.Count()];

			ProgressChanged(5);

			using (var stw = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding(Strs.kFmtFileSys)))
			{
				var strData = format == TxRxDataOutFormat.Tsv ? CreateTextNoatSaveTableHeader(adrs, dspTblAll.ToArray(), ddpTables, out List<TextConvertDataTitleModel> titleList) : CreateTextHeader(adrs, dspTblAll.ToArray(), ddpTables, out titleList);
				stw.Write(format == TxRxDataOutFormat.Tsv ? CreateTextFileInfoHeader(adrs, titleList) : makeFileHeader(adrs));
				stw.Write(strData);

				ProgressChanged(10);

				// Records are grouped into day windows that include the start and exclude the end.
				// Records outside startTime to endTime plus one day are never written.
				int b = (endTime - startTime).Days + 1;
				for (int j = 0; j < b; j++)
				{

					//対象日時
					var tmpStartTime = startTime.AddDays(j);
					var tmpEndTime = tmpStartTime.AddDays(1);

					//対象日時に含まれるレコードを取り出す
					var a = conversionRecords.Where(y => tmpStartTime <= y.Time && y.Time < tmpEndTime);

					var stb = new StringBuilder(1048576);
					// With a 1 MiB buffer the threshold is 943718 characters, about 90 % of the
					// capacity.
					double outThreshhold = (int)(stb.Capacity * OUTPUT_THRESH_MARGIN);
					foreach (var x in a)
					{
						var txt = new TextConvertDataModel();
						// Record numbers are a running counter starting at 0 across the whole
						// file, not the source cycle numbers. The count is also the return value.
						txt.Record = cnt++;
						txt.txTime = x.Time;
						txt.Values = x.Units.SelectMany(i => i.Items.Select(k => k.Value)).ToArray();

						// Every row starts with the TSV report pattern for record number and time,
						// even in CSV format. Only the separators change with the format.
						stb.Append(string.Format(Resources.TextConvert_Report_005_Contents, txt.Record, txt.txTime)).Append(format == TxRxDataOutFormat.Tsv ? Strs.TAB : Strs.kCmt);

						for (int i = 0; i < txt.Values.Length; i++)
						{
							stb.Append(txt.Values[i]).Append(format == TxRxDataOutFormat.Tsv ? Strs.TAB : Strs.kCmt);
						}
						stb.AppendLine();
						if (stb.Length >= outThreshhold)
						{
							stw.Write(stb.ToString());
							stb = new StringBuilder(1048576);
						}
					}
					stw.Write(stb.ToString());
					// Progress rises from 20 toward 100 by whole days. This method performs no
					// cancellation checks.
					ProgressChanged(20 + (int)((j / (double)b) * 80));
				}
				ProgressChanged(100);
			}
			return cnt;
		}

		/// <summary>
		/// CSVファイルから変換データリストを作成
		/// </summary>
		/// <param name="csvFileStream">CSVファイル</param>
		/// <returns>変換データリスト</returns>
		public static IEnumerable<ConversionRecord> CreateTextConvertData(Stream csvFileStream)
		{
			// ファイルを読み込む
			var csv = new CSVLoader();
			// The expected layout is a unit row whose first field is blank, then a row of item
			// names, then data rows. If there is no unit row, an empty array is returned.
			csv.Load(csvFileStream);

			// 単位行が１つも見つからない場合は空とする
			if (!GetUnitRowIndex(csv, out int unitRowIndex))
				return new ConversionRecord[] { };

			// 単位行から単位配列を作る
			var units = ChangeStringToUnit(csv, unitRowIndex);
			// 変数行の変数名配列を得る
			var items = ChangeItemToUnit(csv, unitRowIndex + 1);
			// 単位ごと変数ごとの値データを作る
			var data = ChangeRecordToData(csv, unitRowIndex + 2, units, items);

			return data;
		}

		/// <summary>
		/// 単位行がある行インデックスを返す
		/// 先頭列が空の最初の行を単位行とする
		/// </summary>
		/// <param name="csv">CSVのインスタンス</param>
		/// <param name="unitRowIndex">見つけた行インデックス</param>
		/// <returns>見つかったらtrue。見つからなかったらfalse</returns>
		private static bool GetUnitRowIndex(CSVLoader csv, out int unitRowIndex)
		{
			unitRowIndex = 0;
			// The unit row is the first row whose first comma-separated field is empty or blank.
			var firstRecord = csv.FileRows.FirstOrDefault(row => string.IsNullOrEmpty(csv.SplitByComma(row).FirstOrDefault()?.Trim() ?? ""));
			if (firstRecord == null)
				return false;

			// 単位行を発見
			unitRowIndex = csv.FileRows.ToList().IndexOf(firstRecord);
			return true;
		}

		/// <summary>
		/// 単位行から単位配列を作る
		/// </summary>
		/// <param name="csv">読み込んだCSVデータ</param>
		/// <param name="unitRowIndex">単位行の行インデックス</param>
		/// <returns>単位配列</returns>
		private static IEnumerable<int?> ChangeStringToUnit(CSVLoader csv, int unitRowIndex)
		{
			var list = new List<int?>();
			// FileRowという配列においての単位行のインデックス
			var unitRow = csv.FileRows.ElementAt(unitRowIndex);
			// 単位行を区切り文字列で区切る
			var units = csv.SplitByComma(unitRow);
			foreach (var a in units)
			{
				// 文字列の最初のy以降の整数文字列を取り出して単位配列に入れる
				var t = System.Text.RegularExpressions.Regex.Match(a.Trim(), @"[yY](-?\d{1,})");
				// The first match of y or Y followed by an optionally negative integer gives the
				// address, so "y12" gives 12. Cells without a match give null. A digit run too
				// large for an int makes int.Parse throw OverflowException.
				list.Add(t.Success ? int.Parse(t.Groups[1].Value) : null);
			}
			return list;
		}

		/// <summary>
		/// 変数行から変数行のリストを作る
		/// </summary>
		/// <param name="csv">読み込んだCSVデータ</param>
		/// <param name="valueRowIndex">変数行の行インデックス</param>
		/// <returns>変数配列</returns>
		private static IEnumerable<string> ChangeItemToUnit(CSVLoader csv, int valueRowIndex)
		{
			var item = csv.SplitByComma(csv.FileRows.ElementAt(valueRowIndex));
			return item;
		}

		/// <summary>
		/// 単位と変数値からレコード作成
		/// </summary>
		/// <param name="csv">CSV読み込みデータ</param>
		/// <param name="firstDataRowIndex">レコードの書かれている行の行インデックス</param>
		/// <param name="units">単位配列</param>
		/// <param name="items">変数名配列</param>
		/// <returns>レコードリスト</returns>
		private static IEnumerable<ConversionRecord> ChangeRecordToData(CSVLoader csv, int firstDataRowIndex, IEnumerable<int?> units, IEnumerable<string> items)
		{
			var recs = new List<ConversionRecord>();
			// One UnitData is created per distinct address in every record, even when a row leaves
			// that unit without items.
			var uniqueAddresses = units.Where(u => u != null).Select(u => u.Value).Distinct().ToList();
			for (int i = firstDataRowIndex; i < csv.FileRows.Count(); i++)
			{
				var cols = csv.SplitByComma(csv.FileRows.ElementAt(i));
				if (cols.Length < 2)
				{
					// A row with fewer than two fields stops parsing entirely. Later rows are not
					// read.
					break;
				}
				// 時刻をパースできたら1レコードとしていく
				if (DateTime.TryParseExact(cols[0] + Strs.kFixKtC + cols[1], DateFormat + Strs.kFixKtC + TimeFormat, null, DateTimeStyles.None, out DateTime dateTime))
				{
					// 接続機数分の空データを作る
					var dataOfUnits = uniqueAddresses.ToDictionary(q => q, a => new ConversionRecord.UnitData(a));
					// Columns from index 3 onward are read up to the unit row's length. Each data
					// row and the item row need at least that many fields, or indexing them
					// throws.
					for (int j = 3; j < units.Count(); j++)   // 日付・時刻・サイクル番号の列は飛ばす
					{
						if (units.ElementAt(j).HasValue)    // 接続機番にnullを許可
						{

							int unit = units.ElementAt(j).Value;
							dataOfUnits[unit].Items.Add(new ConversionRecord.ItemAndValue(items.ElementAt(j), cols[j]));
						}
					}
					var conv = new ConversionRecord(dateTime);
					conv.Units.AddRange(dataOfUnits.Values);
					recs.Add(conv);
				}
			}
			return recs;
		}

		#region 変換データの記録クラス
		/// <summary>
		/// 変換データの記録モデル
		/// </summary>
		public class ConversionRecord
		{
			/// <summary>記録時刻</summary>
			public DateTime Time { get; set; }
			/// <summary>ユニットデータリスト</summary>
			public List<UnitData> Units { get; private set; }
			/// <summary>指定時刻で初期化するコンストラクタ　ユニットの情報は最初空のもの</summary>
			/// <param name="time">記録時刻</param>
			public ConversionRecord(DateTime time) { Time = time; Units = new List<UnitData>(); }
			/// <summary>
			/// 機器ごとの値
			/// </summary>
			public class UnitData
			{
				/// <summary>機器アドレス</summary>
				public int Address { get; private set; }
				/// <summary>項目と値のリスト</summary>
				public List<ItemAndValue> Items { get; private set; }
				/// <summary>アドレスで初期化するコンストラクタ</summary>
				/// <param name="addr">アドレス</param>
				public UnitData(int addr) { Address = addr; Items = new List<ItemAndValue>(); }
			}
			/// <summary>
			/// 項目名と値の組
			/// </summary>
			public class ItemAndValue
			{
				/// <summary>項目名</summary>
				public string ItemName { get; set; }
				/// <summary>値</summary>
				public string Value { get; set; }
				/// <summary>名称と値で初期化するコンストラクタ</summary>
				/// <param name="name">項目名</param>
				/// <param name="value">値</param>
				public ItemAndValue(string name, string value)
				{
					ItemName = name;
					Value = value;
				}
			}
		}
		#endregion

		#region バッチ処理
		/// <summary>
		/// バッチ処理結果のログファイルの内容を作成する
		/// </summary>
		/// <param name="logFilePath">ログファイルパス</param>
		/// <param name="okList">正常終了ファイルのリスト</param>
		/// <param name="ngList">異常ファイルのリスト</param>
		/// <param name="cancelList">中断ファイルのリスト</param>
		/// <returns>ログファイルの内容</returns>
		public static string CreateTextConvertBatchResultLog(string logFilePath, IEnumerable<string> okList, IEnumerable<string> ngList, IEnumerable<string> cancelList)
		{
			// The first line is the log file name without its extension.
			var sb = new StringBuilder();

			// バッチ処理結果ファイルパスの記載
			sb.AppendLine(Path.GetFileNameWithoutExtension(logFilePath));
			sb.AppendLine();

			// 読込に失敗もしくはキャンセルのログだけを出力する
			if (ngList.Any())
			{
				sb.AppendLine(Resources.TextConvertBatch_Result_NG);
			}
			else if (cancelList.Any())
			{
				sb.AppendLine(Resources.TextConvertBatch_Result_Cancel);
			}
			else
			{
				// When nothing failed and nothing was cancelled, null is returned, meaning no log
				// content is produced.
				return null;
			}
			sb.AppendLine(Resources.Msg_Folder);

			// 生成済フォルダ名を記載
			sb.AppendLine(Path.GetDirectoryName(logFilePath));

			// 読込に失敗のもの
			if (ngList.Any())
			{
				// The failure section appears only when there are failures. The success and cancel
				// sections are always written, with Msg_None when they are empty.
				PrintNumberAndFolderName(Resources.TextConvertBatch_MonitorData_NG, ngList, ref sb);
			}
			// 成功
			PrintNumberAndFolderName(Resources.TextConvertBatch_MonitorData_OK, okList, ref sb);
			// キャンセル
			PrintNumberAndFolderName(Resources.TextConvertBatch_MonitorData_Cancel, cancelList, ref sb);

			return sb.ToString();
		}

		/// <summary>
		/// バッチ処理のダイアログに表示するメッセージ内容を作成する
		/// </summary>
		/// <param name="logFilePath">ログファイルパス</param>
		/// <param name="okList">正常終了ファイルのリスト</param>
		/// <param name="ngList">異常ファイルのリスト</param>
		/// <param name="cancelList">中断ファイルのリスト</param>
		/// <returns>メッセージの内容</returns>
		public static string CreateTextConvertBatchResultMessage(string logFilePath, IEnumerable<string> okList, IEnumerable<string> ngList, IEnumerable<string> cancelList)
		{
			var sb = new StringBuilder();

			//--- 先頭の文字列
			if (ngList.Any())
			{
				sb.AppendLine(Resources.TextConvertBatch_Result_NG);
			}
			else if (cancelList.Any())
			{
				sb.AppendLine(Resources.TextConvertBatch_Result_Cancel);
			}
			else
			{
				// A fully successful batch reports only the success count and the folder. The
				// per-category counts and the log file hint follow only when something failed or
				// was cancelled.
				sb.AppendLine(string.Format(Resources.TextConvertBatch_Result_OK, okList.Count()));
			}

			//--- 制御配下に生成したフォルダ名
			sb.AppendLine(Resources.Msg_Folder);
			sb.AppendLine(Path.GetDirectoryName(logFilePath));

			if (ngList.Any() || cancelList.Any())
			{
				sb.AppendLine();

				//--- 読込に失敗
				if (ngList.Any())
				{
					PrintFolderCount(Resources.TextConvertBatch_MonitorData_NG, ngList, ref sb);
				}
				//--- 成功
				PrintFolderCount(Resources.TextConvertBatch_MonitorData_OK, okList, ref sb);
				//--- キャンセル
				PrintFolderCount(Resources.TextConvertBatch_MonitorData_Cancel, cancelList, ref sb);

				sb.AppendLine();
				//--- ログファイル名
				sb.AppendLine(string.Format(Resources.TextConvertBatch_DetailFileMsg, Path.GetFileName(logFilePath)));
			}

			return sb.ToString();
		}

		/// <summary>
		/// ログファイルに出力する文章を作る
		/// </summary>
		/// <param name="foldersTitleLine">フォルダ名行</param>
		/// <param name="folders">フォルダ名のリスト</param>
		/// <param name="retSb">出力先のストリング・ビルダー</param>
		private static void PrintNumberAndFolderName(string foldersTitleLine, IEnumerable<string> folders, ref StringBuilder retSb)
		{
			// Each block starts with a blank line and a title holding the count, then one folder
			// per line, or Msg_None when the list is empty.
			retSb.AppendLine();
			//--- フォルダ名行
			retSb.AppendLine(string.Format(foldersTitleLine, folders.Count()));

			if (folders.Any())
			{
				foreach (var f in folders)
				{
					retSb.AppendLine(f);
				}
			}
			else
			{
				retSb.AppendLine(Resources.Msg_None);
			}
		}

		/// <summary>
		/// 個数とフォルダ見出しの行を書く
		/// </summary>
		/// <param name="foldersTitleLine">フォルダ行</param>
		/// <param name="folders">フォルダコレクション</param>
		/// <param name="retSb">ストリング・ビルダー</param>
		private static void PrintFolderCount(string foldersTitleLine, IEnumerable<string> folders, ref StringBuilder retSb)
		{
			//--- フォルダ数
			retSb.AppendLine(string.Format(foldersTitleLine, folders.Count()));
		}
		#endregion
	}
}
