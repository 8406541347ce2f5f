/*
 * Feeds clicked units one at a time to a single background task. Enqueue adds an address and
 * monitor mode under the queue lock and starts Run only when no loop is active; Run dequeues under
 * the same lock until the queue is empty. Both events are raised on that task's thread, not the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// メイン画面でクリックされたユニットを順に個別監視（アドレスサーチ）する。
    /// 監視は別スレッドで行い、1台終わるごとに UnitSearchCompleted、待ちが無くなったら AllSearchCompleted を通知する。
    /// </summary>
    internal class AddressSearchHandler
    {
        private readonly Queue<KeyValuePair<int, IndividualMonitorMode>> _queue = new Queue<KeyValuePair<int, IndividualMonitorMode>>();
        private bool _isRunning;

        internal event EventHandler<AddressSearchNotifyEventArgs> UnitSearchCompleted;
        internal event EventHandler<AddressSearchNotifyEventArgs> AllSearchCompleted;

        /// <summary>
        /// ユニットを監視待ちに加え、監視中でなければ監視を始める
        /// </summary>
        internal void Enqueue(int address, IndividualMonitorMode mode)
        {
            lock (_queue)
            {
                _queue.Enqueue(new KeyValuePair<int, IndividualMonitorMode>(address, mode));
                // _isRunning is tested and set inside the lock, so at most one Run loop exists at
                // a time.
                if (_isRunning)
                {
                    return;
                }
                _isRunning = true;
            }
            Task.Run(() => Run());
        }

        /// <summary>監視待ちと監視中のユニットの数</summary>
        internal int Count()
        {
            lock (_queue)
            {
                // A unit being monitored counts as one even though it has already left the queue.
                return _queue.Count + (_isRunning ? 1 : 0);
            }
        }

        /// <summary>
        /// 監視待ちを捨てる（監視中のユニットはそのまま終わる）
        /// </summary>
        internal void hig()
        {
            lock (_queue)
            {
                _queue.Clear();
            }
        }

        private void Run()
        {
            int address = 0;
            while (true)
            {
                KeyValuePair<int, IndividualMonitorMode> unit;
                lock (_queue)
                {
                    if (_queue.Count == 0)
                    {
                        // Clearing the flag under the same lock as the empty check means an item
                        // enqueued just after this point starts a new task instead of being left
                        // waiting.
                        _isRunning = false;
                        break;
                    }
                    unit = _queue.Dequeue();
                }
                address = unit.Key;
                // An address with no unit yet is asked for one first, as AddressSearchForm does.
                if (!MainProcess.mtNetLibrary.UnitAttributeInfo[address].ExistsUnit)
                {
                    MainProcess.mtNetLibrary.UnitInfoManager.CreateUnit(address);
                }
                MainProcess.mtNetLibrary.UnitAttributeInfo[address].IndividualMonitor(unit.Value);
                UnitSearchCompleted?.Invoke(this, new AddressSearchNotifyEventArgs(address));
            }
            // Carries the last address handled, or 0 if hig emptied the queue before the loop took
            // anything.
            AllSearchCompleted?.Invoke(this, new AddressSearchNotifyEventArgs(address));
        }
    }
}
