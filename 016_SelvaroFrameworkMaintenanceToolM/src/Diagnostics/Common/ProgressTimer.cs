/*
 * Measures elapsed time with a Stopwatch and, about once a second on a thread-pool timer, passes
 * timProc the time since the previous tick and the total so far. Stop freezes both the stopwatch
 * and the ticks, and Dispose stops them and then releases the timer.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common
{
    /// <summary>
    /// 経過時間を表示するタイマ
    /// </summary>
    public class ProgressTimer : IDisposable
    {
        /// <summary>
        /// 経過時間
        /// </summary>
        public TimeSpan Elapsed{get{return m_sw.Elapsed;}}

        /// <summary>
        /// ストップウォッチ
        /// </summary>
        private Stopwatch m_sw;

        /// <summary>
        /// タイマー
        /// </summary>
        private Timer m_tim;

        /// <summary>
        /// 最後の経過時間
        /// </summary>
        private TimeSpan m_lastElapsed;

        /// <summary>
        /// ストップウォッチの設定
        /// </summary>
        /// <param name="timProc">タイマの処理</param>
        /// <remarks>
        /// タイマは単位は秒で設定している
        /// </remarks>
        public ProgressTimer(Action<TimeSpan, TimeSpan> timProc)
        {
            m_sw = new Stopwatch();
            m_sw.Start();

            // A due time of 0 makes the first tick fire at once, with a delta near zero. Ticks can
            // overlap if timProc takes longer than a second, and overlapping ticks share
            // m_lastElapsed.
            m_tim = new Timer((_) =>
            {
                TimeSpan elapsed = m_sw.Elapsed;
                timProc(elapsed - m_lastElapsed, elapsed);
                m_lastElapsed = elapsed;
            },null,0,1000);
        }

        /// <summary>
        /// 経過時間のストップウォッチを停止する。
        /// </summary>
        public void Stop()
        {
            m_sw.Stop();
            // -1 for both the due time and the period disables any further ticks.
            m_tim.Change(-1,-1);
        }
        
        public void Dispose()
        {
            Stop();
            m_tim.Dispose();
        }
    }
}
