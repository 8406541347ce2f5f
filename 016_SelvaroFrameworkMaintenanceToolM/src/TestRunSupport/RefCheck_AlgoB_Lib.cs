/*
 * Loads rows of unit-specific values from a CSV and uses them in a check library that decides
 * which outdoor units and compressors it handles and supplies per-unit tables to the test run.
 * Vcond_Mcond_Data holds one CSV row, and its nested loader turns each row into an object, so a
 * failure reports the CSV row number. RefCheck_AlgoB_Lib reads that list in its constructor, so
 * unit matching works at once. Init must come before the table getters, since it stores the unit
 * parameters keyed by address and loads the remaining tables. The getters map an address to its
 * unit parameter, then to its model, then to that model's table.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation;
using System;
using System.Collections.Generic;
using System.Linq;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport.TestRunGraphData;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// One row of the unit information CSV: the match keys, the two numeric values, the compressor
    /// name and an optional refrigerant.
    /// </summary>
    public class Vcond_Mcond_Data
    {
        /// <summary>
        /// 行(CVSの行)
        /// </summary>
        public int Row { get; private set; }
        /// <summary>
        /// ユニットキー
        /// </summary>
        public string UnitKey { get; private set; }

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName { get; private set; }

        /// <summary>
        /// 外気温度相当値
        /// </summary>
        public double Vcond { get; private set; }
        /// <summary>
        /// Mcond_base(標準流量)
        /// </summary>
        public double Mcond_base { get; private set; }
        /// <summary>
        /// 除外対象の圧縮機名称
        /// </summary>
        public string CompName { get; private set; }
        /// <summary>
        /// 冷媒
        /// </summary>
        public string Refrigerant { get; private set; }

        /// <summary>
        /// A row matches when either the unit key built from the attribute or the attribute's
        /// product type name matches, so one column can be left empty.
        /// </summary>
        public Boolean IsMatch(UnitAttribute unitAttr)
        {
            return Common.CSVLoader.IsMatchUnitKey(Common.CSVLoader.GetUnitKey(unitAttr) , UnitKey)
                   || Common.CSVLoader.IsMatchModelName(unitAttr.ProductBrandUnitTypeName, ModelName);
        }
        /// <summary>
        /// 機種情報からテーブルを取得する
        /// </summary>
        public static IEnumerable<Vcond_Mcond_Data> ReadFromFile(String csvPath)
        {
            // Read is a lazy iterator, so ToArray makes the file load and every row parse here; a
            // TableLoadException is raised by this call, not later during enumeration.
            return new KisyuInfoCsvLoader().Read(csvPath).ToArray();
        }

        class KisyuInfoCsvLoader : Common.CSVLoader
        {
            /// <summary>
            /// Yields one object per usable row; Row holds the CSV row number so errors and later
            /// messages can point at the line.
            /// </summary>
            public IEnumerable<Vcond_Mcond_Data> Read(String csvPath)
            {
                Load(csvPath);
                // Row 1 is the header, which Skip(1) drops; the counter is raised before each row
                // is handled, so the first data row gets Row = 2.
                int row = 1;

                foreach (var rowValues in this.GetCommentTrimedRowValues().Skip(row))
                {
                    ++row;
                    // Rows with fewer than five columns are skipped without an error, but they
                    // still advance the row counter, so later row numbers stay true to the file.
                    if (rowValues.Count() < 5) continue;
                    Vcond_Mcond_Data data;
                    try
                    {
                        double tmpDouble;
                        // An empty or non-numeric value does not fail the load; it becomes NaN,
                        // and code that uses Vcond must allow for that.
                        if (double.TryParse(rowValues[2], out tmpDouble) == false)
                        {
                            tmpDouble = double.NaN;
                        }
                        double tmpDouble2;
                        if (double.TryParse(rowValues[3], out tmpDouble2) == false)
                        {
                            tmpDouble2 = double.NaN;
                        }

                        data = new Vcond_Mcond_Data()
                        {
                            Row = row,
                            UnitKey = rowValues[0],
                            ModelName = rowValues[1],
                            Vcond = tmpDouble,
                            Mcond_base = tmpDouble2,
                            CompName = rowValues[4],
                            Refrigerant = (rowValues.Count() > 5) ? rowValues[5] : "",
                        };
                    }
                    catch (Exception e)
                    {
                        // Wraps any failure while building the row with the current row number.
                        throw new Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation.TableLoadException(row, e);
                    }
                    yield return data;

                }
            }
        }
    }
}
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// A法の指定機器簡易チェックライブラリ
    /// </summary>
    public class RefCheck_AlgoB_Lib : IRefCheckExLib
    {
        /// <summary>
        /// Log sink given to the constructor; logWrite and the tables object both write through it.
        /// </summary>
        ILogOutput _processLog;

        /// <summary>
        /// 単体データの取得が先に必要かどうか
        /// </summary>
        public bool NeedsIndividualMonitorFirst
        {
            get
            {
                // Always true: single-unit monitor data has to be gathered before this library
                // runs.
                return true;
            }
        }

        public bool CanDispGraph
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 子アドレスユニットパラメータ
        /// </summary>
        public Dictionary<Int32, TestRunSupportLib.UnitParam> UnitParams { get; private set; }

        /// <summary>
        /// 試運転の通信で利用する試運転用パラメータ。今回はこれも必要みたい。
        /// </summary>
        public Parameter TestToolParam { get; }

        //入力ファイル
        public RefCheck_AlgoB_Tables Tbls { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        public RefCheck_AlgoB_Lib(ILogOutput logger, Parameter param)
        {
            this.TestToolParam = param;
            this._processLog = logger;
            // The tables object shares the logger, so its load messages go to the same log as this
            // library's.
            Tbls = new RefCheck_AlgoB_Tables(_processLog);

            //初めに機種名取得するのでここで読み込む
            Tbls.LoadKisyuInfoList();
        }



        /// <summary>
        /// 指定アドレスが指定機器判定対象のOCユニットかどうかを判定
        /// </summary>
        /// <param name="unitAtr">チェック対象ユニットアトリビュート</param>
        /// <returns>対象OCユニットならtrue</returns>
        public bool IsTargetOC(UnitAttribute unitAtr, bool isNoModelJudge = false)
        {
            // With the simplified judgement on, any unit with attribute code 131 counts as a
            // target even if no row in the unit information list matches it.
            if(isNoModelJudge && unitAtr.AttributeCode == 131)
            {
                return true;
            }
            // Otherwise the unit needs attribute code 131 and at least one matching row in the
            // list read by the constructor.
            return unitAtr.AttributeCode == 131 && Tbls.KisyuInfoList.Any(a => a.IsMatch(unitAtr));
        }

        public bool IsTargetCompressor(eCompressorModel comp)
        {
            // Only these five compressor models are handled; every other value returns false.
            switch (comp)
            {
                case eCompressorModel.ENB62:
                case eCompressorModel.HNB83:
                case eCompressorModel.HNB102:
                case eCompressorModel.HNB108:
                case eCompressorModel.HNB108iP:
                    return true;
            }
            return false;
        }

        public string GetDefaultCompName(UnitAttribute unitAtr)
        {
            var kisyuInfo = GetKisyuInfo(unitAtr);

            // Returns null when no row matches the unit, so callers must test for null before
            // using the name.
            if(kisyuInfo == null)
            {
                return null;
            }
            return kisyuInfo.CompName;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="unitParams">ユニットパラメータ</param>
        public void Init(Dictionary<Int32, TestRunSupportLib.UnitParam> unitParams)
        {
            //テーブル読み込みの前にユニットパラメーターを取得しておく
            this.UnitParams = unitParams;

            // The settings below are logged once per Init so the log shows the values used for the
            // run.
            var param = this.TestToolParam;

            logWrite("設定値：.........");

            foreach (var i in this.UnitParams)
            {
                // Addresses are logged as two-digit hex, so address 51 appears as 33.
                logWrite("設定値：アドレス" + i.Key.ToString("X2") + "　選択Table：" + i.Value.Model);
            }
            logWrite(string.Format("設定値：SV5b固定値：{0}",param.SV5b_FIX_VALUE));
            logWrite(string.Format("設定値：SV8固定値：{0}", param.SV8_FIX_VALUE));
            logWrite(string.Format("設定値：開始制御回数{0}", param.ControlStartCount));
            logWrite(string.Format("設定値：機種情報簡易判定有効{0}", param.NoModelJudge));
            logWrite(string.Format("設定値：LEV2固定制御{0}", param.LEV2Fix));
            logWrite(string.Format("設定値：四方弁固定制御{0}", param.FourWayValveFix));
            logWrite(string.Format("設定値：運転モードXCO追加{0}", param.XCO_MODE));
            logWrite(string.Format("設定値：Mcond上限レート{0}", param.MCOND_MAX_RATE));
            logWrite(string.Format("設定値：Mcond基準レート下限{0}", param.MCOND_MIN_RATE));
            logWrite(string.Format("設定値：SHm増加温度{0}", param.SHm));
            logWrite(string.Format("設定値：F1上限レート{0}", param.F1_MAX_RATE));
            logWrite(string.Format("設定値：F1下限レート{0}", param.F1_MIN_RATE));
            logWrite(string.Format("設定値：MCOND簡易安定上限レート{0}", param.MCOND_STABLE_MAX_RATE));
            logWrite(string.Format("設定値：MCOND簡易安定下限レート{0}", param.MCOND_STABLE_MIN_RATE));
            logWrite(string.Format("設定値：開始制御回数B{0}", param.ControlStartCountB));
            logWrite(string.Format("設定値：判定アルゴリズム{0}", param.RefJudgeAlgorithm));
            // The tables are loaded after UnitParams is set, so the table getters have both an
            // address map and tables to read.
            Tbls.LoadTables();

        }

        public Vcond_Mcond_Data GetKisyuInfo(UnitAttribute unitAtr)
        {
            // When several rows match, the first in file order wins.
            return Tbls.KisyuInfoList.FirstOrDefault(a => a.IsMatch(unitAtr));
        }

        /// <summary>
        /// 収縮基準係数テーブル取得
        /// </summary>
        /// <param name="address">OCユニットのアドレス</param>
        public AssyukukiKouritsuTable GetAssyukukiKouritsuTbl(int address)
        {
            TestRunSupportLib.UnitParam unitparam;
            AssyukukiKouritsuTable assyukuTbl;
            // Both lookups must succeed: the address must have a unit parameter, and that
            // parameter's model must have a table.
            if (this.UnitParams.TryGetValue(address, out unitparam)
             && Tbls.AssyukukiKouritsu.TryGetValue(unitparam.Model, out assyukuTbl))
            {
                return assyukuTbl;
            }

            // When the address is missing, unitparam is null, so the message shows an empty model
            // instead of failing on the null.
            throw new TestRunException(string.Format("収縮基準係数テーブル({0}には指定されていない型式({1}))は含まれていません", address, unitparam?.Model + ""));
        }


        /// <summary>
        /// 体積効率テーブル取得
        /// </summary>
        /// <param name="address">OCユニットのアドレス</param>
        public AssyukukiKouritsuTable GetTaisekikouritsuTbl(int address)
        {
            TestRunSupportLib.UnitParam unitparam;
            AssyukukiKouritsuTable assyukuTbl;
            // Same two-step lookup as the shrink factor table, but against the volume efficiency
            // tables.
            if (this.UnitParams.TryGetValue(address, out unitparam)
             && Tbls.Taisekikouritsu.TryGetValue(unitparam.Model, out assyukuTbl))
            {
                return assyukuTbl;
            }

            throw new TestRunException(string.Format("体積効率テーブル({0}には指定されていない型式({1}))は含まれていません", address, unitparam?.Model + ""));
        }

        /// <summary>
        /// 流量基準基準値基礎テーブル取得
        /// </summary>
        /// <param name="address">OCユニットのアドレス</param>
        public IEnumerable<LerpConvertTable_3D> GetTacc_baseTbl(int address)
        {
            TestRunSupportLib.UnitParam unitparam;
            List<LerpConvertTable_3D> assyukuTbl;
            // Each model maps to a list of 3D interpolation tables, returned as the stored list.
            if (this.UnitParams.TryGetValue(address, out unitparam)
             && Tbls.Tacc_base.TryGetValue(unitparam.Model, out assyukuTbl))
            {
                return assyukuTbl;
            }

            throw new TestRunException(string.Format("Tacc流量基準基礎テーブル({0}には指定されていない型式({1})は指定は含まれていません)は含まれていません", address, unitparam?.Model + ""));
        }

        protected void logWrite(String msg)
        {
            // Every message gets the same prefix so this library's lines can be told apart in the
            // shared log.
            this._processLog.OutputLog("A法情報：" + msg);
        }

        #region グラフデータ
        /// <summary>
        /// グラフ表示用データ作成
        /// </summary>
        /// <param name="lib">試運転共通ライブラリ</param>
        /// <param name="targetUnitAtr">対象ユニットアトリビュート配列</param>
        public Dictionary<int, ocSystemGraphData> CreateGraphData(MainteToolNetLibrary lib, IEnumerable<UnitAttribute> targetUnitAtr)
        {
            Dictionary<int, ocSystemGraphData> ret = new Dictionary<int, ocSystemGraphData>();

            // One graph entry is built for each unit with attribute code 131.
            foreach (var oc in targetUnitAtr.Where(a => a.AttributeCode == 131).ToArray())
            {
                //室内機アドレスを算出
                var unitAtr = new UnitAttribute[] { oc }.Concat(targetUnitAtr.Where(a => oc.ConnectInfo.UnitList.Any(i => i.Address == a.Address))).ToArray();
                // Entries are keyed by outdoor unit address; a repeated address replaces the
                // earlier entry.
                ret[oc.Address] = new OcSystemGraphDataForAlgoB(lib, unitAtr);
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// OC更新データを指定データで作成する
        /// </summary>
        public OpeData.OC CreateOcData(UnitAttribute unit, int cycle, Dictionary<Int32, MonitorDispTbl[]> dspTbl)
        {
            // Passing this gives the OC data access to the library's tables and parameters.
            var retVal = new OpeData.OC(unit, cycle, dspTbl, this); //音増加量を算出するために必要
            // Fills the cycle data the B method uses; the object is returned only after this step.
            retVal.SetCycleDataForAlgoB();
            return retVal;
        }
    }
}
