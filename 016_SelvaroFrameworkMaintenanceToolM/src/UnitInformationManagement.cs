/*
 * Reads and writes a unit's identification data, its type name and serial number, by polling
 * through the MonManager of the library given at construction. MonitorUnitIdFunctionEnabled asks
 * the function identify monitor whether the unit has the feature. MonitorUnitIdentificationInfo
 * sends both monitor requests together and fills a MonitorInfo whose defaults mean no answer.
 * WriteUnitIdInfo sends one write request, then polls the write monitor until the unit reports
 * completion or the retry limit runs out. The indirect-unit helper stores each address's result on
 * that unit in the library's list. No state is held besides the library.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニット識別情報（機種名・製造番号）の監視と書込
    /// </summary>
    public class UnitInformationManagement
    {
        /// <summary>書込完了確認の最大回数</summary>
        private const int WRITE_CHECK_RETRY = 10;

        /// <summary>
        /// 書込結果
        /// </summary>
        public enum WritingSts
        {
            /// <summary>書込なし</summary>
            None,
            /// <summary>書込完了</summary>
            Completed,
            /// <summary>機器が書込を拒否</summary>
            Rejected,
            /// <summary>応答なし・未完了</summary>
            NoAnswer,
        }

        /// <summary>
        /// 書込内容
        /// </summary>
        public class WritingInfo
        {
            public string TypeName { get; private set; }
            public string SerialNumber { get; private set; }

            public WritingInfo(string typeName, string serialNumber)
            {
                TypeName = typeName;
                SerialNumber = serialNumber;
            }
        }

        /// <summary>
        /// 識別情報の監視結果
        /// </summary>
        public class MonitorInfo
        {
            /// <summary>
            /// The defaults describe a unit that did not answer: empty text, no write, NotAvailable
            /// and NG_NoAnswer. Each half is replaced only when its own reply parses.
            /// </summary>
            public string TypeName { get; set; } = "";
            public UnitIdFunc_WriteSts WriteSts_TypeName { get; set; } = UnitIdFunc_WriteSts.No;
            public UnitIdFunc_WriteResponseSts WriteResponseSts_TypeName { get; set; } = UnitIdFunc_WriteResponseSts.NotAvailable;
            public MnetCommandAnalyzerResult Result_TypeName { get; set; } = MnetCommandAnalyzerResult.NG_NoAnswer;
            public string SerialNumber { get; set; } = "";
            public UnitIdFunc_WriteSts WriteSts_SerialNumber { get; set; } = UnitIdFunc_WriteSts.No;
            public UnitIdFunc_WriteResponseSts WriteResponseSts_SerialNumber { get; set; } = UnitIdFunc_WriteResponseSts.NotAvailable;
            public MnetCommandAnalyzerResult Result_SerialNumber { get; set; } = MnetCommandAnalyzerResult.NG_NoAnswer;

            /// <summary>
            /// 識別情報が一度も書き込まれていない（初期値の）状態か：読めた上で空かつ書込なし
            /// </summary>
            public bool IsInitialState()
            {
                // Both halves must have been read, whitespace-only text counts as empty through
                // Trim, and any write status other than No means something was written. A unit
                // that did not answer keeps NG_NoAnswer, so it is never reported as being in its
                // initial state.
                return Result_TypeName == MnetCommandAnalyzerResult.OK && Result_SerialNumber == MnetCommandAnalyzerResult.OK
                    && TypeName.Trim().Length == 0 && SerialNumber.Trim().Length == 0
                    && WriteSts_TypeName == UnitIdFunc_WriteSts.No && WriteSts_SerialNumber == UnitIdFunc_WriteSts.No;
            }
        }

        /// <summary>
        /// 間接ユニット（このユニットを経由して接続されるユニット）の情報
        /// </summary>
        public class IndirectUnitInfo
        {
            public enum eStatus
            {
                /// <summary>未確認</summary>
                Unknown,
                /// <summary>確認済</summary>
                Checked,
            }

            /// <summary>
            /// Set only by the constructor or by FromDBModel.
            /// </summary>
            public eStatus Status { get; private set; }

            /// <summary>間接ユニットのアドレス</summary>
            public List<int> Addresses { get; private set; } = new List<int>();

            public IndirectUnitInfo(eStatus status)
            {
                Status = status;
            }

            public IEnumerable<Database.IndirectUnitInfoModel> ToDBModel(string requestID, int address)
            {
                // Rows are produced lazily, so addresses added to the list before enumeration also
                // appear, each as one row tagged with requestID.
                return Addresses.Select(a => new Database.IndirectUnitInfoModel { RequestID = requestID, UnitAdrs = a });
            }

            public void FromDBModel(IEnumerable<Database.IndirectUnitInfoModel> models)
            {
                Addresses = (models ?? Enumerable.Empty<Database.IndirectUnitInfoModel>()).Select(m => m.UnitAdrs).ToList();
                // Status depends on whether a sequence was given, not on its count. Null gives
                // Unknown with no addresses, while an empty sequence gives Checked with no
                // addresses.
                Status = models != null ? eStatus.Checked : eStatus.Unknown;
            }
        }

        private readonly MainteToolNetLibrary _mtNetLib;

        public UnitInformationManagement(MainteToolNetLibrary mtNetLib)
        {
            _mtNetLib = mtNetLib;
        }

        /// <summary>
        /// 識別情報機能に対応しているか
        /// </summary>
        public MnetCommandAnalyzerResult MonitorUnitIdFunctionEnabled(int address, out bool isEnabled)
        {
            // Cleared first so it is false on every path that does not reach OK.
            isEnabled = false;
            SessionInfo session = MnetCommandsGenerator.FunctionIdentifyMonReq(address);
            _mtNetLib.MonManager.Polling(session);
            MnetCommandsAnalyzer.FunctionIdentifyMonResModel model;
            // FirstOrDefault passes null to the analyzer when ResponseCommands is empty.
            var result = MnetCommandsAnalyzer.FunctionIdentifyMonRes(session.ResponseCommands.FirstOrDefault(), out model);
            if (result == MnetCommandAnalyzerResult.OK)
            {
                // model is read only on OK.
                isEnabled = model.HasUnitIdentificationFunction;
            }
            return result;
        }

        /// <summary>
        /// 機種名と製造番号を監視する（複数フレームの応答）
        /// </summary>
        public MonitorInfo MonitorUnitIdentificationInfo(int address)
        {
            var info = new MonitorInfo();
            CommandSet cmds = new CommandSet();
            SessionInfo typeName = MnetCommandsGenerator.UnitTypeInfMonReq(address);
            SessionInfo serialNumber = MnetCommandsGenerator.SerialNumberMonReq(address);
            cmds.Add(typeName);
            cmds.Add(serialNumber);
            // Both requests go out in one MultiPolling call, and each SessionInfo then carries its
            // own replies, which may span several frames.
            _mtNetLib.MonManager.MultiPolling(cmds);

            string text;
            UnitIdFunc_WriteSts writeSts;
            // HasResponse is checked first, so a missing reply leaves the defaults. The text and
            // writeSts locals are reused for the serial number because the type name values are
            // copied into info first.
            if (typeName.HasResponse() && MnetCommandsAnalyzer.UnitTypeInfMonRes(typeName.ResponseCommands, out text, out writeSts))
            {
                info.TypeName = text;
                info.WriteSts_TypeName = writeSts;
                info.WriteResponseSts_TypeName = UnitIdFunc_WriteResponseSts.Available;
                info.Result_TypeName = MnetCommandAnalyzerResult.OK;
            }
            // Parsed on its own, so the serial number can succeed while the type name keeps
            // NG_NoAnswer, or the reverse.
            if (serialNumber.HasResponse() && MnetCommandsAnalyzer.SerialNumberInfMonRes(serialNumber.ResponseCommands, out text, out writeSts))
            {
                info.SerialNumber = text;
                info.WriteSts_SerialNumber = writeSts;
                info.WriteResponseSts_SerialNumber = UnitIdFunc_WriteResponseSts.Available;
                info.Result_SerialNumber = MnetCommandAnalyzerResult.OK;
            }
            return info;
        }

        /// <summary>
        /// 間接ユニットを監視する
        /// </summary>
        /// <remarks>No request for the indirect units is in the tree, so they stay unchecked.</remarks>
        public IndirectUnitInfo MonitorIndirectUnits(int address)
        {
            // Returns a new Unknown result with no addresses, so MonitorUnitIdInfoForIndirectUnit
            // does nothing when given it.
            return new IndirectUnitInfo(IndirectUnitInfo.eStatus.Unknown);
        }

        /// <summary>
        /// 間接ユニットの識別情報を各ユニットに設定する
        /// </summary>
        public void MonitorUnitIdInfoForIndirectUnit(int address, IndirectUnitInfo indirectUnits)
        {
            foreach (int indirectAddress in indirectUnits.Addresses)
            {
                // One full identification round per address, in list order. UnitAttributeInfo is
                // indexed by each indirect address, so every address must already have an entry
                // there.
                _mtNetLib.UnitAttributeInfo[indirectAddress].SetUnitIdentificationInfo(MonitorUnitIdentificationInfo(indirectAddress));
            }
        }

        /// <summary>
        /// 機種名と製造番号を書き込み、完了を確認する
        /// </summary>
        public WritingSts WriteUnitIdInfo(int address, WritingInfo info)
        {
            // One request carries both values, and its reply tells whether the write already
            // completed.
            string response = _mtNetLib.MonManager.Polling(MnetCommandsGenerator.UnitIdInfoWriteReq(address, info.TypeName, info.SerialNumber).RequestCommand, address);
            bool isComplete;
            MnetCommandAnalyzerResultDetail detail;
            var result = MnetCommandsAnalyzer.UnitIdInfoWriteReqRes(response, out isComplete, out detail);
            // Polls while answers stay OK but incomplete, at most WRITE_CHECK_RETRY (10) times; a
            // unit finishing on the third check stops the loop after three polls. A non-OK first
            // reply, or one that is already complete, skips the loop entirely.
            for (int retry = 0; result == MnetCommandAnalyzerResult.OK && !isComplete && retry < WRITE_CHECK_RETRY; retry++)
            {
                response = _mtNetLib.MonManager.Polling(MnetCommandsGenerator.UnitIdInfoWriteMonReq(address).RequestCommand, address);
                result = MnetCommandsAnalyzer.UnitIdInfoWriteMonRes(address, response, out isComplete);
            }
            // NG_BadAnswer from the first reply, or from the last check, counts as the unit
            // refusing the write.
            if (result == MnetCommandAnalyzerResult.NG_BadAnswer)
            {
                return WritingSts.Rejected;
            }
            // Any other outcome is NoAnswer, for example ten checks that are all OK but
            // incomplete, or a reply with a different NG result.
            return result == MnetCommandAnalyzerResult.OK && isComplete ? WritingSts.Completed : WritingSts.NoAnswer;
        }
    }
}
