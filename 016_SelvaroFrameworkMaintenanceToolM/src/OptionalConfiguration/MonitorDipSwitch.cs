/*
 * Works out which kind of circuit board sits at an M-NET unit address, reads that board's DIP
 * switch settings, and writes them to a Shift_JIS CSV file. GetBoardKind branches on the cached
 * unit attribute code and, for several codes, sends further monitor commands through the shared
 * MtNetPack poller before it settles on a BoardKind. A caller passes the address and that
 * BoardKind to SendDipSwitchMonitor, which sends the matching switch request and returns a
 * timestamped MonitorDipSwitchModel, or null for Invalid, unlisted kinds and missing replies.
 * GetDipSwitchMonitorCommand runs detection again by itself and returns the request text, the
 * expected reply text and a byte-and-bit position for every switch knob; after detection only the
 * FU and LC helpers send anything. The OutputText overloads chain from directory to file path to
 * writer, and render either the switch grid or the separate DOAS model as CSV rows.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    /// <summary>
    /// DipSW監視クラス
    /// </summary>
    public class MonitorDipSwitch
    {
        private const string CSV_DELIMITER = ",";
        /// <summary>
        /// The {0} slot receives either the current timestamp alone or the address, an underscore
        /// and the given timestamp; the OutputText overload that takes a directory makes that
        /// choice. The constant is public, so code outside this class can refer to the same
        /// pattern.
        /// </summary>
        public const string FILENAME_CSV = "DipSWMonitor_{0}.csv";

        /// <summary>
        /// Every lookup and exchange in the detection and monitor methods goes through this one
        /// object: UnitAttributeInfo supplies cached attributes indexed by unit address, and
        /// MonManager sends the monitor commands. It is set only in the constructor, and the
        /// OutputText methods never read it.
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorDipSwitch(MainteToolNetLibrary mtNetPack)
        {
            // No command is sent here; the first traffic happens when GetBoardKind,
            // SendDipSwitchMonitor or GetDipSwitchMonitorCommand is called.
            this.MtNetPack = mtNetPack;
        }

        /// <summary>
        /// 基板の種類を取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>機器アドレスのユニット属性に該当する基板を返す</remarks>
        public BoardKind GetBoardKind(int targetUnitAddress)
        {
            // The address is used directly as the index into UnitAttributeInfo, and the attribute
            // code alone picks the branch. Codes 0xA9, 0xC1 and 0xC0 decide with no further data,
            // the HBC, FU and LC helpers read more cached fields, and the MAIN, indoor, 0x84, 0xA6
            // and hybrid branches may send one or more monitor commands before answering.
            switch (this.MtNetPack.UnitAttributeInfo[targetUnitAddress].AttributeCode ) {
                case 0x83:
                case 0x9B:
                    // ********************************************
                    // MAIN基板
                    // ********************************************
                    return GetBoardKind_MAIN(targetUnitAddress);
                // One attribute code covers several indoor board kinds; GetBoardKind_AUBUDS sorts
                // them out and can also return FU or Invalid from this branch.
                case 0x80:
                    // ********************************************
                    // 室内ユニット基板
                    // ********************************************
                    return GetBoardKind_AUBUDS(targetUnitAddress);
                case 0xA7:
                case 0xA8:
                    // ********************************************
                    // HBC/HY_M01基板
                    // ********************************************
                    return GetBoardKind_HBC(targetUnitAddress);
                case 0xA9:
                    // ********************************************
                    // ハイドロユニット
                    // ********************************************
                    return BoardKind.Hydro_MAIN;
                // Codes 0x84 and 0xA6 both begin with an ID code poll through IsM01, so each call
                // costs at least one exchange. When the unit is not M01, 0x84 adds a version poll,
                // while 0xA6 returns BCBS with no further check.
                case 0x84:
                    // ********************************************
                    // BCBS M-NET基板 / SBC M01基板
                    // ********************************************
                    // IDコード監視でM01と判定された場合はSBC M01基板
                    if (this.IsM01(targetUnitAddress)) {
                        return BoardKind.SBC_M01;
                    } else {
                        return GetBoardKind_BCBS(targetUnitAddress);
                    }
                case 0xA6:
                    // ********************************************
                    // BCBS基板 / SBC M01基板
                    // ********************************************
                    // IDコード監視でM01と判定された場合はSBC M01基板
                    if (this.IsM01(targetUnitAddress)) {
                        return BoardKind.SBC_M01;
                    } else {
                        return BoardKind.BCBS;
                    }
                case 0xC1://BU
                    // ********************************************
                    // BU M-NET基板
                    // ********************************************
                    return BoardKind.BU;
                case 0xC0://AU
                    // ********************************************
                    // AU M-NET基板
                    // ********************************************
                    return BoardKind.AU;
                // FU can also come out of the 0x80 branch, because GetBoardKind_AUBUDS returns FU
                // for the same type code 0x7F that GetBoardKind_FV tests.
                case 0x89:
                    // ********************************************
                    // FU M-NET基板
                    // ********************************************
                    return this.GetBoardKind_FV(targetUnitAddress);
                case 0x81:
                    // ********************************************
                    // LC M-NET基板
                    // ********************************************
                    return this.GetBoardKind_LC(targetUnitAddress);
                // Both hybrid codes go through the NEW-MEMORY DSW request first and possibly a
                // MEMORY DSW request after it, so one call can make two exchanges.
                case 0xB0:
                case 0xB2:
                    // ********************************************
                    // HYBRID HBC基板
                    // ********************************************
                    return this.GetBoardKind_HBC_HYBRID(targetUnitAddress);
                // Any other attribute code gives Invalid; SendDipSwitchMonitor answers Invalid
                // with null, and GetDipSwitchMonitorCommand leaves its lists empty.
                default:
                    return BoardKind.Invalid;
            }
        }

        #region MAIN
        /// <summary>
        /// MAIN基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>引数の機器アドレスからMAIN基板種別を取得する</remarks>
        private BoardKind GetBoardKind_MAIN(int targetUnitAddress)
        {
            // Read once here for the product code test; the later branches call MonManager and no
            // longer need the cached record.
            var unitInfo = this.MtNetPack.UnitAttributeInfo[targetUnitAddress];
            // Product codes 0x40 through 0x4F end the check before any command is sent; for
            // example product code 0x45 gives Invalid with no traffic, while 0x50 goes on to the
            // MEMORY DSW poll.
            if (0x40 <= unitInfo.KisyuCode && unitInfo.KisyuCode <= 0x4F)
            {
                return BoardKind.Invalid;
            }

            // Both values are filled through out parameters by whichever analyzer runs on the
            // chosen path, so each is assigned before it is read.
            int stepSize;
            int co;

            // MEMORY DSW 監視コマンドを送信
            var session = MnetCommandsGenerator.MemoryDipSWMonReq(targetUnitAddress);
            // The MEMORY DSW request goes to the session's send address, and the raw reply text is
            // kept so it can be tested for the header below and, on the plain path, parsed.
            var commandStr = MtNetPack.MonManager.Polling(session.RequestCommand, session.SendAddress);

            // A non-empty reply that, once upper-cased, starts with the MemoryMon header followed
            // by a newline takes the FW-update path. Any other reply, including null or an empty
            // string, skips to the MEMORY DSW parse at the end of the method.
            if (!string.IsNullOrEmpty(commandStr) && commandStr.ToString().ToUpper().StartsWith(MnetRecieveCommands.MemoryMon + EnvironmentEx.NewLine))
            {
                // FW更新形式監視コマンドで判定
                var ftTypeMonSession = MnetCommandsGenerator.FWUpdateTypeMonReq(targetUnitAddress);
                // This Polling overload takes the whole session; the next line reads the reply
                // from the session's ResponseCommands, and FirstOrDefault hands the analyzer a
                // default value when that collection is empty.
                this.MtNetPack.MonManager.Polling(ftTypeMonSession);

                // Only a return of 0 counts as success. The board kind then rests entirely on the
                // parsed reply, and the NEW-MEMORY DSW request is not sent.
                if (MnetCommandsAnalyzer.FWTypeMonRes(ftTypeMonSession.ResponseCommands.FirstOrDefault(), out MnetCommand fwMnetCommand) == 0)
                {
                    // Overload resolution picks the MnetCommand version of GetBoardKind_MAIN,
                    // which checks the OP fields of the FW-update reply.
                    return GetBoardKind_MAIN(fwMnetCommand);
                }

                //FW更新形式取得に失敗した場合はNEW-MEMORY DSW監視コマンドで確認
                var newSession2 = MnetCommandsGenerator.NewMemoryDipSWMonReq(targetUnitAddress);
                // Reached when the FW-update reply is missing or does not parse. The request text
                // comes from the NEW-MEMORY session, while the address comes from the first MEMORY
                // DSW session.
                commandStr = MtNetPack.MonManager.Polling( newSession2.RequestCommand, session.SendAddress);
                MnetCommandsAnalyzer.NewMemoryDipSWMonRes(commandStr, out stepSize, out co);
                // The out values are read as mode and code; both must match
                // GetBoardKind_MAIN_NewMemory's table for any result other than Invalid.
                return GetBoardKind_MAIN_NewMemory(stepSize, co);
            }

            // Plain path: the MEMORY DSW reply is split into a step size and a code and mapped
            // through the step-size table; for example step size 0x33 with code 0x39 gives MAIN05.
            MnetCommandsAnalyzer.MemoryDipSWMonRes(commandStr, out stepSize, out co);
            return GetBoardKind_MAIN(stepSize, co);
        }

        /// <summary>
        /// MEMORY DSW 監視結果の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <param name="stepSize">ステップサイズ</param>
        /// <param name="co">対応コード</param>
        private void GetMemoryDipSwitch(int targetUnitAddress, out int stepSize, out int co)
        {
            // Sends the same MEMORY DSW request as GetBoardKind_MAIN but without the header test;
            // in this class only GetBoardKind_HBC_HYBRID calls it, as its fallback.
            var session = MnetCommandsGenerator.MemoryDipSWMonReq(targetUnitAddress);
            MnetCommandsAnalyzer.MemoryDipSWMonRes(this.MtNetPack.MonManager.Polling(session.RequestCommand, session.SendAddress), out stepSize, out co);
        }

        /// <summary>
        /// MAIN 屋内確認コマンドの判定
        /// </summary>
        /// <param name="stepSize">ステップサイズ</param>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        /// <remarks>MEMORY DSW監視結果からMAIN基板種別を取得する</remarks>
        private BoardKind GetBoardKind_MAIN(int stepSize, int co)
        {
            // The step size picks a per-step table and the code picks the board inside it. Step
            // size 0x32 has no table, so it and any value outside 0x30, 0x31 and 0x33 to 0x37 give
            // Invalid. Example: step 0x31 with code 0x30 gives MAIN04S, while step 0x31 with code
            // 0x31 gives Invalid.
            switch (stepSize) {
                case 0x30:    return GetBoardKind_MAIN_30(co);
                case 0x31:    return GetBoardKind_MAIN_31(co);
                case 0x33:    return GetBoardKind_MAIN_33(co);
                case 0x34:    return GetBoardKind_MAIN_34(co);
                case 0x35:    return GetBoardKind_MAIN_35(co);
                case 0x36:    return GetBoardKind_MAIN_36(co);
                case 0x37:    return GetBoardKind_MAIN_37(co);
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// NEW-MEMORY DSW 監視結果によるMAIN判定
        /// </summary>
        /// <param name="mode">モード</param>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private BoardKind GetBoardKind_MAIN_NewMemory(int mode, int co)
        {
            // Starts as Invalid, so every mode or code not matched below falls through to Invalid.
            var result = BoardKind.Invalid;

            // Only code 0x30 leads to a board: mode 0x31 or 0x32 gives MAIN10, and modes 0x33 to
            // 0x36 give MAIN12. For example mode 0x34 with code 0x30 gives MAIN12, but mode 0x34
            // with code 0x31, or mode 0x37 with any code, gives Invalid.
            switch (mode)
            {
                case 0x31:
                    if (co == 0x30) result = BoardKind.MAIN10;
                    break;
                case 0x32:
                    if (co == 0x30) result = BoardKind.MAIN10;
                    break;
                case 0x33:
                case 0x34:
                case 0x35:
                case 0x36:
                    if (co == 0x30) result = BoardKind.MAIN12;
                    break;
            }

            return result;
        }

        /// <summary>
        /// FW更新形式監視の応答電文からMAIN基板種別を取得
        /// </summary>
        /// <param name="command">FW更新形式監視の応答電文</param>
        /// <returns>取得結果</returns>
        private BoardKind GetBoardKind_MAIN(MnetCommand command)
        {
            // The OP range 1 to 4 is read as one hex value and must equal 0x01000201 exactly; any
            // other value rejects the reply before the type field is looked at.
            var op1 = command.OP.AsHex(1, 4);
            const int expectedOp1 = 0x01000201;
            if (op1 != expectedOp1)
            {
                return BoardKind.Invalid;
            }

            // OP12～OP14の値で判定する
            var op12 = command.OP.AsHex(12, 14);
            // Values 0x01 and 0x02 give MAIN10, 0x03 to 0x06 give MAIN12, and 0x15, 0x16, 0x24 and
            // 0x25 give MAIN13. Values in the gaps, such as 0x07, 0x17 or 0x23, give Invalid.
            switch (op12)
            {
                case 0x01:
                    return BoardKind.MAIN10;
                case 0x02:
                    return BoardKind.MAIN10;
                case 0x03:
                    return BoardKind.MAIN12;
                case 0x04:
                    return BoardKind.MAIN12;
                case 0x05:
                    return BoardKind.MAIN12;
                case 0x06:
                    return BoardKind.MAIN12;
                case 0x15:
                    return BoardKind.MAIN13;
                case 0x16:
                    return BoardKind.MAIN13;
                case 0x24:
                    return BoardKind.MAIN13;
                case 0x25:
                    return BoardKind.MAIN13;
                default:
                    return BoardKind.Invalid;
            }
        }
        /// <summary>
        /// MAIN判定 ステップサイズ0x30
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_30(int co)
        {
            // Codes 0x31 and 0x32 both give MAIN02 and 0x38 gives MAIN05; for example code 0x35
            // gives Invalid.
            switch (co) {
                case 0x31:
                case 0x32: return BoardKind.MAIN02;
                case 0x38: return BoardKind.MAIN05;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x31
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_31(int co)
        {
            // Code 0x30 gives MAIN04S and 0x36 gives MAIN05, so MAIN05 can come from step 0x30,
            // 0x31 or 0x33 depending on the code.
            switch (co) {
                case 0x30: return BoardKind.MAIN04S;
                case 0x36: return BoardKind.MAIN05;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x33
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_33(int co)
        {
            // Code 0x31 gives MAIN04S, and 0x30 or 0x39 gives MAIN05. The same code 0x31 gives
            // MAIN02 under step 0x30, so the step size must be known before a code can be read.
            switch (co) {
                case 0x31: return BoardKind.MAIN04S;
                case 0x30:
                case 0x39: return BoardKind.MAIN05;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x34
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_34(int co)
        {
            // Codes 0x31 and 0x32 give MAIN06; any other code under this step size is Invalid.
            switch (co) {
                case 0x31:
                case 0x32: return BoardKind.MAIN06;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x35
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_35(int co)
        {
            // Codes 0x33 and 0x34 give MAIN07; codes 0x31 and 0x32, which are valid under other
            // step sizes, are Invalid here.
            switch (co) {
                case 0x33:
                case 0x34: return BoardKind.MAIN07;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x36
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_36(int co)
        {
            // Codes 0x34 and 0x35 give MAIN08; for example code 0x33 gives Invalid.
            switch (co) {
                case 0x34:
                case 0x35: return BoardKind.MAIN08;
                default: return BoardKind.Invalid;
            }
        }

        /// <summary>
        /// MAIN判定 ステップサイズ0x37
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_MAIN_37(int co)
        {
            // Codes 0x32 and 0x35, not a contiguous pair, give MAIN09; for example code 0x34 gives
            // Invalid.
            switch (co) {
                case 0x32:
                case 0x35: return BoardKind.MAIN09;
                default: return BoardKind.Invalid;
            }
        }
        #endregion

        #region AUBUDS
        /// <summary>
        /// 室内ユニット基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>引数の機器アドレスから室内ユニット基板を取得する</remarks>
        private BoardKind GetBoardKind_AUBUDS(int targetUnitAddress)
        {
            var unitInfo = this.MtNetPack.UnitAttributeInfo[targetUnitAddress];
            // Order matters because the first match wins. A unit that reports DOAS gives
            // IndoorUnitDOAS only when Options.IsDevelop is set; otherwise it falls through to the
            // later tests, where it may still match DOAS step 3 or end as another kind.
            if (Options.IsDevelop && unitInfo.IsDOAS())
            {
                return BoardKind.IndoorUnitDOAS;
            }
            if (unitInfo.IsDOAS_Step3())
            {
                return BoardKind.IndoorUnitDOAS_STEP3;
            }
            // Units matched by IsKimukoh or IsHVRFIC return IndoorUnit right away. They skip the
            // product and type code exclusions below, and they skip the attribute poll that could
            // report an 8-pole board.
            if (unitInfo.IsKimukoh())
            {
                return BoardKind.IndoorUnit;
            }

            if (unitInfo.IsHVRFIC())
            {
                return BoardKind.IndoorUnit;
            }

            // MDSは「DipSW監視項目」なし
            if (unitInfo.IsMds())
            {
                // Checked before the code tables, so an MDS unit is Invalid whatever its product
                // or type code.
                return BoardKind.Invalid;
            }

            // 対象外の製品区分を先に確認
            switch (unitInfo.KisyuCode) {
                case 0x0C:
                case 0x51:
                case 0x52:
                case 0x70:
                case 0x71:
                case 0x72:
                case 0x73:
                case 0x74:
                case 0x75:
                case 0x78:
                    return BoardKind.Invalid;
            }

            // 対象外の型名コードを先に確認
            if (unitInfo.TypeCode < 0x40) {
                return BoardKind.Invalid;
            }

            // Type code 0x7F is reported as FU even though the unit arrived with the indoor
            // attribute code; 0x48, 0x49, 0x58 and 0x60 are excluded. Any other type code from
            // 0x40 up reaches the attribute poll.
            switch (unitInfo.TypeCode) {
                case 0x7F:
                    return BoardKind.FU;
                case 0x48:
                case 0x49:
                case 0x58:
                case 0x60:
                    return BoardKind.Invalid;
            }

            UnitAtrInfo unitAtrMon = new UnitAtrInfo();
            // MCode is preset to 0x00 so that, when the unit gives no reply, isEightPole sees a
            // value outside its ranges and the result falls back to IndoorUnit.
            unitAtrMon.MCode = 0x00;

            var session = MnetCommandsGenerator.UnitAtrMonReq(targetUnitAddress);
            var switchs = new CommandSet();
            switchs.Add(session);

            // The single request is wrapped in a CommandSet for MultiPolling; its reply is read
            // back at index 0, the position at which it was added.
            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // Only the first reply is parsed; with no reply, unitAtrMon keeps the preset MCode.
            if (results[0].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.UnitAtrMonRes(results[0].ResponseCommands[0], out unitAtrMon);
            }

            if (this.isEightPole(unitAtrMon.MCode))
            {
                return BoardKind.IndoorUnit8Pole;
            }

            return BoardKind.IndoorUnit;

        }

        /// <summary>
        /// 8極室内ユニット判定
        /// </summary>
        /// <param name="mCode">mコード</param>
        /// <returns>True:8極室内ユニット　False:上記以外</returns>
        private bool isEightPole(int mCode)
        {
            // True only for MCode 0xA1, 0xA2, 0xA5 or 0xA8; the one-value ranges make 0xA5 and
            // 0xA8 exact matches. For example 0xA2 gives true, while 0xA3, 0xA4 or the preset 0x00
            // give false.
            if (((0xA1 <= mCode) && (mCode <= 0xA2)) || ((0xA5 <= mCode) && (mCode <= 0xA5)) || ((0xA8 <= mCode) && (mCode <= 0xA8)))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// BCBS M-NET基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>引数の機器アドレスにバージョン監視コマンドを送信し、BCBS M-NET基板を取得する</remarks>
        private BoardKind GetBoardKind_BCBS(int targetUnitAddress)
        {
            var session = MnetCommandsGenerator.VersionMonReq(targetUnitAddress);
            var switchs = new CommandSet();
            switchs.Add(session);
            // Sent only for attribute 0x84 units that IsM01 did not report as M01.
            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // No reply, or a reply whose analyzer sets the flag to false, gives Invalid, so such a
            // unit counts as BCBS only when the version reply confirms it.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                MnetCommandsAnalyzer.VersionMonRes(results[0].ResponseCommands[0], out bool isNonMainBCBS);
                if ( isNonMainBCBS) {
                    return BoardKind.BCBS;
                }
            }
            return BoardKind.Invalid;
        }

        /// <summary>
        /// FU M-NET基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>型名コード＝(0x7F)の場合にFUと判定する</remarks>
        private BoardKind GetBoardKind_FV(int targetUnitAddress)
        {
            UnitAttribute unitInfo = this.MtNetPack.UnitAttributeInfo[targetUnitAddress];
            // Only the cached type code decides, with no command sent; for example type code 0x7E
            // under this attribute gives Invalid.
            if (unitInfo.TypeCode == 0x7F)
            {
                return BoardKind.FU;
            }
            return BoardKind.Invalid;
        }

        /// <summary>
        /// LC M-NET基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>型名コード＝(0x72)の場合にLCと判定する</remarks>
        private BoardKind GetBoardKind_LC(int targetUnitAddress)
        {
            UnitAttribute unitInfo = this.MtNetPack.UnitAttributeInfo[targetUnitAddress];
            // Only the cached type code decides, with no command sent; any type code other than
            // 0x72 gives Invalid.
            if (unitInfo.TypeCode == 0x72)
            {
                return BoardKind.LC;
            }
            return BoardKind.Invalid;
        }
        #endregion

        /// <summary>
        /// HBC/HY_M01基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>引数の機器アドレスからHBC/HY_M01基板を取得する</remarks>
        private BoardKind GetBoardKind_HBC(int targetUnitAddress)
        {
            // Decided from the cached attribute alone: a vertical HBC gives HY_M01, and every
            // other unit with these attribute codes gives HBC, never Invalid.
            if (this.MtNetPack.UnitAttributeInfo[targetUnitAddress].IsHbcVertical())
            {
                return BoardKind.HY_M01;
            }
            return BoardKind.HBC;
        }

        /// <summary>
        /// HYBRID_HBC基板種類の取得
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>取得結果</returns>
        /// <remarks>NEW-MEMORY DSW監視で判定できない場合はMEMORY DSW監視でCH11を判定する</remarks>
        private BoardKind GetBoardKind_HBC_HYBRID(int targetUnitAddress)
        {
            var findSession = MnetCommandsGenerator.NewMemoryDipSWMonReq(targetUnitAddress);
            // The NEW-MEMORY DSW request is addressed with targetUnitAddress itself rather than
            // with a session send address.
            var mnetres = this.MtNetPack.MonManager.Polling(findSession.RequestCommand, targetUnitAddress);
            // Only an analyzer result of 0 lets SameResponseAs look at the mode and code; a failed
            // parse, or a pair it does not know, leads to the MEMORY DSW fallback below.
            if (MnetCommandsAnalyzer.NewMemoryDipSWMonRes(mnetres, out int mode, out int co) == 0)
            {
                var result = SameResponseAs(mode, co);
                if (result != BoardKind.Invalid)
                {
                    return result;
                }
            }

            // Fallback exchange: MEMORY DSW yields CH11 only for step size 0x39 with code 0x30,
            // and Invalid otherwise, so a unit can cost two exchanges before Invalid is returned.
            this.GetMemoryDipSwitch(targetUnitAddress, out int stepSize, out int memoryCo);
            return GetBoardKind_CH_HBC(stepSize, memoryCo);
        }

        /// <summary>
        /// MAIN12_CH判定
        /// </summary>
        /// <param name="mode">モード</param>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        /// <remarks>NEW-MEMORY DSW監視結果からMAIN12_CHを判定する</remarks>
        private BoardKind SameResponseAs(int mode, int co)
        {
            // Starts as Invalid, so only the two exact pairs below change the result.
            var result = BoardKind.Invalid;

            switch (mode)
            {
                // Recognised pairs are mode 0x38 with code 0x30 and mode 0x39 with code 0x31. Mode
                // 0x39 with code 0x30 gives Invalid here, yet the same two numbers read as step
                // size and code in the MEMORY DSW fallback give CH11.
                case 0x38: if (co == 0x30) result = BoardKind.MAIN12_CH; break;
                case 0x39: if (co == 0x31) result = BoardKind.MAIN12_CH; break;
            }

            return result;
        }

        /// <summary>
        /// CH11判定
        /// </summary>
        /// <param name="mode">ステップサイズ</param>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        /// <remarks>MEMORY DSW監視結果からCH11 M-NET基板を取得する</remarks>
        private BoardKind GetBoardKind_CH_HBC(int mode, int co)
        {
            // Only step size 0x39 is examined here; the code test is left to GetBoardKind_CH11.
            if (mode == 0x39)
            {
                return GetBoardKind_CH11(co);
            }
            return BoardKind.Invalid;
        }

        /// <summary>
        /// CH11判定（対応コード）
        /// </summary>
        /// <param name="co">対応コード</param>
        /// <returns>判定結果</returns>
        private static BoardKind GetBoardKind_CH11(int co)
        {
            // Code 0x30 is the only value accepted; any other code under step size 0x39 gives
            // Invalid.
            if (co == 0x30)
            {
                return BoardKind.CH11;
            }
            return BoardKind.Invalid;
        }

        #region SBC M01
        /// <summary>
        /// M01判定
        /// </summary>
        /// <param name="targetUnitAddress">対象機の機器アドレス</param>
        /// <returns>True:M01　False:上記以外</returns>
        /// <remarks>IDコード監視コマンドの応答から判定する</remarks>
        private bool IsM01(int targetUnitAddress)
        {
            // Defaults to false, so a unit that gives no reply to the ID code request counts as
            // not M01, and GetBoardKind moves on to its BCBS checks.
            bool isM01 = false;
            var session = MnetCommandsGenerator.IDCodeMonReq(targetUnitAddress);
            var switchs = new CommandSet();
            switchs.Add(session);
            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // Only the first reply is parsed, and the analyzer decides the flag from it.
                MnetCommandsAnalyzer.IDCodeMonRes(results[0].ResponseCommands[0], out isM01);
            }
            return isM01;
        }
        #endregion

        #region スイッチ監視処理
        /// <summary>
        /// スイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">基板種別</param>
        /// <returns>スイッチ監視結果</returns>
        public MonitorDipSwitchModel SendDipSwitchMonitor(int adr, BoardKind board)
        {
            // The board kind comes from the caller and is not checked against the unit again.
            // Invalid, Unknown and any kind not listed return null, as do the helpers when the
            // unit gives no usable reply, so callers must test the result for null.
            switch (board)
            {
                // Every MAIN kind shares one helper, which sends two requests and passes the board
                // kind on to both analyzers.
                case BoardKind.MAIN04S:
                case BoardKind.MAIN02:
                case BoardKind.MAIN05:
                case BoardKind.MAIN06:
                case BoardKind.MAIN07:
                case BoardKind.MAIN08:
                case BoardKind.MAIN09:
                case BoardKind.MAIN10:
                case BoardKind.MAIN12:
                case BoardKind.MAIN13:
                    return SendDipSwitchMonitor_MAIN(adr, board);

                // Plain, 8-pole and DOAS indoor boards share one IC request, and the board kind
                // goes along to the analyzer. For IndoorUnitDOAS the CSV writer later prints the
                // separate DOAS model instead of this grid.
                case BoardKind.IndoorUnit:
                case BoardKind.IndoorUnit8Pole:
                case BoardKind.IndoorUnitDOAS:
                    return SendDipSwitchMonitor_INDOOR(adr, board);

                // DOAS step 3 uses the general switch request rather than the IC request used by
                // the other indoor kinds.
                case BoardKind.IndoorUnitDOAS_STEP3:
                    return SendDipSwitchMonitor_INDOOR_DOAS_STEP3(adr, board);
                // Only HBC reaches the hybrid-box helper; HY_M01, from the same attribute codes,
                // goes to the Hydro helper below.
                case BoardKind.HBC:
                    return SendDipSwitchMonitor_HB(adr, board);

                case BoardKind.BCBS:
                    return SendDipSwitchMonitor_BCBS(adr, board);

                // BU and AU share one request and one analyzer; the helper forces one cell of the
                // result to OFF after parsing.
                case BoardKind.BU:
                case BoardKind.AU:
                    return SendDipSwitchMonitor_AUBUDS(adr, board);

                case BoardKind.FU:
                    return SendDipSwitchMonitor_FU(adr, board);

                case BoardKind.LC:
                    return SendDipSwitchMonitor_LC(adr, board);
                // Both kinds send the same request, and the helper picks the parser by board kind.
                case BoardKind.CH11:
                case BoardKind.MAIN12_CH:
                    return SendDipSwitchMonitor_CHANGJIANG(adr, board);
                // Hydro_MAIN and HY_M01 share one request and one analyzer.
                case BoardKind.Hydro_MAIN:
                case BoardKind.HY_M01:
                    return SendDipSwitchMonitor_Hydro(adr, board);
                case BoardKind.SBC_M01:
                    return SendDipSwitchMonitor_SBC_M01(adr, board);
                default:
                    return null;

            }
        }
        #endregion

        #region SBC M01
        /// <summary>
        /// SBC＿M01スイッチ監視処理
        /// </summary>
        /// <param name="adr">機器アドレス</param>
        /// <param name="board">基板種別</param>
        /// <returns>スイッチ監視結果</returns>
        /// <remarks>引数の機器アドレス・基板種別からスイッチ監視処理を行う</remarks>
        private MonitorDipSwitchModel SendDipSwitchMonitor_SBC_M01(int adr, BoardKind board)
        {
            // SBC M01用スイッチ監視コマンド送信
            var response = MtNetPack.MonManager.Polling(MnetSendCommands.SwitchMon, adr);

            // 監視結果保持用
            var mdsMonitor = new MonitorDipSwitchModel(board)
            {
                MonitorDateTime = DateTime.Now
            };

            // スイッチ監視結果取得
            var result = MnetCommandsAnalyzer.DipSwitchSBC_M01MonRes(response, ref mdsMonitor.SwitchValue);
            // The analyzer fills the model's SwitchValue through ref, which C# allows only because
            // SwitchValue is a field rather than a property. A non-zero result discards the partly
            // filled model and returns null. MonitorDateTime was set when the model was created,
            // just after the reply arrived.
            if (result != 0)
            {
                return null;
            }

            // 監視結果格納
            return mdsMonitor;
        }
        #endregion

        #region ハイドロ
        /// <summary>
        /// ハイドロ用ユニットスイッチ監視処理
        /// </summary>
        /// <param name="adr">機器アドレス</param>
        /// <param name="board">基板種別</param>
        /// <returns>スイッチ監視結果</returns>
        /// <remarks>引数の機器アドレス・基板種別からスイッチ監視処理を行う</remarks>
        private MonitorDipSwitchModel SendDipSwitchMonitor_Hydro(int adr, BoardKind board)
        {
            // ハイドロ用スイッチ送信
            var response = MtNetPack.MonManager.Polling(MnetSendCommands.SwitchMon, adr);

            // 監視結果保持用
            var mdsMonitor = new MonitorDipSwitchModel(board)
            {
                MonitorDateTime = DateTime.Now
            };

            // スイッチ監視結果取得
            var result = MnetCommandsAnalyzer.DipSwitchHydroMonRes(response, ref mdsMonitor.SwitchValue);
            // Same pattern as the SBC M01 helper: the fixed SwitchMon command is sent with
            // Polling, the reply text is parsed, any non-zero analyzer result gives null, and the
            // timestamp dates from creation of the model.
            if (result != 0)
            {
                return null;
            }

            // 監視結果格納
            return mdsMonitor;
        }
        #endregion

        #region 室内ユニット監視
        /// <summary>
        /// MAIN基板スイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">MAIN基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_MAIN(int adr, BoardKind board)
        {
            // MAIN用スイッチ監視コマンド送信
            var session1 = MnetCommandsGenerator.DipSwitch1MonReq(adr);
            var session2 = MnetCommandsGenerator.DipSwitch2MonReq(adr);
            var switchs = new CommandSet();
            switchs.Add(session1);
            switchs.Add(session2);

            // Both requests travel in one CommandSet, and the replies are read back by the order
            // in which they were added: index 0 for DipSwitch1 and index 1 for DipSwitch2.
            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // Both replies must be present; if either is missing the method returns null without
            // parsing anything.
            if (results.Commands[0].ResponseCommands.Count > 0 && results.Commands[1].ResponseCommands.Count > 0)
            { 
                // 応答確認
                var result1 = MnetCommandsAnalyzer.CheckResponse(results.Commands[0].ResponseCommands[0]);
                var result2 = MnetCommandsAnalyzer.CheckResponse(results.Commands[1].ResponseCommands[0]);

                // One CheckResponse result of 0 from either reply is enough to build the model.
                if ( result1 ==  0 || result2 == 0)
                {
                    var mdsMonitor = new MonitorDipSwitchModel(board);

                    // スイッチ監視結果取得
                    MnetCommandsAnalyzer.DipSwitch1MonRes(results[0].ResponseCommands[0], board, ref mdsMonitor.SwitchValue);
                    // Both replies are parsed into the same SwitchValue array, the second parse
                    // running after the first.
                    MnetCommandsAnalyzer.DipSwitch2MonRes(results[1].ResponseCommands[0], board, ref mdsMonitor.SwitchValue);
                    // The timestamp is taken after both parses, unlike the SBC M01 and Hydro
                    // helpers, which set it when the model is created.
                    mdsMonitor.MonitorDateTime = DateTime.Now;

                    // 監視結果格納
                    return mdsMonitor;
                }
            }
            return null;
        }
        #endregion

        #region 室内ユニット（IC）監視
        /// <summary>
        /// 室内ユニット（IC）スイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">IC基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_INDOOR(int adr, BoardKind board)
        {
            // IC用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.DipSwitchICMonReq(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // No reply gives null; unlike the MAIN helper, no CheckResponse test is made, so any
            // first reply is handed to the analyzer.
            if (results.Commands[0].ResponseCommands.Count == 0)
            {
                return null;
            }

            // スイッチ監視結果取得
            var mdsMonitor = new MonitorDipSwitchModel(board);
            // The board kind is passed so one analyzer serves the plain, 8-pole and DOAS indoor
            // kinds.
            MnetCommandsAnalyzer.DipSwitchICMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue, board);
            mdsMonitor.MonitorDateTime = DateTime.Now;

            // 監視結果格納
            return mdsMonitor;
        }
        #endregion

        #region 室内ユニット(DOAS_STEP3判別用)
        /// <summary>
        /// 室内ユニットスイッチ監視(DOAS_STEP3用)
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_INDOOR_DOAS_STEP3(int adr, BoardKind board)
        {
            // DOAS_STEP３用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // No reply gives null; otherwise the first reply goes to the step 3 analyzer.
            if (results.Commands[0].ResponseCommands.Count == 0 )
            {
                return null;
            }

            // スイッチ監視結果取得
            var mdsMonitor = new MonitorDipSwitchModel(board);
            // OutputText prints the DOAS model, not this grid, for IndoorUnitDOAS_STEP3, so this
            // array does not reach the CSV for that kind.
            MnetCommandsAnalyzer.DipSwitchDOAS_STEP3MonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue);
            mdsMonitor.MonitorDateTime = DateTime.Now;

            // 監視結果格納
            return mdsMonitor;
        }
        #endregion

        #region ハイブリッドBOX
        /// <summary>
        /// ハイブリッドBOXスイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">HB基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_HB(int adr, BoardKind board)
        {
            // HB用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.DipSwitchHBMonReq(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // Any reply is parsed and timestamped; no reply gives null.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // スイッチ監視結果取得
                var mdsMonitor = new MonitorDipSwitchModel(board);
                MnetCommandsAnalyzer.DipSwitchHBMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue);
                mdsMonitor.MonitorDateTime = DateTime.Now;

                // 監視結果格納
                return mdsMonitor;
            }
            return null;
        }
        #endregion

        #region BCBS
        /// <summary>
        /// BCBSスイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">BCBS基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_BCBS(int adr, BoardKind board)
        {
            // BCBS用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.DipSwitchBCBSMonReq(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // スイッチ監視結果取得
                var mdsMonitor = new MonitorDipSwitchModel(board);
                // The board kind goes to the analyzer together with the reply, as in the IC and
                // AU/BU paths.
                MnetCommandsAnalyzer.DipSwitchBCBSMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue, board);
                mdsMonitor.MonitorDateTime = DateTime.Now;

                // 監視結果格納
                return mdsMonitor;
            }
            return null;

        }
        #endregion

        #region AU/BU/DS
        /// <summary>
        /// AU/BU/DSスイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_AUBUDS(int adr, BoardKind board)
        {
            // AU/BU/DS用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.DipSwitchAUBUMonReq(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // Any reply is parsed; no reply gives null.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // スイッチ監視結果取得
                var mdsMonitor = new MonitorDipSwitchModel(board);
                MnetCommandsAnalyzer.DipSwitchAUBUMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue, board);
                // Set after parsing, so this cell is OFF whatever the reply contains. In the
                // analysis model for the same boards, the fifth SW5 knob is the entry added
                // outside the loop with byte 65535.
                mdsMonitor.SwitchValue[4, 4] = false;
                mdsMonitor.MonitorDateTime = DateTime.Now;

                // 監視結果格納
                return mdsMonitor;
            }
            return null;
        }
        #endregion

        #region FU
        /// <summary>
        /// FUスイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_FU(int adr, BoardKind board)
        {
            // FU用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // The model is returned whenever a reply exists. The analyzer also yields a display
            // model, which is attached with SetCustomDisplay after the timestamp is set.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // スイッチ監視結果取得
                var mdsMonitor = new MonitorDipSwitchModel(board);
                DipSwitchBoardDisplayModel mdsBoardModel;
                // The analyzer's return value is not used here, whereas
                // GetDipSwitchMonitorCommand_FU returns early when the same analyzer returns
                // false.
                MnetCommandsAnalyzer.DipSwitchFUMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue, out mdsBoardModel);
                mdsMonitor.MonitorDateTime = DateTime.Now;
                mdsMonitor.SetCustomDisplay(mdsBoardModel);

                // 監視結果格納
                return mdsMonitor;
            }
            return null;
        }
        #endregion

        #region LC
        /// <summary>
        /// LCスイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_LC(int adr, BoardKind board)
        {
            // LC用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // Same shape as the FU helper, with the LC analyzer supplying both the switch values
            // and the display model.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // スイッチ監視結果取得
                var mdsMonitor = new MonitorDipSwitchModel(board);
                DipSwitchBoardDisplayModel mdsBoardModel;
                // The analyzer's return value is not used here, whereas
                // GetDipSwitchMonitorCommand_LC returns early when it is false.
                MnetCommandsAnalyzer.DipSwitchLCMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue, out mdsBoardModel);
                mdsMonitor.MonitorDateTime = DateTime.Now;
                mdsMonitor.SetCustomDisplay(mdsBoardModel);

                // 監視結果格納
                return mdsMonitor;
            }
            return null;
        }
        #endregion

        #region CH11〈CHANGJIANG〉
        /// <summary>
        /// CH〈CHANGJIANG〉スイッチ監視処理
        /// </summary>
        /// <param name="adr">監視対象の機器アドレス</param>
        /// <param name="board">CH基板種別</param>
        private MonitorDipSwitchModel SendDipSwitchMonitor_CHANGJIANG(int adr, BoardKind board)
        {
            // CH用スイッチ監視コマンド送信
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);
            // No reply gives null before the parser is chosen.
            if (results.Commands[0].ResponseCommands.Count == 0)
            {
                return null;
            }

            // スイッチ監視結果取得
            var mdsMonitor = new MonitorDipSwitchModel(board);
            // MAIN12_CH replies go to the new chiller parser, and CH11, the only other kind routed
            // here, goes to the older parser.
            if (board == BoardKind.MAIN12_CH)
            {
                MnetCommandsAnalyzer.DipSwitchNewChillerMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue);
            }
            else
            {
                MnetCommandsAnalyzer.DipSwitchChillerMonRes(results[0].ResponseCommands[0], ref mdsMonitor.SwitchValue);
            }
            mdsMonitor.MonitorDateTime = DateTime.Now;

            // 監視結果格納
            return mdsMonitor;
        }
        #endregion

        /// <summary>
        /// スイッチ監視実行時のコマンド送受信結果取得処理
        /// </summary>
        /// <param name="adr">機器アドレス</param>
        /// <param name="boardTypeName">基板種別名</param>
        /// <param name="txCmd">送信コマンド</param>
        /// <param name="rxCmd">受信コマンド</param>
        /// <param name="anaDataList">解析結果</param>
        public void GetDipSwitchMonitorCommand(int adr, out string boardTypeName, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            // All three out parameters get empty lists first. C# requires them to be assigned on
            // every path, and the switch below has no default case, so kinds it does not list,
            // including Invalid, come back empty.
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();

            // Detection runs again here, with every exchange GetBoardKind may make, so the board
            // kind is not taken from the caller.
            BoardKind board = this.GetBoardKind(adr);
            // The name is set even for Invalid, before the switch decides whether any lists are
            // filled.
            boardTypeName = board.BoardKindToString();

            // Each case replaces the three lists with fresh ones from its helper; the lists made
            // above are then dropped.
            switch (board)
            {
                case BoardKind.MAIN04S:
                case BoardKind.MAIN02:
                case BoardKind.MAIN05:
                case BoardKind.MAIN06:
                case BoardKind.MAIN07:
                case BoardKind.MAIN08:
                case BoardKind.MAIN09:
                case BoardKind.MAIN10:
                case BoardKind.MAIN12:
                case BoardKind.MAIN13:
                    GetDipSwitchMonitorCommand_MAIN(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;

                case BoardKind.IndoorUnit:
                case BoardKind.IndoorUnit8Pole:
                case BoardKind.IndoorUnitDOAS:
                    GetDipSwitchMonitorCommand_INDOOR(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
                case BoardKind.IndoorUnitDOAS_STEP3:
                    GetDipSwitchMonitorCommand_INDOOR_DOAS_STEP3(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
                case BoardKind.HBC:
                    GetDipSwitchMonitorCommand_HB(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;

                case BoardKind.BCBS:
                    GetDipSwitchMonitorCommand_BCBS(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;

                case BoardKind.BU:
                case BoardKind.AU:
                    GetDipSwitchMonitorCommand_AUBUDS(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;

                case BoardKind.FU:
                    GetDipSwitchMonitorCommand_FU(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;

                case BoardKind.LC:
                    GetDipSwitchMonitorCommand_LC(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
                case BoardKind.CH11:
                case BoardKind.MAIN12_CH:
                    GetDipSwitchMonitorCommand_CHANGJIANG(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
                case BoardKind.Hydro_MAIN:
                case BoardKind.HY_M01:
                    GetDipSwitchMonitorCommand_Hydro(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
                case BoardKind.SBC_M01:
                    GetDipSwitchMonitorCommand_SBC_M01(adr, board, out txCmd, out rxCmd, out anaDataList);
                    break;
            }
        }

        /// <summary>
        /// スイッチ監視時のMAIN基板のコマンド送受信結果取得
        /// </summary>
        /// <param name="adr">機器アドレス</param>
        /// <param name="bk">基板種別</param>
        /// <param name="txCmd">送信コマンド</param>
        /// <param name="rxCmd">受信コマンド</param>
        /// <param name="anaDataList">解析結果</param>
        private void GetDipSwitchMonitorCommand_MAIN(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // MAIN用スイッチ監視コマンド取得
            var session1 = MnetCommandsGenerator.DipSwitch1MonReq(adr);
            var session2 = MnetCommandsGenerator.DipSwitch2MonReq(adr);
            txCmd.Add(session1.RequestCommand);
            txCmd.Add(session2.RequestCommand);

            // The expected reply is built from each request's own text: ChangeRxAdr keeps the
            // first two characters, raises the next hex pair by 0x80 and appends characters 4 and
            // 5 of that request followed by a newline.
            rxCmd.Add(this.ChangeRxAdr(session1.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));
            rxCmd.Add(this.ChangeRxAdr(session2.RequestCommand, txCmd[1].Substring(4, 2) + EnvironmentEx.NewLine));

            // 解析モデル（1コマンド目）生成
            anaData = new List<DipSwitchMonitorAnalyzeModel>();
            // MAIN02, MAIN05, MAIN06 and Unknown share the wider layout, with SW4, SW6, SW7 and
            // SW8 in the first reply; the other MAIN kinds get only SW4 and SW7 there.
            if (bk == BoardKind.MAIN02 || bk == BoardKind.Unknown || bk == BoardKind.MAIN05 || bk == BoardKind.MAIN06)
            {
                // SW4
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                // The knob count comes from GetSwitchCount for this board kind, so the loop length
                // varies by kind. Each entry holds the caption, the one-based knob number, a byte
                // position and a bit.
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
                {
                    // Knobs 1 to 8 occupy bits 0 to 7 of byte 4, and later knobs restart at bit 0
                    // of byte 3; for example knobIndex 9, the tenth knob, maps to byte 3, bit 1.
                    var byte6 = knobIndex < 8 ? 4 : 3;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW6
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
                {
                    // Same split as SW4, two bytes higher: knobs 1 to 8 in byte 8, then byte 7
                    // from bit 0.
                    var byte6 = knobIndex < 8 ? 8 : 7;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW7
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW7);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW7, bk); knobIndex++)
                {
                    // Bytes 10 and 9, so in the wider layout SW4, SW6 and SW7 take the byte pairs
                    // 4/3, 8/7 and 10/9.
                    var byte6 = knobIndex < 8 ? 10 : 9;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW8
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW8);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW8, bk); knobIndex++)
                {
                    // SW8 has no split: the bit is the knob index itself within byte 12.
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 12, knobIndex));
                }
            }
            else
            {
                // SW4
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
                {
                    // The same SW4 mapping as the wider layout, bytes 4 then 3.
                    var byte6 = knobIndex < 8 ? 4 : 3;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW7
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW7);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW7, bk); knobIndex++)
                {
                    // In this layout SW7 moves down to bytes 8 and 7, the pair that SW6 uses in
                    // the wider layout.
                    var byte6 = knobIndex < 8 ? 8 : 7;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }
            }
            // ToList stores a copy, so the Clear on the next line empties only the working list
            // and not the entry just added to anaDataList. Without the copy, the first reply's
            // analysis would end up empty.
            anaDataList.Add(anaData.ToList());
            anaData.Clear();

            // 解析モデル（2コマンド目）生成
            if (bk == BoardKind.MAIN02 || bk == BoardKind.Unknown || bk == BoardKind.MAIN05 || bk == BoardKind.MAIN06)
            {
                // SW1
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 5 : 4;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW2
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 7 : 6;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }


                // SW3
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 9 : 8;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW4
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
                {
                    // SW4 appears in both replies of the wider layout, in bytes 4/3 for the first
                    // and 11/10 for the second, so its knobs are listed once in each analysis
                    // list.
                    var byte6 = knobIndex < 8 ? 11 : 10;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW5
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
                {
                    // SW5 uses bytes 14 and 13, skipping byte 12, which holds SW8 in the first
                    // reply.
                    var byte6 = knobIndex < 8 ? 14 : 13;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }
            }
            else
            {
                // SW5
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                // Narrower layout for the second reply: only SW5 in bytes 14/13 and SW6 in bytes
                // 11/10.
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 14 : 13;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW6
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 11 : 10;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }
            }

            // The final list is copied too, matching how the first one was stored.
            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時の室内ユニット(IC)のコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_INDOOR(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // 室内ユニットスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.DipSwitchICMonReq(adr);
            txCmd.Add(session.RequestCommand);
            // Here the address pair is appended without a newline, so the expected reply text ends
            // with those two characters.
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2)));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();
            // DOAS boards get a layout of their own. Later knobs move to the next higher byte, for
            // example SW1 uses byte 4 and then byte 5, the reverse of the MAIN layout.
            if (bk == BoardKind.IndoorUnitDOAS)
            {
                // SW1
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 4 : 5;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW2
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                {
                    // SW2 has no split: the bit equals the knob index within byte 6.
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 6, knobIndex));
                }

                // SW3
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 7 : 8;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW4
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                // SW4 is placed knob by knob: knobs 1 to 3 in bits 0 to 2 of byte 9, knobs 4 and 5
                // in bits 4 and 5 with bit 3 skipped, and knobs 6 to 10 spread over bytes 8, 10
                // and 3.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 9, 0));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 2, 9, 1));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 3, 9, 2));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 4, 9, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 5, 9, 5));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 6, 8, 3));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 7, 10, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 8, 10, 5));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 9, 8, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 10, 3, 7));
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                // SW5 has one knob, at byte 10, bit 2.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 10, 2));
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SWA);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SWA, bk); knobIndex++)
                {
                    // SWA knobs start at bit 6 of byte 10, so a count of 2 fills bits 6 and 7.
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 10, knobIndex + 6));
                }
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SWC);
                // SWC has one knob, at byte 10, bit 3, between the SW5 bit and the SW4 bits in the
                // same byte.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 10, 3));
            }
            else
            {
                // SW1
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 4 : 5;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW2
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                {
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 6, knobIndex));
                }

                // SW3
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
                {
                    // Plain indoor boards keep the eight-then-next-byte split. The other kind
                    // reaching this branch, IndoorUnit8Pole, gets the packed mapping below.
                    if (bk == BoardKind.IndoorUnit)
                    {
                        var byte6 = knobIndex < 8 ? 7 : 8;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                    else
                    {
                        // For 8-pole boards only six knobs sit in byte 7, with gaps. knobIndex 0
                        // maps to bit 0, 1 to 3 shift up one to bits 2 to 4, and 4 and 5 shift up
                        // two to bits 6 and 7, leaving bits 1 and 5 unused. knobIndex 6 and later
                        // start again at bit 0 of byte 8.
                        var byte6 = knobIndex < 6 ? 7 : 8;
                        var bitNum = knobIndex < 6 ? knobIndex : (knobIndex - 6);
                        if (byte6 == 7)
                        {
                            if (knobIndex >= 4)
                            {
                                bitNum += 2;
                            }
                            else if (knobIndex >= 1)
                            {
                                ++bitNum;
                            }
                        }
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }

                // SW4
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                // Outside DOAS, SW4 keeps only its first five knobs. The positions DOAS calls SW4
                // knobs 6 to 9 appear below as SW7 knobs 1 to 4: byte 8 bit 3, byte 10 bits 4 and
                // 5, and byte 8 bit 4.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 9, 0));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 2, 9, 1));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 3, 9, 2));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 4, 9, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 5, 9, 5));
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW7);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 8, 3));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 2, 10, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 3, 10, 5));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 4, 8, 4));
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW8);
                // SW8 and SWIC are placed knob by knob across bytes 3, 8 and 10. Byte 3 bit 7,
                // which DOAS labels SW4 knob 10, is SWIC knob 1 here.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 3, 4));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 2, 10, 7));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 3, 10, 6));
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SWIC);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 1, 3, 7));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 2, 3, 5));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 3, 8, 6));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 4, 8, 7));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 5, 10, 2));
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 6, 10, 3));
            }

            // One request gives one analysis list, matching the single entries in txCmd and rxCmd.
            anaDataList.Add(anaData.ToList());
        }

        #region 室内ユニット（DOAS_STEP3）
        /// <summary>
        /// スイッチ監視時の室内ユニット（DOAS_STEP3）のコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_INDOOR_DOAS_STEP3(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;


            // 室内ユニットスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            txCmd.Add(session.RequestCommand);
            // Built from the general switch request, with a newline after the address pair, as the
            // MAIN helper does.
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();
            // SW1
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
            {
                // Each of SW1 to SW4 has a byte of its own, bytes 3 to 6 in order, with the bit
                // equal to the knob index and no split.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 3, knobIndex));
            }
            // SW2
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 4, knobIndex));
            }
            // SW3
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 5, knobIndex));
            }
            // SW4
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 6, knobIndex));
            }

            anaDataList.Add(anaData.ToList());
        }
        #endregion

        /// <summary>
        /// スイッチ監視時のハイブリッドBOXのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_HB(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // ハイブリッドBOXスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.DipSwitchHBMonReq(adr);
            txCmd.Add(session.RequestCommand);
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();

            // SW3
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
            {
                // SW3 uses bytes 4 then 3, SW4 bytes 6 then 5, and SW5 has no split in byte 8.
                var byte6 = knobIndex < 8 ? 4 : 3;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW4
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 6 : 5;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW5
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 8, knobIndex));
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時のBCBSのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_BCBS(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // BCBS用スイッチ監視コマンド取得
            var session = MnetCommandsGenerator.DipSwitchBCBSMonReq(adr);
            txCmd.Add(session.RequestCommand);
            // As in the indoor helper, no newline follows the address pair in the expected reply.
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2)));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();

            // SW4
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
            {
                // SW4, SW5 and SW6 each take one byte, 5, 6 and 7, with the bit equal to the knob
                // index and no split.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 5, knobIndex));
            }

            // SW5
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 6, knobIndex));
            }

            // SW6
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 7, knobIndex));
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時のAU/BU/DSのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_AUBUDS(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // AU/BU/DSスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.DipSwitchAUBUMonReq(adr);
            txCmd.Add(session.RequestCommand);
            // Again no newline follows the address pair here.
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2)));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();

            // SW1
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
            {
                // Knobs past the eighth all go to byte 10 with per-switch offsets: for knobIndex
                // 8, SW1 gives bit 0, SW2 bit 2, SW3 bit 4 and SW4 bit 6. Byte 10 is therefore
                // shared, two bits per switch, when each has ten knobs.
                var byte6 = knobIndex < 8 ? 6 : 10;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW2
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 7 : 10;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 6);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW3
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 8 : 10;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 4);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW4
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 9 : 10;
                var bitNum = knobIndex < 8 ? knobIndex : knobIndex - 2;
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW5
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
            // The loop stops one short of the SW5 count and places those knobs from bit 4 of byte
            // 4; with a count of 5, knobs 1 to 4 take bits 4 to 7.
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk) - 1; knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 4, 4 + knobIndex));
            }
            // The fifth SW5 knob is added by hand with byte 65535 and bit 0, outside the byte 4
            // pattern used by the loop.
            anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, 5, 65535, 0));

            // SWT
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SWT);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SWT, bk); knobIndex++)
            {
                // SWT knobs sit in byte 5 from bit 5 up.
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 5, knobIndex + 5));
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時のFUのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_FU(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // FUスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);

            var switchs = new CommandSet();
            switchs.Add(session);

            // Unlike most helpers here, FU sends its switch request, because the reply decides
            // which switches are listed.
            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // No reply leaves all three lists empty, txCmd included.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // A local 15 by 10 array takes the analyzer's switch values and is then dropped;
                // only the display model from the same call is used below.
                bool[,] switchValue = new bool[15, 10];

                // 応答電文を解析して、失敗した場合は処理を終了する
                DipSwitchBoardDisplayModel switchDisplay;
                // On a false result the method returns before txCmd or rxCmd is filled, so a
                // failed parse also gives three empty lists.
                if (!MnetCommandsAnalyzer.DipSwitchFUMonRes(results[0].ResponseCommands[0], ref switchValue, out switchDisplay))
                {
                    return;
                }

                // 送受信結果格納
                txCmd.Add(session.RequestCommand);
                rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

                // 解析モデル（SW1～SW6、JP）生成
                anaData = new List<DipSwitchMonitorAnalyzeModel>();
                // A missing display entry counts as enabled through ?? true, so SW1 to SW6 are
                // listed unless the display model explicitly disables them.
                if (switchDisplay[SwitchKind.SW1]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
                    {
                        // The same mapping as the AU/BU helper: later knobs of SW1 to SW4 share
                        // byte 10, at bits 0, 2, 4 and 6 for knobIndex 8.
                        var byte6 = knobIndex < 8 ? 6 : 10;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW2]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                    {
                        var byte6 = knobIndex < 8 ? 7 : 10;
                        var bitNum = knobIndex < 8 ? knobIndex : knobIndex - 6;
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW3]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
                    {
                        var byte6 = knobIndex < 8 ? 8 : 10;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 4);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW4]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
                    {
                        var byte6 = knobIndex < 8 ? 9 : 10;
                        var bitNum = knobIndex < 8 ? knobIndex : knobIndex - 2;
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW5]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
                    {
                        // Later SW5 knobs go to byte 4 from bit 4, so knobIndex 8 maps to byte 4,
                        // bit 4; SW6 then takes byte 4 from bit 6.
                        var byte6 = knobIndex < 8 ? 5 : 4;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 4);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW6]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
                    {
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 4, knobIndex + 6));
                    }
                }
                // JP is the reverse case: ?? false leaves it out unless an entry exists and is
                // enabled.
                if (switchDisplay[SwitchKind.JP]?.Enable ?? false)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.JP);
                    // The entry is known to exist here, and its Knob value, not GetSwitchCount,
                    // sets how many JP knobs are listed, all in byte 11.
                    for (int knobIndex = 0; knobIndex < switchDisplay[SwitchKind.JP].Knob; knobIndex++)
                    {
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 11, knobIndex));
                    }
                }

                anaDataList.Add(anaData.ToList());
            }
        }

        /// <summary>
        /// スイッチ監視時のLCのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_LC(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // LCスイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            var switchs = new CommandSet();
            switchs.Add(session);

            var results = this.MtNetPack.MonManager.MultiPolling(switchs);

            // As with FU, the request is sent and an empty or unparsed reply leaves all three
            // lists empty.
            if (results.Commands[0].ResponseCommands.Count > 0)
            {
                // Scratch array for the ref parameter; only the display model from the analyzer is
                // used afterwards.
                bool[,] switchValue = new bool[15, 10];

                // 応答電文を解析して、失敗した場合は処理を終了する
                DipSwitchBoardDisplayModel switchDisplay;
                if (!MnetCommandsAnalyzer.DipSwitchLCMonRes(results[0].ResponseCommands[0], ref switchValue, out switchDisplay))
                {
                    return;
                }

                // 送受信結果格納
                txCmd.Add(session.RequestCommand);
                rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

                // 解析モデル（SW2、SW5～SW7、JP）生成
                anaData = new List<DipSwitchMonitorAnalyzeModel>();
                // Missing entries count as enabled for SW2, SW5, SW6 and SW7; JP needs an enabled
                // entry.
                if (switchDisplay[SwitchKind.SW2]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                    {
                        // Later knobs of SW2, SW5 and SW7 share byte 7: knobIndex 8 maps to bit 0
                        // for SW2, bit 2 for SW5 and bit 4 for SW7.
                        var byte6 = knobIndex < 8 ? 4 : 7;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW5]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
                    {
                        var byte6 = knobIndex < 8 ? 5 : 7;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 6);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.SW6]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
                    {
                        // SW6 has no split, with the bit equal to the knob index in byte 8.
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 8, knobIndex));
                    }
                }
                if (switchDisplay[SwitchKind.SW7]?.Enable ?? true)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW7);
                    for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW7, bk); knobIndex++)
                    {
                        var byte6 = knobIndex < 8 ? 6 : 7;
                        var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 4);
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                    }
                }
                if (switchDisplay[SwitchKind.JP]?.Enable ?? false)
                {
                    var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.JP);
                    // The JP knob count comes from the display entry, with each knob in byte 9.
                    for (int knobIndex = 0; knobIndex < switchDisplay[SwitchKind.JP].Knob; knobIndex++)
                    {
                        anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 9, knobIndex));
                    }
                }

                anaDataList.Add(anaData.ToList());
            }
        }

        /// <summary>
        /// スイッチ監視時のCH〈CHANGJIANG〉のコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_CHANGJIANG(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // CHANGJIANG用スイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            txCmd.Add(session.RequestCommand);
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();
            // MAIN12_CH lists SW4 to SW7 and CH11 lists SW1 to SW3. Both use ascending byte pairs,
            // lower byte first: 3/4, 5/6, 7/8 and, for MAIN12_CH, 9/10.
            if (bk == BoardKind.MAIN12_CH)
            {
                // SW4
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 3 : 4;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW5
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW5);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW5, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 5 : 6;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW6
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW6);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW6, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 7 : 8;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW7
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW7);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW7, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 9 : 10;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }
            }
            else
            {
                // SW1
                var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 3 : 4;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW2
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 5 : 6;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }

                // SW3
                caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
                for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
                {
                    var byte6 = knobIndex < 8 ? 7 : 8;
                    var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                    anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
                }
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時のハイドロ用ユニットのコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_Hydro(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // ハイドロ用スイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            txCmd.Add(session.RequestCommand);
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();

            // SW1
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
            {
                // SW1 uses bytes 4 then 3, SW2 bytes 6 then 5, and SW11 has no split in byte 8.
                var byte6 = knobIndex < 8 ? 4 : 3;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW2
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 6 : 5;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW11
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW11);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW11, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 8, knobIndex));
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// スイッチ監視時のSBC M01のコマンド送受信結果取得
        /// </summary>
        private void GetDipSwitchMonitorCommand_SBC_M01(int adr, BoardKind bk, out List<string> txCmd, out List<string> rxCmd, out List<List<DipSwitchMonitorAnalyzeModel>> anaDataList)
        {
            txCmd = new List<string>();
            rxCmd = new List<string>();
            anaDataList = new List<List<DipSwitchMonitorAnalyzeModel>>();
            List<DipSwitchMonitorAnalyzeModel> anaData = null;

            // SBC M01用スイッチ監視コマンド取得
            var session = MnetCommandsGenerator.SwitchMonitor(adr);
            txCmd.Add(session.RequestCommand);
            rxCmd.Add(this.ChangeRxAdr(session.RequestCommand, txCmd[0].Substring(4, 2) + EnvironmentEx.NewLine));

            anaData = new List<DipSwitchMonitorAnalyzeModel>();

            // SW1
            var caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW1);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW1, bk); knobIndex++)
            {
                // SW1 uses bytes 5 then 4 and SW2 bytes 7 then 6, while SW3 and SW4 each take a
                // single byte, 8 and 9.
                var byte6 = knobIndex < 8 ? 5 : 4;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW2
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW2);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW2, bk); knobIndex++)
            {
                var byte6 = knobIndex < 8 ? 7 : 6;
                var bitNum = knobIndex < 8 ? knobIndex : (knobIndex - 8);
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, byte6, bitNum));
            }

            // SW3
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW3);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW3, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 8, knobIndex));
            }

            // SW4
            caption = MonitorDipSwitchModel.GetSwitchCaption(SwitchKind.SW4);
            for (int knobIndex = 0; knobIndex < MonitorDipSwitchModel.GetSwitchCount(SwitchKind.SW4, bk); knobIndex++)
            {
                anaData.Add(new DipSwitchMonitorAnalyzeModel(caption, knobIndex + 1, 9, knobIndex));
            }

            anaDataList.Add(anaData.ToList());
        }

        /// <summary>
        /// 送信Command文字列から受信Command文字列を作成する
        /// </summary>
        /// <param name="SendStr">置き換え用基本送信Command</param>
        /// <param name="NewAdr">置き換え局コード</param>
        private string ChangeRxAdr(string SendStr,  string NewAdr)
        {
            // SendStr needs at least four characters, with a hex pair at positions 2 and 3, or
            // Substring or Convert.ToInt32 throws. For example a pair of "12" becomes 0x12 + 0x80
            // = 0x92, written "92"; a pair of "85" gives 0x105, written as three digits "105".
            var Bit2 = (Convert.ToInt32(SendStr.Substring(2, 2), 16) + 0x80).ToString("X2");
            // The result is the first two characters, the raised pair and NewAdr, joined by single
            // spaces. NewAdr is passed through unchanged, including any newline the caller
            // appended.
            return string.Format("{0} {1} {2}", SendStr.Substring(0, 2), Bit2, NewAdr);
        }


        /// <summary>
        /// 出力用テキスト取得処理
        /// </summary>
        /// <param name="unitAddr">機器アドレス</param>
        /// <param name="unitInfo">機器情報</param>
        /// <param name="boardName">基板名</param>
        /// <param name="monitorModel">スイッチ監視情報(通常)</param>
        /// <param name="monitorDOASModel">スイッチ監視情報(DOAS)</param>
        /// <returns>ファイルパス</returns>
        public string OutputText(int unitAddr, UnitAttribute unitInfo, string boardName, MonitorDipSwitchModel monitorModel, MonitorDOASDipSwitchModel monitorDOASModel)
        {
            // Writes under MntFile.DataDirectory with no monitor time, so the file name carries
            // the current time only.
            return this.OutputText(unitAddr, unitInfo, boardName, monitorModel, monitorDOASModel, MntFile.DataDirectory);
        }

        /// <summary>
        /// 出力用テキスト取得処理
        /// </summary>
        /// <param name="unitAddr">機器アドレス</param>
        /// <param name="unitInfo">機器情報</param>
        /// <param name="boardName">基板名</param>
        /// <param name="monitorModel">スイッチ監視情報(通常)</param>
        /// <param name="monitorDOASModel">スイッチ監視情報(DOAS)</param>
        /// <param name="outDirectory">出力先フォルダ</param>
        /// <param name="monitorDateTime">監視日時</param>
        /// <returns>ファイルパス</returns>
        public string OutputText(int unitAddr, UnitAttribute unitInfo, string boardName, MonitorDipSwitchModel monitorModel, MonitorDOASDipSwitchModel monitorDOASModel, string outDirectory, DateTime? monitorDateTime = null)
        {
            // 出力ファイル名作成
            string fileName = null;
            // Without monitorDateTime the name holds only the current time in
            // Def_Time.ONLY_DATETIME format, and unitAddr does not appear in it.
            if (!monitorDateTime.HasValue)
            {
                fileName = string.Format(FILENAME_CSV, DateTime.Now.ToString(Def_Time.ONLY_DATETIME));
            }
            else
            {
                // With a monitor time, the address formatted with
                // FORMAT_STRING_2KETA_ZERO_PADDING, an underscore and that time fill the {0} slot
                // of FILENAME_CSV.
                fileName = string.Format(FILENAME_CSV, unitAddr.ToString(Def_M_NET.FORMAT_STRING_2KETA_ZERO_PADDING) + "_" + monitorDateTime.Value.ToString(Def_Time.ONLY_DATETIME));
            }
            var outputFilePath = System.IO.Path.Combine(outDirectory, fileName);

            // The returned value is the full path on success and null when writing failed in one
            // of the handled ways.
            return this.OutputText(outputFilePath, unitInfo, boardName, monitorModel, monitorDOASModel);
        }

        /// <summary>
        /// 出力用テキスト取得処理
        /// </summary>
        /// <param name="outputFilePath">出力先フルパス</param>
        /// <param name="unitInfo">機器情報</param>
        /// <param name="boardName">基板名</param>
        /// <param name="monitorModel">スイッチ監視情報(通常)</param>
        /// <param name="monitorDOASModel">スイッチ監視情報(DOAS)</param>
        /// <returns>ファイルパス</returns>
        public string OutputText(string outputFilePath, UnitAttribute unitInfo, string boardName, MonitorDipSwitchModel monitorModel, MonitorDOASDipSwitchModel monitorDOASModel)
        {
            string resultFilePath = outputFilePath;

            try
            {
                // 出力
                Directory.CreateDirectory(Path.GetDirectoryName(resultFilePath));
                // The directory part of the path is created first, which does nothing if it
                // exists. FileMode.Create replaces any file of the same name, and the using block
                // disposes the writer and the stream it wraps even when writing throws.
                using (StreamWriter writer = new StreamWriter(File.Open(resultFilePath, FileMode.Create), Encoding.GetEncoding("shift_jis")))
                {
                    this.OutputText(writer, unitInfo, boardName, monitorModel, monitorDOASModel);
                }
            }
            catch (UnauthorizedAccessException)
            {
                resultFilePath = null;
            }
            catch (PathTooLongException)
            {
                resultFilePath = null;
            }
            catch (DirectoryNotFoundException)
            {
                resultFilePath = null;
            }
            catch (IOException)
            {
                resultFilePath = null;
            }

            // Null here means the file was not written, or was only partly written, because of a
            // handled error.
            return resultFilePath;
        }

        /// <summary>
        /// 出力用テキスト書込処理
        /// </summary>
        /// <param name="writer">出力先</param>
        /// <param name="unitInfo">機器情報</param>
        /// <param name="boardName">基板名</param>
        /// <param name="monitorModel">スイッチ監視情報(通常)</param>
        /// <param name="monitorDOASModel">スイッチ監視情報(DOAS)</param>
        public void OutputText(StreamWriter writer, UnitAttribute unitInfo, string boardName, MonitorDipSwitchModel monitorModel, MonitorDOASDipSwitchModel monitorDOASModel)
        {
            // 通常
            writer.WriteLine(OutputSwitchInfoText(unitInfo.Address, unitInfo, (monitorModel.SwitchCustomDisplay.Enable) ? "" : boardName));
            // Before this, the unit information line was written, with an empty board name when
            // the model's custom display is enabled. monitorModel must be non-null, since
            // SwitchCustomDisplay and Board are read from it directly. Next come the monitor time
            // line and an empty separator line.
            writer.WriteLine(OutputMonitorInfoText(monitorModel));
            writer.WriteLine("");

            // スイッチ監視
            writer.WriteLine(OutputSW1To10Caption());
            // DOAS and DOAS step 3 print the separate DOAS model, and every other kind prints the
            // SwitchValue grid; a null DOAS model produces an empty line.
            switch (monitorModel.Board)
            {
                case BoardKind.IndoorUnitDOAS:
                    writer.WriteLine(OutputMonitorDoasText(monitorDOASModel));
                    break;
                case BoardKind.IndoorUnitDOAS_STEP3:
                    writer.WriteLine(OutputMonitorDoasStep3Text(monitorDOASModel));
                    break;
                default:
                    writer.WriteLine(OutputMonitorText(monitorModel));
                    break;
            }
        }

        /// <summary>
        /// 機器情報出力用テキスト取得処理
        /// </summary>
        /// <param name="unitAddr">機器アドレス</param>
        /// <param name="unitInfo">機器情報</param>
        /// <param name="boardName">基板名</param>
        /// <returns>テキスト</returns>
        private static string OutputSwitchInfoText(int unitAddr, UnitAttribute unitInfo, string boardName)
        {
            var output = new StringBuilder();
            // Each item is a label followed by its value, separated by commas, but the address
            // label and its value share one field. The code values are integers, so ToString
            // writes them in decimal; for example attribute 0x83 appears as 131.
            output.Append("機器アドレス" + unitAddr.ToString(Def_M_NET.FORMAT_STRING_2KETA_ZERO_PADDING) + ",");
            output.Append("機器名," + unitInfo.AttributeName + ",");
            output.Append("機種名," + unitInfo.ProductBrandUnitTypeName + ",");
            output.Append("基板種類," + boardName + ",");
            output.Append("ユニット属性," + unitInfo.AttributeCode.ToString() + ",");
            output.Append("製品区分," + unitInfo.KisyuCode.ToString() + ",");
            output.Append("製造区分," + unitInfo.FactoryPlaceCode.ToString() + ",");
            output.Append("自動認識機種コード," + unitInfo.MSpec.ToString() + ",");
            output.Append("型名コード上位４桁目," + unitInfo.TypeCode.ToString());
            return output.ToString();
        }

        /// <summary>
        /// 監視情報日時出力用テキスト取得処理
        /// </summary>
        /// <param name="monitorModel">DipSWモニタ情報</param>
        /// <returns>テキスト</returns>
        private static string OutputMonitorInfoText(MonitorDipSwitchModel monitorModel)
        {
            var output = new StringBuilder();
            string outputDate = "";
            // A null model leaves the date field empty; otherwise the time is formatted according
            // to English.IsEnglish.
            if (monitorModel != null)
            {
                outputDate = MntCommon.ToDateTimeString(English.IsEnglish, monitorModel.MonitorDateTime, null);
            }
            output.Append("DipSWモニタ日時," + outputDate);
            return output.ToString();
        }

        /// <summary>
        /// スイッチ番号１から１０の見出し取得処理
        /// </summary>
        /// <returns>テキスト</returns>
        private static string OutputSW1To10Caption()
        {
            var output = new StringBuilder();
            // The leading comma leaves the first column empty above the switch captions. The
            // trailing comma is removed afterwards, giving ",1,2,3,4,5,6,7,8,9,10".
            output.Append(",");
            for (int i = 1; i <= 10; i++)
            {
                output.Append(i.ToString() + ",");
            }
            output.Remove(output.Length - 1, 1);
            return output.ToString();
        }

        /// <summary>
        /// スイッチ監視出力用テキスト取得処理
        /// </summary>
        /// <param name="monitorModel">DipSWモニタ情報(通常)</param>
        /// <returns>テキスト</returns>
        private static string OutputMonitorText(MonitorDipSwitchModel monitorModel)
        {
            // A null model yields an empty string, which the writer emits as an empty line.
            if (monitorModel == null)
            {
                return "";
            }

            //出力CSVテキスト
            var output = new StringBuilder();
            // All 15 switch rows are walked, and rows whose display info is not Visible are
            // skipped.
            for (int switchIndex = 0; switchIndex < 15; switchIndex++)
            {
                var dispInfo = monitorModel.SwitchDispInfo[switchIndex];
                if (dispInfo.Visible)
                {
                    var line = new StringBuilder();
                    line.Append(dispInfo.Caption + ",");
                    // Each visible row becomes the caption and then ON or OFF for each of
                    // KnobCount knobs, with the last comma removed. Three knobs with only the
                    // second set give "SW1,OFF,ON,OFF"; a null SwitchValue prints every knob as
                    // OFF, and a KnobCount of 0 leaves only the caption.
                    for (int knobIndex = 0; knobIndex < dispInfo.KnobCount; knobIndex++)
                    {
                        var input = "OFF";
                        if (monitorModel.SwitchValue != null && monitorModel.SwitchValue[switchIndex, knobIndex])
                        { input = "ON"; }
                        line.Append(input + ",");
                    }
                    line.Remove(line.Length - 1, 1);
                    output.AppendLine(line.ToString());
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// スイッチ監視(DOAS)出力用テキスト取得処理
        /// </summary>
        /// <param name="monitorModel">DipSWモニタ情報(DOAS)</param>
        /// <returns>テキスト</returns>
        private static string OutputMonitorDoasText(MonitorDOASDipSwitchModel monitorModel)
        {
            if (monitorModel == null)
            {
                return "";
            }

            var output = new StringBuilder();
            // Seven fixed rows, SW1 to SW5, SWA and SWC, each ended by AppendLine. Because the
            // writer then adds its own newline, the table ends with an empty line.
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW1));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW2));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW3));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW4));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW5));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SWA));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SWC));
            return output.ToString();
        }

        /// <summary>
        /// スイッチ監視（DOAS_STEP3）出力用テキスト取得処理
        /// </summary>
        /// <param name="monitorModel">DipSWモニタ情報(DOAS)</param>
        /// <returns>テキスト</returns>
        private static string OutputMonitorDoasStep3Text(MonitorDOASDipSwitchModel monitorModel)
        {
            if (monitorModel == null)
            {
                return "";
            }

            var output = new StringBuilder();
            // Only SW1 to SW4 are written for step 3 boards, in the same row format as the DOAS
            // table.
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW1));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW2));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW3));
            output.AppendLine(OutputMonitorDoasTextInner(monitorModel.SW4));
            return output.ToString();
        }



        /// <summary>
        /// スイッチ監視(DOAS)出力用テキスト取得処理(内部変換処理)
        /// </summary>
        /// <param name="monitorInfo">DipSWモニタ情報(DOAS)</param>
        /// <returns>テキスト</returns>
        private static string OutputMonitorDoasTextInner(MonitorDOASDipSwitchInfoModel monitorInfo)
        {
            //出力CSVテキスト
            var output = new StringBuilder();
            // Writes the name, then one label per value. A value missing from LabelDictionary
            // gives an empty field. For example name "SW1", values 0 and 1 and a dictionary
            // holding only 0 → "A" give "SW1,A,," before the trim.
            output.Append(monitorInfo.Name + ",");

            for (int i = 0; i < monitorInfo.Values.Count; i++)
            {
                var value = monitorInfo.Values[i];
                string lable = "";
                if (monitorInfo.LabelDictionary.ContainsKey(value))
                {
                    lable = monitorInfo.LabelDictionary[value];
                }
                output.Append(lable + ",");
            }

            
            // Removing the last comma turns "SW1,A,," into "SW1,A,". With no values it removes the
            // comma after the name, leaving just the name.
            output.Remove(output.Length - 1, 1);


            return output.ToString();
        }

    }
}
