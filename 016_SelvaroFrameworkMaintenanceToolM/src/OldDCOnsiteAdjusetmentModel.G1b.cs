/*
 * Holds the onsite adjustment screen's state for an old DDC: the raw values the
 * OldDDCOnsiteAdjustment methods fill through ref, plus the texts made from them.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OldDCOnsiteAdjusetmentModel
    {
        /// <summary>異常コードモニタの結果</summary>
        public enum ResResultKind { None, Normal, Error, NoResponse }
        /// <summary>異常コード番号</summary>
        public enum AbnormalityCodeKind { Abnormality1 = 1, Abnormality2 = 2 }

        // The screen passes these by ref to OldDDCOnsiteAdjustment, so they are fields.
        public RunOperationKind RunOperation;
        public RunStateKind RunState;
        public ReturnKind ResetReturn;
        public ReturnKind controlReturn;
        public OptionKind OptionValue;
        public DebugDataModel DebugData;
        public DebugDataTextModel DebugDataText;
        /// <summary>
        /// The abnormality codes and texts come in pairs, matching AbnormalityCodeKind values 1 and
        /// 2.
        /// </summary>
        public AbnormalityCodeModel Abnormality1Code;
        public AbnormalityCodeModel Abnormality2Code;
        public string AbnormalityStateText1;
        public string AbnormalityStateText2;

        /// <summary>デバッグデータの表示文字列</summary>
        public class DebugDataTextModel
        {
            /// <summary>
            /// GetDebugDataMonitor fills these texts. It creates a fresh instance each time, so
            /// this object is replaced rather than updated.
            /// </summary>
            public string PoweRecoveryText;
            public string COSMonitoringTimeText;
            public string ResetAbnormalityText;
            public string DispModeText;
            public string SW35VText;
            /// <summary>入力2の使い方(異常2入力/汎用入力)</summary>
            public string Abnormality2OrGeneralText;
            /// <summary>警告表示(DispModeKind.Warning)のときの文言</summary>
            public string SWMessage;
            /// <summary>運転/停止の状態を読めたか(要求ボタンを使えるか)</summary>
            public bool RunOrStop;
        }
    }
}
