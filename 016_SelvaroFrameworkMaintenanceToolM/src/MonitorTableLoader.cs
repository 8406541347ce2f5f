/*
 * Loads and queries the maintenance tool's monitor table files. LoadTableFile reads the unit
 * attribute table and the string table into fields, and the other tables are read on demand for a
 * given unit. SearchUnitAtrTbl maps a unit's codes, software version and sub number to the first
 * matching attribute row, and GetMonFileName and most getters build on it. GetTableAttributeName
 * supplies the prefix that is glued onto per-model table names. Every path comes from
 * GetTablePath, which picks the US or default directory from the constructor flags. LoadTableFile
 * must run before any lookup, and the display and conversion loaders append the file names they
 * open to UseTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor.OperationMonitorLibrary;
using Selvaro.MainteToolNetCommon;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common.MntCommon;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
	/// <summary>
	///	監視テーブルのデータを持つクラス
	/// </summary>
	public partial class MonitorTableLoader
	{
		/// <summary>
		/// GetTablePath() chooses only between the US and default directories; the develop
		/// directory is reachable only through GetTablePath(TableDirectory).
		/// </summary>
		private readonly string DIRECTORY_DEFAULT = InternalDefaults.DirectoryName;
		private readonly string DIRECTORY_DEVELOP = InternalDefaults.Directory2Name;
		private readonly string DIRECTORY_US = InternalDefaults.Directory2Name_US;

		/// <summary>
		/// UNITATR, MONCONV, PATTERN, PATEMT and the error code tables are opened by bare name. The
		/// CONV and item-number tables are opened with the GetTableAttributeName prefix in front.
		/// </summary>
		private readonly string TABLENAME_UNITATR = "UNITATR";
		private readonly string TABLENAME_MONCONV = "MONCONV";
		/// <summary>
		/// Static because the static GetTableName_IC compares its tableName argument with this
		/// value to choose the "OPK_" prefix.
		/// </summary>
		private static readonly string TABLENAME_ITEMNO = InternalDefaults.ItemNoFileName;
		private readonly string TABLENAME_ITEM_EM = InternalDefaults.ItemNoFileName + "EM";
		/// <summary>
		/// Used by LoadConvxxx: {0} is the model name and {1} the table number, so "AB" and 2 give
		/// "CONVABT2".
		/// </summary>
		private readonly string TABLENAME_CONVFORMAT = "CONV{0}T{1}";
		/// <summary>
		/// LoadConv and LoadEMConv take the first array index from the digit in these names, so
		/// CONV1T fills index 1 and CONV3T fills index 3.
		/// </summary>
		private readonly string TABLENAME_CONV1 = "CONV1T";
		private readonly string TABLENAME_CONV2 = "CONV2T";
		private readonly string TABLENAME_CONV3 = "CONV3T";
		private readonly string TABLENAME_CONV1_EM = "CONV1EMT";
		private readonly string TABLENAME_CONV2_EM = "CONV2EMT";
		private readonly string TABLENAME_CONV3_EM = "CONV3EMT";
		private readonly string TABLENAME_PATTERN = "PATTERN";
		private readonly string TABLENAME_PATTERN_EM = "PATEMT";
		private readonly string TABLENAME_ERRORCODE = "ERRCODET";
		private readonly string TABLENAME_ERRORCODE_MC4 = "ERRORMC4";
		private readonly string TABLENAME_ERRORCODE_REF = "ERRORREF";

		private readonly string TABLENAME_SPREAD_PRH = "SPRD_PRH";
		private readonly string TABLENAME_GRAPH_PRH = "GRPH_PRH";

		/// <summary>
		/// Appended to the master name from GetMonFileName (MONTX, MONRX, MONDSP, MONSFF, MONDDP)
		/// or to its symbol name (MONSYM).
		/// </summary>
		private readonly string TABLE_EXTENSION_MONTX = ".MONTX";
		private readonly string TABLE_EXTENSION_MONRX = ".MONRX";
		private readonly string TABLE_EXTENSION_MONDSP = ".MONDSP";
		private readonly string TABLE_EXTENSION_MONSFF = ".MONSFF";
		private readonly string TABLE_EXTENSION_MONSYM = ".MONSYM";
		private readonly string TABLE_EXTENSION_MONDDP = ".MONDDP";

		/// <summary>
		///	改装コードが指定できない、ユニット世代（１世代）
		/// </summary>
		internal readonly int UNIT_GENERATION1 = 1;

		/// <summary>
		///	改装コードが指定できる、ユニット世代（２世代）
		/// </summary>
		internal readonly int UNIT_GENERATION2 = 2;

		/// <summary>
		///	統括監視もユニット監視も従来の世代
		/// </summary>
		internal readonly int GENERATION_IC_LEGACY = 1;

		/// <summary>
		///	4.1 世代統監
		/// </summary>
		internal readonly int GENERATION_IC41 = 20;

		internal readonly string SPECIAL_MON_FILE_NAME = "L042DD";

		/// <summary>
		/// 監視項目数最大
		/// </summary>
		internal static readonly int CONVTBL_MAX = 4;

		/// <summary>
		/// 品番コード最大
		/// </summary>
		internal static readonly int ITEMNO_MAX = 256;

		/// <summary>
		/// パターン種類最大
		/// </summary>
		internal static readonly int PATTERN_MAX = 256;

		/// <summary>
		///	テーブル内文字列のワイルドカードを表す数値
		/// </summary>
		private readonly int WILDCARD_NUM = 255;

		/// <summary>
		/// Rows of UNITATR in file order; SearchUnitAtrTbl returns the first row that matches, so
		/// row order sets precedence. The field stays null until LoadTableFile runs.
		/// </summary>
		private List<UnitAtrTbl> _unitAtrTblList;

		/// <summary>
		///	Monitor System 項目番号データベース
		/// </summary>
		internal string[][] MonConvTbl;

		/// <summary>
		///	開発モードが有効ならTrue
		/// </summary>
		private bool _develop = false;

		/// <summary>
		///	USモードが有効ならTrue
		/// </summary>
		private bool _us = false;

		/// <summary>
		///	英語モードが有効ならTrue
		/// </summary>
		private bool _english;

		/// <summary>
		/// Extension that SearchGraphDispTable appends to the master name.
		/// </summary>
		private readonly string TABLE_EXTENSION_GRAPHDSP = ".MONGDP";

		/// <summary>
		///	使用中のテーブル
		/// </summary>
		public List<string> UseTables { get; private set; } = new List<string>();


		/// <summary>
		///	監視テーブルデータを含む新しいインスタンスを初期化
		/// </summary>
		internal MonitorTableLoader(bool english, bool develop, bool us)
		{
			// When both flags are set, _us wins: GetTablePath and the CONV text column both check
			// _us before _develop.
			_english = english;
			_develop = develop;
			_us = us;
		}

		/// <summary>
		///	テーブル読み込み関数
		/// </summary>
		public void LoadTableFile()
		{
			//UNITATR.CSVの読み込み
			_unitAtrTblList = LoadUnitatr();
			//MONCONV.MONTXの読み込み
			MonConvTbl = LoadMonconv();
		}

		/// <summary>
		///	UNITATR.CSVの読み込み
		/// </summary>
		/// <returns>ユニットアトリビュートテーブルの情報</returns>
		private List<UnitAtrTbl> LoadUnitatr()
		{
			var unitAtrTblList = new List<UnitAtrTbl>();

			// ToDataTable gives an empty table for a missing file, so the list is then empty and
			// every SearchUnitAtrTbl call returns null.
			foreach (DataRow dr in ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_UNITATR)).Rows)
			{
				var ua = new UnitAtrTbl();
				// Val reads a leading decimal number; the "&H" prefix on the following fields
				// makes Val read them as hex, so "1F" becomes 31.
				ua.No = (int)Conversion.Val(dr[(int)UnitAtrTblItems.No].ToString());
				ua.TypeName = dr[(int)UnitAtrTblItems.TypeName].ToString();
				ua.Atr = (int)Conversion.Val("&H" + dr[(int)UnitAtrTblItems.Attribute]);
				// "**" is stored as WILDCARD_NUM (255), which SearchUnitAtrTbl treats as matching
				// any code; any other value is read as hex.
				ua.Kisyu = dr[(int)UnitAtrTblItems.Kisyu].ToString() == "**" ? WILDCARD_NUM : (int)Conversion.Val("&H" + dr[(int)UnitAtrTblItems.Kisyu]);
				ua.TypeCode = dr[(int)UnitAtrTblItems.Type].ToString() == "**" ? WILDCARD_NUM : (int)Conversion.Val("&H" + dr[(int)UnitAtrTblItems.Type]);
				ua.Place = (int)Conversion.Val("&H" + dr[(int)UnitAtrTblItems.FactPlace]);
				ua.MSpec = (int)Conversion.Val("&H" + dr[(int)UnitAtrTblItems.MSpec]);
				// Version bounds stay as text here; SearchUnitAtrTbl converts them with Val when
				// it compares them.
				ua.SWVerMin = dr[(int)UnitAtrTblItems.SWVerMin].ToString();
				ua.SWVerMax = dr[(int)UnitAtrTblItems.SWVerMax].ToString();
				ua.SWVerSub = dr[(int)UnitAtrTblItems.SWSubVer].ToString();
				ua.SubNo = dr[(int)UnitAtrTblItems.SubNo].ToString();
				ua.KisyuLabel = dr[(int)UnitAtrTblItems.KiSyuName].ToString();
				ua.MonFileName = dr[(int)UnitAtrTblItems.MonFile].ToString();
				ua.DispLineCount = (int)Conversion.Val(dr[(int)UnitAtrTblItems.DispLineCount].ToString());
				ua.DispUnitType = dr[(int)UnitAtrTblItems.DispUnitType].ToString();
				ua.PreErrorFileName = dr[(int)UnitAtrTblItems.PreErrFile].ToString();
				ua.UnitGeneration = (int)Conversion.Val(dr[(int)UnitAtrTblItems.UnitGeneration].ToString());

				unitAtrTblList.Add(ua);
			}

			return unitAtrTblList;
		}

		/// <summary>
		///	機種名のラベル名を返す
		/// </summary>
		internal string GetKisyuLabel(UnitAttribute unitAtr)
		{
			// Returns "" when no row matches; the getters below follow the same pattern and return
			// "" or 0.
			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);
			if (tbl != null)
			{
				return tbl.KisyuLabel;
			}

			return "";
		}

		/// <summary>
		///	監視テーブルファイル名を返す
		/// </summary>
		/// <param name="unitAtr">監視テーブル名を求めるためのユニットアトリビュート</param>
		public FileName GetMonFileName(UnitAttribute unitAtr)
		{
			FileName retFile = new FileName();

			// These three unit kinds get fixed master names before the attribute table is
			// consulted, and they skip the generation adjustment below.
			if (unitAtr.IsKimukoh())
			{
				retFile.master = TABLE_NAME_KIMUOH_MONITOR;
				return retFile;
			}

			if (unitAtr.IsHVRFIC())
			{
				retFile.master = TABLE_NAME_HVRFIC_MONITOR;
				return retFile;
			}

			if (unitAtr.IsMds())
			{
				retFile.master = TABLE_NAME_MDS_MONITOR;
				return retFile;
			}

			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);

			if (tbl != null)
			{
				//ユニットアトリビュートテーブルが見つかったら、
				//監視テーブルファイル名を取得する
				retFile.master = tbl.MonFileName;
			}
			else
			{
				//見つからなかったら監視テーブルを取得する。
				retFile = GetMonFileNameSpecialUnit(unitAtr);
			}

			//
			//使用する統括監視テーブル決定
			//

			if (unitAtr.MonitorCommGeneration >= GENERATION_IC41 && Strings.Left(retFile.master, 4) == "4CIC")
			{
				//4.1 or 5.0 で4CICが使われている場合

				//CICをMNCに変更してみる
				string mncFile = "MNC" + retFile.master.Substring(4);
				// "MNC" replaces the first four characters, so a master such as "4CICAB" becomes
				// "MNCAB". Only the MONTX file decides which branch runs.
				if (!File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), mncFile + TABLE_EXTENSION_MONTX)))
				{
					//MNCにも本体にもテーブルが無かったら、

					//さらに4CICを本体（4 or 5）で使用する。

					unitAtr.SetMonitorCommGeneration(GENERATION_IC_LEGACY);
				}
				else
				{
					//見つかったら、MNCで使用する
					retFile.master = mncFile;
				}
			}

			// If no MNC file was found, the caller's unitAtr now has the legacy generation. A
			// later call for the same unit therefore skips the 4CIC block and returns the 4CIC
			// name directly.
			return retFile;
		}

		/// <summary>
		///	監視テーブルが存在するかのチェック
		/// </summary>
		/// <remarks>
		///	引数は参照渡し要素がある
		/// </remarks>
		internal bool BCheckMonitorTableFiles(UnitAttribute unitAtr, out string dspTableName, out CheckTableResult dspErrResult)
		{
			// Stays None on a true return; each false return sets it to NoTable or NoItem.
			dspErrResult = CheckTableResult.None;

			// GetMonFileName may lower unitAtr's monitor generation as a side effect.
			FileName fileName = GetMonFileName(unitAtr);
			// Assigned before any check so the out value is always set; with an empty master it is
			// just the extension.
			dspTableName = fileName.master + TABLE_EXTENSION_MONDSP;

			//ユニットアトリビュートテーブルに、監視テーブルの登録が無いならFalse
			if (fileName.master == "")
			{
				dspErrResult = CheckTableResult.NoTable;
				return false;
			}

			//ユニットアトリビュートテーブルに、疑似ユニット用のファイルがないならTrue
			if (fileName.symbol == "")
			{
				//監視テーブル有るか確認する
				if (File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONTX)) &&
					File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONRX)) &&
					File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONDSP)))
				{
					// Parses the whole DSP file. A file with no quoted data rows after its header
					// marker reports NoItem, and the parse also adds the name to UseTables.
					bool result = LoadMonitorDisp(fileName.master).Length > 0;

					if (!result)
					{
						dspErrResult = CheckTableResult.NoItem;
					}

					return result;
				}
			}
			else
			{
				//疑似ユニット用ファイル有るか確認する
				if (File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONSFF)) &&
					File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.symbol + TABLE_EXTENSION_MONSYM)))
				{
					//パターンを選ぶことが可能でない限りパターンファイルがあるかのチェックは行わない
					return true;
				}
			}

			//見つからなかった
			dspErrResult = CheckTableResult.NoTable;
			// Reached when a plain unit lacks any of its TX, RX or DSP files, or a symbol unit
			// lacks its SFF or SYM file.
			return false;
		}

		/// <summary>
		///	プリエラーファイル名を返す
		/// </summary>
		/// <param name="unitAtr">プリエラーファイル名を求めるためのユニットアトリビュート</param>
		internal string GetPreErrorFileName(UnitAttribute unitAtr)
		{
			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);

			if (tbl != null)
			{
				return tbl.PreErrorFileName;
			}

			return "";
		}

		/// <summary>
		///	機種表示形態を返す
		/// </summary>
		/// <param name="unitAtr">機種表示形態を求めるためのユニットアトリビュート</param>
		internal string GetDisplayUnitType(UnitAttribute unitAtr)
		{
			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);

			if (tbl != null)
			{
				return tbl.DispUnitType;
			}

			return "";
		}

		/// <summary>
		///	監視トレンド表示項目数
		/// </summary>
		internal int GetDispLineCount(UnitAttribute unitAtr)
		{
			// Returns 0 when no attribute row matches.
			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);

			if (tbl != null)
			{
				return tbl.DispLineCount;
			}

			return 0;
		}

		/// <summary>
		///	ユニット世代を取得
		/// </summary>
		internal int GetUnitGeneration(UnitAttribute unitAtr)
		{
			// Returns 0 for an unmatched unit. That value never equals UNIT_GENERATION2, so
			// CheckThreeSystemTables then also requires the item-number table.
			UnitAtrTbl tbl = SearchUnitAtrTbl(unitAtr);
			if (tbl != null)
			{
				return tbl.UnitGeneration;
			}
			return 0;
		}

		/// <summary>
		///	引数に対応するユニットアトリビュートの情報を返す
		/// </summary>
		/// <param name="unitAtr">親機のアトリビュートユニット情報</param>
		/// <returns>ユニットアトリビュートテーブルの情報</returns>
		public UnitAtrTbl SearchUnitAtrTbl(UnitAttribute unitAtr)
		{
			//ユニットアトリビュートテーブルは記載順序に意味があるので、テーブルは少ない項目を前に記載し
			//引数の親機から返答内容を受けて、上から順にテーブルを検索していき、最初に合致した行を返す

			//２．６．０対応　コードチェックも含めたユニットアトリビュートの検索

			for (int i = 0; i < _unitAtrTblList.Count; i++)
			{
				// Rows are tried top to bottom. A row either returns at once or falls through, and
				// a rejected version, sub version or sub number moves on to the next row.
				UnitAtrTbl tbl = _unitAtrTblList[i];

				// A non-empty type name that matches wins regardless of every code column. A row
				// whose name differs can still match through the code checks below.
				if (tbl.TypeName != "" && tbl.TypeName == unitAtr.UnitTypeName)
				{
					//機種名が一致すればＯＫ
					return tbl;
				}

				//属性コードが一致し(属性コードを比較)
				if (tbl.Atr == unitAtr.AttributeCode)
				{
					//機種（WILDCARD or 機種）＆機種区分が一致し(機種区分を比較)
					if (tbl.Kisyu == WILDCARD_NUM || tbl.Kisyu == unitAtr.KisyuCode)
					{
						//タイプ（WILDCARD or タイプ）が一致し(タイプコードを比較)
						if (tbl.TypeCode == WILDCARD_NUM || tbl.TypeCode == unitAtr.TypeCode)
						{
							//工場場所＆Ｍ仕様が一致し(工場場所、Ｍ仕様を比較)
							if (tbl.Place == unitAtr.FactoryPlaceCode && tbl.MSpec == unitAtr.MSpec)
							{
								//ＳＷバージョンが一致し(SWバージョンは上２桁を比較)
								string readVer = Strings.Left(unitAtr.SoftwareVersion, 4);
								// Only the first four characters are compared, as numbers. Version
								// "010203" gives "0102" = 102, which passes a row with min "0100"
								// and max "0199"; an empty bound reads as 0.
								if (!(Conversion.Val(tbl.SWVerMin) > Conversion.Val(readVer) || Conversion.Val(tbl.SWVerMax) < Conversion.Val(readVer)))
								{
									//サブＳＷバージョンが有れば
									string subVer = Strings.Mid(unitAtr.SoftwareVersion, 5, 2);
									// Characters 5-6 of the version, "03" in that example, must
									// equal the row's sub version only when the row gives one.
									if (tbl.SWVerSub != "" && tbl.SWVerSub != subVer)
									{
										continue;
									}

									//枝番が指定されていれば
									if (tbl.SubNo != "" && tbl.SubNo != unitAtr.SubNo)
									{
										continue;
									}

									//該当行
									return tbl;
								}
							}
						}
					}
				}
			}

			// Null when no row matches; the getters above turn that into "" or 0.
			return null;
		}

		/// <summary>
		///	MONCONVから監視項目名称を読み出す
		/// </summary>
		/// <returns>監視項目番号</returns>
		private string[][] LoadMonconv()
		{
			var monConvTblSource = new List<string[]>();
			// Lines before the comment-mark line are header and are skipped; the flag is set only
			// after the marker line has been seen.
			bool afterCycleRead = false;
			// A missing file gives an empty table, as ToDataTable does for the other tables.
			if (!File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_MONCONV)))
				return monConvTblSource.ToArray();
			using (FCReader file = new FCReader(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_MONCONV)))
			{
				while (!file.EndOfStream)
				{
					// Lines are trimmed before any test; the end marker stops the read even if
					// more lines follow.
					string readLine = file.ReadLine().Trim();
					if (readLine == InternalDefaults.EndMarker)
						break;

					//文字列テーブル
					string[] monConvTbl = new string[256];

					string strHead = Strings.Left(readLine, 1);
					// An empty line gives an empty head, which compares below "0", so blank lines
					// are skipped.
					if (strHead.CompareTo("0") >= 0)
					{
						// Each data line becomes one row, and GetMonConvValues treats row index +
						// 1 as the display pattern number.
						if (afterCycleRead && strHead != ConstValueManager.CSV_COMMENT_MARK)
						{
							//文字録行
							int currentLen;
							int pos01;
							int nextPos;
							do
							{
								currentLen = readLine.Length;
								pos01 = Strings.InStr(readLine, ",", CompareMethod.Binary);
								// Each pair is a hex item number, a comma and quoted text. For
								// 1A,"ABC": pos01 is 3, itemNo is 0x1A = 26, the text starts after
								// the comma and quote, nextPos is 4, slot 26 gets "ABC", and 3+4+1
								// equals the length 8, which ends the loop.
								var itemNo = (int)Conversion.Val("&H" + Strings.Left(readLine, pos01 - 1));
								readLine = Strings.Mid(readLine, pos01 + 2);
								nextPos = Strings.InStr(readLine, "\"", CompareMethod.Binary);
								monConvTbl[itemNo] = Strings.Left(readLine, nextPos - 1);
								readLine = Strings.Mid(readLine, nextPos + 2);
							} while (currentLen != (pos01 + nextPos + 1) && readLine != "");

							// Rows hold 256 slots, so item numbers must lie in 00-FF; slots not
							// named on the line stay null.
							monConvTblSource.Add(monConvTbl);
						}
					}

					//サイクルタイム以降読み込みフラグを生成
					if (readLine == InternalDefaults.CommentMark)
					{
						afterCycleRead = true;
					}
				}
			}

			// A missing MONCONV file gives an empty array, so GetMonConvValues then returns null
			// for every pattern.
			return monConvTblSource.ToArray();
		}

		/// <summary>
		/// MON**文字テーブルから、指定した表示パターンに該当する文字列のリストを取得
		/// </summary>
		/// <param name="dspPtn"></param>
		/// <returns></returns>
		public Dictionary<int, string> GetMonConvValues(int dspPtn)
		{
			// Reads MonConvTbl, so LoadTableFile must have run first.
			return GetMonConvValues(dspPtn, MonConvTbl);
		}

		/// <summary>
		/// MON**文字テーブルから、指定した表示パターンに該当する文字列のリストを取得
		/// </summary>
		/// <param name="dspPtn"></param>
		/// <param name="monConvTbl"></param>
		/// <returns></returns>
		public static Dictionary<int, string> GetMonConvValues(int dspPtn, string[][] monConvTbl)
		{
			// Patterns are 1-based: pattern 1 reads row 0. A pattern of 0 or one past the last row
			// gives null rather than an empty dictionary.
			var index = dspPtn - 1;
			if (index < 0 || monConvTbl.Count() <= index)
				return null;

			// 指定した表示パターンに該当する文字列のリストを取得
			var patterns = monConvTbl[index];
			var dict = new Dictionary<int, string>();
			for (int itemNo = 0; itemNo < patterns.Length; itemNo++)
			{
				var text = patterns[itemNo];
				// Null or empty slots are left out, so the keys are only the item numbers that
				// have text.
				if (!string.IsNullOrEmpty(text))
				{
					dict[itemNo] = text;
				}
			}

			return dict;

		}

		/// <summary>
		///	監視情報（文字・・・ＴＸ）を読み出す
		/// </summary>
		/// <param name="masterFileName">主制御手編テーブルファイル名</param>
		/// <returns>文字列テーブル</returns>
		internal string[] LoadMonitorText(string masterFileName)
		{
			//戻り値用
			List<string> rtValue = new List<string>();

			bool afterCycleRead = false;

			// The file name comes from the PerformanceFileName format with the master name and
			// extension as its arguments.
			string tableFileName = MntToolNetCommon.PathCombine(GetTablePath(), string.Format(InternalDefaults.PerformanceFileName, masterFileName, TABLE_EXTENSION_MONTX));

			// A missing file yields an empty array rather than an exception, unlike
			// LoadMonitorDisp.
			if (File.Exists(tableFileName))
			{
				using (FCReader file = new FCReader(tableFileName))
				{
					while (!file.EndOfStream)
					{
						string readLine = file.ReadLine().Trim();
						if (readLine == InternalDefaults.EndMarker)
							break;

						// The marker test comes after this block, so the marker line itself is
						// never parsed as data.
						if (afterCycleRead)
						{
							string strHead = Strings.Left(readLine, 1);
							if (strHead != ConstValueManager.CSV_COMMENT_MARK)
							{
								//先頭アドレスの取得
								int pos_start = (int)Conversion.Val(Strings.Mid(readLine, 4, 2));
								//データの取得
								string add = Strings.Mid(readLine, 7, 12);

								// Characters 4-5 give the 1-based slot and characters 7-18 the
								// data. The loop keeps the leading run of 0-9 and A-F, so "3F2A x"
								// gives "3F2A"; past the end Mid returns "", which fails both
								// ranges and ends the loop.
								int lenght = add.Length;
								int cIndex = 0;
								string strMonText = "";
								do
								{
									cIndex += 1;

									if ((Strings.Mid(add, cIndex, 1).CompareTo("0") < 0 || Strings.Mid(add, cIndex, 1).CompareTo("9") > 0) &&
										(Strings.Mid(add, cIndex, 1).CompareTo("A") < 0 || Strings.Mid(add, cIndex, 1).CompareTo("F") > 0))
									{
										break;
									}

									strMonText += Strings.Mid(add, cIndex, 1);
								} while (cIndex != lenght + 1);

								//文字列配列にセット
								if (pos_start > 0)
								{
									// The list is padded with nulls up to the slot: with 2 entries
									// and slot 5, three nulls are added and index 4 is set. A
									// later line for the same slot overwrites it, and slot 0 or a
									// non-numeric slot is ignored.
									if (rtValue.Count < pos_start)
									{
										var addcount = pos_start - rtValue.Count;
										rtValue.AddRange(new string[addcount]);
									}

									rtValue[pos_start - 1] = strMonText;
								}
							}
						}

						// Seeing the comment-mark line switches on data parsing from the next
						// line.
						if (readLine == InternalDefaults.CommentMark)
						{
							afterCycleRead = true;
						}
					}
				}
			}

			return rtValue.ToArray();
		}

		/// <summary>
		///	監視情報（計測値・・・ＲＸ）を読み出す
		/// </summary>
		/// <param name="masterFileName">主制御手編テーブルファイル名</param>
		/// <returns>計測値テーブル</returns>
		internal string[] LoadMonitorValue(string masterFileName)
		{
			//戻り値用
			List<string> rtValue = new List<string>();

			//計測値の数字
			bool afterCycleRead = false;

			string tableFileName = MntToolNetCommon.PathCombine(GetTablePath(), string.Format(InternalDefaults.PerformanceFileName, masterFileName, TABLE_EXTENSION_MONRX));

			if (File.Exists(tableFileName))
			{
				using (FCReader file = new FCReader(tableFileName))
				{
					while (!file.EndOfStream)
					{
						string readLine = file.ReadLine().Trim();
						if (readLine == InternalDefaults.EndMarker)
							break;

						if (afterCycleRead)
						{
							string strHead = Strings.Left(readLine, 1);
							if (strHead != ConstValueManager.CSV_COMMENT_MARK)
							{
								//先頭アドレスの取得
								int pos_start = (int)Conversion.Val(Strings.Left(readLine, 2));

								//データの取得
								string add = Strings.Mid(readLine, 4, 12);

								// Same hex-prefix scan as LoadMonitorText, but here the slot is
								// characters 1-2 and the data starts at character 4.
								int lenght = add.Length;
								int cIndex = 0;
								string str_mon_text = "";
								do
								{
									cIndex += 1;
									string tmpStr = Strings.Mid(add, cIndex, 1);

									if ((tmpStr.CompareTo("0") < 0 || tmpStr.CompareTo("9") > 0) && (tmpStr.CompareTo("A") < 0 || tmpStr.CompareTo("F") > 0))
									{
										break;
									}

									str_mon_text += tmpStr;
								} while (cIndex != lenght + 1);

								//文字列配列にセット
								if (pos_start > 0)
								{
									// The list is padded with nulls to reach the slot, as in
									// LoadMonitorText.
									if (rtValue.Count < pos_start)
									{
										var addcount = pos_start - rtValue.Count;
										rtValue.AddRange(new string[addcount]);
									}

									rtValue[pos_start - 1] = str_mon_text;
								}
							}
						}

						if (readLine == InternalDefaults.CommentMark)
						{
							afterCycleRead = true;
						}
					}
				}
			}

			return rtValue.ToArray();
		}

		/// <summary>
		///	監視テーブル表示形態（・・・ＤＳＰ）を読み出す
		/// </summary>
		/// <param name="masterFileName">主制御手編テーブルファイル名</param>
		/// <returns>監視テーブル表示形態構造体</returns>
		internal MonitorDispTbl[] LoadMonitorDisp(string masterFileName)
		{
			var list = new List<MonitorDispTbl>();
			bool afterCycleRead = false;

			string tableFileName = MntToolNetCommon.PathCombine(GetTablePath(), masterFileName + TABLE_EXTENSION_MONDSP);

			// A missing file throws MonitorTableFileNotFoundException; BCheckMonitorTableFiles
			// checks that the file exists before calling.
			if (!File.Exists(tableFileName))
			{
				throw new MonitorTableFileNotFoundException("Monitor table file not found: " + tableFileName);
			}

			// Recorded before parsing on every call, so repeated loads add the same name again.
			UseTables.Add(masterFileName + TABLE_EXTENSION_MONDSP);

			using (FCReader file = new FCReader(tableFileName))
			{
				while (!file.EndOfStream)
				{
					string readLine = file.ReadLine().Trim();
					if (readLine == InternalDefaults.EndMarker)
						break;

					// Only lines that start with the string mark and come after the header marker
					// are data rows.
					if (afterCycleRead && Strings.Left(readLine, 1) == ConstValueManager.CSV_STRING_MARK)
					{
						var m = new MonitorDispTbl();

						//監視項目名の長さと、アドレスデータの開始位置
						int titleLength = Strings.InStr(1, Strings.Mid(readLine, 2), ConstValueManager.CSV_STRING_MARK, CompareMethod.Binary) - 1;
						// Both positions are searched in the text after the opening mark, then
						// shifted back to whole-line positions. For a line starting "AB", the
						// comma is 4th in that text, so dataPos is 6, the first character after
						// the comma.
						int dataPos = Strings.InStr(1, Strings.Mid(readLine, 2), ",", CompareMethod.Binary) + 2;

						m.ClassicDspTitle = Strings.Mid(readLine, 2, titleLength);
						// Four fixed two-character fields, each one character apart: RxPos1 and
						// RxPos2 are decimal, DatLen and TrsPtn are hex.
						m.RxPos1 = (int)Conversion.Val(Strings.Mid(readLine, dataPos, 2));
						m.RxPos2 = (int)Conversion.Val(Strings.Mid(readLine, dataPos + 3, 2));
						m.DatLen = (int)Conversion.Val("&H" + Strings.Mid(readLine, dataPos + 6, 2));
						m.TrsPtn = (int)Conversion.Val("&H" + Strings.Mid(readLine, dataPos + 9, 2));

						//表示ユニットテーブル番号
						int tblNoStart = dataPos + 12 - 1;
						// The display table number runs from dataPos+12 up to the next delimiter;
						// an empty field leaves DspTblNo at its default.
						int posDelimiter = Strings.InStr(tblNoStart + 1, readLine, ConstValueManager.CSV_DELIMITER, CompareMethod.Binary);
						int tblNoLength = posDelimiter - (tblNoStart + 1);
						if (tblNoLength > 0)
						{
							m.DspTblNo = (int)Conversion.Val(Strings.Mid(readLine, tblNoStart + 1, tblNoLength));
						}

						//X座標,Y座標
						m.ClassicDspX = (int)Conversion.Val(Strings.Mid(readLine, posDelimiter + 1, 2));
						// X and Y are two-character decimal fields at one and four characters past
						// that delimiter.
						m.ClassicDspY = (int)Conversion.Val(Strings.Mid(readLine, posDelimiter + 4, 2));

						//項目番号,開示区分
						int itemPos = Strings.InStr(posDelimiter + 4, readLine, ConstValueManager.CSV_DELIMITER, CompareMethod.Binary);
						// The next delimiter after Y starts the item-number field, which is cut at
						// any comment mark. A hex 0 leaves ItemNo unset, and Disclosure is set
						// only when the second field is an integer.
						if (itemPos > 0)
						{
							itemPos++;
							int commentPos = Strings.InStr(itemPos, readLine, ConstValueManager.CSV_COMMENT_MARK, CompareMethod.Binary);
							string itemText = "";
							if (commentPos > 0)
							{
								itemText = Strings.Mid(readLine, itemPos, commentPos - itemPos);
							}
							else
							{
								itemText = Strings.Mid(readLine, itemPos);
							}

							string[] items = itemText.Split(new char[] { ',' });
							int itemNo = (int)Conversion.Val("&H" + items[0].Trim());
							if (itemNo != 0)
							{
								m.ItemNo = itemNo;
							}

							if (items.Length >= 2 && Int32.TryParse(items[1].Trim(), out var disclosure))
							{
								m.Disclosure = disclosure.ToString();
							}
						}

						// Every data row is kept even when its fields parse to 0.
						list.Add(m);
					}

					// Comment-mark line: rows after it are treated as data.
					if (readLine == InternalDefaults.CommentMark)
					{
						afterCycleRead = true;
					}
				}
			}

			return list.ToArray();
		}

		/// <summary>
		///	監視テーブル表示形態（・・・ＤＰ）を読み出す
		/// </summary>
		/// <param name="fileNameWithoutExtension">主制御手編テーブルファイル名</param>
		/// <returns>監視テーブル表示形態構造体</returns>
		public MonitorDispTbl[] ReadMDP(string fileNameWithoutExtension)
		{
			var list = new List<MonitorDispTbl>();
			string TableFileName = MntToolNetCommon.PathCombine(GetTablePath(), fileNameWithoutExtension + TABLE_EXTENSION_MONDSP);

			// A missing file gives an empty array here, while LoadMonitorDisp throws for the same
			// file.
			if (!File.Exists(TableFileName))
			{
				return list.ToArray();
			}

			//※CSVLoader置き換え
			var csvFile = new Common.CSVLoader();
			// Rows come from CSVLoader with comments stripped, not from ToDataTable, so its marker
			// and tokenizing rules do not apply.
			csvFile.LoadEncrypted(TableFileName);

			foreach (var line in csvFile.GetCommentTrimedRows_StartToEnd())
			{
				if (string.IsNullOrEmpty(line))
					continue;

				//Pr_card項目が無いことが有るので「,,,,,」を追加する
				var values = csvFile.SplitByComma(line + new string(',', 10));

				var m = new MonitorDispTbl();
				//監視項目名表示位置（監視項目名表示位置:監視項目番号読み出し位置）
				//ダブルクォートで囲まれた文字列で監視項目名とアドレスデータを","で区切る
				//監視項目名表示位置,
				//監視項目番号読み出し（アドレスデータ）アドレスの前ゼロとデータ長の前ゼロ必要
				//先頭アドレス　データ長　トレンドグラフ表示単位　表示ユニットテーブル番号,

				int value;

				// The first field is "title":RxPos1; rows without a colon are skipped completely.
				var items = values[0].Split(new char[] { ':' });  // 0x3A
				if (items.Length >= 2)
				{
					m.ClassicDspTitle = items[0].Trim().Trim('"');
					m.RxPos1 = (int)Conversion.Val(items[1]);
					m.RxPos2 = (int)Conversion.Val(values[1]);
					// DatLen, TrsPtn and ItemNo are read as hex; the position, table number and
					// file number fields are decimal.
					m.DatLen = (int)Conversion.Val("&H" + values[2]);
					m.TrsPtn = (int)Conversion.Val("&H" + values[3]);
					m.DspTblNo = (int)Conversion.Val(values[4]);
					//X座標,Y座標
					m.ClassicDspX = (int)Conversion.Val(values[5]);
					m.ClassicDspY = (int)Conversion.Val(values[6]);
					m.ItemNo = (int)Conversion.Val("&H" + values[7]);
					// Disclosure stays at its default unless the field is an integer.
					if (Int32.TryParse(values[8].Trim(), out value))
					{
						m.Disclosure = value.ToString();
					}
					//ファイル番号
					m.ConvTableFileNo = (int)Conversion.Val(values[9]);

					// Only rows whose first field holds a colon reach the list.
					list.Add(m);
				}
			}

			return list.ToArray();
		}

		/// <summary>
		///	機種毎のプリエラーしきい値テーブルを読み込む
		/// </summary>
		/// <returns>機種毎のプリエラーしきい値構造体</returns>
		internal ErrorCodeTbl[] ReadErrorCodeTable(UnitAttribute unitAtr)
		{
			List<ErrorCodeTbl> tbl = new List<ErrorCodeTbl>();

			string fileName = TABLENAME_ERRORCODE;

			// The MC4 test comes first, so a unit matching both conditions uses the MC4 table.
			if (unitAtr.IsMcVer4())
			{
				//MC4
				fileName = TABLENAME_ERRORCODE_MC4;
			}
			else if (unitAtr.IsRefrigeratingUnit2() || unitAtr.AttributeCode == (int)AttributeCodes.IP)
			{
				//冷媒
				fileName = TABLENAME_ERRORCODE_REF;
			}

			DataTable tmpTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), fileName));
			// Zero columns means the file is missing or has no data rows after its marker.
			if (tmpTable.Columns.Count == 0)
			{
				return tbl.ToArray();
			}

			//ワイルドカードを考慮する。
			for (int i = 0; i < tmpTable.Rows.Count; i++)
			{
				// '*' becomes 'z' before sorting so wildcard codes sort after plain ones: "1*"
				// becomes "1z", which sorts after "1A". The rows are changed in place, and the
				// later loop restores '*'.
				string tmp = ((string)tmpTable.Rows[i][0]).Replace('*', 'z');
				tmpTable.Rows[i][0] = tmp;
			}

			//文字列テーブル内のワイルドカードは、どんな文字コードでも最後に並べる。
			var dataRows = tmpTable.Select("", tmpTable.Columns[0].ColumnName);

			//ワイルドカードを復元する。
			for (int i = 0; i < dataRows.Length; i++)
			{
				string tmp = ((string)dataRows[i][0]).Replace('z', '*');
				dataRows[i][0] = tmp;
			}

			// Rows are taken in the sorted order, so callers see specific codes before wildcard
			// codes.
			foreach (DataRow dr in dataRows)
			{
				ErrorCodeTbl ect = new ErrorCodeTbl();
				ect.Code = dr[0].ToString();
				ect.Description = dr[1].ToString();
				tbl.Add(ect);
			}

			return tbl.ToArray();
		}

		/// <summary>
		/// Column positions in CONV tables. The length guards in LoadConv and LoadEMConv refer to
		/// these: SpredDisp 13, SpredDispDev 14, GraphDisp 15, GraphDispDev 16, Disclosure 17.
		/// </summary>
		private enum ConvTableItems : int
		{
			ItemNo = 0,
			ItemNameJP,
			ItemNameEN,
			Dsp1PosY,
			Dsp1PosX,
			Dsp5PosX,
			DspFlg,
			PreErrFlg,
			GraphFlg,
			TextFlg,
			TextFlgDev,
			TextFlgUS,
			ThreshFlg,
			SpredDisp,
			SpredDispDev,
			GraphDisp,
			GraphDispDev,
			Disclosure,
		}

		/// <summary>
		///	CONVテーブルを読み込む
		/// </summary>
		/// <param name="unitAtr">ユニット属性情報</param>
		/// <param name="tableType">国内仕様かUS仕様のテーブルか</param>
		/// <returns>取得したCONV一覧</returns>
		internal ConvTbl[,] LoadConv(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType)
		{
			// Indexed [table number, item number]. Names carry table numbers 1-3, so index 0 stays
			// empty; item numbers must be hex 00-FF.
			var convTbls = new ConvTbl[CONVTBL_MAX, ITEMNO_MAX];

			//使うコンバーテーブル（と、同時にコンバーのファイル名）
			string[] convFileNames;

			// In the VC, VK and PE case the later ifs override earlier ones: a VC unit with RL, or
			// an AIC unit, gets all three tables even if it is lump-monitored.
			switch (unitAtr.AttributeCode)
			{
				//３系統検索
				case (int)AttributeCodes.OC:
				// Numeric codes are kept as they stand; CheckConvTableFiles lists the same set for
				// its three-table check.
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
					convFileNames = new string[] { TABLENAME_CONV1, TABLENAME_CONV2, TABLENAME_CONV3 };
					break;
				case (int)AttributeCodes.VC:
				case (int)AttributeCodes.VK:
				case (int)AttributeCodes.PE:
					convFileNames = new string[] { TABLENAME_CONV1 };
					if (unitAtr.IsLumpMonitoredVentilationUnit())
					{
						convFileNames = new string[] { TABLENAME_CONV2 };  //（項番0-127）２系統検索
					}
					if (unitAtr.AttributeCode == (int)AttributeCodes.VC &&
						unitAtr.KisyuCode == (int)SelectModelKeyCode.RL)
					{
						convFileNames = new string[] { TABLENAME_CONV1, TABLENAME_CONV2, TABLENAME_CONV3 };
					}
					if (unitAtr.IsIdentificationAIC)
					{
						convFileNames = new string[] { TABLENAME_CONV1, TABLENAME_CONV2, TABLENAME_CONV3 };
					}
					break;
				default:    //２系統検索
					convFileNames = new string[] { TABLENAME_CONV1 };
					break;
			}

			//CONVテーブルを読み込む
			LoadConv(unitAtr, tableType, convFileNames, ref convTbls);

			// Entries for item numbers absent from every table stay null.
			return convTbls;
		}

		/// <summary>
		///	CONVテーブルを読み込む
		/// </summary>
		/// <param name="unitAtr">ユニット属性情報</param>
		/// <param name="tableType">国内仕様かUS仕様のテーブルか</param>
		/// <param name="convFileNames">読み込むCONVファイル（CONV, CONV2...)</param>
		/// <param name="convTbl">取得したCONV一覧</param>
		private void LoadConv(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType, string[] convFileNames, ref ConvTbl[,] convTbl)
		{
			//パスの取得
			foreach (string convName in convFileNames)
			{
				// The leading .* is greedy, so the group holds the last digit of the name:
				// "CONV1T" gives 1 and "CONV3T" gives 3.
				var match = Regex.Match(convName, ".*(?<no>[0-9]+).*", RegexOptions.IgnoreCase);
				if (match.Success)
				{
					var convNo = int.Parse(match.Groups["no"].Value);
					// The prefix is joined without a separator, so "BC_" and "CONV1T" open
					// "BC_CONV1T".
					var tableFileName = MntToolNetCommon.PathCombine(GetTablePath(), GetTableAttributeName(unitAtr) + convName);

					DataTable dTable = ToDataTable(tableFileName);
					// Recorded even when the file is missing, in which case ToDataTable returns no
					// rows.
					UseTables.Add(GetTableAttributeName(unitAtr) + convName);
					foreach (DataRow dr in dTable.Rows)
					{
						// Hex item number; a later row with the same number replaces the earlier
						// entry.
						int itemNo = (int)Conversion.Val("&H" + dr[(int)ConvTableItems.ItemNo]);
						convTbl[convNo, itemNo] = new ConvTbl();

						//国内simple以外は外国用監視項目名にする
						if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
						{
							// Japanese names are used only for Fixed and DomesticSimple; every
							// other edition gets the English column.
							convTbl[convNo, itemNo].Name = dr[(int)ConvTableItems.ItemNameJP].ToString();
						}
						else
						{
							convTbl[convNo, itemNo].Name = dr[(int)ConvTableItems.ItemNameEN].ToString();
						}

						convTbl[convNo, itemNo].Dsp1PosY = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosY].ToString());
						convTbl[convNo, itemNo].Dsp1PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosX].ToString());
						convTbl[convNo, itemNo].Dsp5PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp5PosX].ToString());
						convTbl[convNo, itemNo].DspFlg = dr[(int)ConvTableItems.DspFlg].ToString();
						convTbl[convNo, itemNo].PreErrFlg = dr[(int)ConvTableItems.PreErrFlg].ToString();
						convTbl[convNo, itemNo].GraphFlg = dr[(int)ConvTableItems.GraphFlg].ToString();

						//表示テキスト
						if (_us)
						{
							// US mode wins over develop mode, and its value is prefixed with
							// "US:", so a column value "5" becomes "US:5".
							convTbl[convNo, itemNo].TextFlg = string.Format("US:{0}", dr[(int)ConvTableItems.TextFlgUS]);
						}
						else if (_develop)
						{
							convTbl[convNo, itemNo].TextFlg = dr[(int)ConvTableItems.TextFlgDev].ToString();
						}
						else
						{
							convTbl[convNo, itemNo].TextFlg = dr[(int)ConvTableItems.TextFlg].ToString();
						}

						// True only on an exact match with THRESHOLD_EXIST; an empty or different
						// value gives false.
						convTbl[convNo, itemNo].ThreshFlg = (dr[(int)ConvTableItems.ThreshFlg].ToString() == ConstValueManager.THRESHOLD_EXIST);

						string spredColumnName;
						string gdpConvItemsspString;
						if (!_develop)
						{
							// Length guards let shorter rows work: a 14-column row gets SpredDisp
							// from column 13, but GraphDisp falls back to COLUMN_NAME_NULL.
							spredColumnName = dr.ItemArray.Length > 13 ? dr[(int)ConvTableItems.SpredDisp].ToString() : COLUMN_NAME_NULL;
							gdpConvItemsspString = dr.ItemArray.Length > 15 ? dr[(int)ConvTableItems.GraphDisp].ToString() : COLUMN_NAME_NULL;
						}
						else
						{
							// Develop mode reads the Dev columns, which need 15 and 17 columns
							// respectively.
							spredColumnName = dr.ItemArray.Length > 14 ? dr[(int)ConvTableItems.SpredDispDev].ToString() : COLUMN_NAME_NULL;
							gdpConvItemsspString = dr.ItemArray.Length > 16 ? dr[(int)ConvTableItems.GraphDispDev].ToString() : COLUMN_NAME_NULL;
						}
						convTbl[convNo, itemNo].SpredDisp = spredColumnName;
						convTbl[convNo, itemNo].GraphDisp = gdpConvItemsspString;

						string disclosure = "";
						// Disclosure is "" unless column 17 exists and holds an integer, which is
						// stored in its parsed form.
						if (dr.ItemArray.Length > 17 && Int32.TryParse(dr[(int)ConvTableItems.Disclosure].ToString().Trim(), out var value))
						{
							disclosure = value.ToString();
						}
						convTbl[convNo, itemNo].Disclosure = disclosure;
					}
				}
			}
		}

		/// <summary>
		///	CONVxxxTyyyテーブルを読み込む
		/// </summary>
		/// <param name="modelName">機種名</param>
		/// <param name="tableType">テーブル番号</param>
		/// <param name="edition">国内仕様かUS仕様のテーブルか</param>
		/// <returns>取得したCONV一覧</returns>
		internal Dictionary<int, ConvTbl> LoadConvxxx(string modelName, int tableType, OperationMonitorLibrary.Edition edition)
		{
			// The file name is built from TABLENAME_CONVFORMAT with no attribute prefix, in the
			// directory chosen by the mode flags.
			return LoadConvxxx(GetTablePath(), string.Format(TABLENAME_CONVFORMAT, modelName, tableType), edition);
		}

		/// <summary>
		///	CONVxxxTyyyテーブルを読み込む
		/// </summary>
		/// <param name="folder">テーブルのフォルダ</param>
		/// <param name="fileName">テーブルファイル名</param>
		/// <param name="edition">国内仕様かUS仕様のテーブルか</param>
		/// <returns>取得したCONV一覧</returns>
		internal Dictionary<int, ConvTbl> LoadConvxxx(string folder, string fileName, OperationMonitorLibrary.Edition edition)
		{
			var dictionary = new Dictionary<int, ConvTbl>();
			var filePath = MntToolNetCommon.PathCombine(folder, fileName);

			//パスの取得
			if (!File.Exists(filePath))
				return dictionary;

			// Decides between the Japanese and English name columns, with the same rule as
			// LoadConv.
			var isFixed = edition == OperationMonitorLibrary.Edition.Fixed || edition == OperationMonitorLibrary.Edition.DomesticSimple;

			//※CSVLoader置き換え
			var csvFile = new Common.CSVLoader();
			// Reads through CSVLoader rather than ToDataTable, so a missing file returns an empty
			// dictionary and no name is added to UseTables.
			csvFile.LoadEncrypted(filePath);

			foreach (var line in csvFile.GetCommentTrimedRows_StartToEnd())
			{
				// Fields are indexed by ConvTableItems up to TextFlgDev (10) without a length
				// check, and threshold, spread, graph and disclosure columns are not read here.
				var dr = csvFile.SplitByComma(line);

				var conv = new ConvTbl();
				var itemNo = (int)Conversion.Val("&H" + dr[(int)ConvTableItems.ItemNo]);

				//国内simple以外は外国用監視項目名にする
				conv.Name = dr[isFixed ? (int)ConvTableItems.ItemNameJP : (int)ConvTableItems.ItemNameEN];

				conv.Dsp1PosY = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosY]);
				conv.Dsp1PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosX]);
				conv.Dsp5PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp5PosX]);
				conv.DspFlg = dr[(int)ConvTableItems.DspFlg];
				conv.PreErrFlg = dr[(int)ConvTableItems.PreErrFlg];
				conv.GraphFlg = dr[(int)ConvTableItems.GraphFlg];

				//表示テキスト
				if (_develop)
				{
					// No US branch here: only the develop and default text columns are used.
					conv.TextFlg = dr[(int)ConvTableItems.TextFlgDev].ToString();
				}
				else
				{
					conv.TextFlg = dr[(int)ConvTableItems.TextFlg].ToString();
				}

				// Keyed by hex item number; a repeated number keeps the last row.
				dictionary[itemNo] = conv;
			}

			return dictionary;
		}

		/// <summary>
		/// Chooses tables like LoadConv but with the EM names. The VC and VK override cases are
		/// absent here, so those units keep one table, and code 169 falls to the default single
		/// table.
		/// </summary>
		internal ConvTbl[,] LoadEMConv(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType)
		{
			var retTbl = new ConvTbl[CONVTBL_MAX, ITEMNO_MAX];

			//使うコンバーテーブル（と、同時にコンバーのファイル名）
			string[] convFileNames;
			switch (unitAtr.AttributeCode)
			{
				//３系統検索
				case (int)AttributeCodes.OC:
				case 136:
				case 155:
				case 157:
				case 167:
				case 168:
				case 176:
				case 177:
				case 178:
				case 180:
				case (int)AttributeCodes.IP:
					convFileNames = new string[] { TABLENAME_CONV1_EM, TABLENAME_CONV2_EM, TABLENAME_CONV3_EM };
					break;
				case (int)AttributeCodes.VC:
				case (int)AttributeCodes.VK:
				case (int)AttributeCodes.PE:
					convFileNames = new string[] { TABLENAME_CONV1_EM };
					if (unitAtr.IsLumpMonitoredVentilationUnit())
					{
						convFileNames = new string[] { TABLENAME_CONV2_EM };  //（項番0-127）２系統検索
					}
					break;
				default:    //２系統検索
					convFileNames = new string[] { TABLENAME_CONV1_EM };
					break;
			}

			//CONVxxxTxxx.CSVからitemNo、convTable等を読み取る
			LoadEMConv(unitAtr, tableType, convFileNames, ref retTbl);

			return retTbl;
		}

		/// <summary>
		/// Fills the array like the private LoadConv, but from the EM tables; the digit in
		/// "CONV1EMT" gives table 1.
		/// </summary>
		private void LoadEMConv(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType, string[] convFileNames, ref ConvTbl[,] retTbl)
		{
			foreach (string convName in convFileNames)
			{
				var match = Regex.Match(convName, ".*(?<no>[0-9]+).*", RegexOptions.IgnoreCase);
				if (match.Success)
				{
					var convNo = int.Parse(match.Groups["no"].Value);

					//機種名＆テーブルファイル番号全桁のファイル名を作る
					string tableFileName = MntToolNetCommon.PathCombine(GetTablePath(), GetTableAttributeName(unitAtr) + convName);

					//CONVxxxTxxx.CSVファイルから１行ずつ読み込む
					DataTable dTable = ToDataTable(tableFileName);
					// Recorded even when the file is missing, as in LoadConv.
					UseTables.Add(GetTableAttributeName(unitAtr) + convName);
					foreach (DataRow dr in dTable.Rows)
					{
						//convTbl[項目のテーブル番号,項目番号] = new コンバートテーブル構造体
						int itemNo = (int)Conversion.Val("&H" + dr[(int)ConvTableItems.ItemNo]);
						retTbl[convNo, itemNo] = new ConvTbl();

						//国内simple以外は外国用監視項目名にする
						if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
						{
							retTbl[convNo, itemNo].Name = dr[(int)ConvTableItems.ItemNameJP].ToString();
						}
						else
						{
							retTbl[convNo, itemNo].Name = dr[(int)ConvTableItems.ItemNameEN].ToString();
						}

						retTbl[convNo, itemNo].Dsp1PosY = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosY].ToString());
						retTbl[convNo, itemNo].Dsp1PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp1PosX].ToString());
						retTbl[convNo, itemNo].Dsp5PosX = (int)Conversion.Val(dr[(int)ConvTableItems.Dsp5PosX].ToString());
						retTbl[convNo, itemNo].DspFlg = dr[(int)ConvTableItems.DspFlg].ToString();
						retTbl[convNo, itemNo].PreErrFlg = dr[(int)ConvTableItems.PreErrFlg].ToString();
						retTbl[convNo, itemNo].GraphFlg = dr[(int)ConvTableItems.GraphFlg].ToString();

						//表示テキスト
						if (_us)
						{
							// US mode wins over develop mode here too, with the "US:" prefix.
							retTbl[convNo, itemNo].TextFlg = string.Format("US:{0}", dr[(int)ConvTableItems.TextFlgUS]);
						}
						else if (_develop)
						{
							retTbl[convNo, itemNo].TextFlg = dr[(int)ConvTableItems.TextFlgDev].ToString();
						}
						else
						{
							retTbl[convNo, itemNo].TextFlg = dr[(int)ConvTableItems.TextFlg].ToString();
						}

						retTbl[convNo, itemNo].ThreshFlg = (dr[(int)ConvTableItems.ThreshFlg].ToString() == ConstValueManager.THRESHOLD_EXIST);

						string spredColumnName;
						string gdpConvItemsspString;
						if (!_develop)
						{
							// Same column-count guards as LoadConv, with COLUMN_NAME_NULL for
							// absent columns.
							spredColumnName = dr.ItemArray.Length > 13 ? dr[(int)ConvTableItems.SpredDisp].ToString() : COLUMN_NAME_NULL;
							gdpConvItemsspString = dr.ItemArray.Length > 15 ? dr[(int)ConvTableItems.GraphDisp].ToString() : COLUMN_NAME_NULL;
						}
						else
						{
							spredColumnName = dr.ItemArray.Length > 14 ? dr[(int)ConvTableItems.SpredDispDev].ToString() : COLUMN_NAME_NULL;
							gdpConvItemsspString = dr.ItemArray.Length > 16 ? dr[(int)ConvTableItems.GraphDispDev].ToString() : COLUMN_NAME_NULL;
						}
						retTbl[convNo, itemNo].SpredDisp = spredColumnName;
						retTbl[convNo, itemNo].GraphDisp = gdpConvItemsspString;

						string disclosure = "";
						if (dr.ItemArray.Length > 17 && Int32.TryParse(dr[(int)ConvTableItems.Disclosure].ToString().Trim(), out var value))
						{
							disclosure = value.ToString();
						}
						retTbl[convNo, itemNo].Disclosure = disclosure;
					}
				}
			}
		}

		/// <summary>
		///	パターンテーブルに記載されているパターン情報
		/// </summary>
		/// <param name="tableType">国内仕様かUS仕様のテーブルか</param>
		/// <returns>パターンテーブル</returns>
		internal PatternTbl[] LoadPattern(OperationMonitorLibrary.Edition tableType)
		{
			// One extra slot so the index equals the pattern number 1-256; index 0 and unlisted
			// patterns stay null.
			PatternTbl[] rt = new PatternTbl[PATTERN_MAX + 1];

			DataTable dTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_PATTERN));
			foreach (DataRow dr in dTable.Rows)
			{
				// The pattern number is hex, so "1A" fills slot 26; numbers outside 1-256 are
				// skipped, and a repeated number keeps the last row.
				int dspPtn = (int)Conversion.Val("&H" + dr[(int)PatternTblItems.DspPtn]);
				if (dspPtn >= 1 && dspPtn <= PATTERN_MAX)
				{
					rt[dspPtn] = new PatternTbl();

					//国内simple以外は外国用監視項目名にする
					if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
					{
						// TrsPtn is hex and DspPtn is decimal; other editions read the OS columns
						// instead.
						rt[dspPtn].TrsPtn = (int)Conversion.Val("&H" + dr[(int)PatternTblItems.TrendPtn]);
						rt[dspPtn].DspPtn = (int)Conversion.Val(dr[(int)PatternTblItems.IndicatePtn].ToString());
					}
					else
					{
						rt[dspPtn].TrsPtn = (int)Conversion.Val("&H" + dr[(int)PatternTblItems.TrendPtnOS]);
						rt[dspPtn].DspPtn = (int)Conversion.Val(dr[(int)PatternTblItems.IndicatePtnOS].ToString());
					}
				}
			}

			return rt;
		}

		/// <summary>
		///	パターンテーブルに記載されているパターン情報
		/// </summary>
		internal PatternTbl[] LoadPattern(FileName filename, OperationMonitorLibrary.Edition tableType)
		{
			PatternTbl[] rt = new PatternTbl[PATTERN_MAX + 1];

			// Reads the EM pattern table and keeps only rows whose first column equals the master
			// name; the other columns are read by position 1-5.
			DataTable dTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_PATTERN_EM));
			foreach (DataRow dr in dTable.Rows)
			{
				var name = dr[0].ToString();
				if (filename.master != name) continue;

				int dspPtn = (int)Conversion.Val("&H" + dr[0 + 1]);
				if (dspPtn >= 1 && dspPtn <= PATTERN_MAX)
				{
					rt[dspPtn] = new PatternTbl();

					//国内simple以外は外国用監視項目名にする
					if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
					{
						rt[dspPtn].TrsPtn = (int)Conversion.Val("&H" + dr[0 + 2]);
						rt[dspPtn].DspPtn = (int)Conversion.Val(dr[0 + 4].ToString());
					}
					else
					{
						rt[dspPtn].TrsPtn = (int)Conversion.Val("&H" + dr[0 + 3]);
						rt[dspPtn].DspPtn = (int)Conversion.Val(dr[0 + 5].ToString());
					}
				}
			}

			return rt;
		}

		/// <summary>
		///	品番テーブルに記載されている品番情報
		/// </summary>
		/// <param name="unitAtr">親機ユニット属性情報</param>
		/// <param name="tableType">国内仕様かUS仕様のテーブルか</param>
		internal ItemNoTbl[] LoadItemNo(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType)
		{
			//戻り値用
			List<ItemNoTbl> itemNoList = new List<ItemNoTbl>();

			// GetMonFileName may lower unitAtr's generation as a side effect before the table is
			// read.
			string masterFile = GetMonFileName(unitAtr).master;

			// Passing TABLENAME_ITEMNO makes IC units with kisyu 139 use the "OPK_" prefix.
			DataTable itemNoTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), GetTableAttributeName(unitAtr, TABLENAME_ITEMNO) + TABLENAME_ITEMNO));

			foreach (DataRow dr in itemNoTable.Rows)
			{
				var itemNoTbl = new ItemNoTbl();
				itemNoTbl.RxFrame = dr[(int)ItemNoTblItems.RxFrame].ToString();
				itemNoTbl.RxPos = (int)Conversion.Val(dr[(int)ItemNoTblItems.RxPos].ToString());
				// DatLen, TrsPtn and ItemNo are hex; RxPos is decimal.
				itemNoTbl.DatLen = (int)Conversion.Val("&H" + dr[(int)ItemNoTblItems.DatLen]);
				if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
				{
					itemNoTbl.TrsPtn = (int)Conversion.Val("&H" + dr[(int)ItemNoTblItems.TrendPtn]);
				}
				else
				{
					itemNoTbl.TrsPtn = (int)Conversion.Val("&H" + dr[(int)ItemNoTblItems.TrendPtnOS]);
				}
				itemNoTbl.ItemNo = (int)Conversion.Val("&H" + dr[(int)ItemNoTblItems.ItemNoCode]);

				itemNoList.Add(itemNoTbl);

			}

			return itemNoList.ToArray();
		}

		/// <summary>
		///	品番テーブルに記載されている品番情報(MDS専用設置コードのみ)
		/// </summary>
		/// <param name="unitAtr">親機ユニット属性情報</param>
		/// <param name="tableType">国内仕様かUS仕様のテーブルか</param>
		internal ItemNoTbl[] LoadItemNoForMDS(UnitAttribute unitAtr, OperationMonitorLibrary.Edition tableType)
		{
			//戻り値用
			List<ItemNoTbl> itemNoList = new List<ItemNoTbl>();

			string masterFile = GetMonFileName(unitAtr).master;

			// No table name is passed, so kisyu 139 gets "OP_" here; the EM table is shared, and
			// the master name in its first column selects the rows.
			DataTable itemNoTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), GetTableAttributeName(unitAtr) + TABLENAME_ITEM_EM));

			foreach (DataRow dr in itemNoTable.Rows)
			{
				if (dr[0].ToString() == masterFile)
				{
					var itemNoTbl = new ItemNoTbl();
					itemNoTbl.RxFrame = dr[(int)ItemNoEMTblItems.RxFrame].ToString();
					itemNoTbl.RxPos = (int)Conversion.Val(dr[(int)ItemNoEMTblItems.RxPos].ToString());
					itemNoTbl.DatLen = (int)Conversion.Val("&H" + dr[(int)ItemNoEMTblItems.DatLen]);
					if (tableType == OperationMonitorLibrary.Edition.Fixed || tableType == OperationMonitorLibrary.Edition.DomesticSimple)
					{
						itemNoTbl.TrsPtn = (int)Conversion.Val("&H" + dr[(int)ItemNoEMTblItems.TrendPtn]);
					}
					else
					{
						itemNoTbl.TrsPtn = (int)Conversion.Val("&H" + dr[(int)ItemNoEMTblItems.TrendPtnOS]);
					}
					itemNoTbl.ItemNo = (int)Conversion.Val("&H" + dr[(int)ItemNoEMTblItems.ItemNoCode]);

					itemNoList.Add(itemNoTbl);
				}
			}

			return itemNoList.ToArray();
		}

		/// <summary>
		///	親機アトリビュートコードより品番テーブル名の取得
		/// </summary>
		/// <param name="unitAtr">親機ユニット属性情報</param>
		/// <param name="tableName">品番テーブルIDの取得に使用</param>
		/// <returns>機種名</returns>
		public static string GetTableAttributeName(UnitAttribute unitAtr, string tableName = null)
		{
			// The result is glued straight onto a table name, such as "HB_" plus "CONV1T", so it
			// must include any separator. Codes not listed use AttributeName as is.
			string modelName;
			string AttributeName = unitAtr.AttributeName;

			switch (unitAtr.AttributeCode)
			{
				//品番テーブルチェック対象
				case (int)AttributeCodes.OC:
				case (int)AttributeCodes.OS:
					// Only the IC branch uses tableName.
					modelName = GetTableName_OC_OS(unitAtr);
					break;
				case (int)AttributeCodes.BC:
				case (int)AttributeCodes.BS:
					modelName = "BC_";
					break;
				case (int)AttributeCodes.HB:
				case (int)AttributeCodes.HS:
					modelName = "HB_";
					break;
				case (int)AttributeCodes.IC:
					modelName = GetTableName_IC(unitAtr, tableName);
					break;
				case (int)AttributeCodes.CE:
					modelName = GetTableName_CE(unitAtr);
					break;
				case (int)AttributeCodes.CH:	// 空調用ヒートポンプ
				case (int)AttributeCodes.CL:    // 外調用ヒートポンプ
					modelName = GetTableName_CH_CL(unitAtr);
					break;
				case (int)AttributeCodes.CC:	// ローエンド
				case (int)AttributeCodes.CS:
					modelName = "5410";
					break;
				default:
					modelName = AttributeName;
					break;
			}

			return modelName;
		}

		// OC, OSのテーブル名取得のロジック
		private static string GetTableName_OC_OS(UnitAttribute unitAtr)
		{
			// The refrigerating test comes first, so it wins over the factory and kisyu rule
			// below.
			if (unitAtr.IsRefrigeratingUnit())
			{
				return "COMMD_";
			}
			if (unitAtr.AttributeCode == (int)AttributeCodes.OC && unitAtr.FactoryPlaceCode == (int)FactoryPlace.WTAC)
			{
				if (unitAtr.KisyuCode == (int)DesignationCode.HRC1 ||
					unitAtr.KisyuCode == (int)DesignationCode.HRC2 ||
					unitAtr.KisyuCode == (int)DesignationCode.HRC3)
				{
					return "VMEVA_";
				}
			}
			return "OCOSC_";
		}

		// CEのテーブル名取得のロジック
		private static string GetTableName_CE(UnitAttribute unitAtr)
		{
			// Three kisyu codes map to "CE_A" and two to "CE_D"; all others get "CE_".
			if (unitAtr.KisyuCode == (int)ModelTypeKeyCode.CG ||
				unitAtr.KisyuCode == (int)ModelTypeKeyCode.CC2 ||
				unitAtr.KisyuCode == (int)ModelTypeKeyCode.CS2)
			{
				return "CE_A";
			}
			else if (unitAtr.KisyuCode == (int)ModelTypeKeyCode.H ||
				unitAtr.KisyuCode == (int)ModelTypeKeyCode.WH)
			{
				return "CE_D";
			}
			else
			{
				return "CE_";
			}
		}

		// CH,CLのテーブル名取得のロジック
		private static string GetTableName_CH_CL(UnitAttribute unitAtr)
		{
			// The brine cooler test comes first. After it, only code 176 with kisyu 32 and code
			// 178 with kisyu 1 get the lettered prefixes.
			if (unitAtr.IsEcovBrineCooler()) // 下２桁が50
			{
				return "COMMD_";
			}

			switch (unitAtr.AttributeCode)
			{
				case 176:
					{
						if (unitAtr.KisyuCode == 32)
						{
							return "CE_A";
						}
					}
					break;
				case 178:
					{
						if (unitAtr.KisyuCode == 1)
						{
							return "CE_D";
						}
					}
					break;
			}
			return "CE_";
		}

		// ICのテーブル名取得のロジック
		private static string GetTableName_IC(UnitAttribute unitAtr, string tableName = null)
		{
			// Checks the same three unit kinds, in the same order, as GetMonFileName.
			if (unitAtr.IsKimukoh())
			{
				return TABLE_NAME_KIMUOH_MONITOR;
			}

			if (unitAtr.IsHVRFIC())
			{
				return TABLE_NAME_HVRFIC_MONITOR;
			}

			if (unitAtr.IsMds())
			{
				return TABLE_NAME_MDS_MONITOR;
			}

			switch (unitAtr.KisyuCode)
			{
				case (int)AttributeKeyCode.SM:
					return "SM_";
				case (int)AttributeKeyCode.PS:
					return "PS_";

				case (int)AttributeKeyCode.PE:
					return "PE_";

				case (int)AttributeKeyCode.K:
					return "K_";

				case (int)AttributeKeyCode.OP_I:
					// OP_I gives "OP_" only with type code 148; other type codes fall back to
					// GetTableName_IC_Other.
					if (unitAtr.TypeCode == 148)
					{
						return "OP_";
					}
					return GetTableName_IC_Other(unitAtr);

				case (int)AttributeKeyCode.OP_K:
					return "OP_";

				case 139:
					// Kisyu 139 uses "OPK_" only for the item-number table and "OP_" for
					// everything else.
					if (tableName == TABLENAME_ITEMNO)
					{
						return "OPK_";
					}
					return "OP_";

				case (int)AttributeKeyCode.RL:
					return "RL_";

				default:
					return GetTableName_IC_Other(unitAtr);
			}
		}

		// IC（機種コードで決まらない場合）のテーブル名取得のロジック
		private static string GetTableName_IC_Other(UnitAttribute unitAtr)
		{
			// The AIC test comes before the WRC type test; a unit matching neither uses
			// AttributeName.
			if (unitAtr.IsIdentificationAIC)	// パッケージエアコン個別応答型の時
			{
				return "PE_";
			}

			if (unitAtr.TypeCode == (int)AttributeCHTypeCode.WRC)	//コントローラー(全台分)
			{
				return "WRC_";
			}

			return unitAtr.AttributeName;
		}

		/// <summary>
		///	監視テーブル取得項目：監視項目番号
		/// </summary>
		/// <param name="unitAtr">親機ユニットの属性情報</param>
		/// <param name="ucnNoArray">監視項目番号</param>
		/// <param name="limitArray">設計255項目に対し、ソフトによっては300項目と開きがある項目を追加対応</param>
		internal void CheckUcnItemNOAndLimit(UnitAttribute unitAtr, out string[] ucnNoArray, out int[] limitArray)
		{
			//戻り値用
			List<string> itemNo = new List<string>();
			List<string> checkString = new List<string>();
			List<int> itemNoLimit = new List<int>();	// 項目番号の確認値（項番取得失敗（-1のまま）していないかをみる）

			// GetMonFileName may lower unitAtr's generation as a side effect.
			FileName fileName = GetMonFileName(unitAtr);

			DataTable dtTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONSFF));

			//項目番号(010,024,034,035)
			for (int i = 0; i < dtTable.Rows.Count; i++)
			{
				string str_tmp = dtTable.Rows[i][0].ToString().Trim();
				// Comment-mark rows are skipped. Every other row adds its name and its column-1
				// limit together, so the two lists stay index-aligned; a non-numeric limit reads
				// as 0.
				if (str_tmp != InternalDefaults.CommentMark && str_tmp != InternalDefaults.CommentMarkSlash)
				{
					checkString.Add(dtTable.Rows[i][0].ToString());

					//項目番号の確認値 -1なら取得失敗
					itemNoLimit.Add((int)Conversion.Val(dtTable.Rows[i][1].ToString()));
				}
			}

			// Each name is then searched for in the first column of the MONSYM rows.
			DataTable ucnNoTable = ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), fileName.symbol + TABLE_EXTENSION_MONSYM));

			//個別名称(露点,二酸化炭素(CO2)）
			foreach (string chk in checkString)
			{
				for (int i = 0; i < ucnNoTable.Rows.Count; i++)
				{
					// Writing the delimiter as a comma, a row "A,0B" becomes ",A,0B,", so
					// searching ",A," cannot match inside a longer name such as "AB".
					string comStr = ConstValueManager.CSV_DELIMITER + ucnNoTable.Rows[i][0] + ConstValueManager.CSV_DELIMITER;// 部分一致しないよう前後区切りつける
					int pos = comStr.IndexOf(ConstValueManager.CSV_DELIMITER + chk + ConstValueManager.CSV_DELIMITER, 0);
					if (pos > -1)
					{
						// pos2 skips the name and both delimiters, then any further delimiters. In
						// ",A,0B," pos2 is 3, the next delimiter is at 5, and "0B" is taken.
						int pos2 = pos + chk.Length + 2;
						for (int i2 = pos2; i2 < comStr.Length; i2++)
						{
							if (comStr.Substring(pos2, 1) != ConstValueManager.CSV_DELIMITER)
							{
								break;
							}

							pos2 += 1;
						}

						int pos3 = comStr.IndexOf(ConstValueManager.CSV_DELIMITER, pos2);

						//ucnNo(露点,0B)
						itemNo.Add(comStr.Substring(pos2, pos3 - pos2));
						// Only the first matching row counts.
						break;
					}
				}
			}

			// A name with no matching row adds nothing to ucnNoArray, so the two arrays can differ
			// in length.
			ucnNoArray = itemNo.ToArray();
			limitArray = itemNoLimit.ToArray();
		}

		/// <summary>
		///	DDPテーブルが存在するかのチェック
		/// </summary>
		/// <param name="fileName">取得対象のファイル名（拡張子なし）</param>
		/// <param name="dir">テーブルディレクトリの種別</param>
		public bool CheckDdpTable(string fileName, TableDirectory dir)
		{
			// Uses the directory given by the caller, not the mode flags.
			return File.Exists(MntToolNetCommon.PathCombine(GetTablePath(dir), fileName + TABLE_EXTENSION_MONDDP));
		}

		/// <summary>
		///	主瞬時ファイルから該当する主瞬時の情報を取得する
		/// </summary>
		/// <param name="masterFile">取得対象のファイル名（拡張子なし）</param>
		/// <param name="dir">テーブルディレクトリの種別</param>
		/// <returns>該当する主瞬時の情報</returns>
		public SortedList<int, string> ReadDdpTable(string masterFile, TableDirectory dir)
		{
			// SortedList keeps the entries in ascending number order.
			SortedList<int, string> rt = new SortedList<int, string>();

			using (FCReader file = new FCReader(MntToolNetCommon.PathCombine(GetTablePath(dir), masterFile + TABLE_EXTENSION_MONDDP)))
			{
				while (!file.EndOfStream)
				{
					string line = file.ReadLine().Trim();
					if (Strings.Left(line, 1) == ConstValueManager.CSV_STRING_MARK)
					{
						// With the string mark as a double quote, "Temp",12;x gives pos1 7 and
						// pos2 10, so no is 12. Without a semicolon, the rest of the line after
						// the comma is read.
						int pos1 = Strings.InStr(1, line, ",", CompareMethod.Binary);
						int pos2 = Strings.InStr(pos1 + 1, line, ";", CompareMethod.Binary);
						int no = -1;
						string disc = "";
						if (pos2 > 0)
						{
							no = (int)Conversion.Val(Strings.Mid(line, pos1 + 1, pos2 - pos1 - 1));
						}
						else
						{
							no = (int)Conversion.Val(Strings.Mid(line, pos1 + 1));
						}

						// The description runs from character 2 to the next string mark: "Temp" in
						// that example, or the whole rest of the line if there is no closing mark.
						int pos3 = Strings.InStr(2, line, ConstValueManager.CSV_STRING_MARK, CompareMethod.Binary);
						if (pos3 > 0)
						{
							disc = Strings.Mid(line, 2, pos3 - 2);
						}
						else
						{
							disc = Strings.Mid(line, 2);
						}

						try
						{
							// A repeated number makes Add throw; the exception is written to Trace
							// and the first entry is kept.
							rt.Add(no, disc);
						}
						catch (Exception e)
						{
							System.Diagnostics.Trace.WriteLine(e.Message + "：" + no + "：" + disc);
						}
					}

					// The end marker is tested after the data check, so it only stops the read.
					if (line == InternalDefaults.EndMarker)
					{
						break;
					}
				}

				return rt;
			}
		}

		/// <summary>
		///	主瞬時の単位の情報を取得する(描画用)
		/// </summary>
		/// <returns>抽出した文字列</returns>
		internal string[] LoadPreError()
		{
			List<string> rt = new List<string>();

			// Only the first column of each row is used.
			foreach (DataRow dr in ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_GRAPH_PRH)).Rows)
			{
				rt.Add(dr[0].ToString());
			}

			return rt.ToArray();
		}

		/// <summary>
		///	主瞬時の単位の情報を取得する(シート用)
		/// </summary>
		/// <returns>抽出した文字列</returns>
		internal string[] LoadPreErrorForSheet()
		{
			List<string> rt = new List<string>();

			foreach (DataRow dr in ToDataTable(MntToolNetCommon.PathCombine(GetTablePath(), TABLENAME_SPREAD_PRH)).Rows)
			{
				rt.Add(dr[0].ToString());
			}

			return rt.ToArray();
		}

		/// <summary>
		///	GraphDispのテーブルファイル名(拡張子を除く)を取得する
		/// </summary>
		/// <returns>監視テーブルの表示名称と項番を記述したテーブルファイル名</returns>
		/// <remarks>
		///	テーブルファイルが存在しない場合はnullを返す
		///	</remarks>
		internal GraphDispTbl[] SearchGraphDispTable(UnitAttribute unitAtr)
		{
			FileName fileName = GetMonFileName(unitAtr);
			var targetFile = MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_GRAPHDSP);

			// Null, rather than an empty array, when the file is missing or cannot be parsed.
			if (!File.Exists(targetFile))
			{
				return null;
			}

			DataTable dt;
			try
			{
				dt = ToDataTable(targetFile);
			}
			catch
			{
				return null;
			}

			//「"表示する名称":項番」で書かれているので分割して構造体に格納する
			var items = new List<GraphDispTbl>();

			foreach (DataRow dr in dt.Rows)
			{
				if (dr.ItemArray.Length >= 1)
				{
					var text = dr[0].ToString();
					// The last colon splits name from number. For "Temp":12 the colon is at 6,
					// Substring(0, 5) drops the closing quote, and Trim removes the opening one.
					var pos = text.LastIndexOf(':');
					if (pos > 0 && pos < text.Length)
					{
						var name = text.Substring(0, pos - 1).Trim();
						name = name.Trim('"');
						var itemNo = (int)Conversion.Val(text.Substring(pos + 1).Trim());
						items.Add(new GraphDispTbl(name, itemNo));
					}
				}
			}

			return items.ToArray();
		}

		/// <summary>
		///	テーブルファイル読み込み関数
		/// </summary>
		/// <param name="tableFileName">フルパスのテーブルファイル名</param>
		/// <returns>変換テーブルのデータテーブル</returns>
		private DataTable ToDataTable(string tableFileName)
		{
			// A missing file returns a table with no columns and no rows, which callers read as
			// empty.
			DataTable workTable = new DataTable(tableFileName);

			if (!File.Exists(tableFileName))
			{
				//呼び出し側でDataTable.Rowsにアクセスした場合、結果はRows count=0となる
				return workTable;
			}

			string sLine;
			using (FCReader file = new FCReader(tableFileName))
			{
				//HEXデータ開始のマーカーがあるか(MONTX,MONSFF,MONRX形式のみ)
				bool isHasStartMaker = false;
				while (!file.EndOfStream)
				{
					sLine = file.ReadLine();
					// Lines up to and including the first marker line are skipped. A file named
					// DUMMY_HEAD treats its first line as the marker, so that line is skipped too.
					if (!isHasStartMaker)
					{
						if (sLine.Trim() == InternalDefaults.CommentMark ||
						    sLine.Trim() == InternalDefaults.CommentMarkSlash ||
						    sLine.Trim() == InternalDefaults.CommentMarkHash ||
						    Path.GetFileName(tableFileName).ToUpper() == "DUMMY_HEAD"
						)
						{
							isHasStartMaker = true;
						}
					}
					else
					{
						// The end marker or the minus marker stops reading; rows already added are
						// kept.
						if (sLine.Trim() == InternalDefaults.EndMarker || sLine.Trim() == InternalDefaults.CommentMarkMinus)
						{
							break;
						}
						else if (sLine.Trim() == COLUMN_NAME_NULL)
						{
							// A COLUMN_NAME_NULL line returns at once with the rows read so far.
							return workTable;
						}
						else
						{
							int index;
							// Everything from the comment mark to the end of the line is dropped,
							// even inside quotes.
							if ((index = sLine.IndexOf(ConstValueManager.CSV_COMMENT_MARK)) > -1)
							{
								//２．６．０対応　コメント除去（行途中のみ対応）
								sLine = sLine.Substring(0, index);
							}

							if (sLine.Trim() != "")
							{
								// The appended delimiter ensures the last token is followed by a
								// delimiter.
								sLine += ConstValueManager.CSV_DELIMITER; // ダブルクォートが終端
								// A token is either a quoted run or a run of characters other than
								// quote, space and delimiter. Spaces therefore split unquoted
								// values, and consecutive delimiters yield no empty field.
								var regPattern = "[^\" "
								                 + ConstValueManager.CSV_DELIMITER
								                 + "]+|\".*?\""; //"で始まり、"で終わる文字列、もしくは、半角空白、デリミタ文字以外の文字列の連続

								Match m = new Regex(regPattern, RegexOptions.IgnoreCase).Match(sLine);

								List<string> sSplitTmp = new List<string>();
								while (m.Success)
								{
									var tmp = m.Groups[0].Value.Trim();
									//２．６．０対応　ダブルクォートで囲まれている場合、ダブルクォート無効
									if (tmp.Length >= 2 && tmp.Substring(0, 1) == ConstValueManager.CSV_STRING_MARK && tmp.Substring(tmp.Length - 1, 1) == ConstValueManager.CSV_STRING_MARK)
									{
										// A quoted token loses its outer quotes: "AB" becomes AB,
										// and "" becomes an empty string.
										if (tmp.Length > 2)
										{
											tmp = tmp.Substring(1, tmp.Length - 2);
										}
										else
										{
											tmp = "";
										}
									}
									sSplitTmp.Add(tmp);
									// Columns are added as longer rows appear; shorter rows leave
									// their trailing columns as DBNull, which ToString turns into
									// "".
									if (sSplitTmp.Count > workTable.Columns.Count)
									{
										workTable.Columns.Add();
									}
									m = m.NextMatch();
								}

								// Rows whose only token is empty are not added.
								if (sSplitTmp.Count > 1 || (sSplitTmp.Count == 1 && sSplitTmp[0] != ""))
								{
									workTable.Rows.Add(sSplitTmp.ToArray());
								}
							}
						}
					}
				}
			}

			return workTable;

		}

		/// <summary>
		///	モードに合わせたテーブルのパス名を取得する
		/// </summary>
		/// <returns>モードに合わせたパス名</returns>
		private string GetTablePath()
		{
			// Develop mode does not change the directory here; only the US flag does.
			if (_us)
			{
				// US
				return MntToolNetCommon.PathCombine(MntCommon.ApplicationPath, DIRECTORY_US);
			}

			// fixed
			return MntToolNetCommon.PathCombine(MntCommon.ApplicationPath, DIRECTORY_DEFAULT);
		}

		/// <summary>
		///	各Directoryのパス名を取得する
		/// </summary>
		/// <param name="dir">取得ディレクトリ名</param>
		/// <returns>指定したディレクトリのパス名</returns>
		private string GetTablePath(TableDirectory dir)
		{
			// Any value other than Develop or Us maps to the default directory.
			switch (dir)
			{
				case TableDirectory.Develop:
					{
						return MntToolNetCommon.PathCombine(MntCommon.ApplicationPath, DIRECTORY_DEVELOP);
					}
				case TableDirectory.Us:
					{
						return MntToolNetCommon.PathCombine(MntCommon.ApplicationPath, DIRECTORY_US);
					}
				default:
					{
						return MntToolNetCommon.PathCombine(MntCommon.ApplicationPath, DIRECTORY_DEFAULT);
					}
			}
		}

		/// <summary>
		///	ユニットに必要なCONV/パターン/品番テーブルが存在するかのチェック
		/// </summary>
		/// <param name="unitAtr">親機ユニット属性情報</param>
		internal bool CheckConvTableFiles(UnitAttribute unitAtr)
		{
			// The three-table codes match those in LoadConv, so this check covers the same files
			// that LoadConv reads.
			switch (unitAtr.AttributeCode)
			{
				//３系統検索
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
					return CheckThreeSystemTables(unitAtr);
				// Codes 132 and 166 need only CONV1 when lump-monitored with individual response;
				// otherwise they take the default check.
				case 132:
				case 166:
					return CheckLumpOrDefaultTables(unitAtr);
				case 172:
					return CheckConv1Table(unitAtr);
				default:
					return CheckDefaultTables(unitAtr);
			}
		}

		/// <summary>
		///	３系統検索のテーブルが存在するかのチェック
		/// </summary>
		private bool CheckThreeSystemTables(UnitAttribute unitAtr)
		{
			// CONV1-3 carry the attribute prefix; PATTERN is checked by bare name.
			if (!TableFileExists(TABLENAME_CONV1, unitAtr) ||
				!TableFileExists(TABLENAME_CONV2, unitAtr) ||
				!TableFileExists(TABLENAME_CONV3, unitAtr) ||
				!TableFileExists(TABLENAME_PATTERN))
			{
				return false;
			}

			// Lump-monitored, individually responding units and second-generation units skip the
			// item-number table check.
			if (unitAtr.CanUseLumpMonitor && unitAtr.CanIdentificationIndividualResponse)
			{
				return true;
			}

			if (GetUnitGeneration(unitAtr) == UNIT_GENERATION2)
			{
				return true;
			}

			return TableFileExists(TABLENAME_ITEMNO, unitAtr);
		}

		/// <summary>
		///	２系統検索のテーブルが存在するかのチェック
		/// </summary>
		private bool CheckDefaultTables(UnitAttribute unitAtr)
		{
			// The lump, individual-response case needs CONV2 instead of CONV1 and the item-number
			// table.
			if (unitAtr.CanUseLumpMonitor && unitAtr.CanIdentificationIndividualResponse)
			{
				return TableFileExists(TABLENAME_CONV2, unitAtr) && TableFileExists(TABLENAME_PATTERN);
			}

			return TableFileExists(TABLENAME_ITEMNO, unitAtr) && TableFileExists(TABLENAME_CONV1, unitAtr) && TableFileExists(TABLENAME_PATTERN);
		}

		/// <summary>
		///	一括監視ならCONV1、それ以外は２系統検索のテーブルが存在するかのチェック
		/// </summary>
		private bool CheckLumpOrDefaultTables(UnitAttribute unitAtr)
		{
			if (unitAtr.CanUseLumpMonitor && unitAtr.CanIdentificationIndividualResponse)
			{
				return TableFileExists(TABLENAME_CONV1, unitAtr);
			}

			return CheckDefaultTables(unitAtr);
		}

		/// <summary>
		///	CONV1テーブルが存在するかのチェック
		/// </summary>
		private bool CheckConv1Table(UnitAttribute unitAtr)
		{
			return TableFileExists(TABLENAME_CONV1, unitAtr);
		}

		/// <summary>
		///	テーブルファイルが存在するかのチェック
		/// </summary>
		/// <param name="tableName">テーブル名</param>
		/// <param name="unitAtr">機種名を付ける場合の親機ユニット属性情報</param>
		private bool TableFileExists(string tableName, UnitAttribute unitAtr = null)
		{
			if (unitAtr != null)
			{
				// The prefix and table name are joined without a separator: the table directory
				// plus "BC_CONV1T", for example.
				return File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), GetTableAttributeName(unitAtr, tableName)) + tableName);
			}

			return File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), tableName));
		}

		/// <summary>
		///	監視テーブルによる監視が可能かのチェック
		/// </summary>
		/// <param name="unitAtr">親機ユニット属性情報</param>
		internal bool IsMonitorTableAvailable(UnitAttribute unitAtr)
		{
			// Units with a fixed master name from the first test in GetMonFileName, code 169, and
			// lump-monitored units with individual response are reported as unavailable before any
			// file check.
			if (unitAtr.IsKimukoh())
			{
				return false;
			}

			if (unitAtr.AttributeCode == 169)
			{
				return false;
			}

			if (unitAtr.CanUseLumpMonitor && unitAtr.CanIdentificationIndividualResponse)
			{
				return false;
			}

			FileName fileName = GetMonFileName(unitAtr);
			// Only a unit with a master name and no symbol file has its three files checked; an
			// empty master or a symbol unit reaches true.
			if (fileName.master != "" && fileName.symbol == "")
			{
				if (!File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONTX)) ||
					!File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONRX)) ||
					!File.Exists(MntToolNetCommon.PathCombine(GetTablePath(), fileName.master + TABLE_EXTENSION_MONDSP)))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		///	テーブルチェック処理のエラー内容
		/// </summary>
		public enum CheckTableResult
		{
			/// <summary>
			///	なし
			/// </summary>
			None = 0,

			/// <summary>
			///	監視テーブルがない
			/// </summary>
			/// <remarks>
			///	未サポートのユニットアトリビュートの可能性があり
			///	</remarks>
			NoTable = 1,

			/// <summary>
			///	監視項目がない（監視パターンのチェック込み）
			/// </summary>
			NoItem = 2,
		}

		/// <summary>
		///	監視テーブルディレクトリの種別
		/// </summary>
		public enum TableDirectory
		{
			/// <summary>
			///	通常
			/// </summary>
			Default = 0,

			/// <summary>
			///	開発用
			/// </summary>
			Develop = 1,

			/// <summary>
			///	US用
			/// </summary>
			Us = 2,
		}
	}
}
