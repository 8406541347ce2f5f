/*
 * Drives blinking callbacks from one shared WinForms timer. Each registered callback has a period
 * in milliseconds and is called with true or false whenever its phase flips. Add creates and
 * starts the 100 ms timer on the first registration, and Remove disposes it once the list is
 * empty. Each tick walks the list in registration order under the same lock that Add and Remove
 * take. Because this is a System.Windows.Forms.Timer, ticks and callbacks run through the message
 * loop of the thread that created it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.Controls
{
    /// <summary>
    /// 登録順に処理する点滅メカ。
    /// Flickerer.Instance からアクセスする。
    /// </summary>
    public class Flickerer
    {
        /// <summary>実際に振る舞う点滅メカ。</summary>
        public static Flickerer Instance { get; private set; }

        /// <summary>コンストラクタ</summary>
        static Flickerer()
        {
            // The shared instance is created when the type is first used; the public constructor
            // still allows separate instances, each with its own timer.
            Instance = new Flickerer();
        }

        private Timer _thr2;
        private readonly object _locker = new object();
        private List<flickerItem> Items = new List<flickerItem>();

        /// <summary>現在登録されているコールバック集</summary>
        public IEnumerable<Action<bool>> Callbacks { get { return this.Items.Select(_ => _.Callback); } }

        private class flickerItem
        {
            /// <summary>周期</summary>
            public int Interval_ms;
            /// <summary>コールバック関数</summary>
            public Action<bool> Callback;
            /// <summary>前回状態</summary>
            public bool LastState;

            /// <summary>初期化</summary>
            public flickerItem(int interval, Action<bool> cb)
            {
                this.Interval_ms = interval;
                this.Callback = cb;
            }
        }

        /// <summary>コンストラクタ</summary>
        public Flickerer()
        {
        }

        /// <summary>点滅コールバック関数を登録する</summary>
        /// <param name="interval_ms">点滅周期</param>
        /// <param name="callback">点滅コールバック関数</param>
        public void Add(int interval_ms, Action<bool> callback)
        {
            lock (this._locker)
            {
                this.Items.Add(new flickerItem(interval_ms, callback));
                // The timer exists only while at least one item is registered, so the first Add
                // after an empty list starts a new one.
                if (this._thr2 == null)
                {
                    this._thr2 = new Timer();
                    // With ticks every 100 ms, a phase change is reported up to about one tick
                    // late.
                    this._thr2.Interval = 100;//10hz
                    this._thr2.Tick += new EventHandler(this._thr2_Tick);
                    this._thr2.Start();
                }
            }
        }

        /// <summary>点滅コールバック関数を削除する</summary>
        /// <param name="callback">点滅コールバック関数</param>
        public void Remove(Action<bool> callback)
        {
            lock (this._locker)
            {
                this.Items.RemoveAll(_ => _.Callback == callback);

                // RemoveAll matches by delegate equality, so every entry with that callback goes;
                // once nothing is left the timer is stopped and released.
                if(!this.Items.Any() && this._thr2 != null)
                {
                    this._thr2.Dispose();
                    this._thr2 = null;
                }
            }
        }
        private void _thr2_Tick(Object sender, EventArgs e)
        {
            // Milliseconds on DateTime's clock (10000 ticks of 100 ns make one ms); every item
            // reads this one value, so items with the same period blink in step.
            long time = DateTime.Now.Ticks / 10000;
            lock (this._locker)
            {
                foreach (var item in this.Items)
                {
                    // False in the first half of each 2×interval cycle and true in the second,
                    // e.g. interval 500 at time 1700 gives 1700 % 1000 = 700 ≥ 500, so true.
                    var val = (time % (item.Interval_ms * 2)) >= item.Interval_ms;
                    // Callbacks fire only on a change, and LastState starts false, so a new item's
                    // first call is always with true.
                    if (val != item.LastState)
                    {
                        item.LastState = val;
                        item.Callback(val);
                    }
                }
            }
        }
    }
}
