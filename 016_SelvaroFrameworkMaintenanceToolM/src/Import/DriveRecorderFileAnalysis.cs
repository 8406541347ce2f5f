/*
 * Analyzes a drive recorder package file. Import resets the cancel and restore flags, signals that
 * cancelling is possible, reports progress 0, runs Load, then signals that cancelling is no longer
 * possible. Load clears the unit caches and extracts the package into a temporary working folder
 * that is deleted whether or not it succeeds. It records the outcome in loadError, which
 * GetTargetCycles later hands back. The analysis-method and condition classes are plain data
 * holders that callers build and pass in.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// ドライブレコーダファイル(パッケージファイル)の分析
    /// </summary>
    /// <remarks>
    /// A file is loaded by extracting its packed parts (DriveRecorderPackedFile). The packed-file
    /// layout and the layouts of the etc/inf/data parts are not in the tree, so every load stops
    /// with the packed file's own load error, and no unit or cycle is taken from a file.
    /// </remarks>
    public class DriveRecorderFileAnalysis
    {
        /// <summary>進行状況更新用デリゲート</summary>
        public delegate void OnProgressUpdate(int value, object progressChange = null);

        /// <summary>キャンセルが可能かどうかの変更通知用デリゲート</summary>
        public delegate void Cancel(bool isAvailable);

        /// <summary>進行状況を通知するためのイベント</summary>
        public event OnProgressUpdate ProgressUpdate;

        /// <summary>キャンセル可能かどうかに変更があったら通知するためのイベント</summary>
        public event Cancel CancelAvailableChanged;

        /// <summary>
        /// Cleared at the start of every Load; GetUnitAttributeInfo returns this list itself, not a
        /// copy, so a caller holding it sees the clear.
        /// </summary>
        private readonly List<UnitAttribute> unitAttributes = new List<UnitAttribute>();
        /// <summary>
        /// Keyed by unit address; CreateOperationMonitorUnitInfo returns a new empty info for any
        /// address that is not present.
        /// </summary>
        private readonly Dictionary<int, OperationMonitorUnitInfo> unitInfos = new Dictionary<int, OperationMonitorUnitInfo>();
        /// <summary>
        /// Starts as ImportError, so GetTargetCycles before any Load reports an import error; each
        /// Load overwrites it.
        /// </summary>
        private ImportLibrary.ImportErrorInfo loadError = ImportLibrary.ImportErrorInfo.ImportError;
        private AbsAnalysisMethod analysisMethod = new AnalysisMethod_ToDB();
        /// <summary>
        /// Set by SetCancel and reset to false at the start of Import; Import returns false when it
        /// is true after Load, even if Load succeeded.
        /// </summary>
        private bool isCancel;

        /// <summary>システム情報がファイルから復元されたかどうか</summary>
        public bool IsSystemInfoRestored { get; private set; }

        /// <remarks>The library, version and edition would go into the restored system information, which no file gives.</remarks>
        public DriveRecorderFileAnalysis(MainteToolNetLibrary mtNetPack, string appVersion, int edition)
        {
        }

        /// <summary>分析方法を設定する</summary>
        public void SetAnalysisMethod(AbsAnalysisMethod method)
        {
            this.analysisMethod = method;
        }

        /// <summary>中断を設定する</summary>
        public void SetCancel(bool isCancel)
        {
            this.isCancel = isCancel;
        }

        /// <summary>
        /// ファイルを読み込む(パッケージファイルを作業フォルダに展開する)
        /// </summary>
        /// <param name="filePath">ドライブレコーダファイル</param>
        /// <param name="error">読み込みエラー</param>
        /// <returns>true:読み込めた</returns>
        public bool Load(string filePath, ref ImportLibrary.ImportErrorInfo error)
        {
            this.unitAttributes.Clear();
            this.unitInfos.Clear();
            // Created before the try, so an exception here is not caught by Load's handler and
            // propagates to the caller.
            string workDir = MntFile.CreateTemporaryWorkingDirectory(Path.GetFileNameWithoutExtension(filePath));
            try
            {
                List<string> extractedFiles;
                // Any exception from extraction is logged and turns into ImportError; reaching the
                // next statement means extraction completed.
                new DriveRecorderPackedFile(filePath).ExtractPackedFile(workDir, out extractedFiles);
                // The etc/inf/data layouts are not in the tree: extracted parts can't be read.
                this.loadError = ImportLibrary.ImportErrorInfo.MntFormatError;
            }
            catch (Exception ex)
            {
                // Only the exception message goes to the EIConverter log; the stack trace is not
                // kept.
                ILogOutput processLog = LogManager.GetLogOutputInstance(LogType.EIConverter);
                processLog.OutputLog(ex.Message);
                this.loadError = ImportLibrary.ImportErrorInfo.ImportError;
            }
            finally
            {
                // The working folder and everything under it is removed on success and on failure
                // alike, so extracted parts are not left behind.
                if (Directory.Exists(workDir))
                {
                    Directory.Delete(workDir, true);
                }
            }
            // The ref error always receives the stored outcome, and only OK counts as success.
            error = this.loadError;
            return this.loadError == ImportLibrary.ImportErrorInfo.OK;
        }

        /// <summary>読み込んだファイルのユニット属性</summary>
        public IEnumerable<UnitAttribute> GetUnitAttributeInfo()
        {
            return this.unitAttributes;
        }

        /// <summary>読み込んだファイルのユニットの運転監視情報</summary>
        public OperationMonitorUnitInfo CreateOperationMonitorUnitInfo(int address)
        {
            OperationMonitorUnitInfo info;
            // An unknown address yields a fresh empty object rather than null, so callers can read
            // DspTblAll without a null check.
            return this.unitInfos.TryGetValue(address, out info) ? info : new OperationMonitorUnitInfo();
        }

        /// <summary>
        /// 条件に合うサイクル(サイクル番号と日時)を取得する
        /// </summary>
        public Dictionary<int, DateTime> GetTargetCycles(ConditionBase condition, ref ImportLibrary.ImportErrorInfo error)
        {
            // The cycles are the loaded file's; a file that did not load gives its load error.
            error = this.loadError;
            // Each call returns a new empty dictionary, so callers may modify it freely.
            return new Dictionary<int, DateTime>();
        }

        /// <summary>
        /// ファイルを設定された分析方法で取り込む
        /// </summary>
        public bool Import(string fileName, string exportDirectory, ref string requestID, out ImportLibrary.ImportErrorInfo errorInfo)
        {
            // errorInfo is set to OK first because Load takes it by ref, and an out parameter must
            // be assigned before that use.
            errorInfo = ImportLibrary.ImportErrorInfo.OK;
            this.isCancel = false;
            this.IsSystemInfoRestored = false;
            // The two CancelAvailableChanged calls bracket Load, so a UI can enable its cancel
            // control only while loading runs.
            this.CancelAvailableChanged?.Invoke(true);
            // Progress is reported only at 0 here; Import sends no later value.
            this.ProgressUpdate?.Invoke(0);
            bool isSuccess = this.Load(fileName, ref errorInfo);
            this.CancelAvailableChanged?.Invoke(false);
            // A cancel set through SetCancel during Load turns a successful load into false, while
            // errorInfo still holds Load's own result.
            return isSuccess && !this.isCancel;
        }

        /// <summary>ユニットの運転監視情報</summary>
        public class OperationMonitorUnitInfo
        {
            /// <summary>表示テーブル</summary>
            public List<MonitorDispTbl> DspTblAll { get; } = new List<MonitorDispTbl>();
        }

        #region 分析方法
        /// <summary>分析方法</summary>
        public abstract class AbsAnalysisMethod
        {
        }

        /// <summary>全サイクルを MaintenanceTool DB に取り込む</summary>
        public class AnalysisMethod_ToDB : AbsAnalysisMethod
        {
        }

        /// <summary>指定サイクルを MaintenanceTool DB に取り込む</summary>
        public class AnalysisMethod_ToDB_SpecifiedCycles : AbsAnalysisMethod
        {
            /// <summary>抽出サイクル</summary>
            public IEnumerable<int> Cycles { get; private set; }
            /// <summary>集計範囲</summary>
            public int Range { get; private set; }

            /// <summary>
            /// Cycles is stored by reference, not copied, so later changes to the caller's
            /// collection show through.
            /// </summary>
            public AnalysisMethod_ToDB_SpecifiedCycles(IEnumerable<int> cycles, int range)
            {
                this.Cycles = cycles;
                this.Range = range;
            }
        }

        /// <summary>ファイルに出力する</summary>
        public class AnalysisMethod_ToFile : AbsAnalysisMethod
        {
            /// <summary>出力ファイル</summary>
            public string FilePath { get; private set; }

            /// <summary>
            /// The path is stored as given, with no check that it exists or is valid.
            /// </summary>
            public AnalysisMethod_ToFile(string filePath)
            {
                this.FilePath = filePath;
            }
        }
        #endregion

        #region 抽出条件
        /// <summary>抽出条件</summary>
        public abstract class ConditionBase
        {
        }

        /// <summary>複数条件の組み合わせ</summary>
        public abstract class ComplexConditionBase : ConditionBase
        {
            /// <summary>組み合わせる条件</summary>
            public List<ConditionBase> Conditions { get; } = new List<ConditionBase>();
        }

        /// <summary>すべての条件が成り立つ</summary>
        public class AND : ComplexConditionBase
        {
        }

        /// <summary>いずれかの条件が成り立つ</summary>
        public class OR : ComplexConditionBase
        {
        }

        /// <summary>1項目の条件</summary>
        public class Condition : ConditionBase
        {
            /// <summary>演算子</summary>
            public enum eOperators
            {
                None,
                MoreThen,
                MoreThenEqual,
                LessThen,
                LessThenEqual,
                Equal,
                NotEqual,
            }

            /// <summary>演算対象</summary>
            public enum eTargets
            {
                None,
                Second,
                Latest,
            }

            public string TableAttrName { get; private set; }
            public int ConvTableNo { get; private set; }
            public int ItemNo { get; private set; }
            public eOperators Operator { get; private set; }
            public string Parameter { get; private set; }
            public eTargets Target { get; private set; }

            /// <summary>
            /// All six values are fixed at construction; the private setters keep a Condition
            /// unchanged afterwards.
            /// </summary>
            public Condition(string tableAttrName, int convTableNo, int itemNo, eOperators op, string parameter, eTargets target)
            {
                this.TableAttrName = tableAttrName;
                this.ConvTableNo = convTableNo;
                this.ItemNo = itemNo;
                this.Operator = op;
                this.Parameter = parameter;
                this.Target = target;
            }
        }
        #endregion
    }
}
