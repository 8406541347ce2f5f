/*
 * Runs the operation monitor screen for a test run on top of the library's monitor manager. A
 * start builds a MonitorMain for the chosen addresses, registers its monitor library with the base
 * class, and starts it on the parent form's thread. When called off that thread, it blocks until
 * the first cycle completes or monitoring ends. The screen arrives later through
 * MonitorFormCreated into m_opemonForm, which show, hide, capture and toolbar calls reach through
 * invoke; the data getters read from the last MonitorMain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
    /// <summary>
    /// 試運転で使う運転モニタの整理クラス(画面側)。
    /// 運転モニタ画面(Forms.OperationMonitor.MonitorMain)で監視し、そのライブラリを基底クラスの一時停止・再開・終了・出力の対象にする。
    /// </summary>
    public class OperationMonitorManager : MtNetLibrary.Diagnostics.Common.OperationMonitorManager
    {
        /// <summary>運転モニタ画面</summary>
        internal Form m_opemonForm;

        /// <summary>運転モニタ画面の制御</summary>
        internal MaintenanceToolNet.Forms.OperationMonitor.MonitorMain monitorMain;

        /// <summary>画面操作を受け付けるフォーム(別スレッドからの画面操作はこのフォームのスレッドで行う)</summary>
        private Form m_parent;

        /// <summary>運転モニタ画面のオーナー</summary>
        private Form m_owner;

        /// <summary>運転モニタのメッセージを表示しないか</summary>
        public bool SuppressMessages { get; set; }

        /// <summary>運転モニタ画面をShowMonitorFormで表示するか(falseなら画面が自分で表示する)</summary>
        public bool ShowMonFormManually { get; set; }

        /// <summary>運転モニタ画面が表示された時に発生するイベント</summary>
        public event EventHandler MonitorFormShown = delegate { };

        public OperationMonitorManager(Form parent) : this(parent, parent) { }

        /// <summary>
        /// The base always receives MainProcess.mtNetLibrary, whatever forms are given. Both
        /// display flags start true and are copied into each new MonitorMain.
        /// </summary>
        public OperationMonitorManager(Form parent, Form owner) : base(MainProcess.mtNetLibrary)
        {
            m_parent = parent;
            m_owner = owner;
            SuppressMessages = true;
            ShowMonFormManually = true;
        }

        /// <summary>
        /// 運転モニターを開始する。StartOperationMonitor(units)を呼び出す
        /// </summary>
        public new bool StartOperationMonitor(MainteToolNetLibrary lib, IEnumerable<int> unitAddresses)
        {
            // Keeps library units whose address is in unitAddresses, in the library's order;
            // addresses with no unit are dropped silently. The filter is lazy and runs when the
            // other overload groups it.
            return StartOperationMonitor(lib.UnitAttributeInfo.Where(a => unitAddresses.Contains(a.Address)));
        }

        /// <summary>
        /// 運転モニターを開始する。一時停止中のオブジェクトが無くなるまで待ってから開始する
        /// </summary>
        public new bool StartOperationMonitor(IEnumerable<UnitAttribute> units)
        {
            // The inherited starting event is reset for the whole start and set again in finally,
            // so it ends set even when the start throws.
            m_mre_monitorStarting.Reset();
            try
            {
                // Polls every 10 ms, with no timeout, until no object is paused.
                while (m_pauseObjects.Any()) { Thread.Sleep(10); }
                // 同アドレスは最初の機器を残す
                return monitorStart(units.GroupBy(a => a.Address).Select(g => g.First()).ToList());
            }
            finally
            {
                m_mre_monitorStarting.Set();
            }
        }

        /// <summary>
        /// 起動中の運転モニタ画面を閉じ、指定の機器で運転モニタ画面を開始する。
        /// 画面のスレッド以外から呼ばれた時は、初回の監視サイクル完了(または監視終了)まで待つ
        /// </summary>
        /// <returns>監視を開始できたらtrue</returns>
        protected new bool monitorStart(IEnumerable<UnitAttribute> units)
        {
            // The previous monitor is ended before its form is disposed. The field is then
            // cleared, so Show and Hide do nothing until the new form is created.
            EndOperationMonitor();
            invoke(() => { if (m_opemonForm != null) m_opemonForm.Dispose(); });
            m_opemonForm = null;

            var monMain = new MaintenanceToolNet.Forms.OperationMonitor.MonitorMain(units.Select(a => a.Address).ToArray(), m_owner);
            monMain.SuppressMessages = SuppressMessages;
            monMain.ShowMonFormManually = ShowMonFormManually;
            // Within this class, m_opemonForm gets a screen only through this callback; a non-Form
            // argument leaves it null.
            monMain.MonitorFormCreated += form => m_opemonForm = form as Form;
            monMain.MonitorFormShown += (s, e) => MonitorFormShown(s, e);
            monitorMain = monMain;
            SetOperationMonitorLibrary(monMain.MonitorLib);

            bool ended = false;
            var started = new ManualResetEvent(false);
            // Either the first completed cycle or the end of monitoring sets started, so the wait
            // below wakes on whichever comes first; ended records which one it was.
            EventHandler<MaintenanceToolNet.Forms.OperationMonitor.MonitorMain.MonCycleCompletedEventArgs> onCycle = (s, e) => started.Set();
            monMain.MonCycleCompleted += onCycle;
            monMain.EndMoitor += () => { ended = true; started.Set(); };

            // Decided before the start runs. With no parent, the caller counts as the screen
            // thread and does not wait.
            bool onUiThread = m_parent == null || !m_parent.InvokeRequired;
            invoke(monMain.InitMonitorStart);
            if (!onUiThread)
            {
                // Blocks without a timeout. On the screen thread there is no wait, so the result
                // reflects only an end or cancel already seen by then.
                started.WaitOne();
            }
            monMain.MonCycleCompleted -= onCycle;

            // Example: ended or Canceled true gives false, and neither gives true. The value is
            // also stored in the inherited IsMonitorWorking.
            IsMonitorWorking = !ended && !monMain.Canceled;
            return IsMonitorWorking;
        }

        /// <summary>出力ファイルフラグ(値はOperationMonitorLibrary.eOutFileFlagsと同じ。Allは全種類)</summary>
        public enum eOutFileFlags
        {
            MTDZ = OperationMonitorLibrary.eOutFileFlags.MTDZ,
            All = OperationMonitorLibrary.eOutFileFlags.MTDZ | OperationMonitorLibrary.eOutFileFlags.TextComvert | OperationMonitorLibrary.eOutFileFlags.MainteData,
        }

        /// <summary>
        /// 期間を指定せずに現在時刻の運転モニター結果を出力する
        /// </summary>
        /// <returns>出力したファイルのパスリスト</returns>
        public IEnumerable<string> OutputOperationMonitorCurrentData(MainteToolNetLibrary mtNetLib, string outputDirPath, string filename, eOutFileFlags flags)
        {
            return OutputOperationMonitorCurrentData(mtNetLib, outputDirPath, filename, (OperationMonitorLibrary.eOutFileFlags)flags);
        }

        /// <summary>運転モニタ画面を表示する</summary>
        public void ShowMonitorForm()
        {
            invoke(() => { if (m_opemonForm != null) m_opemonForm.Show(); });
        }

        /// <summary>運転モニタ画面を非表示にする</summary>
        public void HideMonitorForm()
        {
            invoke(() => { if (m_opemonForm != null) m_opemonForm.Hide(); });
        }

        /// <summary>運転モニタ画面のツールバーにサイクル送りの操作を表示する</summary>
        public void ShowToolStripCycleControls()
        {
            // The cast throws InvalidCastException unless the current screen is a
            // MonitorTrendForm.
            invoke(() => ((MonitorTrendForm)m_opemonForm).ShowToolStripCycleControls());
        }

        /// <summary>運転モニタ画面をキャプチャしてJPEGで保存する</summary>
        /// <param name="outputDirPath">保存先フォルダ</param>
        /// <param name="filename">ファイル名</param>
        public void SaveOperationMonitorCapture(string outputDirPath, string filename)
        {
            invoke(() =>
            {
                // Captures the whole window at its outer size, and the bitmap is disposed after
                // saving. The file is JPEG whatever extension filename carries.
                using (var bitmap = new Bitmap(m_opemonForm.Width, m_opemonForm.Height))
                {
                    m_opemonForm.DrawToBitmap(bitmap, new Rectangle(0, 0, m_opemonForm.Width, m_opemonForm.Height));
                    bitmap.Save(Path.Combine(outputDirPath, filename), ImageFormat.Jpeg);
                }
            });
        }

        /// <summary>現在の運転データ(冷媒回路図用の表示モデル)を作成する</summary>
        internal List<RcOpeDataDispModel> CreateOpeData()
        {
            // monitorMain is set by monitorStart, so this and the getters below need a started
            // monitor.
            return monitorMain.GetRcOpeDataDispModel(true);
        }

        /// <summary>
        /// 指定アドレスの、指定変換テーブル番号・内部項目番号の現在値を返す。無ければnull
        /// </summary>
        internal RcOpeDataDispModelItem GetItemValue(int address, int convTableNo, List<int> itemNos)
        {
            // Example: address 3, table 5 and itemNos {2, 4} return the first item at address 3
            // whose table is 5 and whose item number is 2 or 4, in model order and then OpeData
            // order.
            return CreateOpeData().Where(model => model.Address == address)
                                  .SelectMany(model => model.OpeData)
                                  .FirstOrDefault(item => item.ConvTableNo == convTableNo && itemNos.Contains(item.ItemNo));
        }

        /// <summary>監視中の機器の表示データを返す(監視を開始できなかった機器は含まない)</summary>
        internal List<RcOpeDataDispModel> PrepareMonitorPass1()
        {
            return CreateOpeData();
        }

        /// <summary>運転モニタ画面(トレンド表示)の表示モデルを返す</summary>
        internal List<MaintenanceToolNet.Forms.OperationMonitor.MonitorDispModel> GetMonitorDispModels()
        {
            return monitorMain.GetDispModel(MaintenanceToolNet.Forms.OperationMonitor.MonitorMain.DispMode.TrendForm, true);
        }

        /// <summary>室内機の配管温度を運転モニタから一括で取得する</summary>
        public DispModel GetCurrentIcPipeTemp()
        {
            return new DispModel(GetDispModel());
        }

        /// <summary>画面のスレッドで処理する</summary>
        private void invoke(MethodInvoker action)
        {
            // Control.Invoke waits until the action finishes on the form's thread. With no parent,
            // or when already on that thread, the action runs inline.
            if (m_parent != null && m_parent.InvokeRequired)
                m_parent.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// 運転モニタの表示値(アドレスごと)から、室内機の配管温度を列で引く
        /// </summary>
        public class DispModel
        {
            /// <summary>列(配管温度の種類)</summary>
            public enum PipeColumnIndex { HeatGas, Water, IntakeTemp }

            /// <summary>列ごとの内部項目番号</summary>
            private static readonly int[] itemNos = { 2, 3, 4 };

            private readonly Dictionary<int, MonitorDispTbl[]> dispTbls;

            internal DispModel(Dictionary<int, MonitorDispTbl[]> dispTbls)
            {
                this.dispTbls = dispTbls;
            }

            /// <summary>指定アドレス・列の値を返す。監視していない、または数値でない時は例外</summary>
            public decimal GetDecimal(int address, int column)
            {
                MonitorDispTbl[] tbls;
                // column indexes itemNos: 0 gives item 2, 1 gives 3 and 2 gives 4, in
                // PipeColumnIndex order; any other column throws IndexOutOfRangeException. An
                // unknown address and a missing item both leave item null.
                MonitorDispTbl item = dispTbls.TryGetValue(address, out tbls) ? tbls.FirstOrDefault(a => a.ItemNo == itemNos[column]) : null;
                if (item == null)
                    throw new InvalidOperationException(string.Format("Address {0}: item {1} is not monitored.", address, itemNos[column]));
                // Parsed with the current culture, so text that is not a number throws
                // FormatException; for example, "12.5" gives 12.5m.
                return decimal.Parse(item.ItemValue);
            }
        }
    }
}
