/*
 * Reads and writes one controller unit's settings over the online link, using the unit address the
 * caller sets before showing the form. On Shown, and again after an address change or a reload,
 * MonitorControlExecute starts loadFromMachineBackgroundWorker, which reads connection, I/O port
 * and I/O data settings in that order into a MonitorArgment. The completion handler then fills
 * ConnectionControl, IOPortControl and IODataControl. The write handler runs address,
 * command-count, redundancy and duplicate checks. SettingExecute then hands the control values to
 * sendToMachineBackgroundWorker, which writes them between two address-storage-mode switches. Both
 * paths disable the form and block in a modal WaitMonitorForm until the worker's completion
 * handler closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCMonitor;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.AHC
{
    /// <summary>
    /// オンライン（下位モニタ）時の　空調コントローラ初期設定フォーム
    /// </summary>
    public partial class AHCInitializeSettingOnlineForm : AbstractAHCInitializeSettingForm
    {
        /// <summary>
        /// 下位モニタ接続で保守ツールを起動した時のアドレス
        /// </summary>
        private int address;

        /// <summary>
        /// ユニット設定の取得/書き込みを行う空調室内機アドレスプロパティ
        /// </summary>
        public int Address
        {
            // Outside code can only set the address; inside the form it feeds every
            // AHCMonitorLibrary call, the address label and the child dialogs.
            private get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        /// <summary>
        /// 下位モニタ接続で保守ツールを起動した時の機種別情報マスターファイルのソフトバージョン
        /// </summary>
        private string softwareVersion;

        /// <summary>
        /// 機種別情報マスターファイルのソフトバージョンプロパティ
        /// </summary>
        public string SoftwareVersion
        {
            // Passed to AHCIOSettingTable.SetSoftwareVersion on Shown and again after a successful
            // address change, before each reload starts.
            set
            {
                softwareVersion = value;
            }
            get
            {
                return softwareVersion;
            }
        }

        /// <summary>
        /// ユニット設定疎通中フォーム
        /// </summary>
        private WaitMonitorForm WaitMonitor { get; set; }

        // ============================================================
        // プライベートクラス
        // <summary>
        /// モニタ情報受け渡しインターフェース
        /// </summary>
        private class MonitorArgment
        {
            #region --- Definition プロパティ定義 ---
            /// <summary>
            /// Holds the outcome of the most recent step only: each Monitor/Setting helper
            /// overwrites it, and the workers test it to decide whether to run the next step.
            /// </summary>
            public bool IsCommProcResult { get; set; }

            /// <summary>
            /// Only the failure branches of the helpers set this; it is formatted with the name of
            /// the page or form whose transfer failed.
            /// </summary>
            public string Message { get; set; }

            /// <summary>
            /// On load these members receive what the unit returned; on write they start as the
            /// control values and the write helpers store back what the library returns by ref.
            /// </summary>
            public List<ConnectionSettingModel> ConnectionSettingList { get; set; }

            public IOPortSettingModel IOPortSetting { get; set; }

            public List<RemoteIOTableModel> IODataSettingList { get; set; }

            /// <summary>
            /// On load it takes the mode reported by the unit; on write it is copied from the form
            /// and passed to SettingIODataSetting.
            /// </summary>
            public bool IsFlexible { get; set; }
            #endregion Definition プロパティ定義
        }

        // ============================================================
        // コンストラクタ
        // <summary>
        /// 空調コントローラ ユニット設定フォームクラス 下位モニタ接続専用コンストラクタ
        /// </summary>
        public AHCInitializeSettingOnlineForm()
        {
            InitializeComponent();

            // InitializeAHCSetting is a base-form method and runs only after the designer controls
            // have been created.
            InitializeAHCSetting();
        }

        /// <summary>
        /// ユニット設定項目と設定変更前のユニット設定の比較
        /// </summary>
        /// <param name="connectionSettingList">変更後接続設定リスト</param>
        /// <param name="ioPortSetting">変更後I/O設定</param>
        /// <param name="ioDataSettingList">変更後I/Oデータ設定</param>
        /// <returns>処理を続行する場合は True</returns>
        protected override bool CompareCheck(List<ConnectionSettingModel> connectionSettingList, IOPortSettingModel ioPortSetting, List<RemoteIOTableModel> ioDataSettingList)
        {
            // The three overloads append to one shared list in a fixed order: connection entries
            // first, then I/O port entries, then I/O data entries. For example, if only one port
            // row differs, the dialog shows a single line.
            var differenceList = new List<AHCDifferenceModel>();

            CreateDifferenceList(connectionSettingList, ref differenceList);
            CreateDifferenceList(ioPortSetting, ref differenceList);
            CreateDifferenceList(ioDataSettingList, ref differenceList);

            // 一つでも違っていたら処理する。
            if(0 < differenceList.Count)
            {
                // 比較ダイアログを表示する
                var dialog = new AHCInitializeSettingCompareResultDialog()
                {
                    InfoList = differenceList
                };

                // Any answer other than Yes, including closing the dialog, cancels. When no
                // differences are found, no dialog is shown and the method returns true.
                if(dialog.ShowDialog(this) != DialogResult.Yes)
                {
                    // 比較ダイアログで [No] を押したら処理しない
                    return false;
                }
            }

            return true;
        }

        #region --- Monitor private method ---

        /// <summary>
        /// モニタ処理を開始する。
        /// </summary>
        private void MonitorControlExecute()
        {
            // The form is disabled, so no second load or write can start while the worker runs; it
            // is re-enabled only after the wait dialog returns.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            // The worker starts before WaitMonitor is assigned. This is still safe for ordering,
            // because RunWorkerCompleted is raised on this UI thread, which handles it only once
            // ShowDialog pumps messages, and by then WaitMonitor is set.
            this.loadFromMachineBackgroundWorker.RunWorkerAsync();
            this.WaitMonitor = new WaitMonitorForm(false);
            this.WaitMonitor.SetMessage(Resources.WaitMonitorForm_Message_Monitoring);
            this.WaitMonitor.SetProgressBarStyle(ProgressBarStyle.Marquee);
            // Blocks here until LoadFromMachineBackgroundWorker_RunWorkerCompleted closes this
            // dialog.
            this.WaitMonitor.ShowDialog(this);

            Cursor.Current = Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>
        /// 接続設定をモニタする
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void MonitorConnectionSetting(ref MonitorArgment a)
        {
            // Starts as an empty list and is stored on the argument whether or not the read
            // succeeded.
            var con = new List<ConnectionSettingModel>();

            // The result of this call sets IsCommProcResult, and a failure stores the message.
            if(AHCMonitorLibrary.MonitorConnectionSetting(this.Address, ref con))
            {
                a.IsCommProcResult = true;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.ConnectionSetting));
            }

            a.ConnectionSettingList = con;
        }

        /// <summary>
        /// I/O設定　機器入出力ポートの入出力設定のモニタ処理
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void MonitorIOSetting(ref MonitorArgment a)
        {
            // On failure IOPortSetting stays unset on the argument. The completion handler reads
            // it only when IsCommProcResult is true, and that flag is false after this failure.
            IOPortSettingModel ioPortSetting = new IOPortSettingModel();

            if(AHCMonitorLibrary.MonitorIOSetting(this.Address, out ioPortSetting))
            {
                a.IsCommProcResult = true;
                a.IOPortSetting = ioPortSetting;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.IOSetting));
            }
        }

        /// <summary>
        /// IOデータ設定のモニタ処理
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void MonitorIODataSetting(ref MonitorArgment a)
        {
            // Both the list and the unit's flexible-mode flag come from one library call, and they
            // are stored together only when the call succeeds.
            var isFlexible = false;

            List<RemoteIOTableModel> listRemoteIOTable = new List<RemoteIOTableModel>();

            if(AHCMonitorLibrary.MonitorIODataSetting(this.Address, out listRemoteIOTable, out isFlexible))
            {
                a.IsCommProcResult = true;
                a.IODataSettingList = listRemoteIOTable;
                a.IsFlexible = isFlexible;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.IODataSetting));
            }
        }

        /// <summary>
        /// ユニット設定の書き込みを開始する
        /// </summary>
        private void SettingExecute()
        {
            // Same disable/wait/re-enable pattern as MonitorControlExecute, but for writing; the
            // dialog is closed by SendToMachineBackgroundWorker_RunWorkerCompleted.
            this.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            MonitorArgment monitorArgment = new MonitorArgment();
            // Starts as false. If the connection list has changes and ClearConnectionSetting
            // fails, no step sets it, so the worker skips every later write and reports failure.
            monitorArgment.IsCommProcResult = false;
            // References are taken from the controls on the UI thread, so the worker reads its
            // inputs from the argument rather than from the controls.
            monitorArgment.ConnectionSettingList = this.ConnectionControl.ConnectionSettingList;
            monitorArgment.IOPortSetting = this.IOPortControl.IOPortSetting;
            monitorArgment.IODataSettingList = this.IODataControl.IODataSettingList;
            monitorArgment.IsFlexible = this.IsFlexible;
            this.sendToMachineBackgroundWorker.RunWorkerAsync(monitorArgment);
            this.WaitMonitor = new WaitMonitorForm(false);
            this.WaitMonitor.SetMessage(Resources.WaitMonitorForm_Message_Setting);
            this.WaitMonitor.SetProgressBarStyle(ProgressBarStyle.Marquee);
            this.WaitMonitor.ShowDialog(this);

            Cursor.Current = Cursors.Default;
            this.Enabled = true;
        }

        /// <summary>
        /// 接続設定書き込み
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void SettingConnectionSetting(ref MonitorArgment a)
        {
            // Called only after ClearConnectionSetting succeeded for the same address; the whole
            // list is written, not just the changed entries.
            if(AHCMonitorLibrary.SettingConnectionSetting(this.Address, a.ConnectionSettingList))
            {
                a.IsCommProcResult = true;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.ConnectionSetting));
            }
        }

        /// <summary>
        /// アドレス記憶モード書き込み
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        /// <param name="isFlexible">フレキシブルアドレス記憶設定であるか</param>
        private void SettingAHCSettingMode(ref MonitorArgment a, bool isFlexible)
        {
            // The worker calls this with true before the I/O writes and with false after them. On
            // failure the message names the form title rather than a tab page.
            if(AHCMonitorLibrary.SettingAHCSettingMode(this.Address, isFlexible))
            {
                a.IsCommProcResult = true;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, Resources.AHCInitializeSettingForm_Title);
            }
        }

        /// <summary>
        /// I/O設定書き込み
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void SettingIOSetting(ref MonitorArgment a)
        {
            // Passed by ref; on success the value the library leaves in the variable replaces the
            // one on the argument.
            IOPortSettingModel ioPortSetting = a.IOPortSetting;

            if(AHCMonitorLibrary.SettingIOSetting(this.Address, ref ioPortSetting))
            {
                a.IsCommProcResult = true;
                a.IOPortSetting = ioPortSetting;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.IOSetting));
            }
        }
        /// <summary>
        /// IOデータ書き込み
        /// </summary>
        /// <param name="a">モニタ取得情報引数</param>
        private void SettingIODataSetting(ref MonitorArgment a)
        {
            // Passed by ref together with a.IsFlexible; on success the returned list replaces the
            // one on the argument.
            List<RemoteIOTableModel> listRemoteIOTable = a.IODataSettingList;

            if(AHCMonitorLibrary.SettingIODataSetting(this.Address, ref listRemoteIOTable, a.IsFlexible))
            {
                a.IsCommProcResult = true;
                a.IODataSettingList = listRemoteIOTable;
            }
            else
            {
                a.IsCommProcResult = false;
                a.Message = string.Format(Resources.AHCInitializeSettingForm_SerialCommunicationError, EnumStringAttribute.GetString(TabPages.IODataSetting));
            }
        }

        /// <summary>
        /// 保存されたユニット設定ファイルと書き込むユニット設定の比較
        /// </summary>
        /// <param name="a">モニタ情報(設定前)</param>
        /// <param name="differenceList">比較結果</param>
        private void CreateDifferenceList(List<ConnectionSettingModel> a, ref List<AHCDifferenceModel> differenceList)
        {
            // b is the list currently held by ConnectionControl. A count mismatch adds one entry,
            // with b's count as the third argument and a's count as the fourth, and skips the item
            // compare, because indexes would not line up. For example, 4 rows against 3 gives one
            // entry "4", "3".
            var b = this.ConnectionControl.ConnectionSettingList;

            if(a.Count != b.Count)
            {
                const string Format = "{0}";
                const string Format2 = "{0}";

                differenceList.Add(new AHCDifferenceModel(
                                        TabPages.ConnectionSetting,
                                        string.Format(Format, EnumStringAttribute.GetString(TabPages.ConnectionSetting)),
                                        string.Format(Format2, b.Count),
                                        string.Format(Format2, a.Count)));
                return;
            }

            // With equal counts, rows are paired by index and compared with Equals. Each unequal
            // pair adds one entry showing the address and attribute code of both sides.
            for(int i = 0; i < b.Count; i++)
            {
                var bb = b[i];
                var aa = a[i];

                if(!bb.Equals(aa))
                {
                    const string Format0 = "{0}";
                    const string Format1 = "[{0}] / {1}";

                    differenceList.Add(new AHCDifferenceModel(
                                            TabPages.ConnectionSetting,
                                            string.Format(Format0, EnumStringAttribute.GetString(TabPages.ConnectionSetting)),
                                            string.Format(Format1, bb.Address, bb.AttributeCode.ToString()),
                                            string.Format(Format1, aa.Address, aa.AttributeCode.ToString())));
                }
            }
        }

        /// <summary>
        /// ユニット設定ファイルと書き込むユニット設定(画面内容)の比較
        /// </summary>
        /// <param name="a">モニタ情報(設定後)</param>
        /// <param name="differenceList">比較結果</param>
        private void CreateDifferenceList(IOPortSettingModel a, ref List<AHCDifferenceModel> differenceList)
        {
            // Compares the DI/AI flag setting first, then the six port lists in the fixed order
            // AI, DI, EI, DO, EO, AO, all against IOPortControl's current setting.
            var b = this.IOPortControl.IOPortSetting;

            this.CreateDifferenceList(a.DIAIFlagSetting, b.DIAIFlagSetting, ref differenceList);

            this.CreateDifferenceList(a.AISettingList, b.AISettingList, Resources.AHCInitializeSettingForm_AI, ref differenceList);
            this.CreateDifferenceList(a.DISettingList, b.DISettingList, Resources.AHCInitializeSettingForm_DI, ref differenceList);
            this.CreateDifferenceList(a.EISettingList, b.EISettingList, Resources.AHCInitializeSettingForm_EI, ref differenceList);
            this.CreateDifferenceList(a.DOSettingList, b.DOSettingList, Resources.AHCInitializeSettingForm_DO, ref differenceList);
            this.CreateDifferenceList(a.EOSettingList, b.EOSettingList, Resources.AHCInitializeSettingForm_EO, ref differenceList);
            this.CreateDifferenceList(a.AOSettingList, b.AOSettingList, Resources.AHCInitializeSettingForm_AO, ref differenceList);
        }

        /// <summary>
        /// アドレスインターフェース設定の比較 (入力インターフェース1)
        /// </summary>
        /// <param name="a">モニタ情報(設定後)</param>
        /// <param name="b">モニタ情報(設定前)</param>
        /// <param name="differenceList">比較結果</param>
        private void CreateDifferenceList(IOPortSettingModel.DIAIFlagSettingModel a, IOPortSettingModel.DIAIFlagSettingModel b, ref List<AHCDifferenceModel> differenceList)
        {
            // Only the ExpandModule text of each side is shown in the entry, whichever part of the
            // model made Equals return false.
            if(!a.Equals(b))
            {
                const string Format = "{0}";

                differenceList.Add(new AHCDifferenceModel(
                    TabPages.IOSetting,
                    "DI/AIフラグ設定",
                    string.Format(Format, EnumKeyValueCrossReferAttribute.GetString(typeof(UseExpandModule), b.ExpandModule)),
                    string.Format(Format, EnumKeyValueCrossReferAttribute.GetString(typeof(UseExpandModule), a.ExpandModule))));
            }
        }

        /// <summary>
        /// I/O設定情報の比較
        /// </summary>
        /// <param name="a">モニタ情報(設定後)</param>
        /// <param name="b">モニタ情報(設定前)</param>
        /// <param name="ioKind">I/O種別</param>
        /// <param name="differenceList">比較結果</param>
        private void CreateDifferenceList(List<IOPortSettingModel.PortSettingModel> a, List<IOPortSettingModel.PortSettingModel> b, string ioKind, ref List<AHCDifferenceModel> differenceList)
        {
            // Same rule as the connection compare: differing counts give one count entry and no
            // per-row compare.
            if(a.Count != b.Count)
            {
                const string Format = "{0}";
                const string Format2 = "{0}";

                differenceList.Add(new AHCDifferenceModel(
                                        TabPages.IOSetting,
                                        string.Format(Format, ioKind, EnumStringAttribute.GetString(TabPages.IOSetting)),
                                        string.Format(Format2, b.Count),
                                        string.Format(Format2, a.Count)));
                return;
            }

            for(int i = 0; i < b.Count; i++)
            {
                var bb = b[i];
                var aa = a[i];

                // Rows are paired by index within the same I/O kind, and each unequal pair adds
                // one IOSetting entry.
                if(!bb.Equals(aa))
                {
                    const string Format = "[{0}] / {1}";
                    const string Format1 = "{0}";

                    var valueFormat = string.Format(Format, ioKind, Resources.AHCInitializeSettingForm_SetBeforeValue);

                    differenceList.Add(new AHCDifferenceModel(
                                        TabPages.IOSetting,
                                        string.Format(Format1, ioKind, EnumStringAttribute.GetString(TabPages.IOSetting)),
                                        string.Format(valueFormat, bb.IODA.ToString(), bb.IOUse.ToString(), bb.GetFunctionName()),
                                        string.Format(valueFormat, aa.IODA.ToString(), aa.IOUse.ToString(), aa.GetFunctionName())));
                }
            }
        }

        /// <summary>
        /// リモートI/O設定情報の比較
        /// </summary>
        /// <param name="a">モニタ情報(設定後)</param>
        /// <param name="differenceList">比較結果</param>
        private void CreateDifferenceList(List<RemoteIOTableModel> a, ref List<AHCDifferenceModel> differenceList)
        {
            // Both lists are sorted in place by SortIoNo before comparing, so rows are paired by
            // I/O number order rather than by list order. This reorders the caller's list and the
            // list obtained from IODataControl.
            var b = this.IODataControl.IODataSettingList;

            a.Sort(RemoteIOTableModel.SortIoNo);
            b.Sort(RemoteIOTableModel.SortIoNo);

            // Differing counts give one entry with both counts, as in the other overloads.
            if(a.Count != b.Count)
            {
                const string Format = "{0}";
                const string Format1 = "{0}";

                differenceList.Add(new AHCDifferenceModel(
                                        TabPages.IODataSetting,
                                        string.Format(Format, EnumStringAttribute.GetString(TabPages.IODataSetting)),
                                        string.Format(Format1, b.Count),
                                        string.Format(Format1, a.Count)));
                return;
            }

            // Each index where the sorted rows differ by Equals adds one IODataSetting entry.
            for(int i = 0; i < b.Count; i++)
            {
                var bb = b[i];
                var aa = a[i];

                if(!bb.Equals(aa))
                {
                    const string Format = "{0}";
                    const string Format1 = "{0}";

                    differenceList.Add(new AHCDifferenceModel(
                                            TabPages.IODataSetting,
                                            string.Format(Format, EnumStringAttribute.GetString(TabPages.IODataSetting)),
                                            string.Format(Format1, bb.IONo, bb.Name, bb.AndOr.ToString(), bb.Contents.ContentsNameDisp, bb.GetAddressSettingFromList()),
                                            string.Format(Format1, aa.IONo, aa.Name, aa.AndOr.ToString(), aa.Contents.ContentsNameDisp, aa.GetAddressSettingFromList())));
                }
            }
        }

        /// <summary>
        /// ユニット設定の書き込みが可能か
        /// </summary>
        /// <returns>書き込める場合 True</returns>
        private bool IsEditableAddress()
        {
            // Returns false at the first connection entry whose address is unavailable, then
            // checks each I/O data row against the current flexible mode. Empty lists pass and
            // return true.
            foreach(var connectionSetting in this.ConnectionControl.ConnectionSettingList)
            {
                // 設定できるアドレスかのチェック(歯抜け表の残アドレスが設定されていないか)
                if(!connectionSetting.IsAddressAvailable)
                {
                    return false;
                }
            }

            foreach(var ioData in this.IODataControl.IODataSettingList)
            {
                // 設定できるアドレスかのチェック(I/O番号のアドレス記憶設定で、書込先に定義されていないアドレスが設定されていないか)
                if(!ioData.IsAvailableAddress(this.IsFlexible))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// アドレス記憶範囲の設定の取得
        /// </summary>
        /// <param name="settingCommandRange">設定した歯抜け表（アドレス記憶範囲アドレス）</param>
        /// <returns>アドレス未記憶状態が発生する場合は False。</returns>
        private bool IsAvailableCommandCount(out string settingCommandRange)
        {
            // Stays empty unless a command fails the check, in which case it receives that
            // command's range for the error message.
            settingCommandRange = string.Empty;

            // Rows sharing a command number repeat the same check. For example, three rows with
            // the same CommandNo each give SettingCount 3, and the first failing row ends the
            // loop.
            foreach(var ioData in this.IODataControl.IODataSettingList)
            {
                // 「記憶アドレス: 条件」で値が存在しているコマンド番号
                var listRemoteIOTable = this.IODataControl.IODataSettingList.FindAll(x => x.CommandNo == ioData.CommandNo);

                // アドレス情報登録用
                var remoteIoTableModel = new RemoteIOTableModel();

                // "記憶アドレス: 条件" で値が存在しているコマンド番号のアドレス記憶範囲に登録する
                remoteIoTableModel.SettingCommandRange = FlexibleRemoteIOTable.Find(x => x.CommandNo == ioData.CommandNo).SettingCommandRange;

                // 設定できる(アドレス記憶範囲の設定に達した付加に、アドレス未記憶状態が発生しないかどうか)かのチェック
                remoteIoTableModel.SettingCount = listRemoteIOTable.Count;

                // The range-versus-count judgement is made by
                // RemoteIOTableModel.IsAvailableCommandCount, using the range looked up in
                // FlexibleRemoteIOTable for this command.
                if(!remoteIoTableModel.IsAvailableCommandCount)
                {
                    settingCommandRange = remoteIoTableModel.SettingCommandRange;

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 重複条件のメッセージを生成する。
        /// </summary>
        /// <param name="lists">重複しているI/O番号のリスト</param>
        /// <returns>メッセージ</returns>
        private string GetRedundancyErrorMessage(List<List<int>> lists)
        {
            // Each inner list becomes one line of the result: its numbers are joined with the
            // M00301 separator between them, with none after the last, and the joined text is
            // placed into the E00211 text.
            const MessageManager.MessageCode format = MessageManager.MessageCode.M00301;  // "{0}／"
            const MessageManager.MessageCode format1 = MessageManager.MessageCode.M00302;  // "{0}"

            string text = MessageForm.Resource.GetString(Enum.GetName(typeof(MessageForm.MessageCode), (int)MessageForm.MessageCode.E00211));   // {0}

            StringBuilder errorMessage = new StringBuilder();

            foreach(var cells in lists)
            {
                var cellsMessage = new StringBuilder();
                for(int i = 0; i < cells.Count; i++)
                {
                    cellsMessage.Append(MessageManager.GetMessage(format1, cells[i].ToString()));

                    // For example, a group [3, 5, 7] gets two separators: after 3 and after 5.
                    if(i < cells.Count - 1)
                    {
                        cellsMessage.Append(MessageManager.GetMessage(format));
                    }
                }

                errorMessage.AppendLine(string.Format(text, cellsMessage.ToString()));
            }

            return errorMessage.ToString();
        }

        /// <summary>
        /// アドレスの重複条件のメッセージを生成する
        /// </summary>
        /// <param name="differentAddressMessageList">同じアドレスで異なるI/O番号の情報</param>
        /// <returns>メッセージ</returns>
        private string GetDifferentAddressMessage(List<DuplicateAddressIONoInfoModel> differentAddressMessageList)
        {
            // Writes one M00303 line for each pair of an I/O number and one of its duplicate
            // numbers. For example, an entry with IONo 2 and duplicates [4, 9] gives two lines.
            StringBuilder messageBuilder = new StringBuilder();
            differentAddressMessageList.ForEach(info =>
            {
                info.DuplicateAddressIONoList.ForEach(number =>
                {
                    messageBuilder.AppendLine(MessageManager.GetMessage(MessageManager.MessageCode.M00303, info.IONo, number));
                });
            });

            return messageBuilder.ToString();
        }
        #endregion
        #region --- IU List ---
        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void AHCInitializeSettingOnlineForm_Shown(object sender, EventArgs e)
        {
            // Set before the first read is started below.
            AHCIOSettingTable.SetSoftwareVersion(SoftwareVersion);

            // Invariant culture keeps the address digits independent of the user's locale.
            label02_02.Text = Address.ToString(CultureInfo.InvariantCulture);  // アドレスセット

            // 機種のセット
            label02_01.Text = MainProcess.mtNetLibrary.UnitAttributeInfo[Address].AttributeName;

            // マウスカーソルを、待機中アイコンに変更。
            this.MonitorControlExecute();
        }

        /// <summary>
        /// モニタ開始
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void LoadFromMachineBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls; all results travel back in this
            // new argument.
            MonitorArgment monitorArgment = new MonitorArgment();

            // ***「通信 本体設定 → 空調室内機接続状態」送受信処理
            this.MonitorConnectionSetting(ref monitorArgment);

            // ***「通信 本体設定 → アドレスインターフェース設定」送受信処理
            if(monitorArgment.IsCommProcResult)
            {
                this.MonitorIOSetting(ref monitorArgment);
            }

            // Each read runs only when the previous read succeeded, so the result reflects the
            // first failure. The I/O data is read only when the I/O setting read succeeded.
            if(monitorArgment.IsCommProcResult)
            {
                // ***「通信 本体設定 → フレキシブルアドレス設定」送受信処理
                this.MonitorIODataSetting(ref monitorArgment);
            }

            // Handed to LoadFromMachineBackgroundWorker_RunWorkerCompleted, which runs on the UI
            // thread.
            e.Result = monitorArgment;
        }

        /// <summary>
        /// モニタ完了処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void LoadFromMachineBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All three controls are reset before anything else. On any failure the screen is left
            // empty rather than showing values from an earlier address or load.
            MonitorArgment monitorArgment = (MonitorArgment)e.Result;

            ConnectionControl.Initialize();
            IOPortControl.Initialize();
            IODataControl.Initialize(IsFlexible);

            // アドレスのレスポンスがある　かつ　ユニットがバージョンアップしていない場合
            if(monitorArgment.IsCommProcResult && (int)monitorArgment.IOPortSetting.DIAIFlagSetting.Kisyu != 255)
            {
                // ユニット設定をセットする。
                this.ConnectionControl.SetConnectionSetting(monitorArgment.ConnectionSettingList);
                this.IOPortControl.SetIOPortSetting(monitorArgment.IOPortSetting, false);
                // IsFlexible must take the unit's mode before IODataControl is initialised again,
                // so the control is set up for the mode the unit reported.
                this.IsFlexible = monitorArgment.IsFlexible;
                this.IODataControl.Initialize(IsFlexible);
                // IsMonitor is true only while the read list is assigned and is lowered straight
                // after.
                this.IODataControl.IsMonitor = true;
                this.IODataControl.IODataSettingList = monitorArgment.IODataSettingList;
                this.IODataControl.IsMonitor = false;
            }
            else if(monitorArgment.IsCommProcResult)
            {
                // This branch runs when every read succeeded but the Kisyu value is 255; no read
                // step sets Message on success.
                MessageForm.Show(MessageForm.MessageCode.E00210, monitorArgment.Message);
            }
            else
            {
                // 通信できなかったメッセージの表示
                MessageForm.Show(MessageForm.MessageCode.E00203, monitorArgment.Message);
            }

            // Closing the dialog ends ShowDialog in MonitorControlExecute, which then restores the
            // cursor and re-enables the form.
            this.WaitMonitor.Close();
            this.WaitMonitor.Dispose();
        }

        /// <summary>
        /// ユニットへ設定書き込みを開始する。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void SendToMachineBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The connection phase has three cases. If any entry is changed, the unit is cleared
            // and the whole list written. If the list is empty, the unit is only cleared.
            // Otherwise nothing is sent and the step counts as success.
            MonitorArgment monitorArgment = (MonitorArgment)e.Argument;

            // ***「通信 本体設定 → 空調室内機接続状態」送受信処理
            if(monitorArgment.ConnectionSettingList.Find(c => c.IsChanged) != null)
            {
                if(AHCMonitorLibrary.ClearConnectionSetting(this.Address))
                {
                    this.SettingConnectionSetting(ref monitorArgment);
                }
            }
            else if(monitorArgment.ConnectionSettingList.Count == 0)
            {
                // ***「通信 本体設定 → 空調室内機接続状態」クリア処理
                // なにも設定先が定義されていなかったときのクリア処理
                monitorArgment.IsCommProcResult = AHCMonitorLibrary.ClearConnectionSetting(Address);
            }
            else
            {
                // どの接続先も変更が無い場合
                monitorArgment.IsCommProcResult = true;
            }

            // The I/O writes run between two mode switches: true before, false after. The closing
            // switch runs whenever the opening one succeeded, even if an I/O write failed.
            if(monitorArgment.IsCommProcResult)
            {
                // ***「通信 本体設定 → アドレス記憶モード設定」へ切り替え送受信処理
                this.SettingAHCSettingMode(ref monitorArgment, true);

                if(monitorArgment.IsCommProcResult)
                {
                    // ***「通信 本体設定 → アドレスインターフェース設定」送受信処理
                    this.SettingIOSetting(ref monitorArgment);

                    if(monitorArgment.IsCommProcResult)
                    {
                        // ***「通信 本体設定 → フレキシブルアドレス設定」送受信処理
                        this.SettingIODataSetting(ref monitorArgment);
                    }

                    // ***「通信 本体設定 → アドレス記憶モード設定」へ最後に処理してアドレス記憶モードにする
                    MonitorArgment monitorArgment1 = new MonitorArgment();
                    // A separate argument keeps the closing switch from overwriting the result or
                    // message of the earlier writes.
                    this.SettingAHCSettingMode(ref monitorArgment1, false);
                    // The closing switch's failure replaces the result only if everything before
                    // it succeeded. For example, if the I/O write and the closing switch both
                    // fail, the I/O write's message is kept.
                    if(monitorArgment.IsCommProcResult && !monitorArgment1.IsCommProcResult)
                    {
                        monitorArgment.IsCommProcResult = false;
                        monitorArgment.Message = monitorArgment1.Message;
                    }
                }
            }

            // Passed to SendToMachineBackgroundWorker_RunWorkerCompleted on the UI thread.
            e.Result = monitorArgment;
        }

        /// <summary>
        /// ユニットへの書き込み設定を完了する。
        /// <para>表示メッセージを設定する。</para>
        /// <para>ウィンドウをしまう。</para>
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void SendToMachineBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows I00203 on success or E00204 with the failing step's message, then closes the
            // wait dialog so SettingExecute can re-enable the form.
            MonitorArgment monitorArgment = (MonitorArgment)e.Result;

            if(monitorArgment.IsCommProcResult)
            {
                // 正常終了
                MessageForm.Show(MessageForm.MessageCode.I00203);
            }
            else
            {
                // 異常終了
                MessageForm.Show(MessageForm.MessageCode.E00204, monitorArgment.Message);
            }

            this.WaitMonitor.Close();
            this.WaitMonitor.Dispose();
        }
        #endregion

        #region --- Common Button Click ---

        /// <summary>
        /// 日時設定ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void DateTimeSettingButton_Click(object sender, EventArgs e)
        {
            // Opened modally for the current address; the form stays blocked until it closes.
            var frm = new DateTimeSettingIndividualForm(this.Address, true);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 本体アドレス変更ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void MachineAddressChangeButton_Click(object sender, EventArgs e)
        {
            // The returned value is treated as an address. If it equals the current one, nothing
            // happens.
            int attribute = MainteAppliCommon.CallChangeAdrForm(this.Address);

            if(this.Address != attribute)
            {
                // A new address is accepted only when its attribute code is 179; otherwise E00205
                // is shown and Address keeps its old value.
                if(MainProcess.mtNetLibrary.UnitAttributeInfo[attribute].AttributeCode == 179)
                {
                    // 裏のアドレスを置き換える
                    this.Address = attribute;

                    // Modelインスタンスの初期化
                    ConnectionControl.Initialize();
                    // The controls are reset before the reload, so values from the old address do
                    // not stay on screen if the new read fails.
                    IOPortControl.Initialize();
                    IODataControl.Initialize(IsFlexible);

                    // アドレス表示を変える
                    label02_02.Text = attribute.ToString();

                    // Repeated here because the reload below does not pass through the Shown
                    // handler.
                    AHCIOSettingTable.SetSoftwareVersion(this.SoftwareVersion);

                    this.MonitorControlExecute();
                }
                else
                {
                    MessageForm.Show(MessageForm.MessageCode.E00205);
                }
            }
        }

        /// <summary>
        /// ユニット設定読込ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        protected override void loadFileButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog on every path.
            using(var of = new OpenFileDialog())
            {
                of.InitialDirectory = MntFile.DataDirectory;
                of.Filter = Resources.AHCInitializeSettingForm_FileFilter;

                if(of.ShowDialog(this) == DialogResult.OK)
                {
                    // ファイルのバージョンを判別し、導入予定対象の設備に使用可能なファイルなのかチェック
                    var fileVersion = AHCFileLibrary.GetFileVersion(of.FileName);
                    // The file's version selects a handler that judges the file against the
                    // current flexible mode. Only a file it accepts is handed to the base
                    // loadAHCSetting; otherwise E00202 is shown.
                    if(AHCFileLibrary.SelectVersion(fileVersion).IsValidFile(this.IsFlexible))
                    {
                        this.loadAHCSetting(of.FileName);
                    }
                    else
                    {
                        MessageForm.Show(MessageForm.MessageCode.E00202);
                    }
                }
            }
        }

        /// <summary>
        /// 取込ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void UpdateFromMachineButton_Click(object sender, EventArgs e)
        {
            // Only a Yes to Q00202 starts the reload, which resets the controls and replaces the
            // on-screen values with the unit's values.
            if(MessageForm.Show(MessageForm.MessageCode.Q00202) == DialogResult.Yes)
            {
                this.MonitorControlExecute();
            }
        }

        /// <summary>
        /// 書込ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void SendToMachineButton_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order, and each one that fails shows its message and
            // returns before anything is sent: confirmation, address availability, command count
            // (flexible mode only), then redundancy (flexible mode only) and duplicates.
            if(MessageForm.Show(MessageForm.MessageCode.Q00203) != DialogResult.Yes)
            {
                // キャンセルの場合はここで終了
                return;
            }

            // 設定できるアドレスかのチェック
            // (歯抜け表の残アドレスが設定されていないか)
            // (I/O番号のアドレス記憶設定で、書込先に定義されていないアドレスが設定されていないか)
            if(!IsEditableAddress())
            {
                MessageForm.Show(MessageForm.MessageCode.E00206);
                return;
            }

            // 複数コマンドの設定重複チェック
            var outputMessage = string.Empty;

            // フレキシブルアドレス記憶設定が可能な場合(230～233コマンドの場合)
            if(IsFlexible)
            {
                // Fails at the first command whose row count does not fit its range; that range is
                // shown in E00402.
                if(!IsAvailableCommandCount(out string commandRange))
                {
                    // フレキシブルアドレス記憶設定で
                    // 連続アドレス範囲以上アドレス記憶設定を「不連続アドレス」にしていたら //[x ~ xxx]
                    // 「不連続アドレス」に設定しているI/O番号を、一般アドレスに設定変更してください。表示
                    MessageForm.Show(MessageForm.MessageCode.E00402, commandRange);
                    return;
                }

                // フレキシブルアドレス記憶設定で多重接続認定の設定になってないか
                if(Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable.IsRedundantSettings(IODataControl.IODataSettingList, out List<List<int>> redundancyList))
                {
                    // 多重接続認定の設定になってたら ウインドウ表示変更
                    outputMessage = GetRedundancyErrorMessage(redundancyList);
                }
            }

            // 重複するアドレスの設定チェック
            if(Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable.HasDuplicateAddressSettings(IODataControl.IODataSettingList, out List<DuplicateAddressIONoInfoModel> differenceAddressList))
            {
                // 重複するアドレスの設定になってたら ウインドウ表示を変更
                outputMessage = string.Format(Resources.AHCInitializeSettingForm_DuplicationSettingError, outputMessage, (string.IsNullOrEmpty(outputMessage) ? "" : Environment.NewLine), GetDifferentAddressMessage(differenceAddressList));
            }

            // Redundancy and duplicate findings are collected into one message before this point.
            // The duplicate format inserts any redundancy text plus a newline, so with duplicates
            // alone the first part is empty and no newline is added.
            if(!string.IsNullOrEmpty(outputMessage))
            {
                MessageForm.Show(MessageForm.MessageCode.E00403, outputMessage);
                return;
            }

            // 書込実行
            this.SettingExecute();
        }
        #endregion

        #region --- Original Button Click ---
        /// <summary>
        /// 状態確認ボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">送信元作用</param>
        private void StatusCheckButton_Click(object sender, EventArgs e)
        {
            // The status dialog receives the current address and flexible mode and is shown
            // modally.
            var frm = new AHCStatusCheckForm(this.Address, this.IsFlexible);
            frm.ShowDialog(this);
        }
        #endregion
    }
}
