/*
 * Adapts the test-run tool's monitor manager to an existing MonitorTrendForm. Create sets the
 * base's protected form and monitor fields, then callers start monitoring, read live values by
 * unit address and table/item numbers, and hook the end of each monitoring cycle. Reads go through
 * monitorMain, so Create (or equivalent setup) must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

using System.Threading;
using System.Windows.Forms.Integration;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics
{
    /// <summary>
    /// 試運転ツールで使っていたものを流用します。ほぼ読み取り専用です。
    /// 新しく試運転診断機能の運開モニタが作られるまで、この実装を使います。
    /// </summary>
    public class OperationMonitorManager : TestRunTool.OperationMonitorManager
    {
        /// <summary>
        /// The as cast yields null when the stored form is not a MonitorTrendForm.
        /// </summary>
        internal MonitorTrendForm MonitorForm { get { return m_opemonForm as MonitorTrendForm; } }

        public OperationMonitorManager(System.Windows.Forms.Form parent) : base(parent) { }

        internal static OperationMonitorManager Create( MonitorTrendForm frmOpemon )
        {
            // The object initializer runs after the base constructor, so the form and monitorMain
            // are in place before Create returns.
            return new OperationMonitorManager( frmOpemon.OwnerForm as System.Windows.Forms.Form )
            {
                m_opemonForm = frmOpemon, monitorMain = frmOpemon.MonMain as Forms.OperationMonitor.MonitorMain,
            };
        }

        public bool StartOperationMonitor_Modal( IEnumerable<UnitAttribute> units )
        {
            // Sets the base's monitor-starting event, then polls every 10 ms and blocks the
            // calling thread until m_pauseObjects is empty.
            m_mre_monitorStarting.Set();
            while ( m_pauseObjects.Any() ) { Thread.Sleep( 10 ); }

            return monitorStart( units );
        }

        internal List<RcOpeDataDispModel> GetRcOpeDataDispModels()
        {
            // 運開値表示モデルクラスを取得
            return monitorMain.GetRcOpeDataDispModel( true );
        }

        internal RcOpeDataDispModelItem GetMonitorValue( int address, int ConvTableNo, List<int> ItemNos )
        {
            // Only the first model whose Address matches is searched. For address 5, table 3 and
            // ItemNos {10, 11}, it returns the first item there with table 3 and item 10 or 11, or
            // null if none matches.
            foreach ( var item in GetRcOpeDataDispModels() )
            {
                if ( item.Address != address ) continue;

                return item.OpeData.FirstOrDefault( x => ( ( x.ConvTableNo == ConvTableNo ) && ItemNos.Contains( x.ItemNo ) ) );
            }

            return null;
        }

        /// <summary>
        /// Remove detaches a callback only when given the same Action instance passed to Add,
        /// because both wrap it in a new delegate with that instance as its target.
        /// </summary>
        public void AddMoniorCycleCallback( Action act ) { monitorMain.MonitorLib.OnMonitorCycleCompleted += new OperationMonitorLibrary.MonitorCycleCompleted( act ); }
        public void RemoveMoniorCycleCallback( Action act ) { monitorMain.MonitorLib.OnMonitorCycleCompleted -= new OperationMonitorLibrary.MonitorCycleCompleted( act ); }
    }
}
