/*
 * Turns received operation-monitor frames into display values. Analyze goes through each row of
 * the monitor display table: RxPos1 picks the received frame, the header check accepts or rejects
 * it, and ConvertData reads the hex bytes and converts them with TrsDispDataMethod. It falls back
 * to the plain decimal value when the pattern fails, and GetConvText swaps in MONCONV text where
 * the raw value has one. AnalyzePreErrorData applies the same steps to every data number of each
 * pre-error item. It adds bit-field extraction for divided items, raw hex for memory dumps and the
 * per-pattern conversion dictionary. GetConvTblNo picks the CONV table number from the unit
 * attribute and the reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.VisualBasic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
	/// <summary>
	/// 運転モニタの受信コマンドを解析し、モニタ表示テーブルに表示値を設定する
	/// </summary>
	/// <remarks>
	/// 表示テーブルの各行は、RxPos1 で受信コマンドの番号（1 から、応答の先頭の並び順）、RxPos2 で
	/// 受信コマンド（HD CM OP の16進文字列）内の先頭バイト位置（1 から）、DatLen でバイト数、TrsPtn で
	/// 変換パターン（TrsDispDataMethod）、DspTblNo で表示パターン（MONCONV の行）を指す。運転前状態の
	/// 表示テーブルも同じ（伝文のテーブル番号、読出し位置、データバイト数、変換パターン、表示パターン）。
	/// </remarks>
	public class MonitorCommandAnalyzer
	{
		/// <summary>
		/// 受信コマンドから、表示テーブルの値を設定する
		/// </summary>
		/// <param name="rxCommand">受信コマンド（応答の先頭と同じ並び、未受信は null か空）</param>
		/// <param name="rxCommandAll">応答の先頭</param>
		/// <param name="monConvTbl">MONCONV の文字列テーブル（表示パターン毎）</param>
		/// <param name="dspTbl">モニタ表示テーブル</param>
		/// <param name="valueDispType">表示単位</param>
		public static void Analyze(string[] rxCommand, string[] rxCommandAll, string[][] monConvTbl, ref MonitorDispTbl[] dspTbl, ValueDisplayTypeModel valueDispType)
		{
			TrsDispDataMethod trsData = new TrsDispDataMethod(valueDispType);

			foreach (MonitorDispTbl dsp in dspTbl)
			{
				int frameIndex = dsp.RxPos1 - 1;
				// A frame is used only when RxPos1 points inside both arrays and the received
				// frame starts with its expected header; a null header is compared as "". For
				// example, RxPos1 = 2 takes index 1. Anything else yields null, which ConvertData
				// rejects.
				string frame = (rxCommand != null && frameIndex >= 0 && frameIndex < rxCommand.Length && frameIndex < rxCommandAll.Length
					&& rxCommand[frameIndex] != null && rxCommand[frameIndex].StartsWith(rxCommandAll[frameIndex] ?? "")) ? rxCommand[frameIndex] : null;
				long raw;
				string value;

				// 未受信・応答の先頭が違う・データが足りない項目は表示値なし
				if (!ConvertData(frame, dsp.RxPos2, dsp.DatLen, dsp.TrsPtn, trsData, out raw, out value))
				{
					dsp.ItemValue = "";
					dsp.ItemValue2 = "";
					dsp.DispType = MonitorDispTbl.DispTypes.Error;
					continue;
				}

				dsp.ItemValue2 = value;
				// ItemValue2 always keeps the converted value. ItemValue shows the MONCONV text
				// for the raw value when one exists, and the converted value otherwise.
				dsp.ItemValue = GetConvText(monConvTbl, dsp.DspTblNo, raw) ?? value;
				dsp.DispType = MonitorDispTbl.DispTypes.Normal;
			}
		}

		/// <summary>
		/// 運転前状態の受信伝文から、表示テーブルの各項目にデータ毎の表示値を設定する
		/// </summary>
		/// <param name="rxFrame">受信伝文（[伝文のテーブル番号 - 1, データ番号 - 1]）</param>
		/// <param name="txFrameCnt">データ数</param>
		/// <param name="isMemDump">メモリダンプなら、データを16進のまま表示する</param>
		/// <param name="monConvTbl">MONCONV の文字列テーブル（表示パターン毎）</param>
		/// <param name="dataConversionTbl">運転前状態変換テーブル（表示パターン毎の、値と文字列）</param>
		/// <param name="edition">エディション</param>
		/// <param name="dispDataTbl">表示テーブル</param>
		/// <param name="valueDispType">表示単位</param>
		public void AnalyzePreErrorData(string[,] rxFrame, int txFrameCnt, bool isMemDump, string[][] monConvTbl, Dictionary<int, Dictionary<int, string>> dataConversionTbl,
			OperationMonitorLibrary.Edition edition, ref PreErrorDispDataTbl[] dispDataTbl, ValueDisplayTypeModel valueDispType)
		{
			TrsDispDataMethod trsData = new TrsDispDataMethod(valueDispType);

			foreach (PreErrorDispDataTbl disp in dispDataTbl)
			{
				disp.DispData = new List<string>();
				for (int dataNo = 0; dataNo < txFrameCnt; dataNo++)
				{
					int frameIndex = disp.TxFrameTblNo - 1;
					// An out-of-range table number or data number gives a null frame and then an
					// empty entry. Every item therefore ends with exactly txFrameCnt entries, in
					// data-number order.
					string frame = (frameIndex >= 0 && frameIndex < rxFrame.GetLength(0) && dataNo < rxFrame.GetLength(1)) ? rxFrame[frameIndex, dataNo] : null;
					long raw;
					string value;
					Dictionary<int, string> conversion;

					// DIVIDE_DATA_BYTE marks a bit-field item. TrnPtrn then holds the mode and
					// item index made by GetTrnPtrn, not a TrsDispDataMethod pattern.
					if (disp.DataByte == DIVIDE_DATA_BYTE)
					{
						disp.DispData.Add(ConvertDividedData(frame, disp.ReadPoint, disp.TrnPtrn, out raw) ? (GetConvText(monConvTbl, disp.DispPtrn, raw) ?? raw.ToString(CultureInfo.InvariantCulture)) : "");
					}
					else if (isMemDump)
					{
						// Pattern 0 is only used to check that the bytes exist and parse as hex.
						// The shown text is the raw hex slice: ReadPoint 3 with DataByte 2 gives
						// four characters starting at index 4.
						disp.DispData.Add(ConvertData(frame, disp.ReadPoint, disp.DataByte, 0, trsData, out raw, out value) ? frame.Substring((disp.ReadPoint - 1) * 2, disp.DataByte * 2) : "");
					}
					else if (!ConvertData(frame, disp.ReadPoint, disp.DataByte, disp.TrnPtrn, trsData, out raw, out value))
					{
						disp.DispData.Add("");
					}
					else if (disp.ConversionTbl && dataConversionTbl.TryGetValue(disp.DispPtrn, out conversion) && raw <= int.MaxValue && conversion.ContainsKey((int)raw))
					{
						disp.DispData.Add(conversion[(int)raw]);
					}
					else
					{
						disp.DispData.Add(GetConvText(monConvTbl, disp.DispPtrn, raw) ?? value);
					}
				}
			}
		}

		/// <summary>
		/// 運転前状態の項目の使用フラグが、エディションで有効か判定する
		/// </summary>
		public static bool GetMonitorData(string preErrFlg, OperationMonitorLibrary.Edition edition)
		{
			return CheckDispFlag(preErrFlg, edition);
		}

		/// <summary>
		/// 運転前状態の受信伝文から、変換テーブル番号を求める
		/// </summary>
		public static int GetTableNo(string section, UnitAttribute unitAttribute)
		{
			return GetConvTblNo(section, unitAttribute);
		}

		/// <summary>
		/// 分割モード 4～6（１バイトに複数項目）の、n 番目の項目を取り出す変換パターン
		/// </summary>
		/// <remarks>
		/// 分割モード 4 は１項目 1bit、5 は 2bit、6 は 4bit。変換パターンは 分割モード×100H＋n。
		/// </remarks>
		public static int GetTrnPtrn(int divideMode, int n)
		{
			// For example, mode 5 with n = 3 gives 0x503. The high byte is the mode and the low
			// byte is the 1-based item index.
			return divideMode * 0x100 + n;
		}

		/// <summary>
		/// 分割モード 4～6 の項目のデータ長（読出し位置から伝文の最後まで）
		/// </summary>
		private const int DIVIDE_DATA_BYTE = 128;

		/// <summary>
		/// 伝文の読出し位置（1 から）のデータを、変換パターンに従って表示値にする
		/// </summary>
		/// <returns>データが無い・16進でなければfalse</returns>
		private static bool ConvertData(string frame, int readPoint, int dataByte, int trsPtn, TrsDispDataMethod trsData, out long raw, out string value)
		{
			// readPoint counts bytes from 1, and each byte is two hex characters, so readPoint 3
			// starts at character 4. A frame too short for dataByte bytes returns false.
			int start = (readPoint - 1) * 2;
			raw = 0;
			value = "";
			if (string.IsNullOrEmpty(frame) || readPoint < 1 || dataByte < 1 || frame.Length < start + dataByte * 2
				|| !long.TryParse(frame.Substring(start, dataByte * 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out raw))
			{
				return false;
			}

			// 変換パターンで変換できないデータは符号なしの数値
			bool receiveError = false;
			// When the pattern flags an error, the value becomes the unsigned decimal of the raw
			// hex, so "00FF" shows as "255".
			value = trsData.TrsDispData(frame.Substring(start, dataByte * 2), trsPtn, ref receiveError);
			if (receiveError)
			{
				value = raw.ToString(CultureInfo.InvariantCulture);
			}
			return true;
		}

		/// <summary>
		/// 分割モード 4～6 の変換パターン（GetTrnPtrn）で、読出し位置からの n 番目の項目を取り出す
		/// </summary>
		private static bool ConvertDividedData(string frame, int readPoint, int trnPtrn, out long raw)
		{
			// For example, with trnPtrn 0x503 (mode 5), bits = 1 << 1 = 2 and bitPos = (3 - 1) * 2
			// = 4, which stays in the byte at readPoint. Byte 0x3C then gives (0x3C >> 4) & 3 = 3.
			int bits = 1 << ((trnPtrn >> 8) - 4);
			int bitPos = ((trnPtrn & 0xFF) - 1) * bits;
			// A bitPos past 7 moves to a later byte. For example, mode 4 with n = 10 gives bitPos
			// 9: the byte after readPoint, bit 1.
			int byteStart = (readPoint - 1 + bitPos / 8) * 2;
			int byteValue;
			raw = 0;
			if (string.IsNullOrEmpty(frame) || readPoint < 1 || (trnPtrn >> 8) < 4 || (trnPtrn >> 8) > 6 || bitPos < 0 || frame.Length < byteStart + 2
				|| !int.TryParse(frame.Substring(byteStart, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byteValue))
			{
				return false;
			}

			raw = (byteValue >> (bitPos % 8)) & ((1 << bits) - 1);
			return true;
		}

		/// <summary>
		/// 表示パターンの MONCONV の文字列（表示パターンが無い・値が無ければnull）
		/// </summary>
		private static string GetConvText(string[][] monConvTbl, int dspPtn, long raw)
		{
			// A pattern of 0 or less means the item has no MONCONV text. A raw value above
			// int.MaxValue, or a key that is not found, also gives null.
			var texts = dspPtn > 0 ? MonitorTableLoader.GetMonConvValues(dspPtn, monConvTbl) : null;
			string text;
			return (texts != null && raw <= int.MaxValue && texts.TryGetValue((int)raw, out text)) ? text : null;
		}

		/// <summary>
		/// 監視テーブルのフラグが、エディションで有効か判定する
		/// </summary>
		/// <param name="dspFlg">フラグ（エディション毎に 1 文字、DomesticNormal から順、1 が有効）</param>
		/// <param name="edition">エディション</param>
		public static bool CheckDispFlag(string dspFlg, OperationMonitorLibrary.Edition edition)
		{
			// Mid is 1-based, so edition ordinal 2 reads the third character. A null or short flag
			// string gives "" and therefore false.
			return Strings.Mid(dspFlg ?? "", (int)edition + 1, 1) == "1";
		}

		/// <summary>
		/// 応答コマンドから、変換テーブル番号（CONV1T～CONV3T の番号）を求める
		/// </summary>
		/// <remarks>
		/// ３系統のテーブルを持つユニット（MonitorTableLoader.LoadConv と同じ属性）は、応答の
		/// OP 先頭バイト（5～6文字目）が変換テーブル番号。それ以外のユニットは CONV1T（一括監視の
		/// 換気ユニットは CONV2T）。
		/// </remarks>
		/// <param name="rcvCommand">応答コマンド</param>
		/// <param name="unitAtr">対象機器アトリビュート</param>
		/// <returns>変換テーブル番号</returns>
		public static int GetConvTblNo(string rcvCommand, UnitAttribute unitAtr)
		{
			switch (unitAtr.AttributeCode)
			{
				case (int)AttributeCodes.OC:
				case 136:
				case 155:
				case 157:
				case 167:
				case 168:
				case 169:
				case 176:
				case 177:
				case 178:
				case 180:
				case (int)AttributeCodes.IP:
					// Characters 5 and 6 are the first OP byte, read as hex through Val; a reply
					// with "02" there gives table 2. Non-hex text gives 0, and any number outside
					// 1 to CONVTBL_MAX - 1 falls back to 1.
					int tableNo = (int)Conversion.Val("&H" + Strings.Mid(rcvCommand ?? "", 5, 2));
					return (tableNo >= 1 && tableNo < MonitorTableLoader.CONVTBL_MAX) ? tableNo : 1;
				case (int)AttributeCodes.VC:
				case (int)AttributeCodes.VK:
				case (int)AttributeCodes.PE:
					// Lump-monitored ventilation units use CONV2T; the other units of these
					// attributes use CONV1T.
					return unitAtr.IsLumpMonitoredVentilationUnit() ? 2 : 1;
				default:
					return 1;
			}
		}
	}
}
