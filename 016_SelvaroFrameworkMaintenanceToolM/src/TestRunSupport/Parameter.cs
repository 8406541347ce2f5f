/*
 * Reads the load test-run tuning values from an ini file under the application path and exposes
 * them as read-only properties, mostly numeric. Numeric properties call GetNumValue, which passes
 * the ini value, a default and a lower and upper bound to MntCommon.Between. String properties
 * call GetValue, which has no bounds step. Both helpers pass yu.gyx() as the first argument, so
 * only the key differs from one property to the next. RefJudgeAlgorithm is the one settable value:
 * an in-memory override takes precedence over the file and also picks the default that
 * LEV1_Fix_TH7 uses.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.CommunicationEngine.Mnet;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    /// <summary>
    /// The class keeps none of the values it returns: every getter calls the ini manager again, so
    /// two reads of one property make two lookups.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// パラメータのini管理クラス
        /// </summary>
        private IniFileAccessManager m_iniManager;
        /// <summary>
        /// Maps a RefJudgeAlgorithm number to the default that LEV1_Fix_TH7 passes to GetNumValue;
        /// it is filled once in the constructor and not changed afterwards.
        /// </summary>
        private Dictionary<int, double> TH7DefaultNum;

        /// <summary>負荷試運転パラメータのコンストラクタです。</summary>
        public Parameter()
        {
            // Keys are the enum's integer values, so LEV1_Fix_TH7 can index with RefJudgeAlgorithm
            // directly: 0 gives 15 and 1 gives -5.
            TH7DefaultNum = new Dictionary<int, double>()
            {
                { (int)RefJudgeAlgorithmValues.Normal, 15},
                { (int)RefJudgeAlgorithmValues.Algo_A, -5}
            };

            // The ini path is fixed at construction by combining MntCommon.ApplicationPath with
            // the value from yu.fhf(); every later read goes through this one manager.
            m_iniManager = new IniFileAccessManager(Path.Combine(MntCommon.ApplicationPath, (string)yu.fhf()));
        }

        /// <summary>TEM_OP2を取得します。</summary>
        public string Tem_OP2
        {
            get
            {
                // GetValue returns the string with no range check, unlike the numeric properties
                // below.
                return GetValue(yu.haq(), yu.esp());
            }
        }

        /// <summary>TEM_OP3を取得します。</summary>
        public string Tem_OP3
        {
            get
            {
                return GetValue(yu.hap(), yu.exk());
            }
        }

        /// <summary>TEM_OP4を取得します。</summary>
        public string Tem_OP4
        {
            get
            {
                return GetValue(yu.hao(), yu.dvh());
            }
        }

        /// <summary>LEV1_Fix_TH7を取得します。</summary>
        public double LEV1_Fix_TH7
        {
            get
            {
                // The default is not fixed: it is looked up in TH7DefaultNum with the current
                // RefJudgeAlgorithm, so changing RefJudgeAlgorithm from 0 to 1 moves the default
                // from 15 to -5. When no override is set, reading this property also reads the
                // algorithm from the ini.
                return GetNumValue(yu.han(), -999.00, 999.00, TH7DefaultNum[RefJudgeAlgorithm]);
            }
        }

        /// <summary>LEV1_Fix_DetLEV1_1を取得します。</summary>
        public double LEV1_Fix_DeltaLEV1_1
        {
            get
            {
                // The three LEV1 delta constants share the bounds -999 to 999 and differ only in
                // key and default (0.01, 5.00 and 40.00).
                return GetNumValue(yu.ham(), -999.00, 999.00, 0.01);
            }
        }

        /// <summary>LEV1_Fix_DetLEV1_2を取得します。</summary>
        public double LEV1_Fix_DeltaLEV1_2
        {
            get
            {
                return GetNumValue(yu.hal(), -999.00, 999.00, 5.00);
            }
        }

        /// <summary>LEV1_Fix_DetLEV1_3を取得します。</summary>
        public double LEV1_Fix_DeltaLEV1_3
        {
            get
            {
                return GetNumValue(yu.hak(), -999.00, 999.00, 40.00);
            }
        }

        /// <summary>SHm_Fix_TH4を取得します。</summary>
        public double SHm_Fix_TH4
        {
            get
            {
                return GetNumValue(yu.haj(), -999.00, 999.00, 95);
            }
        }

        /// <summary>
        /// "[負荷試運転] SHm収束判定定数1"を取得します。
        /// </summary>
        public double SHm_Fix_DeltaSHm_1
        {
            get
            {
                // The three SHm convergence constants share the bounds -999 to 999 and differ only
                // in key and default (0.2, 2.0 and 95).
                return GetNumValue(yu.hai(), -999, 999, 0.2);
            }
        }

        /// <summary>
        /// "[負荷試運転] SHm収束判定定数2"を取得する
        /// </summary>
        public double SHm_Fix_DeltaSHm_2
        {
            get
            {
                return GetNumValue(yu.hah(), -999, 999, 2.0);
            }
        }

        /// <summary>
        /// "[負荷試運転] SHm収束判定定数3"を取得する
        /// </summary>
        public double SHm_Fix_DeltaSHm_3
        {
            get
            {
                return GetNumValue(yu.hag(), -999, 999, 95);
            }
        }
        
        /// <summary>
        /// "[負荷試運転] 判定アルゴリズムのしきい値"を取得する
        /// </summary>
        public double Threshold_Judge
        {
            get
            {
                // Bounds are 0 to 1, and the default 1 sits at the upper end.
                return GetNumValue(yu.haf(), 0, 1, 1);
            }
        }

        /// <summary>
        /// "[負荷試運転] 下部冷媒過冷却度下限しきい値"を取得します
        /// </summary>
        public double AL_GRAC_TH5_MIN
        {
            get
            {
                // The TH5 minimum, maximum and default share the bounds -100 to 100, and their
                // defaults -30, 50 and 15 are in that order. This class does not compare the three
                // values with one another.
                return GetNumValue(yu.hae(), -100, 100, -30);
            }
        }

        /// <summary>
        /// "[負荷試運転] 下部冷媒過冷却度上限しきい値"を取得します
        /// </summary>
        public double AL_GRAC_TH5_MAX
        {
            get
            {
                return GetNumValue(yu.had(), -100, 100, 50);
            }
        }

        /// <summary>
        /// "[負荷試運転] 下部冷媒過冷却度デフォルト"を取得します
        /// </summary>
        public double AL_GRAC_TH5_DEF
        {
            get
            {
                return GetNumValue(yu.hac(), -100, 100, 15);
            }
        }

        /// <summary>
        /// "[負荷試運転] 総穴合わせ度合切片"を取得します
        /// </summary>
        public double AL_GRAC_ALPHA_1
        {
            get
            {
                // The three ALPHA coefficients use the same -100 to 100 bounds as the TH5 values;
                // only ALPHA_1 has a fractional default.
                return GetNumValue(yu.hab(), -100, 100, -0.0055);
            }
        }

        /// <summary>
        /// "[負荷試運転] 総穴合わせ度合傾き係数"を取得します
        /// </summary>
        public double AL_GRAC_ALPHA_2
        {
            get
            {
                return GetNumValue(yu.haa(), -100, 100, 15);
            }
        }

        /// <summary>
        /// "[負荷試運転] しきい値比係数"を取得します
        /// </summary>
        public double AL_GRAC_ALPHA_3
        {
            get
            {
                return GetNumValue(yu.gzz(), -100, 100, 1);
            }
        }

        /// <summary>
        /// "AL_DTCH_1"を取得します
        /// </summary>
        public double AL_DTCH_1
        {
            get
            {
                // The four DTCH values get the bounds 0 to 1000, the only group here whose lower
                // bound is 0; the defaults are 2.85, 1.22, 614 and 50.
                return GetNumValue(yu.gzy(), 0, 1000, 2.85);
            }
        }

        /// <summary>
        /// "AL_DTCH_2"を取得します
        /// </summary>
        public double AL_DTCH_2
        {
            get
            {
                return GetNumValue(yu.gzx(), 0, 1000, 1.22);
            }
        }

        /// <summary>
        /// "AL_DTCH_3"を取得します
        /// </summary>
        public double AL_DTCH_3
        {
            get
            {
                return GetNumValue(yu.gzw(), 0, 1000, 614);
            }
        }

        /// <summary>
        /// "AL_DTCH_4"を取得します
        /// </summary>
        public double AL_DTCH_4
        {
            get
            {
                return GetNumValue(yu.gzv(), 0, 1000, 50);
            }
        }

        /// <summary>
        /// "AL_HL_1"を取得します
        /// </summary>
        public double AL_HL_1
        {
            get
            {
                // AL_HL_1, AL_HL_2 and AL_AL_1 return to the wider -999 to 999 bounds.
                return GetNumValue(yu.gzu(), -999, 999, 1.7);
            }
        }

        /// <summary>
        /// "AL_HL_2"を取得します
        /// </summary>
        public double AL_HL_2
        {
            get
            {
                return GetNumValue(yu.gzt(), -999, 999, 198.9);
            }
        }

        /// <summary>
        /// "AL_AL_1"を取得します
        /// </summary>
        public double AL_AL_1
        {
            get
            {
                // The default expression evaluates to 1.0.
                return GetNumValue(yu.gzs(), -999, 999, 0.5 + 0.5);
            }
        }

        /// <summary>
        /// "AL_MOV_AVE_NUM"を取得します
        /// </summary>
        public int AL_MOV_AVE_NUM
        {
            get
            {
                // The cast to int truncates toward zero, so an ini value of 5.9 yields 5. The
                // bounds passed are 1 to 99.
                return (int)GetNumValue(yu.gzr(), 1, 99, 5);
            }
        }

        /// <summary>
        /// "FAN_FIX_VALUE"を取得します
        /// </summary>
        public int FAN_FIX_VALUE
        {
            get
            {
                // The default 100 equals the upper bound.
                return (int)GetNumValue(yu.gzq(), 0, 100, 100);
            }
        }

        /// <summary>
        /// "SV5b_FIX_VALUE"を取得します
        /// </summary>
        public int SV5b_FIX_VALUE
        {
            get
            {
                // SV5b and SV8 are 0-or-1 values stored as numbers; their defaults differ, 0 for
                // SV5b and 1 for SV8.
                return (int)GetNumValue(yu.gzp(), 0, 1, 0);
            }
        }

        /// <summary>
        /// "SV8_FIX_VALUE"を取得します
        /// </summary>
        public int SV8_FIX_VALUE
        {
            get
            {
                return (int)GetNumValue(yu.gzo(), 0, 1, 1);
            }
        }

        /// <summary>
        /// 空調周期が固定開始する周期を取得します
        /// </summary>
        public int ControlStartCount
        {
            get
            {
                // Bounds are 0 to 99 with default 0. ControlStartCountB uses the same bounds with
                // default 10.
                return (int)GetNumValue(yu.gzn(), 0, 99, 0);
            }
        }

        /// <summary>
        /// LEV2が全開に固定されるかどうかを取得します
        /// </summary>
        public bool LEV2Fix
        {
            get
            {
                // The test is inverted: the property is true when the stored number truncates to
                // 0, which is also the default, and false for 1. For example, 0.7 truncates to 0
                // and gives true.
                return (int)GetNumValue(yu.gzm(), 0, 1, 0) == 0;
            }
        }

        /// <summary>
        /// 四方弁が暖房モードに固定されるかどうかを取得します
        /// </summary>
        public bool FourWayValveFix
        {
            get
            {
                // Same inverted rule as LEV2Fix: a value that truncates to 0, including the
                // default 0, gives true.
                return (int)GetNumValue(yu.gzl(), 0, 1, 0) == 0;
            }
        }

        /// <summary>
        /// XCO計算モード(0 : MNETG50-PRO準拠 1 : MNETG50準拠)を取得します
        /// </summary>
        public int XCO_MODE
        {
            get
            {
                // Returned as the raw 0 or 1 so callers can branch on the mode number.
                return (int)GetNumValue(yu.gzk(), 0, 1, 0);
            }
        }

        /// <summary>
        /// 負荷試運転 外調機ガス冷却安定判定最大倍率を取得します
        /// </summary>
        public double MCOND_MAX_RATE
        {
            get
            {
                // Every MAX_RATE property here gets the bounds 1 to 2 and every MIN_RATE property
                // 0 to 1, so the two ranges meet at 1.
                return (double)GetNumValue(yu.gzj(), 1, 2, 1.10);
            }
        }

        /// <summary>
        /// 負荷試運転 外調機ガス冷却安定判定最小倍率を取得します
        /// </summary>
        public double MCOND_MIN_RATE
        {
            get
            {
                return (double)GetNumValue(yu.gzi(), 0, 1, 0.90);
            }
        }

        /// <summary>
        /// 空調機群再起動周期数を取得します。
        /// </summary>
        public int ControlStartCountB
        {
            get
            {
                return (int)GetNumValue(yu.gzh(), 0, 99, 10);
            }
        }

        /// <summary>
        /// 負荷試運転　SHmを取得します
        /// </summary>
        public double SHm
        {
            get
            {
                // Bounds are -799.9 to 799.9, narrower than the -999 to 999 used by the SHm
                // constants above.
                return (double)GetNumValue(yu.gzg(), -799.9, 799.9, 5);
            }
        }

        /// <summary>
        /// 負荷試運転　過冷却うず管制御室外機LEV1開度増減判定最大倍率を取得します。
        /// </summary>
        public double F1_MAX_RATE
        {
            get
            {
                return (double)GetNumValue(yu.gzf(), 1, 2, 1.15);
            }
        }

        /// <summary>
        /// 負荷試運転　過冷却うず管制御室外機LEV1開度増減判定最小倍率を取得します。
        /// </summary>
        public double F1_MIN_RATE
        {
            get
            {
                return (double)GetNumValue(yu.gze(), 0, 1, 0.85);
            }
        }

        /// <summary>
        /// 負荷試運転 空調機ガス冷却安定判定最大倍率を取得します。
        /// </summary>
        public double MCOND_STABLE_MAX_RATE
        {
            get
            {
                return (double)GetNumValue(yu.gzd(), 1, 2, 1.15);
            }
        }

        /// <summary>
        /// 負荷試運転　空調機ガス冷却安定判定最小倍率を取得します。
        /// </summary>
        public double MCOND_STABLE_MIN_RATE
        {
            get
            {
                return (double)GetNumValue(yu.gzc(), 0, 1, 0.85);
            }
        }

        /// <summary>
        /// 負荷試運転 冷媒量判断アルゴリズムを取得・設定します。(0 : 旧判定方式 , 1 : A方式 , 2 : B方式)
        /// </summary>
        public int RefJudgeAlgorithm
        {
            // A non-null override wins and the ini is not read. Otherwise the ini number, with
            // bounds 0 to 2 and default 2 (Algo_B), is truncated to int.
            get { return RefJudgeAlgorithm_Override ?? (int)GetNumValue(yu.gzb(), 0, 2, (int)RefJudgeAlgorithmValues.Algo_B); }
            // The setter only stores the override. To go back to the ini value, assign null to
            // RefJudgeAlgorithm_Override directly, since this setter takes a non-nullable int.
            set { RefJudgeAlgorithm_Override = value; }
        }

        /// <summary>
        /// Names the numbers 0, 1 and 2 that RefJudgeAlgorithm returns; TH7DefaultNum keys and the
        /// RefJudgeAlgorithm default are taken from these values.
        /// </summary>
        public enum RefJudgeAlgorithmValues : int
        {
            Normal = 0,
            Algo_A = 1,
            Algo_B = 2,
        }

        /// <summary>
        /// Null means no override. While it is set, it also changes the default chosen by
        /// LEV1_Fix_TH7.
        /// </summary>
        public int? RefJudgeAlgorithm_Override { get; set; }

        /// <summary>
        /// 負荷試運転 エリア連系機種を取得します。
        /// </summary>
        public int ThresholdFCount
        {
            get
            {
                // The default 10 equals the upper bound of the range 0 to 10.
                return (int)GetNumValue(yu.gza(), 0, 10, 10);
            }
        }
        /// <summary>
        /// 最終周期数を表します。
        /// </summary>
        public int FinalCycleNo
        {
            get
            {
                // The default is int.MaxValue, the same as the upper bound. That value is exactly
                // representable as a double, so it survives the trip through GetNumValue and the
                // int cast.
                return (int)GetNumValue(yu.gyz(), 1, int.MaxValue, int.MaxValue);
            }
        }

        /// <summary>
        /// 機器半数以上が判定条件対象の場合に、同意機器数が機器半数未満でも判定OKとするかどうか
        /// </summary>
        public bool NoModelJudge
        {
            get
            {
                // Unlike LEV2Fix and FourWayValveFix, this flag is true only for 1, so the default
                // 0 gives false.
                return (int)GetNumValue(yu.gyy(), 0, 1, 0) == 1;
            }
        }

        /// <summary>iniから値を取得します。</summary>
        /// <param name="key">キー</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="defaultValue">デフォルト値</param>
        private double GetNumValue(string key, double min, double max, double defaultValue)
        {
            // GetRealValue receives defaultValue along with the key. Its result and the bounds min
            // and max go to MntCommon.Between, whose result is returned unchanged; callers that
            // need an int or bool convert it themselves.
            return MntCommon.Between(m_iniManager.GetRealValue(yu.gyx(), key, defaultValue), min, max);
        }

        /// <summary>iniから値を取得します。</summary>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">デフォルト値</param>
        private string GetValue(string key, string defaultValue)
        {
            // Passes the same first argument, yu.gyx(), as GetNumValue, but applies no bounds
            // step.
            return m_iniManager.GetString(yu.gyx(), key, defaultValue);
        }
    }
}
