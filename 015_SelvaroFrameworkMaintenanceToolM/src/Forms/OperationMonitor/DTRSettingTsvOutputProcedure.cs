/*
 * Writes TSV files of operation settings for the CH units found in the monitor's unit address list
 * and for their paired CL units, and can also append compressor running totals to each unit's
 * existing TSV. OutputDTRSettingTsv builds the CH/CL address pairs, shows a modal wait form and
 * runs OutputTsvFiles on a BackgroundWorker. The worker pauses monitoring and reads HWHP initial
 * settings, DIP switch state and compressor totals into a dictionary keyed by address, then
 * resumes monitoring. It then writes one conversion record per pair through TextConvert and/or
 * appends the compressor data. The worker reaches the form only through Invoke, and disposes it at
 * the end to close the dialog; a stored exception is then rethrown on the calling thread.
 */
using C1.Win.C1List;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.TextConvert;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    class DTRSettingTsvOutputProcedure
    {
        #region フィールド
        /// <summary>
        /// Supplies the unit address list, request ID, pause/resume of monitoring and the append of
        /// additional report data.
        /// </summary>
        private MonitorMain monitorMain;
        /// <summary>
        /// Created anew by each OutputDTRSettingTsv call; the worker thread touches it only through
        /// Invoke and disposes it in OutputTsvFiles' finally, which ends the modal ShowDialog.
        /// </summary>
        private WaitMonitorForm waitForm;
        /// <summary>
        /// Written by the worker thread and read by the calling thread after ShowDialog returns; it
        /// is the only path by which a worker failure reaches the caller.
        /// </summary>
        private Exception outputError;
        /// <summary>
        /// Passed to UnitInfo.IsUpdated to decide whether a unit's TSV gets compressor totals
        /// appended.
        /// </summary>
        private DateTime AppendTargetDateTime { get; set; }

        /// <summary>
        /// 対象アイテムコード
        /// </summary>
        private List<int> targetItemCodes = new List<int> {
            113, 151, 385, 386, 393, 399, 400, 401, 402, 403, 404, 405, 406,
            407, 409, 410, 411, 412, 413, 414, 415, 417, 418, 419, 420, 421, 423, 426, 428,
            436, 437, 438, 469, 470, 481, 482, 511, 512, 513, 514, 515, 516, 517, 518, 519, 520, 528, 534,
            535, 536, 537, 538, 539, 541, 542, 550, 551, 552, 553, 571, 668, 684, 685, 686, 687,
            690, 691, 692, 694, 696, 697, 704,
        };
        #endregion

        #region 構造体
        /// <summary>
        /// Enumerates its CH address first, then the CL address when present, so a foreach over a
        /// pair yields one or two addresses; for example CHAddress 5 with CLAddress null yields
        /// only 5.
        /// </summary>
        private class CHCLPair : IEnumerable<int>
        {
            #region プロパティ
            public int CHAddress { get; set; }
            public int? CLAddress { get; set; }
            #endregion
            #region メソッド
            /// <summary>
            /// ユニットのアドレスを列挙
            /// </summary>
            /// <returns></returns>
            public IEnumerator<int> GetEnumerator()
            {
                yield return CHAddress;
                if (CLAddress.HasValue)
                {
                    yield return CLAddress.Value;
                }
            }
            /// <summary>
            /// Delegates to the generic enumerator so both interfaces yield the same sequence.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
            #endregion
        } // class CHCLPair

        /// <summary>
        /// 格納用データクラス
        /// </summary>
        public class SetTsvModel
        {
            /// <summary>
            /// HWHP初期設定データ
            /// </summary>
            public HWHPInitializeSettingDataModel hwhpModel;
            /// <summary>
            /// モニタDIPスイッチ初期設定データ
            /// </summary>
            public MonitorDipSwitchModel dipSwModel;
            /// <summary>
            /// コンプ運転最新積算データ
            /// </summary>
            public CompModel compModel;

            /// <summary>
            /// コンプ関連モデル
            /// </summary>
            public class CompModel
            {
                /// <summary>
                /// コンプ積算時間指令
                /// </summary>
                public CompTotalTime compTime;
                /// <summary>
                /// コンプ積算回数指令
                /// </summary>
                public CompTotalCount compCount;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only stores its arguments; nothing is read or written until OutputDTRSettingTsv is
        /// called.
        /// </summary>
        public DTRSettingTsvOutputProcedure(MonitorMain monMain, DateTime appendTargetDateTime)
            : base()
        {
            monitorMain = monMain;
            AppendTargetDateTime = appendTargetDateTime;

        }
        #endregion

        #region メソッド
        /// <summary>
        /// 運転設定・日報TSVを出力する
        /// </summary>
        public void OutputDTRSettingTsv(
            IEnumerable<ReportDataOutputForm_DTR.UnitInfo> outputUnitInfos, string accessNo, string saveFolder, bool isSettings, bool isCompMonitor
            )
        {
            //ここでのエラーはスローするように

            // 対象ユニット
            var chClAddressesPairs = GetTargetUnitAddresses();
            // First() throws if no unit has attribute code 176; this CH address is used only in
            // the first wait message.
            var chAddress = chClAddressesPairs.First().CHAddress;

            // 待機ビュー
            waitForm = new WaitMonitorForm(false);
            // Marquee style because progress is shown as "k of total" in the message text instead
            // of a bar value.
            waitForm.SetProgressBarStyle(ProgressBarStyle.Marquee);

            // 対象台数取得
            int totalUnitCount = 0;
            // Counts every CH plus every present CL; for example three pairs of which two have a
            // CL give 5.
            foreach (var chClPair in chClAddressesPairs)
            {
                totalUnitCount++;
                if (chClPair.CLAddress != null)
                {
                    totalUnitCount++;
                }
            }

            // The first message shows position 1 of the total; the monitoring-wait text is added
            // only when settings output is not requested.
            string waitMsg = string.Format(
                Resources.Message_MakingReportTsv,
                chAddress.ToString(),
                1,
                totalUnitCount,
                isSettings ? "" : Resources.Message_WaitMonitoring
                );

            waitForm.SetMessage(waitMsg);

            // Cleared so that an error left from a previous call is not rethrown.
            outputError = null;
            var reportDataMaker = new BackgroundWorker();
            // DoWork runs off the UI thread; OutputTsvFiles stores any exception in outputError
            // before rethrowing, and that field is what the caller checks.
            reportDataMaker.DoWork += (s, ea) =>
            {
                OutputTsvFiles(chClAddressesPairs, outputUnitInfos, accessNo, saveFolder, isSettings, isCompMonitor);
            };
            // The worker starts before ShowDialog; ShowDialog blocks here until the worker
            // disposes the form.
            reportDataMaker.RunWorkerAsync();
            waitForm.ShowDialog();
            if (outputError != null)
            {
                // ExceptionDispatchInfo rethrows the worker's exception with its original stack
                // trace.
                ExceptionDispatchInfo.Capture(outputError).Throw();
            }
        }

        /// <summary>
        /// 対象の４系統分のアドレスペアを取得するメソッド
        /// </summary>
        /// <returns></returns>
        private IEnumerable<CHCLPair> GetTargetUnitAddresses()
        {
            // chs selects addresses whose attribute code is 176 and cls those with 178; both
            // queries are deferred, so cls is evaluated again inside FirstOrDefault for each CH.
            var unitAttrInfo = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo;
            var chs = from chAddress in monitorMain.MonitorLib.UnitAddress
                      select unitAttrInfo[chAddress] into ua
                      where ua.AttributeCode == 176
                      select ua;
            var cls = from clAddress in monitorMain.MonitorLib.UnitAddress
                      select unitAttrInfo[clAddress] into ua
                      where ua.AttributeCode == 178
                      select ua;

            var chClAddressesPairs = new List<CHCLPair>();
            foreach (var ch in chs)
            {

                var chAdrPair = new CHCLPair() { CHAddress = ch.Address, CLAddress = null };
                // The CL partner address comes from
                // ReportDataOutputForm_DTR.GetPairedCLAddressFromCHAddress; when no unit with code
                // 178 has that address, the pair keeps only its CH.
                var existedCl = cls.FirstOrDefault(cl => cl.Address == ReportDataOutputForm_DTR.GetPairedCLAddressFromCHAddress(ch.Address));
                if (existedCl != null)
                {
                    chAdrPair.CLAddress = existedCl.Address;
                }

                chClAddressesPairs.Add(chAdrPair);
            }

            // Pairs follow the order of CH units in MonitorLib.UnitAddress; a CL that matches no
            // CH is not included.
            return chClAddressesPairs;
        }

        /// <summary>
        /// 運転設定TSVを出力するメソッド
        /// </summary>
        private void OutputTsvFiles(IEnumerable<CHCLPair> pairs, IEnumerable<ReportDataOutputForm_DTR.UnitInfo> unitInfos, string accessNo, string saveFolder, bool isSettings, bool isCompMonitor)
        {
            try
            {
                //ここでのエラーはスローするように
                // 出力用フォルダ
                var destinationFolder = GetDestinationFolder(saveFolder, accessNo);
                // The destination is saveFolder\accessNo\Const_Folder_TsvData and is created when
                // absent.
                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                }

                // Materialized once because pairs are enumerated several times below.
                var chClAddressesPairs = pairs as CHCLPair[] ?? pairs.ToArray();

                // モニタ取得用メソッドをモデルからメーカーごとに切り替え
                var chAdrInfo = MainProcess.mtNetLibrary.UnitInfoManager.UnitAttributeInfo[chClAddressesPairs.First().CHAddress];
                // The compressor monitor library is chosen from the first CH's attribute info and
                // then used for every address.
                var monLib = CompMonitor.GetMonitorLibrary(MainProcess.mtNetLibrary, chAdrInfo);
                var initLib = new HWHPInitializeSetting(MainProcess.mtNetLibrary);
                var dipsLib = new MonitorDipSwitch(MainProcess.mtNetLibrary);
                // HWHP設定、DIPスイッチ設定、圧縮機運転積算情報を取得
                var settingInfoModel = CreateSettingInfoModels(initLib, dipsLib, monLib, chClAddressesPairs, isSettings, isCompMonitor);

                // Taken once, so every file of this run gets the same timestamp, used as both the
                // start and the end time in TextConvert.Run.
                var conversionTime = DateTime.Now;

                foreach (var unit in chClAddressesPairs)
                {
                    var chAddress = unit.CHAddress;

                    // First() throws when unitInfos has no entry for this CH address; the catch
                    // below hands that exception to the caller.
                    var ua = unitInfos.First(u => u.AddressCH == chAddress);
                    var serialNo = ua.SerialNo;
                    var modelName = ua.Type;

                    // 空バリデート時はいらない
                    if (!IsValidPath(accessNo, modelName, serialNo))
                    {
                        // A unit with an invalid access number, an empty model name or an invalid
                        // serial number gets neither a settings file nor appended data.
                        continue;
                    }

                    // 運転設定TSVを出力
                    if (isSettings)
                    {
                        // 変換レコード生成
                        var cRecord = CreateConversionRecord(initLib, settingInfoModel, conversionTime, unit);

                        // A file is written only when at least one address in the pair produced
                        // items; addresses without HWHP data contribute empty units.
                        if (cRecord.Units.Any(u => u.Items.Any()))
                        {
                            // 変換レコードでファイル出力
                            OutputFile(destinationFolder, GetTsvFileName(accessNo, serialNo, unit.CHAddress), TxRxDataOutFormat.Tsv, unit, conversionTime, new[] { cRecord });
                        }
                    }

                    //ユニット単位のTSV追記情報を取得し、運転積算情報を転記
                    if (isCompMonitor)//圧縮機監視
                    {
                        // Compressor totals are appended only to units reported as updated
                        // relative to AppendTargetDateTime.
                        if (ua.IsUpdated(AppendTargetDateTime))
                        {
                            AppendUnitTsv(unit, ua, settingInfoModel, destinationFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Stored for the calling thread before being rethrown out of DoWork.
                outputError = ex;
                throw;
            }
            finally
            {
                // Runs on success and on failure; Invoke marshals the disposal to the UI thread,
                // and disposing the modal form lets ShowDialog return.
                waitForm.Invoke((MethodInvoker)DisposeWaitForm);
            }

        }

        /// <summary>
        /// ユニット単位のTSVを出力するメソッド
        /// </summary>
        private void AppendUnitTsv(
            CHCLPair pair,
            ReportDataOutputForm_DTR.UnitInfo unitInfo,
            Dictionary<int, SetTsvModel> models,
            string folder
        )
        {
            // Collects one Unit entry per address of the pair (CH, then CL) that has a model.
            var unit = new TsvAdditionalInfo();
            foreach (var adr in pair)
            {
                // Every address read in CreateSettingInfoModels has an entry even when its read
                // threw, because the entry is created before the reads; a missing compModel falls
                // back to new, empty totals.
                if (models.ContainsKey(adr))
                {
                    var u = new TsvAdditionalInfo.Unit
                    {
                        Address = adr,
                        TotalCount = models[adr].compModel?.compCount ?? new CompTotalCount(),
                        TotalTime = models[adr].compModel?.compTime ?? new CompTotalTime()
                    };
                    unit.KeitoUnits.Add(u);
                }
            }
            // Appends to the file named by the unit's TsvInfo inside the destination folder,
            // tagged with the current request ID.
            monitorMain.AppendAdditionalReportData(MainProcess.mtNetLibrary, monitorMain.MonitorLib.RequestID, Path.Combine(folder, unitInfo.TsvInfo.GetFileName()), unit);
        }

        /// <summary>
        /// 運転設定の出力先フォルダを算出する
        /// </summary>
        private string GetDestinationFolder(string saveFolder, string accessNo)
        {
            return Path.Combine(saveFolder, Path.Combine(accessNo, Resources.Const_Folder_TsvData));
        }
        private string GetTsvFileName(string accessNo, string serialNo, int address)
        {
            // The file name is accessNo, serialNo and address joined by Const_Folder_Keito,
            // followed by Const_Folder_Unit.
            return accessNo + Resources.Const_Folder_Keito + serialNo + Resources.Const_Folder_Keito + address.ToString() + Resources.Const_Folder_Unit;
        }

        /// <summary>
        /// 運転設定・日報時の情報モデル作成
        /// </summary>
        private Dictionary<int, SetTsvModel> CreateSettingInfoModels(
            HWHPInitializeSetting initLib, MonitorDipSwitch dipsLib, AbstractCompMonitor compLib, IEnumerable<CHCLPair> pairs, bool isSettings, bool isCompMonitor
           )
        {
            // Keyed by unit address, with CH and CL addresses side by side in one dictionary.
            var dic = new Dictionary<int, SetTsvModel>();

            var errorAdrs = new List<int>();
            try
            {
                //停止タームでの計測を防ぐためストップ
                var pausedEvt = new ManualResetEvent(false);
                // The pause callback sets the event, and WaitOne blocks the worker until
                // monitoring has actually paused before any unit is read.
                monitorMain.MonitorLib.PauseMonitor((o, ea) => pausedEvt.Set());
                pausedEvt.WaitOne();

                // 対象台数取得
                int unitCnt = 0;
                foreach (var chClPair in pairs)
                {
                    unitCnt++;
                    if (chClPair.CLAddress != null)
                    {
                        unitCnt++;
                    }
                }
                int cnt = 0;
                // cnt runs across all addresses of all pairs, so the message shows "k of unitCnt"
                // for each CH and each CL.
                foreach (var chClPair in pairs)
                {
                    foreach (var addr in chClPair)
                    {
                        //待機ビュー更新
                        cnt++;
                        string waitMsg = string.Format(
                            Resources.Message_MakingReportTsv,
                            addr.ToString(),
                            cnt,
                            unitCnt,
                            isSettings ? "" : Resources.Message_WaitMonitoring
                            );
                        // Invoke is required because this runs on the worker thread; Refresh
                        // repaints the message at once.
                        waitForm.Invoke((MethodInvoker)delegate
                        {
                            waitForm.SetMessage(waitMsg);
                            waitForm.Refresh();
                        });
                        try
                        {
                            // The entry is created before the reads, so an address whose read
                            // throws keeps a partly filled or empty model.
                            dic[addr] = new SetTsvModel();

                            if (isSettings)
                            {
                                dic[addr].hwhpModel = GetHwhpModel(initLib, addr);
                                dic[addr].dipSwModel = GetDipSwitchModel(dipsLib, addr);
                            }
                            if (isCompMonitor)
                            {
                                dic[addr].compModel = GetCompModel(compLib, addr);
                            }

                        }
                        catch (Exception)
                        {
                            // IIASでエリア指定して取得できないのでエラーリストに追加
                            errorAdrs.Add(addr);
                            // A failing address is recorded and the loop goes on with the
                            // remaining addresses.
                            continue;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the loop or after an exception; the failed addresses are sorted and
                // listed in a single error dialog owned by the wait form, and Invoke blocks the
                // worker until it is closed.
                if (errorAdrs.Any())
                {
                    waitForm.Invoke(new MethodInvoker(() =>
                    {
                        // エラー出力して終了
                        errorAdrs.Sort();
                        MessageBox.Show(waitForm,
                            string.Format(Properties.Resources.Message_ConnectionFail,
                                string.Join(Properties.Resources.Const_Separator_Comma, errorAdrs.Select(x => x.ToString()).ToArray())),
                            Properties.Resources.Message_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }));
                }
                // Monitoring resumes in every case, but only after any error dialog has been
                // dismissed.
                monitorMain.MonitorLib.ResumeMonitor();
            }

            return dic;
        }

        /// <summary>
        /// モニタDIPスイッチ情報の取得
        /// </summary>
        /// <param name="dipsLib"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        private MonitorDipSwitchModel GetDipSwitchModel(MonitorDipSwitch dipsLib, int address)
        {
            // CHDのとき以外はnull返す
            var boardKind = dipsLib.GetBoardKind(address);
            // Only CHFLOW_5 and CHFLOW_3 boards are queried; for other boards null is returned and
            // CreateConversionRecord adds no DIP switch items.
            if (boardKind != BoardKind.CHFLOW_5 && boardKind != BoardKind.CHFLOW_3)
            {
                return null;
            }

            var ret = dipsLib.SendDipSwitchMonitor(address, boardKind);
            if (ret == null)
            {
                // A null reply becomes an exception so that CreateSettingInfoModels lists this
                // address as failed.
                throw new ApplicationException(Resources.Message_DipSwitchInformationMonitor);
            }
            return ret;

        }

        /// <summary>
        /// HWHP初期設定情報の取得
        /// </summary>
        /// <param name="initLib"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        private HWHPInitializeSettingDataModel GetHwhpModel(HWHPInitializeSetting initLib, int address)
        {
            // モニタデータ取得
            initLib.LoadHWHPInitializeSettingTableFile(address);   // CSVファイルからデータテーブル読込
            // The model is built from the table loaded for this address by the previous line, so
            // that load has to come first.
            initLib.CreateModel(out HWHPInitializeSettingDataModel model);

            // 「日報TSVで取得する」アイテムコードにチェックを入れる
            MarkTsvOutputItems(model);

            // Every HWHPInitialSettingGroups value is polled in turn, each call filling the same
            // model by ref.
            foreach (HWHPInitialSettingGroups standardGr in Enum.GetValues(typeof(HWHPInitialSettingGroups)))
            {
                initLib.MonitorHWHPSetting(address, standardGr, ref model);
            }

            return model;
        }

        /// <summary>
        /// 圧縮機情報の取得
        /// </summary>
        /// <returns></returns>
        private SetTsvModel.CompModel GetCompModel(AbstractCompMonitor compLib, int address)
        {
            var ret = new SetTsvModel.CompModel();
            // The out arguments write straight into the fields of ret.
            compLib.CompressorOperatingDataMonitor(address, out ret.compTime);
            compLib.CompressorStartupNumberMonitor(address, out ret.compCount);
            return ret;
        }

        /// <summary>
        /// 「日報TSVに出力する」アイテムコードの抽出
        /// </summary>
        /// <param name="model">HWHP初期設定データモデル</param>
        private void MarkTsvOutputItems(HWHPInitializeSettingDataModel model)
        {
            // 「日報TSVに出力する」アイテムコードの抽出
            foreach (var dataModel in model.ItemCodeModels)
            {
                // ItemCode is a string: non-numeric codes are never marked, and numeric codes
                // outside targetItemCodes keep whatever flag they already had.
                if (int.TryParse(dataModel.ItemCode, out int itemCode) && targetItemCodes.Contains(itemCode))
                {
                    dataModel.IsMonitorTarget = true;
                }
            }
        }

        /// <summary>
        /// 出力用TSVモデルの作成
        /// </summary>
        private ConversionRecord CreateConversionRecord(HWHPInitializeSetting initLib, Dictionary<int, SetTsvModel> models, DateTime conversionTime, CHCLPair pair)
        {
            // One record holds one UnitData for each address in the pair, CH first.
            var conversionRecord = new ConversionRecord(conversionTime);

            foreach (var addr in pair)
            {
                var targetAddress = addr;
                var unit = new ConversionRecord.UnitData(targetAddress);
                // An address with no HWHP data (settings not requested, or its read threw) still
                // gets an empty UnitData, so the record keeps one unit per address.
                if (!models.ContainsKey(targetAddress) || models[targetAddress].hwhpModel == null)
                {
                    conversionRecord.Units.Add(unit);
                    continue;
                }

                // Only items flagged by MarkTsvOutputItems are written; a value equal to
                // ConstMonitorNA is passed as null to TransMonitorValue, and a null translation is
                // written as an empty string.
                var setTsvModel = models[addr];
                // HWHP初期設定
                unit.Items.AddRange(
                    setTsvModel.hwhpModel.ItemCodeModels.Where(model => model.IsMonitorTarget).Select(model => new ConversionRecord.ItemAndValue(
                            model.ItemCode, initLib.TransMonitorValue((model.MonValue == Resources.ConstMonitorNA ? null : model.MonValue), model.ItemCode) ?? "")));
                // モニタDIPスイッチ
                if (setTsvModel.dipSwModel != null)
                {
                    // Checks rows 0 to 14 of the DIP switch display info and writes items only for
                    // rows marked visible.
                    for (var j = 0; j < 15; j++)
                    {
                        var dispInfo = setTsvModel.dipSwModel.SwitchDispInfo[j];
                        if (dispInfo.Visible)
                        {
                            // Each knob becomes one item named from the row caption and a 1-based
                            // index, so knob 0 of a row is written as 1; the value is ON only when
                            // SwitchValue exists and is true at [row, knob], otherwise OFF.
                            for (var actionCode = 0; actionCode < dispInfo.KnobCount; actionCode++)
                            {
                                // ダイヤルの順番はActionCodeの降順なのでダイヤルの順番を元に
                                // ON, OFFはスイッチのON, OFFに依存する
                                unit.Items.Add(
                                    new ConversionRecord.ItemAndValue(string.Format(Resources.Text_MonitorDipSwitch_ItemNameFormat, dispInfo.Caption, (actionCode + 1)), (setTsvModel.dipSwModel.SwitchValue != null && setTsvModel.dipSwModel.SwitchValue[j, actionCode]) ? Resources.Text_MonitorDipSwitch_ON : Resources.Text_MonitorDipSwitch_OFF));
                            }
                        }
                    }
                }

                conversionRecord.Units.Add(unit);
            }

            return conversionRecord;
        }

        /// <summary>
        /// ファイルに出力
        /// </summary>
        private void OutputFile(string folder, string fileName, TxRxDataOutFormat format, IEnumerable<int> addresses, DateTime conversionTime, IEnumerable<ConversionRecord> records)
        {
            // The request ID is used both for the offline library copy and for TextConvert.
            string requestid = monitorMain.MonitorLib.RequestID;
            Directory.CreateDirectory(folder);

            var textConvert = new TextConvert(
                MonitorMain.CreateMtNetLibraryOffline(MainProcess.mtNetLibrary, requestid),
                MainProcess.FunctionBehavior.IFunctionDriveMonitor.GetOperationalMode(),
                requestid,
                MainProcess.FunctionBehavior.IFunctionDriveMonitor.CanEstimateSpurtTemperature(),
                false
                );
            // An empty handler is attached, so progress reports from the conversion are ignored.
            textConvert.ProgressChanged += (i) => { };

            var setManager = new SettingManager();
            // The stabilization wait comes from the dew temperature check wait in SettingManager.
            textConvert.StabilizationWaitTime = setManager.GetDewTempCheckWaitTime();

            // Converts the pair's addresses (CH, then CL) over a time range that starts and ends
            // at conversionTime, writing the given records to folder\fileName.
            textConvert.Run(addresses.ToArray(), conversionTime, conversionTime, format, Path.Combine(folder, fileName), records);
        }




        #region バリデート
        /// <summary>
        /// パスが無効な文字を含まないか検証します。
        /// </summary>
        private bool IsValidPath(string accessNo, string modelName, string serialNo)
        {
            //アクセスNoのパスチェック
            if (!ReportDataOutputForm_DTR.isValidAccessNo(accessNo))
            {
                return false;
            }

            //機種名のパスチェック
            if (string.IsNullOrEmpty(modelName))
            {
                return false;
            }

            //シリアル番号のパスチェック
            if (!ReportDataOutputForm_DTR.isValidSerialNo(serialNo))
            {
                return false;
            }

            // Reached only when the access number, model name and serial number all pass.
            return true;
        }
        #endregion






        /// <summary>
        /// Called only through waitForm.Invoke, so the disposal runs on the UI thread that owns the
        /// form.
        /// </summary>
        private void DisposeWaitForm()
        {
            waitForm.Dispose();
        }
        #endregion

    }
}
