/*
 * Holds the rows shown by the compressor monitor. CompMonitorModel builds a fixed number of
 * CompMonitorRecord rows up front and reports how many there are. Each record keeps arrays of
 * length COMP_NUM, one slot per compressor, for total run time text, check flags, receive status
 * and startup counts. The Comp1TotalTime to Comp3TotalTime properties read and write slots 0 to 2
 * of CompTotalTime, so both forms share the same storage. Reset and ResetStartupCount put the
 * localized reset text back into a slot, and the two counting methods report how many compressors
 * currently hold a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// コンプレッサモニター用のモデル
    /// </summary>
    public class CompMonitorModel : AbstractCompMonitorModel
    {
        public List<CompMonitorRecord> Records { get; set; }

        public CompMonitorModel(int recordNum)
        {
            Records = new List<CompMonitorRecord>();

            // A recordNum of zero or less leaves the list empty, and each row starts from the
            // record constructor's defaults.
            for (int i = 0; i < recordNum; i++)
            {
                Records.Add(new CompMonitorRecord());
            }
        }

        /// <summary>
        /// リスト数を取得
        /// </summary>
        public override int GetListCount()
        {
            // Counts whatever list Records holds at the time, which includes rows added or removed
            // after construction, because the setter is public.
            return Records.Count;
        }
    }

    /// <summary>
    /// コンプレッサモニター用のレコードデータ
    /// </summary>
    public class CompMonitorRecord
    {
        #region 定数

        /// <summary>リセット前の時間</summary>
        private readonly string ResetTime;

        /// <summary>圧縮機の数</summary>
        public const int COMP_NUM = 3;

        /// <summary>
        /// 受信結果
        /// </summary>
        public enum RcvStatus
        {
            /// <summary>受信成功</summary>
            Success = 0,
            /// <summary>受信失敗</summary>
            Failed,
            /// <summary>受信エラー</summary>
            Error,
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アドレス
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        public string Attribute { get; set; }

        /// <summary>圧縮機１の合計時間</summary>
        public string Comp1TotalTime { get { return CompTotalTime[0]; } set { CompTotalTime[0] = value; } }

        /// <summary>圧縮機２の合計時間</summary>
        public string Comp2TotalTime { get { return CompTotalTime[1]; } set { CompTotalTime[1] = value; } }

        /// <summary>圧縮機３の合計時間</summary>
        public string Comp3TotalTime { get { return CompTotalTime[2]; } set { CompTotalTime[2] = value; } }

        /// <summary>圧縮機の合計時間</summary>
        public string[] CompTotalTime { get; set; }

        /// <summary>圧縮機が使用中かどうかのフラグ</summary>
        public bool[] IsCompChecked { get; set; }

        /// <summary>圧縮機の総稼働時間受信結果</summary>
        public RcvStatus[] RxStatus { get; set; }

        /// <summary>圧縮機の起動回数</summary>
        public int?[] StartupCount { get; set; }

        /// <summary>圧縮機の起動回数を表示するかどうか</summary>
        public bool[] IsStartupCountChecked { get; set; }

        /// <summary>圧縮機の起動回数受信結果</summary>
        public RcvStatus[] RxStatusStartupCount { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompMonitorRecord()
        {
            // Read once per record and reused by both reset methods; ResetStartupCount also parses
            // it as an integer.
            ResetTime = MainteToolNetLibrary.GetResourceString("L_COMPMON_RESETTIME_STRING", null);

            // Must be allocated before the next three lines, because the Comp1TotalTime to
            // Comp3TotalTime setters write straight into this array.
            CompTotalTime = new string[COMP_NUM];
            Comp1TotalTime = MainteToolNetLibrary.GetResourceString("L_COMPMON_TOTAL_TIME_STRING", null);
            Comp2TotalTime = MainteToolNetLibrary.GetResourceString("L_COMPMON_TOTAL_TIME_STRING", null);
            Comp3TotalTime = MainteToolNetLibrary.GetResourceString("L_COMPMON_TOTAL_TIME_STRING", null);

            IsCompChecked = new bool[COMP_NUM];

            // A new enum array holds 0, so every status starts as Success until a receive result
            // is stored.
            RxStatus = new RcvStatus[COMP_NUM];

            RxStatusStartupCount = new RcvStatus[COMP_NUM];
            // Nullable entries start as null, meaning no count has been received, and
            // StartupCountCompCount counts null as absent.
            StartupCount = new int?[COMP_NUM];
            IsStartupCountChecked = new bool[COMP_NUM];

            // 初期値は未チェック
            for (int i = 0; i < COMP_NUM; i++)
            {
                IsCompChecked[i] = false;
            }
        }

        /// <summary>
        /// 圧縮機の合計時間をリセットする
        /// </summary>
        /// <param name="compNo">圧縮機番号</param>
        public void Reset(int compNo)
        {
            // compNo is 1-based: the values 1 to 3 map to CompTotalTime[0] to [2], so Reset(2)
            // overwrites Comp2TotalTime, and any other number changes nothing.
            switch (compNo)
            {
                case 1:
                    Comp1TotalTime = ResetTime;
                    break;
                case 2:
                    Comp2TotalTime = ResetTime;
                    break;
                case 3:
                    Comp3TotalTime = ResetTime;
                    break;
            }
        }

        /// <summary>
        /// 圧縮機の起動回数をリセットする
        /// </summary>
        /// <param name="compIdx">圧縮機のindex</param>
        public void ResetStartupCount(int compIdx)
        {
            // compIdx is 0-based, unlike Reset. int.Parse throws FormatException if the reset
            // resource text is not an integer, and an index outside 0 to 2 throws
            // IndexOutOfRangeException.
            StartupCount[compIdx] = int.Parse(ResetTime);
        }

        /// <summary>
        /// 稼働時間の圧縮機台数を取得する
        /// </summary>
        public int TotalTimeCompCount() => CompTotalTime.Where(x => x != null && !String.IsNullOrEmpty(x.Trim())).Count();

        /// <summary>
        /// 起動回数によるコンプレッサ台数を取得する
        /// </summary>
        public int StartupCountCompCount() => StartupCount.Where(x => x != null && x.HasValue).Count();

    }
}
