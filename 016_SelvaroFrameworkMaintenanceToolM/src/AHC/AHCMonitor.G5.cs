/*
 * Reads and writes an AHC unit's settings by M-NET polling: its connection targets, the I/O port
 * function codes with the AI/DI switch flags, and the remote I/O data table. Every request goes
 * through Send. Send turns a command code and its operands into one polled string for the unit at
 * the given address, using the MonManager held in _mtNetPack. Monitor methods parse the reply with
 * MnetCommandsAnalyzer or MnetCommand and fill the models. Setting methods encode the models back
 * into operands. Multi-request reads and writes return false at the first rejected reply, and any
 * requests sent before it are not undone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCIOSettingTable;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC.AHCRemoteIOSettingTable;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    public partial class AHCMonitor
    {
        /// <summary>接続先設定の送受信コード(ツリーにありません)</summary>
        private static readonly string ConnectionSettingCode = nameof(ConnectionSettingCode);
        /// <summary>
        /// Code for reading the connection targets. MonitorConnectionSetting accepts a reply only
        /// when the reply's header plus command equals this string.
        /// </summary>
        private static readonly string ConnectionSettingMonCode = nameof(ConnectionSettingMonCode);

        /// <summary>未設定の属性コード</summary>
        private const int UNSET_ATTRIBUTE = (int)AttributeCodes.NONE_UNIT;

        /// <summary>AI/DI切替で使われない側の機能コード</summary>
        private const int NOT_USE_CODE = 0xFD;

        /// <summary>
        /// Provides the MonManager that each Send polls through. It is set once in the constructor.
        /// </summary>
        private readonly MainteToolNetLibrary _mtNetPack;

        public AHCMonitor(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>接続先設定</summary>
        [Serializable]
        public class ConnectionSettingModel
        {
            /// <summary>
            /// Starts unset, so a new model displays as Choice until an attribute is picked.
            /// </summary>
            public int AttributeCode { get; set; } = UNSET_ATTRIBUTE;
            public string Address { get; set; } = string.Empty;
            public bool IsChanged { get; set; }
            public bool IsAttributeAvailable { get; set; } = true;

            /// <summary>
            /// Worked cases: UNSET_ATTRIBUTE gives the Choice name, a defined enum value gives its
            /// name, and an undefined code such as 126 gives "126".
            /// </summary>
            public string AttributeName => AttributeCode == UNSET_ATTRIBUTE ? AttributeCodes.Choice.ToString() : Enum.IsDefined(typeof(AttributeCodes), AttributeCode) ? ((AttributeCodes)AttributeCode).ToString() : AttributeCode.ToString();

            /// <summary>直接指定(NonApplicable)のアドレスは101～200</summary>
            public bool IsAddressAvailable => AttributeCode != (int)AttributeCodes.NonApplicable || (int.TryParse(Address, out int address) && 101 <= address && address <= 200);

            /// <summary>
            /// Reverses AttributeName. Enum.TryParse also accepts numeric text, so "126" maps back
            /// to 126. The Choice name and any unreadable name become UNSET_ATTRIBUTE.
            /// </summary>
            public int GetAttributeCode(string attributeName)
            {
                if (attributeName == AttributeCodes.Choice.ToString()) return UNSET_ATTRIBUTE;
                return Enum.TryParse(attributeName, out AttributeCodes code) ? (int)code : UNSET_ATTRIBUTE;
            }

            /// <summary>
            /// Only the attribute and address count here, so IsChanged and IsAttributeAvailable
            /// never make two targets unequal.
            /// </summary>
            public override bool Equals(object obj) => obj is ConnectionSettingModel other && other.AttributeCode == AttributeCode && other.Address == Address;

            /// <summary>
            /// Built from the same two fields as Equals, so equal targets share a hash.
            /// </summary>
            public override int GetHashCode() => AttributeCode ^ Address.GetHashCode();
        }

        /// <summary>I/Oポート設定</summary>
        [Serializable]
        public class IOPortSettingModel
        {
            [Serializable]
            public class DIAIFlagSettingModel
            {
                public AHCKisyu Kisyu { get; set; }
                public UseExpandModule ExpandModule { get; set; }
                /// <summary>AI1～AI8をAIとして使うか</summary>
                public List<bool> IsAI { get; set; } = new List<bool>();
                public bool IsChanged { get; set; }

                /// <summary>
                /// The AI flags are compared element by element and in order. IsChanged is ignored.
                /// </summary>
                public override bool Equals(object obj) => obj is DIAIFlagSettingModel other && other.Kisyu == Kisyu && other.ExpandModule == ExpandModule && other.IsAI.SequenceEqual(IsAI);

                /// <summary>
                /// Leaves out IsAI, which is allowed because equal models still share Kisyu and
                /// ExpandModule.
                /// </summary>
                public override int GetHashCode() => (int)Kisyu ^ (int)ExpandModule;
            }

            [Serializable]
            public class PortSettingModel
            {
                /// <summary>
                /// Type is the key for every function-table lookup below, so it is fixed when the
                /// port is created.
                /// </summary>
                public PortSettingModel(IOType type)
                {
                    Type = type;
                }

                public IOType Type { get; set; }
                public IODA IODA { get; set; }
                public IOUse IOUse { get; set; }
                /// <summary>
                /// The value 0 marks the port as N and NOT_USE_CODE marks it as NotUse (see
                /// CreatePort). Any other value is a function from IOSettingTable.
                /// </summary>
                public int FunctionCode { get; set; }
                public bool IsChanged { get; set; }

                /// <summary>機能コードがこの型の機能表にあるか</summary>
                public bool IsUseFunctionCode => IOSettingTable.Exists(x => x.Type == Type && x.Code == FunctionCode);

                /// <summary>
                /// Takes the first table row with this Type and code, or an empty string when no
                /// row matches.
                /// </summary>
                public string GetFunctionName() => IOSettingTable.Find(x => x.Type == Type && x.Code == FunctionCode)?.Name ?? string.Empty;

                /// <summary>
                /// Reverse lookup by display name. An unknown name gives 0, which CreatePort would
                /// read as an N port.
                /// </summary>
                public int GetFunctionCodeFromName(string name) => IOSettingTable.Find(x => x.Type == Type && x.Name == name)?.Code ?? 0;

                /// <summary>
                /// Type and IsChanged are not compared, only IODA, IOUse and the function code.
                /// </summary>
                public override bool Equals(object obj) => obj is PortSettingModel other && other.IODA == IODA && other.IOUse == IOUse && other.FunctionCode == FunctionCode;

                public override int GetHashCode() => FunctionCode;
            }

            public DIAIFlagSettingModel DIAIFlagSetting { get; set; } = new DIAIFlagSettingModel();
            public List<PortSettingModel> AISettingList { get; set; } = new List<PortSettingModel>();
            /// <summary>
            /// The DI side of each AI/DI switchable port comes first, followed by the plain DI
            /// ports (see MonitorIOSetting).
            /// </summary>
            public List<PortSettingModel> DISettingList { get; set; } = new List<PortSettingModel>();
            public List<PortSettingModel> EISettingList { get; set; } = new List<PortSettingModel>();
            public List<PortSettingModel> DOSettingList { get; set; } = new List<PortSettingModel>();
            public List<PortSettingModel> EOSettingList { get; set; } = new List<PortSettingModel>();
            public List<PortSettingModel> AOSettingList { get; set; } = new List<PortSettingModel>();
        }

        /// <summary>一括設定の照合結果の表示文字</summary>
        public static class CheckStatus
        {
            public const string OK = nameof(OK);
            public const string ERR = nameof(ERR);
            public const string BlankCot = " ";
        }

        /// <summary>一括設定の照合結果(I/O番号ごと)</summary>
        public class CheckStatusModel
        {
            public int IONo { get; set; }
            public string Alpha2 { get; set; }
            public string AHCAdapter { get; set; }
        }

        /// <summary>要求(コードと2桁16進のオペランド)を送り、応答を返します。</summary>
        private string Send(int address, string code, IEnumerable<int> operands)
        {
            // Each operand becomes two uppercase hex digits after the code. For example, code "X"
            // with operands {1, 255} sends "X01FF". A value above 0xFF produces three or more
            // digits.
            return _mtNetPack.MonManager.Polling(code + string.Concat(operands.Select(x => x.ToString("X2"))), address);
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Returns false, with the list
        /// untouched, when the reply does not echo the monitor code.
        /// </summary>
        public bool MonitorConnectionSetting(int address, ref List<ConnectionSettingModel> connectionSettingList)
        {
            MnetCommand res = new MnetCommand(Send(address, ConnectionSettingMonCode, new int[0]) ?? string.Empty);
            if (res.HD + res.CM != ConnectionSettingMonCode) return false;
            // 接続先ごとに属性・アドレスの2オペランド
            for (int i = 1; i + 1 <= res.OP.OpCount; i += 2)
            {
                // Operands are 1-based and read in attribute/address pairs. With OpCount 5 the
                // pairs are (1,2) and (3,4), and operand 5 is ignored. A pair is skipped when its
                // attribute is 0xFF or either operand gives no hex value.
                if (res.OP.AsHex(i) is int attribute && attribute != 0xFF && res.OP.AsHex(i + 1) is int addr)
                    connectionSettingList.Add(new ConnectionSettingModel { AttributeCode = attribute, Address = addr.ToString() });
            }
            // Succeeds even when the reply carries no pairs.
            return true;
        }

        public bool SettingConnectionSetting(int address, List<ConnectionSettingModel> connectionSettingList)
        {
            // Each target becomes two operands. The attribute is masked to its low byte, and an
            // address that is not a number is sent as 0. For example, attribute 0x1A3 with address
            // "150" sends A3 and 96.
            var operands = connectionSettingList.SelectMany(x => new[] { x.AttributeCode & 0xFF, int.TryParse(x.Address, out int a) ? a : 0 });
            return IsConnectionSettingRes(Send(address, ConnectionSettingCode, operands));
        }

        /// <summary>接続先を全て未設定にします。</summary>
        public bool ClearConnectionSetting(int address)
        {
            // The same command as SettingConnectionSetting, but with no operands.
            return IsConnectionSettingRes(Send(address, ConnectionSettingCode, new int[0]));
        }

        private static bool IsConnectionSettingRes(string rcvCommand)
        {
            MnetCommand res = new MnetCommand(rcvCommand ?? string.Empty);
            // Success requires the reply to echo the setting code and its first operand to equal
            // MtOps.SUCCEED.
            return res.HD + res.CM == ConnectionSettingCode && res.OP[1] == MtOps.SUCCEED;
        }

        public bool SettingAHCSettingMode(int address, bool isSettingMode)
        {
            // Sends operand 1 to enter setting mode and 0 to leave it.
            return MnetCommandsAnalyzer.AHCSetupFunctionModeSettingRes(Send(address, MnetSendCommands.AHCSetupFunctionModeSetting, new[] { isSettingMode ? 1 : 0 }));
        }

        /// <summary>
        /// Reads in this order: model and flags, name setting 1 (DI and EI), 2 (AI), 3 (DO and EO),
        /// then 4 (AO). On any failure it returns false and leaves the out value as an empty model.
        /// </summary>
        public bool MonitorIOSetting(int address, out IOPortSettingModel ioPortSetting)
        {
            ioPortSetting = new IOPortSettingModel();
            if (!MnetCommandsAnalyzer.AHCKishiSettingMonRes(Send(address, MnetSendCommands.AHCKishiSettingMon, new int[0]), out UseExpandModule expandModule, out AHCKisyu kisyu, out List<bool> isAI, out bool changeSetting))
                return false;
            // Name setting 1 is polled through a SessionInfo instead of Send, and that same
            // session is what the analyzer parses.
            SessionInfo session = new SessionInfo(address, MnetSendCommands.AHCNameSetting1Mon, true);
            if (!_mtNetPack.MonManager.Polling(session) || !MnetCommandsAnalyzer.AHCNameSetting1MonRes(session, out List<int> di, out List<int> ei)
                || !MnetCommandsAnalyzer.AHCNameSetting2MonRes(Send(address, MnetSendCommands.AHCNameSetting2Mon, new int[0]), out List<int> ai)
                || !MnetCommandsAnalyzer.AHCNameSetting3MonRes(Send(address, MnetSendCommands.AHCNameSetting3Mon, new int[0]), out List<int> dout, out List<int> eo)
                || !MnetCommandsAnalyzer.AHCNameSetting4MonRes(Send(address, MnetSendCommands.AHCNameSetting4Mon, new int[0]), out List<int> ao))
                return false;
            ioPortSetting.DIAIFlagSetting = new IOPortSettingModel.DIAIFlagSettingModel { Kisyu = kisyu, ExpandModule = expandModule, IsAI = isAI };
            // AI1～AI8は両方のリストに1つずつ入り、使われない側は NotUse になります。
            for (int i = 0; i < ai.Count; i++)
            {
                // For example, if isAI[0] is true, ai[0] is 5 and di[0] is 7, then AI1 gets code 5
                // and its DI twin gets 0xFD, which CreatePort marks NotUse. If the flag is false
                // the roles swap.
                ioPortSetting.AISettingList.Add(CreatePort(IOType.DIAI, IODA.AI, isAI[i] ? ai[i] : NOT_USE_CODE));
                ioPortSetting.DISettingList.Add(CreatePort(IOType.DIAI, IODA.DI, isAI[i] ? NOT_USE_CODE : di[i]));
            }
            // DI codes past the switchable ones are plain DI ports. For example, 8 AI and 20 DI
            // codes give 8 DIAI entries followed by di[8..19].
            ioPortSetting.DISettingList.AddRange(di.Skip(ai.Count).Select(x => CreatePort(IOType.DI, IODA.Input, x)));
            // The remaining lists take every code in reply order, with IODA.Input and the table
            // type of their side.
            ioPortSetting.EISettingList.AddRange(ei.Select(x => CreatePort(IOType.DI, IODA.Input, x)));
            ioPortSetting.DOSettingList.AddRange(dout.Select(x => CreatePort(IOType.DO, IODA.Input, x)));
            ioPortSetting.EOSettingList.AddRange(eo.Select(x => CreatePort(IOType.DO, IODA.Input, x)));
            ioPortSetting.AOSettingList.AddRange(ao.Select(x => CreatePort(IOType.AO, IODA.Input, x)));
            return true;
        }

        private static IOPortSettingModel.PortSettingModel CreatePort(IOType type, IODA ioda, int functionCode)
        {
            // IOUse comes only from the code: NOT_USE_CODE gives NotUse, 0 gives N, and any other
            // value gives Y.
            return new IOPortSettingModel.PortSettingModel(type) { IODA = ioda, FunctionCode = functionCode, IOUse = functionCode == NOT_USE_CODE ? IOUse.NotUse : functionCode == 0 ? IOUse.N : IOUse.Y };
        }

        public bool SettingIOSetting(int address, ref IOPortSettingModel ioPortSetting)
        {
            var flag = ioPortSetting.DIAIFlagSetting;
            // Packs the AI flags into a bitmask, with bit i set when port i+1 is AI. For example,
            // {true, false, true} gives 1 + 4 = 5.
            int aiBits = flag.IsAI.Select((isAI, i) => isAI ? 1 << i : 0).Sum();
            // A port marked N sends 0 whatever its stored FunctionCode is. A NotUse port sends its
            // own code, which is 0xFD when it came from CreatePort.
            Func<List<IOPortSettingModel.PortSettingModel>, IEnumerable<int>> codes = list => list.Select(x => x.IOUse == IOUse.N ? 0 : x.FunctionCode);
            // The model and flags are written before the name settings, which keep the read order:
            // DI then EI in one request, and DO then EO in another. The && chain stops at the
            // first rejection.
            return MnetCommandsAnalyzer.AHCKishuSettingRes(Send(address, MnetSendCommands.AHCKishuSetting, new[] { (int)flag.ExpandModule, (int)flag.Kisyu, aiBits }))
                && MnetCommandsAnalyzer.AHCNameSetting1Res(Send(address, MnetSendCommands.AHCNameSetting1, codes(ioPortSetting.DISettingList).Concat(codes(ioPortSetting.EISettingList))))
                && MnetCommandsAnalyzer.AHCNameSetting2Res(Send(address, MnetSendCommands.AHCNameSetting2, codes(ioPortSetting.AISettingList)))
                && MnetCommandsAnalyzer.AHCNameSetting3Res(Send(address, MnetSendCommands.AHCNameSetting3, codes(ioPortSetting.DOSettingList).Concat(codes(ioPortSetting.EOSettingList))))
                && MnetCommandsAnalyzer.AHCNameSetting4Res(Send(address, MnetSendCommands.AHCNameSetting4, codes(ioPortSetting.AOSettingList)));
        }

        /// <summary>
        /// First reads which I/O numbers are in use and the flexible flag, then reads each number's
        /// full address table. Any failed reply returns false with the list partly filled.
        /// </summary>
        public bool MonitorIODataSetting(int address, out List<RemoteIOTableModel> ioDataSettingList, out bool isFlexible)
        {
            ioDataSettingList = new List<RemoteIOTableModel>();
            if (!MnetCommandsAnalyzer.AHCRemoteIOChangeSettingMonRes(Send(address, MnetSendCommands.AHCRemoteIOChangeSettingMon, new int[0]), out List<int> ioNoList, out isFlexible))
                return false;
            foreach (int ioNo in ioNoList)
            {
                // The first block's reply becomes the row model, and later blocks only add their
                // addresses to it.
                RemoteIOTableModel model = null;
                // 応答1つがアドレス50件分なので、6ブロック(1～300)を読んで合わせます。
                for (int block = 0; block < ADDRESS_BLOCK_COUNT; block++)
                {
                    // Each block is requested by its I/O number plus the block bit from BlockBit.
                    if (!MnetCommandsAnalyzer.AHCRemoteIODetailSettingMon(Send(address, MnetSendCommands.AHCRemoteIODetailSettingMon, new[] { ioNo, BlockBit(block) }), ioNo, isFlexible, out RemoteIOTableModel part))
                        return false;
                    if (model == null) model = part; else model.AddressList.AddRange(part.AddressList);
                }
                // A row counts as RC when its address setting switch is on and none of the six
                // blocks returned an address.
                model.IsRC = model.IsAddressSettingSwitch && model.AddressList.Count == 0;
                ioDataSettingList.Add(model);
            }
            return true;
        }

        /// <summary>
        /// Six blocks of ADDRESS_BLOCK_SIZE addresses cover addresses 1 to 300.
        /// </summary>
        private const int ADDRESS_BLOCK_COUNT = 6;

        private const int ADDRESS_BLOCK_SIZE = 50;

        /// <summary>
        /// Maps blocks 0 to 5 onto 0, 1, 2, 4, 8 and 16, so every block after the first sets one
        /// bit.
        /// </summary>
        private static int BlockBit(int block) => block == 0 ? 0 : 1 << (block - 1);

        public bool SettingIODataSetting(int address, ref List<RemoteIOTableModel> ioDataSettingList, bool isFlexible)
        {
            // I/O番号1～100のビット列(1バイト目は7ビット)、13バイト目の最上位ビットが可変設定
            int[] ioBits = new int[13];
            foreach (var ioData in ioDataSettingList)
            {
                // Worked cases: I/O numbers 1 to 7 use bits 0 to 6 of byte 0. I/O 20 goes to byte
                // 1 + 12/8 = 2, bit 4. I/O 100 goes to byte 12, bit 4, which leaves bit 7 of byte
                // 12 for the flexible flag.
                int index = ioData.IONo <= 7 ? 0 : 1 + (ioData.IONo - 8) / 8;
                ioBits[index] |= 1 << (ioData.IONo <= 7 ? ioData.IONo - 1 : (ioData.IONo - 8) % 8);
            }
            if (isFlexible) ioBits[12] |= 0x80;
            // If the unit rejects the in-use bitmap, no per-row detail is sent.
            if (!MnetCommandsAnalyzer.AHCRemoteIOChangeSettingRes(Send(address, MnetSendCommands.AHCRemoteIOChangeSetting, ioBits)))
                return false;
            foreach (var ioData in ioDataSettingList)
            {
                // Bit 0 is the AND/OR use flag and bit 1 means AND. KeyNo bits 4–5 go to bits 2–3
                // and bits 6–7 go to bits 5–6. For example, KeyNo 0x5A with AND in use gives 0x01
                // | 0x02 | 0x04 | 0x20 = 0x27.
                int andOr = (ioData.IsUseAndOr ? 0x01 : 0) | (ioData.AndOr == AndOr.AND ? 0x02 : 0) | (((ioData.KeyNo >> 4) & 0x03) << 2) | (((ioData.KeyNo >> 6) & 0x03) << 5);
                for (int block = 0; block < ADDRESS_BLOCK_COUNT; block++)
                {
                    int[] addressBits = new int[7];
                    // Address a falls in block (a-1)/50 at offset (a-1)%50, then byte offset/8 and
                    // bit offset%8. For example, 123 goes to block 2, byte 2, bit 6. An address
                    // above 300 matches no block and is not sent.
                    foreach (int a in ioData.AddressList.Where(x => (x - 1) / ADDRESS_BLOCK_SIZE == block))
                        addressBits[(a - 1) % ADDRESS_BLOCK_SIZE / 8] |= 1 << ((a - 1) % ADDRESS_BLOCK_SIZE % 8);
                    // The low nibble of KeyNo rides in the high nibble of the seventh address
                    // byte. With KeyNo 0x5A that adds 0xA0.
                    addressBits[6] |= (ioData.KeyNo & 0x0F) << 4;
                    // Sends 11 operands: the I/O number, the block bit, seven address bytes, the
                    // contents number and the AND/OR byte.
                    var operands = new[] { ioData.IONo, BlockBit(block) }.Concat(addressBits).Concat(new[] { ioData.Contents.ContentsNo, andOr });
                    if (!MnetCommandsAnalyzer.AHCRemoteIODetailSettingRes(Send(address, MnetSendCommands.AHCRemoteIODetailSetting, operands)))
                        return false;
                }
                // A row is marked unchanged only after all six of its blocks are accepted. An
                // earlier failure leaves the row flagged and no later rows are sent.
                ioData.IsChanged = false;
            }
            return true;
        }

        /// <summary>リモートI/O状態監視モードを切り替えます。ユニットが一括設定中なら isMonitoring が true です。</summary>
        public bool SettingIODataSettingMode(int address, bool isModeChange, out bool isMonitoring)
        {
            // Sends 1 to switch the mode and 0 not to, then returns whatever the analyzer reports.
            return MnetCommandsAnalyzer.AHCRemoteIOMonitorModeSettingRes(Send(address, MnetSendCommands.AHCRemoteIOMonitorModeSetting, new[] { isModeChange ? 1 : 0 }), out isMonitoring);
        }

        public bool MonitorAHCRemoteIOSettingStatus(int address, ref List<int> ioNoList, ref bool isMonitoring, ref bool isErr)
        {
            // All three ref values are overwritten from the reply, even when the result is false.
            bool result = MnetCommandsAnalyzer.AHCRemoteIOSettingStatusMonRes(Send(address, MnetSendCommands.AHCRemoteIOSettingStatusMon, new int[0]), out List<int> list, out bool monitoring, out bool error);
            ioNoList = list;
            isMonitoring = monitoring;
            isErr = error;
            return result;
        }

        public bool MonitorRemoteIOFunctionNoSetting(int address, out List<int> ioNoList)
        {
            // The same read as the first step of MonitorIODataSetting, returning only the I/O
            // numbers.
            return MnetCommandsAnalyzer.AHCRemoteIOChangeSettingMonRes(Send(address, MnetSendCommands.AHCRemoteIOChangeSettingMon, new int[0]), out ioNoList, out bool isFlexible);
        }
    }
}
