/*
 * Builds per-unit monitor requests, expected reply headers and display tables, then sends them and
 * sorts the replies. CreateMonitorComamnds tries the item-number table when lump monitoring is
 * allowed, and otherwise, or when that yields no frames, the .MONTX/.MONRX/.MONDSP tables. A
 * successful build is filled in by ApplyConvTable from the CONV table. Each call appends its
 * requests to A0Commands and replaces UseTables with the tables the loader recorded during that
 * call. TransceiveCommandSet sends all requests in one CommandSet through MultiPolling and matches
 * each reply to a header by prefix.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
	/// <summary>
	/// ユニット毎の運転モニタ要求コマンド・応答の先頭・モニタ表示テーブルを、監視テーブルから作る
	/// </summary>
	public partial class MonitorCommandGenerator
	{
		private readonly MainteToolNetLibrary _mtNetPack;
		private readonly OperationMonitorLibrary _monitorLibrary;
		private readonly MonitorTableLoader _tableLoader;

		/// <summary>
		/// このインスタンスで作った要求コマンド（作った順、全ユニット分）
		/// </summary>
		public List<string> A0Commands { get; } = new List<string>();

		/// <summary>
		/// 直前の CreateMonitorComamnds で使ったテーブル
		/// </summary>
		public List<string> UseTables { get; } = new List<string>();

		public MonitorCommandGenerator(MainteToolNetLibrary mtNetPack, OperationMonitorLibrary monitorLibrary)
			: this(mtNetPack, monitorLibrary, false)
		{
		}

		/// <param name="forceDevelop">開発用のテーブル（表示テキスト）を使う</param>
		public MonitorCommandGenerator(MainteToolNetLibrary mtNetPack, OperationMonitorLibrary monitorLibrary, bool forceDevelop)
		{
			_mtNetPack = mtNetPack;
			_monitorLibrary = monitorLibrary;
			// The development loader is used only when it is requested and MonDataFileDev exists;
			// otherwise MonDataFile is used.
			_tableLoader = (forceDevelop && mtNetPack.MonDataFileDev != null) ? mtNetPack.MonDataFileDev : mtNetPack.MonDataFile;
		}

		/// <summary>
		/// １ユニット分のモニタ要求コマンド・応答の先頭・モニタ表示テーブルを作る
		/// </summary>
		/// <remarks>
		/// 一括監視ではユニットの品番テーブル（受信フレーム毎の項目）から、それ以外（品番テーブルが
		/// 無いときも）は監視テーブル（.MONTX/.MONRX/.MONDSP）から作る。項目名と表示可否は変換テーブル
		/// （CONV）による。
		/// </remarks>
		/// <param name="address">ユニットのアドレス</param>
		/// <param name="addresses">モニタする全ユニットのアドレス（テーブルからの作成には使わない）</param>
		/// <param name="requestID">モニタ管理ID（テーブルからの作成には使わない）</param>
		/// <param name="canUseLumpMonitor">一括監視するか</param>
		/// <param name="isVirtual">（テーブルからの作成には使わない）</param>
		/// <param name="txCommands">要求コマンド</param>
		/// <param name="rxCommands">応答の先頭（要求と同じ並び）</param>
		/// <param name="dspTbl">モニタ表示テーブル</param>
		/// <returns>テーブルが無い・壊れているときはfalse</returns>
		public bool CreateMonitorComamnds(int address, int[] addresses, string requestID, bool canUseLumpMonitor, bool isVirtual,
			out string[] txCommands, out string[] rxCommands, out MonitorDispTbl[] dspTbl)
		{
			UnitAttribute unitAtr = _mtNetPack.UnitAttributeInfo[address];
			// The count is taken before building so that the Skip below keeps only the tables
			// loaded during this call.
			int usedTableCount = _tableLoader.UseTables.Count;

			// The item-number path runs only when canUseLumpMonitor is set. If it returns false,
			// the monitor-table path runs and overwrites all three out values.
			bool created = (canUseLumpMonitor && CreateFromItemNoTable(unitAtr, out txCommands, out rxCommands, out dspTbl))
				|| CreateFromMonitorTables(unitAtr, out txCommands, out rxCommands, out dspTbl);

			if (created)
			{
				// This runs only on success. A0Commands is never cleared here, so it grows across
				// calls and units.
				ApplyConvTable(unitAtr, rxCommands, dspTbl);
				A0Commands.AddRange(txCommands);
			}

			// UseTables is replaced on every call, failed ones included.
			UseTables.Clear();
			UseTables.AddRange(_tableLoader.UseTables.Skip(usedTableCount));
			return created;
		}

		/// <summary>
		/// 監視テーブル（.MONTX 要求、.MONRX 応答の先頭、.MONDSP 表示）から作る
		/// </summary>
		private bool CreateFromMonitorTables(UnitAttribute unitAtr, out string[] txCommands, out string[] rxCommands, out MonitorDispTbl[] dspTbl)
		{
			txCommands = new string[0];
			rxCommands = new string[0];
			dspTbl = new MonitorDispTbl[0];

			string dspTableName;
			MonitorTableLoader.CheckTableResult result;
			OperationMonitorLibrary.FileName fileName = _tableLoader.GetMonFileName(unitAtr);
			// A unit whose file name has a symbol part, or whose table files fail the check, is
			// not built here and gets three empty arrays.
			if (fileName.symbol != "" || !_tableLoader.BCheckMonitorTableFiles(unitAtr, out dspTableName, out result))
			{
				return false;
			}

			string[] tx = _tableLoader.LoadMonitorText(fileName.master);
			string[] rx = _tableLoader.LoadMonitorValue(fileName.master);
			// Requests and headers pair by index, so any extra entries in the longer list are
			// dropped.
			int count = System.Math.Min(tx.Length, rx.Length);
			// 要求と応答の先頭は番号毎の組。抜けた番号があるテーブルは使えない
			if (count == 0 || tx.Take(count).Any(string.IsNullOrEmpty) || rx.Take(count).Any(string.IsNullOrEmpty))
			{
				return false;
			}

			txCommands = tx.Take(count).ToArray();
			rxCommands = rx.Take(count).ToArray();
			dspTbl = _tableLoader.LoadMonitorDisp(fileName.master);
			return true;
		}

		/// <summary>
		/// 品番テーブル（受信フレーム、位置、データ長、変換パターン、項目番号）から作る
		/// </summary>
		/// <remarks>
		/// 応答の先頭は品番テーブルの受信フレーム（出現順）。要求はその応答の CM の最上位ビットを
		/// 落としたもの（応答の CM は要求の CM に 80H を立てたもの）。
		/// </remarks>
		private bool CreateFromItemNoTable(UnitAttribute unitAtr, out string[] txCommands, out string[] rxCommands, out MonitorDispTbl[] dspTbl)
		{
			ItemNoTbl[] items = unitAtr.IsMds()
				? _tableLoader.LoadItemNoForMDS(unitAtr, _monitorLibrary.MonitorEdition)
				: _tableLoader.LoadItemNo(unitAtr, _monitorLibrary.MonitorEdition);

			// Frames shorter than four characters have no full HD and CM and are dropped. Distinct
			// keeps the order in which frames first appear, and that order defines RxPos1.
			List<string> frames = items.Select(item => item.RxFrame).Where(frame => frame.Length >= 4).Distinct().ToList();
			rxCommands = frames.ToArray();
			// For example, reply "01C5AB" gives request "0145AB", because 0xC5 & 0x7F = 0x45. A
			// non-hex CM parses as 0 and becomes "00".
			txCommands = frames.Select(frame => Strings.Left(frame, 2)
				+ ((int)Conversion.Val("&H" + Strings.Mid(frame, 3, 2)) & 0x7F).ToString("X2")
				+ Strings.Mid(frame, 5)).ToArray();
			// Items whose frame was dropped get no row. RxPos1 is the 1-based position of the
			// item's frame in frames.
			dspTbl = items.Where(item => frames.Contains(item.RxFrame)).Select(item => new MonitorDispTbl
			{
				RxPos1 = frames.IndexOf(item.RxFrame) + 1,
				RxPos2 = item.RxPos,
				DatLen = item.DatLen,
				TrsPtn = item.TrsPtn,
				ItemNo = item.ItemNo,
			}).ToArray();

			// No usable frame returns false, which sends CreateMonitorComamnds to the
			// monitor-table path.
			return frames.Count > 0;
		}

		/// <summary>
		/// 変換テーブルから、項目の変換テーブル番号・名称・表示位置・表示可否を設定する
		/// </summary>
		private void ApplyConvTable(UnitAttribute unitAtr, string[] rxCommands, MonitorDispTbl[] dspTbl)
		{
			OperationMonitorLibrary.Edition edition = _monitorLibrary.MonitorEdition;
			ConvTbl[,] convTbl = _tableLoader.LoadConv(unitAtr, edition);

			foreach (MonitorDispTbl dsp in dspTbl)
			{
				if (dsp.RxPos1 >= 1 && dsp.RxPos1 <= rxCommands.Length)
				{
					// A row whose RxPos1 points outside rxCommands keeps its existing
					// ConvTableFileNo.
					dsp.ConvTableFileNo = MonitorCommandAnalyzer.GetConvTblNo(rxCommands[dsp.RxPos1 - 1], unitAtr);
				}

				// ConvTableFileNo is used directly as the first index of convTbl. An ItemNo
				// outside 0 to ITEMNO_MAX - 1 is treated as having no CONV entry.
				ConvTbl conv = (dsp.ItemNo >= 0 && dsp.ItemNo < MonitorTableLoader.ITEMNO_MAX) ? convTbl[dsp.ConvTableFileNo, dsp.ItemNo] : null;

				// 表示位置は監視テーブル（.MONDSP）の座標、無ければ変換テーブルの表示位置（Row 1、列 Dsp1PosX）
				dsp.Row = dsp.ClassicDspY > 0 ? dsp.ClassicDspY : 1;
				// .MONDSP coordinates above 0 win. Otherwise the row is 1 and the column is
				// Dsp1PosX, or 0 when there is no CONV entry.
				dsp.Col = dsp.ClassicDspX > 0 ? dsp.ClassicDspX : (conv != null ? conv.Dsp1PosX : 0);
				dsp.ItemValue = "";
				dsp.ItemValue2 = "";

				if (conv == null)
				{
					// 変換テーブルに無い項目は、監視テーブルの名称で表示する
					dsp.ItemName = dsp.ClassicDspTitle;
					dsp.GridNo = 1;
					dsp.DispEnabled = true;
					dsp.TextEnabled = true;
					continue;
				}

				dsp.ItemName = conv.Name;
				dsp.GridNo = conv.Dsp1PosY;
				dsp.PosY = conv.Dsp1PosY;
				dsp.PosX = conv.Dsp1PosX;
				dsp.DispEnabled = MonitorCommandAnalyzer.CheckDispFlag(conv.DspFlg, edition);
				dsp.GraphEnabled = MonitorCommandAnalyzer.CheckDispFlag(conv.GraphFlg, edition);
				dsp.TextEnabled = MonitorCommandAnalyzer.CheckDispFlag(conv.TextFlg, edition);
				dsp.ThreshFlg = conv.ThreshFlg;
				dsp.SpreadDisp = MonitorCommandAnalyzer.CheckDispFlag(conv.SpredDisp, edition);
				dsp.GraphDisp = MonitorCommandAnalyzer.CheckDispFlag(conv.GraphDisp, edition);
				// A Disclosure already set on the row is kept; only an empty one takes the CONV
				// value.
				if (string.IsNullOrEmpty(dsp.Disclosure))
				{
					dsp.Disclosure = conv.Disclosure;
				}
			}
		}

		/// <summary>
		/// 要求を送り、応答の先頭毎に応答を集める（MN コンバータ経由：１要求に複数の応答）
		/// </summary>
		/// <param name="address">送信先アドレス</param>
		/// <param name="txFrame">要求</param>
		/// <param name="rxHeaders">応答の先頭</param>
		/// <param name="rxFrame">応答（応答の先頭の順、受信できたものだけ）</param>
		/// <param name="mode">監視モード</param>
		/// <returns>すべての応答の先頭に応答があればtrue</returns>
		internal bool CreateWithResponseCommandSet1(int address, string[] txFrame, string[] rxHeaders, out List<string> rxFrame, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode mode)
		{
			// This builds sessions with multi-response set, so one request may bring back several
			// replies.
			return TransceiveCommandSet(address, txFrame, rxHeaders, true, out rxFrame);
		}

		/// <summary>
		/// 要求を送り、応答の先頭毎に応答を集める（G50 経由：１要求に１応答）
		/// </summary>
		/// <returns>すべての応答の先頭に応答があればtrue</returns>
		internal bool CreateWithResponseCommandSet2(int address, string[] txFrame, string[] rxHeaders, out List<string> rxFrame, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode mode)
		{
			// This builds sessions with multi-response cleared: one reply per request.
			return TransceiveCommandSet(address, txFrame, rxHeaders, false, out rxFrame);
		}

		private bool TransceiveCommandSet(int address, string[] txFrame, string[] rxHeaders, bool isMultiResponse, out List<string> rxFrame)
		{
			CommandSet commands = new CommandSet { RequestID = _monitorLibrary.RequestID };
			commands.AddRange(txFrame.Select(tx => new SessionInfo(address, tx, isMultiResponse)));
			// Replies from all sessions are flattened into one list, so a header can match a reply
			// to any request in the set.
			List<string> responses = _mtNetPack.MonManager.MultiPolling(commands).SelectMany(session => session.ResponseCommands).ToList();

			// Each header takes the first reply that starts with it. Headers without a reply are
			// left out, which moves the later replies forward, and the result is true only when
			// every header matched.
			rxFrame = rxHeaders.Select(header => responses.FirstOrDefault(response => response.StartsWith(header))).Where(response => response != null).ToList();
			return rxFrame.Count == rxHeaders.Length;
		}
	}
}
