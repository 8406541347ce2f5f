/*
 * Declares shared types for the Mnet command analyzer: enums for the outcome of checking a monitor
 * command response and for pairing memory status, and the signatures of the unit ID information
 * response analyzers. It also adds two computed read-only properties to ErrorCodeMonModel, derived
 * from its SW1 and ErrorCodeAsHex members.
 */
using System.Reflection.Emit;
using Selvaro.Framework.CommunicationEngine.Mnet;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.UnitIdInfoResFunc;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.UnitIdInfoWriteResFunc;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System.Windows;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    static partial class MnetCommandsAnalyzer
    {
        #region Enums

        /// <summary>監視?ｽｿ?ｽ?ｽﾞのチ??｡?ｽ?ｽｯ?ｽｸ?ｽ?ｽﾊ</summary>
        public enum MonitorCommandResponseCheckKind
        {
            /// <summary>
            /// 問題な?ｽ?ｽｨ?ｽ?ｽｩ
            /// </summary>
            OK = 0,
            /// <summary>
            /// ?ｽ?ｽｬ?ｽ?ｽｹ?ｽ?ｽｪ???ｪない
            /// </summary>
            NoResponse = 1,
            /// <summary>
            /// ???ｳ?ｽ?ｽﾆｪ?ｽ?ｽｩ?ｽ?ｽ??{?ｽ?ｽX
            /// </summary>
            Invalid = 2
        }

        /// <summary>
        /// ペア??｡?ｽ?ｽﾝ状?｣?ｽ?ｽ?ｽ?ｽ?ｽReceiveNextMemory?ｽ?ｽ?ｽ??ｽゝ･?ｽ?ｽx?ｽ???Iha?ｽ?ｽ?ｽﾞ望?ｽl
        /// </summary>
        public enum ePairingMemoryStatus
        {
            /// <summary>現在?ｽﾌメモ?｣?ｽ?ｽ??｡?ｽ?ｽﾝしていな?ｽ?ｽ｢?ｽ???/// </summary>
            NoMemory = 0,
            /// <summary>現在?ｽﾌメモ?｣?ｽ?ｽ??｡?ｽ?ｽﾝして?ｽ?ｽ???/// </summary>
            HasMemory = 1
        }
        #endregion

        public partial class ErrorCodeMonModel
        {
            /// <summary>
            /// Reports the error flag held in SW1, or null when SW1 has no value.
            /// </summary>
            public bool? NowErrorState
            {
                get
                {
                    if (!SW1.HasValue)
                    {
                        return null;
                    }
                    // Tests only the bit with value 4, so SW1 = 6 gives 6 & 4 = 4 and true, while
                    // SW1 = 3 gives false.
                    return (SW1 & 4) != 0;
                }
            }

            public int? ErrorCode
            {
                get
                {
                    // Reads ErrorCodeAsHex through .Value, so it needs ErrorCodeAsHex to hold a
                    // value. The text from ToString is then parsed by int.Parse as a decimal
                    // integer.
                    return int.Parse(ErrorCodeAsHex.Value.ToString(""));
                }
            }
        }

        /// <summary>
        /// ユ?ｽ?ｽjット情報?ｽｮｶ?ｽ?ｽ?ｽ?ｽ?ｽ与ｦ?ｽ?ｽ?ｽ??ｽ?ｽﾜの)
        /// ?ｽﾔ根ｪ?ｽ?｡?ｽ?ｽ?ｽ?ｽ??ｽ?ｽ?ｽ?ｽ?ｽN?ｽ?ｽ
        /// </summary>
        /// <param name="rcvCommand">?ｽ?閧ｴ?｡?ｽ?ｽ?ｽﾟゑｿｽ?ｽ?ｽ?ｽﾟたコ?ｽ?ｽ?ｽ?</param>
        public delegate MnetCommandAnalyzerResult UnitIdInfoResFunc(string rcvCommand, int kikiIndex, out string outStr, out string idInfo, out int frameNo, out int allFrameNum, out UnitIdFunc_WriteSts writeSts, out UnitIdFunc_WriteResponseSts writeResSts);
        /// <summary>
        /// 読み???ｭ書き?ｽ?ｽ??ｳ時?ｽﾌ定?ｽ?ｽｰ?ｽﾌレ??[
        /// </summary>
        /// <param name="rcvCommand"></param>
        /// <param name="frameNo"></param>
        /// <param name="allFrameNum"></param>
        /// <returns></returns>
        public delegate MnetCommandAnalyzerResult UnitIdInfoWriteResFunc(string rcvCommand, out int frameNo, out int allFrameNum);
    }
}
