/*
 * Counts whole seconds for each integer index. A System.Timers.Timer started in the constructor
 * fires every 1000 ms and increments every registered counter. StartCount registers an index at
 * zero, StopCount removes it, ResetCount does both in turn, and GetTickCount reads the current
 * count. The timer callback and the start and stop methods all take the same lock.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class CountTimer
    {
        class CounterInfo
        {
            public int Index { get; set; }
            public int TickCount { get; set; }
        }

        System.Timers.Timer Counter { get; set; }
        private List<CounterInfo> CounterInfoList { get; set; }

        public CountTimer()
        {
            CounterInfoList = new List<CounterInfo>();

            Counter = new System.Timers.Timer();
            Counter.AutoReset = true;
            Counter.Interval = 1000;
            // Elapsed is raised on a thread-pool thread, so the increment holds the same lock as
            // StartCount and StopCount while it walks the list.
            Counter.Elapsed += new ElapsedEventHandler( (o, e) => { lock (padlock) { CounterInfoList.ForEach(x => x.TickCount++); } } );
            Counter.Enabled = true;
        }

        /// <summary>
        /// The lock is static, so all CountTimer instances share this one lock.
        /// </summary>
        private static object padlock = new object();

        public void StartCount(int index)
        {
            lock (padlock)
            {
                var counterInfo = CounterInfoList.Find(x => x.Index == index);
                if (counterInfo != null) { return; } // すでに測定中なら無視する

                counterInfo = new CounterInfo() { Index = index, TickCount = 0 };
                CounterInfoList.Add(counterInfo);
            }
        }

        public void StopCount(int index)
        {

            lock (padlock)
            {
                // カウンターを削除する
                var targetCi = CounterInfoList.Find(x => x.Index == index);
                if (targetCi != null)
                {
                    CounterInfoList.Remove(targetCi);
                }
            }
        }

        public void ResetCount(int index)
        {
            // After this call the index counts from zero, whether or not it was already counting.
            StopCount(index);
            StartCount(index);
        }

        public int GetTickCount(int index)
        {
            var target = CounterInfoList.Find(x => x.Index == index);
            if (target != null)
            {
                return target.TickCount;
            }

            // Returns -1 for an index that is not being counted, since real counts start at 0.
            return -1;
        }
    }
}
