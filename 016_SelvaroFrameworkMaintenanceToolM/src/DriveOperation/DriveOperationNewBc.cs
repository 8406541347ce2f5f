/*
 * Builds, sends and decodes control and monitor commands for one BC unit, covering three kinds of
 * settings: branch-level LEV/ABL values, SV flags and plain LEV levels. Send methods turn a model
 * into command strings of three-digit fields and send them with MonManager.Polling or
 * MultiPolling. Monitor methods build an empty model shaped by the unit's attributes and fill it
 * from the replies. The request OP is read back from each session to route each reply into the
 * right model entry. ReleaseAll reuses the send methods to return every saved setting to the
 * release state. The unit's attribute code (132 or 166) decides which SV kinds and levels exist
 * and which bit each SV flag uses.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// BC 駆動操作
    /// </summary>
    public class DriveOperationNewBc
    {
        /// <summary>
        /// メインテナンスツール通信アクセス制御
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メインテナンスツール通信アクセス制御</param>
        public DriveOperationNewBc(MainteToolNetLibrary mtNetPack)
        {
            // Every method reads UnitAttributeInfo from this object by address, so that address
            // must already have attribute information.
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// LEV/ABLモデルをもとに制御命令を送信
        /// </summary>
        /// <param name="model">LEV/ABLモデル</param>
        /// <returns>結果</returns>
        /// <remarks>
        /// 設定、開放それぞれのコマンドの実行結果を返します。
        /// </remarks>
        public bool SendBcLev(LevAblModel model)
        {
            // レベル/レベル保護制御 (SET)
            foreach (var levGroup in model.LevGroups)
            {
                // 入力データが有効な場合のみ命令作成
                if (levGroup.IsValid == false)
                {
                    // A group is skipped unless all of A, B and L are nonzero, so a partly filled
                    // group sends nothing.
                    continue;
                }

                var cmds = new CommandSet();

                foreach (var item in levGroup.Levs)
                {
                    LevKind levKind = item.Key;
                    LevAblModel.Lev lev = item.Value;

                    var sb = new StringBuilder();

                    // L3-OBJ2 レベル用 オブジェクト設定表 に準拠していること
                    // オブジェクト種類
                    int levNo = LevAblModel.GetLevNoAsOP(levKind, levGroup.LevNo);
                    // The type field is the OP value in decimal, for example LevKind.B (0x30) on
                    // branch 3 gives 0x30 | 2 = 0x32, written as "050".
                    sb.Append(levNo.ToString("D3"));
                    sb.Append(",");
                    // 指令値
                    sb.Append(lev.LevValue.ToString("D3"));
                    sb.Append(",");
                    // 開放制御フラグ
                    sb.Append(TranslateFix(lev.FixState).ToString("D3"));

                    cmds.Add(MnetCommandsGenerator.BcLevSet(model.ToAddress, sb.ToString()));
                }

                // All commands for one group go out in a single batch. A failed reply returns at
                // once, so earlier groups stay applied and later groups are never sent.
                var resSessions = _mtNetPack.MonManager.MultiPolling(cmds);

                foreach (var session in resSessions)
                {
                    // Only the first response command of each session is checked; a session with
                    // no response passes null to the analyzer.
                    bool rc = MnetCommandsAnalyzer.BcLevControlRes(session.ResponseCommands.FirstOrDefault());

                    if (rc == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// レベル/レベル保護制御（MON）。
        /// </summary>
        /// <param name="address">監視対象アドレス</param>
        /// <param name="model">LEV/ABL監視により得られた情報を格納するLEV/ABLモデル</param>
        /// <returns>結果</returns>
        public bool MonitorBcLev(int address, out LevAblModel model)
        {
            // BranchNum is 0 when the unit attribute is not an IBranchController, so the model has
            // no groups, nothing is polled and the method returns true.
            var uinfo = new UnitInfo(_mtNetPack.UnitAttributeInfo[address]);
            model = new LevAblModel(address, uinfo.BranchNum);

            foreach (var levGroup in model.LevGroups)
            {
                CommandSet cmds = new CommandSet();

                foreach (var levKind in levGroup.Levs.Keys)
                {
                    int levNo = LevAblModel.GetLevNoAsOP(levKind, levGroup.LevNo);

                    cmds.Add(MnetCommandsGenerator.BcLevMonReq(address, levNo));
                }

                var resSessions = _mtNetPack.MonManager.MultiPolling(cmds);

                foreach (var session in resSessions)
                {
                    // The reply carries no key of its own, so the OP is read back from this
                    // session's request as hex to find which kind and branch it answers.
                    int op = new MnetCommand(session.RequestCommand).OP.AsHex(1).GetValueOrDefault();

                    // 得られたレスポンスからレベル・レベル保護フラグを収集
                    if (MnetCommandsAnalyzer.SvLevLevelMonRes(
                        session.ResponseCommands.FirstOrDefault(),
                        op,
                        out int levValue,
                        out bool isFix) == false)
                    {
                        return false;
                    }

                    // For example op 0x32 splits into kind 0x30 (B) and branch (0x2) + 1 = 3, the
                    // reverse of GetLevNoAsOP.
                    LevAblModel.ParseLevNoAsOP(op, out LevKind levKind, out int levNo);

                    // Levs always holds A, B and L, so the lookup succeeds for any decoded kind.
                    // GetLevGroup throws if the branch number is outside 1..BranchNum.
                    var lev = model.GetLevGroup(levNo).Levs[levKind];
                    lev.LevValue = levValue;
                    lev.FixState = isFix ? eFixRelease.Fix : eFixRelease.Release;
                }
            }

            return true;
        }

        /// <summary>
        /// SV 制御リクエスト (BC用、更新版)
        /// </summary>
        /// <param name="model">SVモデル</param>
        /// <returns>成否</returns>
        public bool SendSvm(SvmModel model)
        {
            // 送信コマンド作成
            string cmd = CreateSvSendCommand(model);

            SessionInfo session = MnetCommandsGenerator.BcSvSet(model.ToAddress, cmd);
            // A single request goes out, and the result is whatever the analyzer decides from the
            // raw reply string.
            return MnetCommandsAnalyzer.GeneralControl_BcSVMControlRes(
                _mtNetPack.MonManager.Polling(session.RequestCommand, model.ToAddress));
        }

        /// <summary>
        /// SV 監視リクエスト (BC用、更新版)
        /// </summary>
        /// <param name="address">監視対象アドレス</param>
        /// <param name="model">SVモデル</param>
        /// <returns>成否</returns>
        public bool MonitorSvm(int address, out SvmModel model)
        {
            var unitAtr = _mtNetPack.UnitAttributeInfo[address];
            var uinfo = new UnitInfo(unitAtr);

            // The request carries the unit's KisyuCode, and the analyzer needs the parsed request
            // to read the reply.
            SessionInfo session = MnetCommandsGenerator.BcSvMonReq(address, _mtNetPack.UnitAttributeInfo[address].KisyuCode);
            var resStr = _mtNetPack.MonManager.Polling(session.RequestCommand, address);

            var mnetCmdReq = new MnetCommand(session.RequestCommand);
            var analyzerResult = MnetCommandsAnalyzer.BcSvMonRes(
                resStr,
                mnetCmdReq,
                out int valueByte1,
                out int valueByte2,
                out int opRes);

            // The model is created before the result check so the out parameter is always set; on
            // failure the caller gets an empty model.
            model = new SvmModel(address);

            // 応答異常は当関数の規約では失敗扱い
            if (analyzerResult != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }

            foreach (var item in uinfo.SvmList)
            {
                SvmModel.Svm svm = model.Add(item);
                // bitIdx is nullable. If it is null, the lifted shift below stays null and .Value
                // throws, so every kind in SvmList must have a bit index for this unit's attribute
                // code.
                int? bitIdx = SvmModel.GetSvmBitIdx(unitAtr, item);

                // Byte 1 holds the fix/release bits and byte 2 holds the SV on/off bits. For
                // example, with index 2 and valueByte1 = 5 (binary 101), (5 >> 2) & 1 = 1, and
                // that bit is cast straight to the enum.
                svm.FixState = (eFixRelease)((valueByte1 >> bitIdx) & 0x1).Value;
                svm.SvmValue = (eSvmValue)((valueByte2 >> bitIdx) & 0x1).Value;
            }

            return true;
        }

        /// <summary>
        /// LEV制御リクエスト (BC用)
        /// </summary>
        /// <param name="model">LEVモデル</param>
        /// <returns>成否</returns>
        public bool SendLev(LevModel model)
        {
            var cmds = new CommandSet();

            foreach (var item in model.Items)
            {
                Lev2Kind levKind = item.Key;
                LevModel.Lev lev = item.Value;

                // Each level is sent as its own command. The string has the same "type,value,fix"
                // layout as SendBcLev, but the type is the Lev2Kind value itself, for example _3
                // gives "003".
                StringBuilder sb = new StringBuilder();

                // 入力されたものについてのみ指示
                if (lev.IsValid)
                {
                    // L3-OBJ2 レベル用 オブジェクト設定表 に準拠していること
                    // オブジェクト種類
                    sb.Append(((int)levKind).ToString("D3"));
                    sb.Append(",");
                    // 指令値
                    sb.Append(lev.LevValue.ToString("D3"));
                    sb.Append(",");
                    // 開放制御フラグ
                    sb.Append(TranslateFix(lev.FixState).ToString("D3"));

                    // A zero LevValue means "not entered", so only nonzero levels produce a
                    // command.
                    cmds.Add(MnetCommandsGenerator.BcLevSet(model.ToAddress, sb.ToString()));
                }
            }

            // 入力が無い場合も成功扱い
            if (cmds.Count <= 0)
            {
                // When nothing was entered, no traffic is sent and the call counts as success.
                return true;
            }

            {
                // All level commands go out in one batch. The first failed reply returns false,
                // and any levels already applied stay applied.
                var resSessions = _mtNetPack.MonManager.MultiPolling(cmds);

                foreach (var sessionInfo in resSessions)
                {
                    bool res = MnetCommandsAnalyzer.BcLevControlRes(
                    sessionInfo.ResponseCommands.FirstOrDefault());

                    if (res == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// LEV監視リクエスト (BC用)
        /// </summary>
        /// <param name="address">監視対象アドレス</param>
        /// <param name="model">LEVモデル</param>
        /// <returns>成否</returns>
        public bool MonitorLev(int address, out LevModel model)
        {
            var uinfo = new UnitInfo(_mtNetPack.UnitAttributeInfo[address]);
            model = new LevModel(address);

            var cmds = new CommandSet();

            foreach (var item in uinfo.Lev2List)
            {
                // Each Lev2Kind value is used directly as the monitor OP, and unit code 132 polls
                // three levels where any other code polls one.
                int levNo = (int)item;
                cmds.Add(MnetCommandsGenerator.BcLevMonReq(address, levNo));
            }

            var resSessions = _mtNetPack.MonManager.MultiPolling(cmds);

            foreach (var session in resSessions)
            {
                int op = new MnetCommand(session.RequestCommand).OP.AsHex(1).GetValueOrDefault();

                // 得られたレスポンスからレベル・レベル保護フラグを収集
                if (MnetCommandsAnalyzer.SvLevLevelMonRes(
                    session.ResponseCommands.FirstOrDefault(),
                    op,
                    out int levValue,
                    out bool isFix) == false)
                {
                    return false;
                }

                // The reply is filed under the OP taken from its request, so the model's keys
                // follow what came back rather than the order of Lev2List.
                var lev = model.Add((Lev2Kind)op);

                lev.LevValue = levValue;
                lev.FixState = isFix == true ? eFixRelease.Fix : eFixRelease.Release;
            }

            return true;
        }

        /// <summary>
        /// 制御命令作成 (BC用)
        /// </summary>
        /// <param name="model">SVモデル</param>
        /// <returns>SVモード設定命令</returns>
        public string CreateSvSendCommand(SvmModel model)
        {
            // The result has the layout "KKK,OOO,CCC" + twelve zeros + "VVV". KKK is the kind code
            // and OOO is 001 for Fix or 128 otherwise. CCC and VVV are the control and value bit
            // masks, so masks 5 and 1 end in ",005000000000000001".
            var sb = new StringBuilder();

            // 機種コード
            sb.Append(_mtNetPack.UnitAttributeInfo[model.ToAddress].KisyuCode.ToString("D3"));
            sb.Append(",");
            // オブジェクト種類（SV制御1）
            if (model.Operation == eFixRelease.Fix)
            {
                sb.Append(1.ToString("D3"));
            }
            else
            {
                // Any Operation other than Fix, not only Release, selects 128, the same rule
                // TranslateFix uses.
                sb.Append(128.ToString("D3"));
            }
            // 制御対象
            CreateSvSendCommand(model, out int controlByte, out int valueByte);

            sb.Append(",");
            sb.Append(controlByte.ToString("D3"));
            // The twelve zeros join the control and value fields with no comma, so the value mask
            // always ends the string.
            sb.Append(new string('0', 12));
            sb.Append(valueByte.ToString("D3"));

            return sb.ToString();
        }

        /// <summary>
        /// 制御命令 必要部分切り出し
        /// </summary>
        /// <param name="model">SVモデル</param>
        /// <param name="ctrlFlg">制御リリース指示</param>
        /// <param name="valueFlg">SV指示</param>
        private void CreateSvSendCommand(SvmModel model, out int ctrlFlg, out int valueFlg)
        {
            var unitAtr = _mtNetPack.UnitAttributeInfo[model.ToAddress];

            ctrlFlg = 0;
            valueFlg = 0;

            foreach (var pair in model.Items)
            {
                var svm = pair.Key;
                var isFix = pair.Value;

                // The lifted shift gives null when the kind has no bit for this unit, and ?? turns
                // that into 0, so such items add nothing. For example index 2 gives flag 4.
                int flg = (1 << SvmModel.GetSvmBitIdx(unitAtr, svm)) ?? 0;

                if (isFix.FixState == model.Operation)
                {
                    // The control mask marks the items whose own state matches the model's
                    // Operation, so a Release operation marks the items that are in Release.
                    ctrlFlg |= flg;
                }

                if (isFix.SvmValue == eSvmValue.ON)
                {
                    // The value mask is set from SvmValue alone, whatever the item's fix state is.
                    valueFlg |= flg;
                }
            }
        }

        /// <summary>
        /// 開放
        /// </summary>
        /// <param name="restoreInfo">復元情報</param>
        public void ReleaseAll(DriveOperationNewBcRestoreUnit restoreInfo)
        {
            // Rebuilds the LEV/ABL, SV and LEV settings from the saved values, with every state
            // set to Release, and sends them in that order. The return value of each send is
            // ignored, so a failure in one part does not stop the others.
            var uinfo = new UnitInfo(_mtNetPack.UnitAttributeInfo[restoreInfo.Address]);

            {
                LevAblModel lev_abl = new LevAblModel(restoreInfo.Address, uinfo.BranchNum);

                foreach (var grp in restoreInfo.Lev_ABL.LevGroups)
                {
                    // Saved groups are matched by branch number, so a saved model with more
                    // branches than the unit now reports throws here.
                    var curLev = lev_abl.GetLevGroup(grp.LevNo);
                    curLev.Levs[LevKind.A].LevValue = grp.Levs[LevKind.A].LevValue;
                    curLev.Levs[LevKind.A].FixState = eFixRelease.Release;
                    curLev.Levs[LevKind.B].LevValue = grp.Levs[LevKind.B].LevValue;
                    curLev.Levs[LevKind.B].FixState = eFixRelease.Release;
                    curLev.Levs[LevKind.L].LevValue = grp.Levs[LevKind.L].LevValue;
                    curLev.Levs[LevKind.L].FixState = eFixRelease.Release;
                }

                // Groups with any zero saved value are skipped inside SendBcLev and are not
                // released.
                SendBcLev(lev_abl);
            }

            {
                SvmModel svm = new SvmModel(restoreInfo.Address);
                // With Operation set to Release and every item in Release, the control mask marks
                // every SV kind that has a bit index.
                svm.Operation = eFixRelease.Release;

                foreach (var pair in restoreInfo.Svm.Items)
                {
                    var curSvm = svm.Add(pair.Key);
                    curSvm.FixState = eFixRelease.Release;
                    curSvm.SvmValue = pair.Value.SvmValue;
                }

                SendSvm(svm);
            }

            {
                LevModel lev = new LevModel(restoreInfo.Address);

                foreach (var pair in restoreInfo.Lev.Items)
                {
                    var curLev = lev.Add(pair.Key);
                    curLev.FixState = eFixRelease.Release;
                    curLev.LevValue = pair.Value.LevValue;
                }

                // Saved levels with value 0 are skipped inside SendLev and are not released.
                SendLev(lev);
            }
        }

        /// <summary>
        /// Maps Fix to 1 and any other state to 128, the code the command strings use for release.
        /// </summary>
        static internal int TranslateFix(eFixRelease original)
        {
            return original == eFixRelease.Fix ? 1 : 128;
        }

        /// <summary>
        /// 供給 BC ユニット情報
        /// </summary>
        public class UnitInfo
        {
            /// <summary>
            /// ユニット属性
            /// </summary>
            public UnitAttribute UnitAtr { get; private set; }

            /// <summary>
            /// 分岐数
            /// </summary>
            public int BranchNum => (UnitAtr as IBranchController)?.NewBranchNumber ?? 0;

            /// <summary>
            /// 保持するべき主フラグのリスト
            /// </summary>
            /// <remarks>
            /// 機種コードで切り替える仕様に合わせて動的にリストを作ります。
            /// </remarks>
            public IEnumerable<SvmKind> SvmList
                => UnitAtr.AttributeCode == 132
                ? new[] { SvmKind._1, SvmKind._1b }
                : (new[] { SvmKind._3 } as IEnumerable<SvmKind>);

            /// <summary>
            /// 保持するべきレベル信号のリスト
            /// </summary>
            /// <remarks>
            /// 機種コードで切り替える仕様に合わせて動的にリストを作ります。
            /// </remarks>
            public IEnumerable<Lev2Kind> Lev2List
                => UnitAtr.AttributeCode == 132
                ? new[]
                {
                    Lev2Kind._1,
                    Lev2Kind._3,
                    Lev2Kind._4
                } as IEnumerable<Lev2Kind>
                : new[]
                {
                    Lev2Kind._3
                };

            /// <summary>
            /// Attribute code 132 selects SV kinds _1 and _1b and levels 1, 3 and 4. Any other code
            /// selects SV _3 and level 3 only. BranchNum is 0 unless the attribute implements
            /// IBranchController.
            /// </summary>
            public UnitInfo(UnitAttribute unitAtr)
            {
                UnitAtr = unitAtr;
            }
        }

        /// <summary>
        /// BC用LEV/ABLモデル
        /// </summary>
        public class LevAblModel
        {
            /// <summary>
            /// 送り先
            /// </summary>
            public int ToAddress { get; private set; }

            /// <summary>
            /// 分岐数リスト
            /// </summary>
            public IEnumerable<LevGroup> LevGroups => _levGroups;

            /// <summary>
            /// 生産
            /// </summary>
            /// <param name="address">送り先アドレス</param>
            /// <param name="branchNum">分岐数</param>
            public LevAblModel(int address, int branchNum)
            {
                ToAddress = address;

                // Creates groups numbered 1 to branchNum, stored at index number - 1, as
                // GetLevGroup expects. A count of 0 gives no groups, and a negative count makes
                // Enumerable.Range throw.
                foreach (var i in Enumerable.Range(1, branchNum))
                {
                    _levGroups.Add(new LevGroup(i));
                }
            }

            /// <summary>
            /// 分岐ごとのレベル群
            /// </summary>
            private List<LevGroup> _levGroups = new List<LevGroup>();

            /// <summary>
            /// 分岐番号レベル群を取得する
            /// </summary>
            /// <param name="levNo">レベル番号</param>
            /// <returns>対象の分岐番号レベル</returns>
            public LevGroup GetLevGroup(int levNo) => _levGroups[levNo - 1];

            /// <summary>
            /// Operation中のLevNoを取得する
            /// </summary>
            /// <param name="levKind">LevKind</param>
            /// <param name="levNo">LevNo</param>
            /// <returns>Operation中のレベルNo</returns>
            public static int GetLevNoAsOP(LevKind levKind, int levNo)
            {
                // The kind fills the high nibble and the zero-based branch fills the low nibble.
                // For example L (0x40) on branch 1 gives 0x40. The reverse decode only holds for
                // branches 1 to 16.
                return (int)levKind | (levNo - 1);
            }

            /// <summary>
            /// Operationからlevkind levNoを取得する
            /// </summary>
            /// <param name="op">operation</param>
            /// <param name="levKind">LevKind</param>
            /// <param name="levNo">LevNo</param>
            public static void ParseLevNoAsOP(int op, out LevKind levKind, out int levNo)
            {
                // The low nibble plus 1 gives the branch number and the high nibble gives the
                // kind. An op whose high nibble is not 0x20, 0x30 or 0x40 yields an undefined
                // LevKind.
                levKind = (LevKind)(op & 0xf0);
                levNo = (op & 0x0f) + 1;
            }

            /// <summary>
            /// 分岐込みの1つのレベルグループ
            /// </summary>
            public class LevGroup
            {
                /// <summary>
                /// レベル番号
                /// </summary>
                public int LevNo;

                /// <summary>
                /// このレベルグループデータの有効性
                /// </summary>
                /// <value>有効性</value>
                public bool IsValid
                    => Levs.Values.All(lev => lev.LevValue != 0);

                /// <summary>
                /// Every group is built with exactly the A, B and L entries, all zero. A new group
                /// therefore reads as invalid until all three values are set.
                /// </summary>
                public Dictionary<LevKind, Lev> Levs = new Dictionary<LevKind, Lev>();

                public LevGroup(int no)
                {
                    LevNo = no;

                    foreach (var levKind in new[]
                        {
                             LevKind.A,
                             LevKind.B,
                             LevKind.L
                        })
                    {
                        Levs[levKind] = new Lev();
                    }
                }
            }

            public class Lev
            {
                /// <summary>
                /// レベル(%)
                /// </summary>
                public int LevValue;
                /// <summary>
                /// 開放・制御
                /// </summary>
                public eFixRelease FixState;
            }
        }

        /// <summary>
        /// 主フラグモデル
        /// </summary>
        /// <remarks>
        /// BCモデルの制御部分と件のみ表すモデルとして、あえてスコープの広いモデルの名前ではなくしてある。
        /// 
        /// 大元の処理で返っている LevAbl 情報が件のみの情報になっていることを示唆するモデル。
        /// 情報取得コマンドが設計としてBC制御コマンドと対応していないのでこのような形。
        /// </remarks>
        public class SvmModel
        {
            /// <summary>
            /// 送り先
            /// </summary>
            public int ToAddress { get; private set; }

            /// <summary>
            /// 開放・制御指示フラグ
            /// </summary>
            public eFixRelease Operation { get; set; }

            /// <summary>
            /// 主フラグ情報
            /// </summary>
            public IReadOnlyDictionary<SvmKind, Svm> Items => _items;

            /// <summary>
            /// 機種と主フラグの種別から、命令送信の posIdx を取得
            /// </summary>
            /// <param name="unitAtr">ユニット属性</param>
            /// <param name="svm">主フラグの種別</param>
            /// <returns>ビット位置（該当なしは null）</returns>
            public static int? GetSvmBitIdx(UnitAttribute unitAtr, SvmKind svm)
            {
                // Code 132 maps _1 to bit 0 and _1b to bit 2. Code 166 maps _3 to bit 0. Any other
                // code or kind gives null.
                if (unitAtr.AttributeCode == 132)
                {
                    switch (svm)
                    {
                        case SvmKind._1:
                            // 主フラグ1 ⇒ pos 0
                            return 0;
                        case SvmKind._1b:
                            // 主フラグ1B ⇒ pos 2
                            return 2;
                    }
                }

                if (unitAtr.AttributeCode == 166)
                {
                    switch (svm)
                    {
                        case SvmKind._3:
                            // 主フラグ③ ⇒ pos 0
                            return 0;
                    }
                }

                return null;
            }

            private Dictionary<SvmKind, Svm> _items = new Dictionary<SvmKind, Svm>();

            /// <summary>
            /// 生産
            /// </summary>
            /// <param name="address">送り先アドレス</param>
            public SvmModel(int address)
            {
                ToAddress = address;
            }

            /// <summary>
            /// Adding an existing kind returns the stored entry instead of replacing it, so
            /// repeated Add calls share one object.
            /// </summary>
            public Svm Add(SvmKind kind)
            {
                if (_items.TryGetValue(kind, out var svm) == false)
                {
                    svm = new Svm();
                    _items[kind] = svm;
                }

                return svm;
            }

            /// <summary>
            /// <paramref name="flg"/> と一致する開放・制御状態があれば真を返す
            /// </summary>
            /// <param name="flg">開放制御状態</param>
            /// <returns>開放・制御指示フラグ</returns>
            public bool HasFixRelease(eFixRelease flg) => Items.Values.Any(a => a.FixState == flg);

            /// <summary>
            /// 主フラグ
            /// </summary>
            public class Svm
            {
                /// <summary>
                /// SV状態
                /// </summary>
                public eSvmValue SvmValue;

                /// <summary>
                /// 開放・制御
                /// </summary>
                public eFixRelease FixState;
            }
        }

        /// <summary>
        /// BC用レベルモデル
        /// </summary>
        /// <remarks>
        /// BCモデルの制御部分とLEV①③④のみ表すモデルとして、あえてスコープの広いモデルの名前ではなくしてある。
        /// 
        /// 大元の処理で返っている LevAbl 情報がレベル情報のみの情報になっていることを示唆するモデル。
        /// 情報取得コマンドが設計としてBC制御コマンドと対応していないのでこのような形。
        /// </remarks>
        public class LevModel
        {
            /// <summary>
            /// 送り先
            /// </summary>
            public int ToAddress { get; private set; }

            /// <summary>
            /// Lev 信号情報
            /// </summary>
            public IReadOnlyDictionary<Lev2Kind, Lev> Items => _items;

            private Dictionary<Lev2Kind, Lev> _items = new Dictionary<Lev2Kind, Lev>();

            /// <summary>
            /// 生産
            /// </summary>
            /// <param name="address">送り先アドレス</param>
            public LevModel(int address)
            {
                ToAddress = address;
            }

            /// <summary>
            /// Works like SvmModel.Add: duplicate kinds reuse the existing entry.
            /// </summary>
            public Lev Add(Lev2Kind kind)
            {
                if (_items.TryGetValue(kind, out var lev) == false)
                {
                    lev = new Lev();
                    _items[kind] = lev;
                }

                return lev;
            }

            /// <summary>
            /// Lev 信号情報
            /// </summary>
            public class Lev
            {
                /// <summary>
                /// レベル(%)
                /// </summary>
                public int LevValue;

                /// <summary>
                /// 開放・制御
                /// </summary>
                public eFixRelease FixState;

                /// <summary>
                /// Zero means "not entered", and SendLev skips such levels.
                /// </summary>
                public bool IsValid => LevValue != 0;
            }
        }

        /// <summary>
        /// 主フラグの種別
        /// </summary>
        public enum SvmKind
        {
            /// <summary>
            /// 主フラグ①
            /// </summary>
            _1 = 0,

            /// <summary>
            /// 主フラグ1B
            /// </summary>
            _1b = 1,

            /// <summary>
            /// 主フラグ③
            /// </summary>
            _3 = 2,
            // 運転操作画面での呼び名
            Svm1 = _1,
            /// <summary>
            /// The alias names share the values of the numbered members, so Svm2 and _1b are the
            /// same value.
            /// </summary>
            Svm2 = _1b,
            Svm3 = _3,
        }

        /// <summary>
        /// LEV/ABL の種別
        /// </summary>
        /// <remarks>
        /// Operation 部のアドレスへエンコード・デコードするための量と解釈している。
        /// </remarks>
        public enum LevKind
        {
            /// <summary>
            /// LEV A
            /// </summary>
            A = 0x20,

            /// <summary>
            /// LEV B
            /// </summary>
            B = 0x30,

            /// <summary>
            /// LEV L
            /// </summary>
            L = 0x40,
        }

        /// <summary>
        /// レベルの種別
        /// </summary>
        public enum Lev2Kind
        {
            /// <summary>
            /// LEV①
            /// </summary>
            _1 = 0x01,

            /// <summary>
            /// LEV②
            /// </summary>
            _2 = 0x02,

            /// <summary>
            /// LEV③
            /// </summary>
            _3 = 0x03,

            /// <summary>
            /// LEV④
            /// </summary>
            _4 = 0x04,
            // 運転操作画面での呼び名
            Lev1 = _1,
            /// <summary>
            /// The alias names share the values of the numbered members, so casting an OP such as 3
            /// yields _3, which is also Lev3.
            /// </summary>
            Lev2 = _2,
            Lev3 = _3,
            Lev4 = _4,
        }
    }
}
