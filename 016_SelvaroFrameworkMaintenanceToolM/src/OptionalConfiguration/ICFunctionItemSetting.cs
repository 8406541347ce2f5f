/*
 * Reads and writes function-item settings on units over the Mnet link held in
 * MainteToolNetLibrary. Each operation builds a request with MnetCommandsGenerator and sends it
 * through MonManager.Polling for one command or MultiPolling for a CommandSet. It then turns the
 * MnetCommandsAnalyzer result into a bool, a per-item Result or an EICFunctionItemSettingResult.
 * Separate attribute-check methods report whether an address holds a suitable unit. Display names
 * for function numbers and values come from a table file loaded into IcFunctionSettingList.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    using static Selvaro.Framework.CommunicationEngine.Mnet.yu;
    /// <summary>
    /// オプション設定-IC機能品番設定
    /// </summary>
    public class ICFunctionItemSetting
    {
        /// <summary>ICユニットの機能品番の結果種別</summary>
        public enum EICFunctionItemSettingResult
        {
            /// <summary>正常</summary>
            OK = 0,
            /// <summary>未選択</summary>
            None = 1,
            /// <summary>IC以外のアドレス</summary>
            NG_Invalid = 2,
            /// <summary>未回答</summary>
            NG_NoAnswer = 3,
            /// <summary>不正回答</summary>
            NG_BadAnswer = 4,
            /// <summary>他アドレスを選択</summary>
            NG_OtherAttribute = 5,
            /// <summary>通信失敗（画面での名前：未回答と同じ）</summary>
            Failure = NG_NoAnswer,
            /// <summary>設定失敗（画面での名前：不正回答と同じ）</summary>
            Error = NG_BadAnswer,
            /// <summary>ビジー（応答の解析からは出ない）</summary>
            Busy = 6,
            /// <summary>中止（応答の解析からは出ない）</summary>
            Cancel = 7,
            // LC機能設定画面での名前
            Success = OK,
            /// <summary>
            /// These aliases reuse existing values, so each pair, such as CommunicationError and
            /// NG_NoAnswer, compares equal. Only one name of a pair can serve as a switch case
            /// label, and ToString may return either name.
            /// </summary>
            CommunicationError = NG_NoAnswer,
            AccessDeniedError = NG_BadAnswer,
            UnSupportError = NG_Invalid,
            /// <summary>設定値の誤り（画面が判定する）</summary>
            FunctionValueError = 8,
            /// <summary>
            /// Critical equals Cancel (7), while FunctionValueError has its own value, 8; none of
            /// the mapping methods in this class returns Busy, Cancel or FunctionValueError.
            /// </summary>
            Critical = Cancel
        }

        /// <summary>機能No未取得状態</summary>
        public const int FUNCTION_NOT_VALUE = -1;

        /// <summary>機能Noの最小値</summary>
        public const int MIN_FUNCTION_NO = 1;
        /// <summary>機能Noの最大値</summary>
        public const int MAX_FUNCTION_NO = 255;
        /// <summary>機能値の最小値</summary>
        public const int MIN_FUNCTION_VALUE = 1;
        /// <summary>機能値の最大値</summary>
        public const int MAX_FUNCTION_VALUE = 15;
        /// <summary>存在チェック用に見る機能No</summary>
        public const int CHECK_FUNCTION_NO = 32;

        /// <summary>Mnet通信</summary>
        protected MainteToolNetLibrary MTNetPack { get; set; }

        /// <summary>
        /// IC機能品番の設定クラスを生成する
        /// </summary>
        /// <param name="mtNetPack"></param>
        public ICFunctionItemSetting(MainteToolNetLibrary mtNetPack)
        {
            // This is the only state held; every method reaches the units through its MonManager
            // or UnitInfoManager, so a null argument shows up on the first call, not here.
            MTNetPack = mtNetPack;
        }

        /// <summary>
        /// 監視して機種NOチェック
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns></returns>
        public EICFunctionItemSettingResult MonitorUnitAttribute(int address)
        {
            string reqCmd = MnetCommandsGenerator.UnitAtrMonReq(address).RequestCommand;
            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);
            UnitAtrInfo attrInfo = new UnitAtrInfo();
            // The out argument replaces the UnitAtrInfo created on the line above.
            MnetCommandAnalyzerResult cmdResult = MnetCommandsAnalyzer.UnitAtrMonRes(resCmd, out attrInfo);
            switch (cmdResult)
            {
                case MnetCommandAnalyzerResult.OK:
                    // OK comes back only when the attribute code is 128 and, after a second
                    // identify monitor, IsIcFu returns false for that code and the type code; any
                    // other code, e.g. 130, gives NG_Invalid with no further traffic.
                    if (attrInfo.AttributeCode == 128)
                    {
                        UnitIdentifyMonResModel identifyModel;
                        var sender = new CommandSender.CommandSender(MTNetPack);
                        // A separate CommandSender on the same connection fetches the type code
                        // that IsIcFu needs alongside the attribute code.
                        sender.MonitorUnitIdentify(address, out identifyModel);

                        if (!UnitAttribute.IsIcFu(attrInfo.AttributeCode, identifyModel.TypeCode))
                            return EICFunctionItemSettingResult.OK;
                    }
                    // Reached both for codes other than 128 and for a unit with code 128 that
                    // fails the type check.
                    return EICFunctionItemSettingResult.NG_Invalid;
                case MnetCommandAnalyzerResult.NG_BadAnswer:
                    return EICFunctionItemSettingResult.NG_BadAnswer;
                // Every analyzer result other than OK and NG_BadAnswer, including no reply,
                // becomes NG_NoAnswer.
                default:
                    return EICFunctionItemSettingResult.NG_NoAnswer;
            }
        }


        /// <summary>
        /// サービス用監視して機種NOチェック
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns></returns>
        public EICFunctionItemSettingResult MonitorUnitAttributeSV(int address)
        {
            string reqCmd = MnetCommandsGenerator.UnitAtrMonReq(address).RequestCommand;
            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);
            UnitAtrInfo attrInfo = new UnitAtrInfo();
            MnetCommandAnalyzerResult cmdResult = MnetCommandsAnalyzer.UnitAtrMonRes(resCmd, out attrInfo);
            switch (cmdResult)
            {
                case MnetCommandAnalyzerResult.OK:
                    // Unlike MonitorUnitAttribute, this needs no second monitor: IsHVRFSV decides
                    // from the attribute code and model code in the same reply.
                    if (UnitAttribute.IsHVRFSV(attrInfo.AttributeCode, attrInfo.KisyuCode))
                        return EICFunctionItemSettingResult.OK;
                    else
                        return EICFunctionItemSettingResult.NG_Invalid;
                case MnetCommandAnalyzerResult.NG_BadAnswer:
                    return EICFunctionItemSettingResult.NG_BadAnswer;
                default:
                    return EICFunctionItemSettingResult.NG_NoAnswer;
            }
        }

        /// <summary>
        /// ユニット属性を取得し、その結果に対してチェック処理を行う
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="checkMethod">属性結果に対して呼び出されてチェックを行うデリゲート</param>
        /// <returns></returns>
        public EICFunctionItemSettingResult MonitorAndCheckUnitAttribute(
            int address,
            out UnitAttribute unitAttr,
            Func<UnitAttribute, bool> checkMethod)
        {
            // Fixed at OK, so no command result is analysed here and the outcome rests only on
            // checkMethod: true or a null delegate gives OK, and false gives NG_Invalid.
            var cmdResult = MnetCommandAnalyzerResult.OK;
            // Takes the attribute from UnitInfoManager in Normal monitor mode and hands the same
            // object back through unitAttr for the caller to reuse.
            unitAttr = MTNetPack.UnitInfoManager.GetOrCreateUnitAttribute(
                address,
                IndividualMonitorMode.Normal);

            return AnalyzerResultToSettingResult(cmdResult, unitAttr, checkMethod);
        }

        /// <summary>
        /// コマンド解析結果を、設定のユニット属性判定結果に変換する
        /// </summary>
        /// <param name="cmdResult">コマンド解析結果</param>
        /// <param name="unitAttr">ユニット属性情報（コマンド解析結果が正常の場合は必須）</param>
        /// <param name="checkMethod">属性結果に対して呼び出されてチェックを行うデリゲート</param>
        /// <returns>ユニット属性解析の判定結果</returns>
        public static EICFunctionItemSettingResult AnalyzerResultToSettingResult(
            MnetCommandAnalyzerResult cmdResult,
            UnitAttribute unitAttr = null,
            Func<UnitAttribute, bool> checkMethod = null)
        {
            switch (cmdResult)
            {
                case MnetCommandAnalyzerResult.OK:
                    // A null checkMethod accepts any unit, so callers passing only cmdResult get
                    // OK for OK; unitAttr may then be null, since only the delegate reads it.
                    if (checkMethod == null || checkMethod(unitAttr))
                        return EICFunctionItemSettingResult.OK;
                    else
                        return EICFunctionItemSettingResult.NG_Invalid;
                case MnetCommandAnalyzerResult.NG_BadAnswer:
                    return EICFunctionItemSettingResult.NG_BadAnswer;
                default:
                    return EICFunctionItemSettingResult.NG_NoAnswer;
            }
        }

        #region 機能品番の送受信処理
        /// <summary>
        /// 現在の機能品番の一つを監視する（IC）
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="functionNo">取得したい機能Noを</param>
        /// <param name="value">取得した機能値を格納する変数</param>
        public bool ICFunctionItemMonitor(int address, int functionNo, out int value)
        {
            // The function number goes into the request through string.Format with dud() as the
            // format. The reply value comes back through value, and true means only that the
            // analyzer reported OK.
            string reqCmd = MnetCommandsGenerator.SetICFunctionItemMonitorReq(
                address,
                string.Format(dud(), functionNo)).RequestCommand;

            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            if (MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(resCmd, out value)
                == MnetCommandAnalyzerResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 現在の機能品番の一つを監視する（LC）
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="functionNo">取得したい機能Noを</param>
        /// <param name="rcvFunctionNo">受信した機能No</param>
        /// <param name="value">取得した機能値を格納する変数</param>
        public bool LcFunctionItemMonitor(int address, int functionNo, out int rcvFunctionNo, out int value)
        {
            // Uses the LC request with 0 as the third argument; rcvFunctionNo carries the function
            // number decoded from the reply, so a caller can compare it with functionNo before
            // trusting value.
            string reqCmd = MnetCommandsGenerator
                .FunctionItemMonitorReq(address, functionNo, 0).RequestCommand;

            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            return MnetCommandsAnalyzer.LcFunctionItemMonitorRes(resCmd, out rcvFunctionNo, out value)
                == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機能品番の複数を監視する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="funcNos">取得したいFunctionNo群</param>
        public List<IcFunctionItemMonitorModel> ICFunctionItemMonitor(
            int address, IEnumerable<int> funcNos)
        {
            // One model per requested number, in the order given. Each starts with Result
            // NG_NoAnswer and a null Value, so entries whose session gets no reply keep those
            // defaults.
            List<IcFunctionItemMonitorModel> infos =
                (from functionNo in funcNos.ToArray()
                 select new IcFunctionItemMonitorModel
                 {
                     FuncNo = functionNo,
                 }).ToList();

            CommandSet cmdSet = new CommandSet();
            // Commands are added in the same order as infos, so index i in cmdSet and in infos
            // refers to the same function number; reordering either list breaks the pairing.
            cmdSet.AddRange(infos.Select(info =>
            MnetCommandsGenerator.SetICFunctionItemMonitorReq(
                address,
                string.Format(dud(), info.FuncNo))));

            // Sends every request as one batch; answers are read afterwards from each session
            // rather than returned here.
            MTNetPack.MonManager.MultiPolling(cmdSet);

            for (int i = 0; i < cmdSet.Commands.Count; i++)
            {
                SessionInfo session = cmdSet[i];
                if (!session.HasResponse())
                {
                    continue;
                }

                int value;
                // Only the first response of a session is analysed. Value is set only on OK, so a
                // bad answer leaves it null while Result records the failure.
                infos[i].Result = MnetCommandsAnalyzer.SetICFunctionItemMonitorRes(session.ResponseCommands[0], out value);
                if (infos[i].Result == MnetCommandAnalyzerResult.OK)
                {
                    infos[i].Value = value;
                }
            }

            return infos;
        }

        /// <summary>
        /// 各機能品番に設定する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="setInfo">コマンドリスト</param>
        public void SetICFunctionItemSetting(int address, ref List<IcFunctionItemSetModel> setInfo)
        {
            CommandSet cmdSet = new CommandSet();

            // Each request is formatted from address, FuncNo and Value with duc(), in setInfo
            // order, so the results written below line up by index.
            cmdSet.AddRange(setInfo.Select(info =>
            MnetCommandsGenerator.SetICFunctionItemSettingReq(
                    address,
                    string.Format(duc(), address, info.FuncNo, info.Value))));
            MTNetPack.MonManager.MultiPolling(cmdSet);

            for (int i = 0; i < cmdSet.Commands.Count; i++)
            {
                SessionInfo session = cmdSet[i];
                // Sessions with no reply are marked NG_NoAnswer, and the others take the analyzer
                // result of their first response; results are written back into the caller's
                // setInfo items.
                if (!session.HasResponse())
                {
                    setInfo[i].Result = MnetCommandAnalyzerResult.NG_NoAnswer;
                    continue;
                }
                setInfo[i].Result = MnetCommandsAnalyzer.SetICFunctionItemSettingRes(session.ResponseCommands[0]);
            }
        }


        /// <summary>
        /// 各機能品番に設定する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="functionNo">機能No</param>
        /// <param name="value">値</param>
        /// <returns>設定結果</returns>
        public EICFunctionItemSettingResult SetICFunctionItemSetting(int address, int attrCode, int functionNo, int value)
        {
            // 機能設定
            string cmdStr = string.Format(
                gcz(),
                address, functionNo, value, attrCode);
            // The request text is formatted from address, functionNo, value and attrCode in that
            // argument order, so placeholders 0 to 3 in gcz() follow that order.
            string reqCmd = MnetCommandsGenerator.SetICFunctionItemSettingReq(
                address,
                cmdStr).RequestCommand;

            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            //応答結果を解析
            switch (MnetCommandsAnalyzer.SetICFunctionItemSettingRes(resCmd))
            {
                // Same mapping as AnalyzerResultToSettingResult without a check delegate: OK,
                // NG_BadAnswer, and NG_NoAnswer for anything else.
                case MnetCommandAnalyzerResult.OK:
                    return EICFunctionItemSettingResult.OK;
                case MnetCommandAnalyzerResult.NG_BadAnswer:
                    return EICFunctionItemSettingResult.NG_BadAnswer;
                default:
                    return EICFunctionItemSettingResult.NG_NoAnswer;
            }
        }

        /// <summary>
        /// レンジ対応版 各機能品番に設定する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="functionNo">機能No</param>
        /// <param name="value">値</param>
        /// <returns>設定結果</returns>
        public EICFunctionItemSettingResult SetFunctionItemSetting(
            int address,
            int attributeCode,
            int functionNo,
            int value)
        {
            // 機能設定
            string reqCmd = MnetCommandsGenerator.FunctionItemSettingReq(
                address,
                attributeCode,
                functionNo,
                value,
                0).RequestCommand;

            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            // The reply is read with the same analyzer as the IC set request. With no attribute or
            // delegate passed, OK maps to OK, so NG_Invalid never comes back from this method.
            return AnalyzerResultToSettingResult(
                MnetCommandsAnalyzer.SetICFunctionItemSettingRes(resCmd));
        }

        /// <summary>
        /// 機能リストテーブルを取得する
        /// </summary>
        /// <returns></returns>
        public IcFunctionSettingList GetIcFunctionSettingListTable()
        {
            IcFunctionSettingList table;
            try
            {
                // Only a missing file falls back to an empty table, so function numbers can still
                // be listed without names; any other error from loading propagates to the caller.
                table = IcFunctionSettingList.LoadFromFile();
            }
            catch (FileNotFoundException)
            {
                table = new IcFunctionSettingList();
            }
            return table;
        }

        #region 内部定義
        /// <summary>
        /// 機能品番送受信用データ
        /// </summary>
        public class IcFunctionItemMonitorModel
        {
            /// <summary> 機能No </summary>
            public int FuncNo { get; set; }
            /// <summary> 取得した機能値 </summary>
            public int? Value { get; set; }
            /// <summary> 送受信結果 </summary>
            public MnetCommandAnalyzerResult Result { get; set; }

            public IcFunctionItemMonitorModel()
            {
                // Defaulting to NG_NoAnswer means an item that never gets an answer needs no extra
                // marking in ICFunctionItemMonitor.
                Result = MnetCommandAnalyzerResult.NG_NoAnswer;
            }
        }

        /// <summary>
        /// 機能品番送受信用データ
        /// </summary>
        public class IcFunctionItemSetModel
        {
            /// <summary> 機能No </summary>
            public int FuncNo { get; set; }
            /// <summary> 設定する機能値 </summary>
            public int Value { get; set; }
            /// <summary> 送受信結果 </summary>
            public MnetCommandAnalyzerResult Result { get; set; }

            public IcFunctionItemSetModel()
            {
                // Same default as the monitor model, though SetICFunctionItemSetting also writes
                // NG_NoAnswer itself for unanswered sessions.
                Result = MnetCommandAnalyzerResult.NG_NoAnswer;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// 機能リスト表示用の機能名テーブルのCSVから読み込んだ1行相当
        /// </summary>
        public class IcFunctionSettingListItem
        {
            /// <summary> 機能No </summary>
            public int FuncNo { get; private set; }
            /// <summary> 機能名 </summary>
            public string FuncName { get; private set; }
            /// <summary> 機能値それぞれの名称  </summary>
            public Dictionary<int, string> ValueNames { get; private set; }

            /// <summary>
            /// 生成
            /// </summary>
            /// <param name="funcNo"></param>
            /// <param name="funcName"></param>
            public IcFunctionSettingListItem(int funcNo, string funcName)
            {
                FuncNo = funcNo;
                FuncName = funcName;
                // Starts empty; LoadFromFile adds one name per value column present, keyed from 0.
                ValueNames = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// 機能リスト表示用の機能名テーブル
        /// </summary>
        public class IcFunctionSettingList : Dictionary<int, IcFunctionSettingListItem>
        {
            /// <summary> 機能設定テーブル </summary>
            public static IcFunctionSettingList LoadFromFile()
            {
                // The file name comes from due() and is joined to MntFile.TableDirectory;
                // LoadEncrypted reads it into FileRows.
                string file = Path.Combine(MntFile.TableDirectory, due());
                CSVLoader loader = new CSVLoader();
                loader.LoadEncrypted(file);

                IcFunctionSettingList table = new IcFunctionSettingList();
                // In each row, column 0 is the function name, column 1 the function number in hex,
                // and columns 2 onward the names of values 0, 1, 2 and so on.
                foreach (string wkFileRow in loader.GetCommentTrimedRows(loader.FileRows))
                {
                    string[] items = loader.SplitByComma(wkFileRow);
                    // Rows with fewer than two columns, or with a number that does not parse, are
                    // skipped silently.
                    if (items.Count() < 2)
                        continue;

                    string funcName = loader.TrimDoubleQuote(items[0]);
                    int funcNo;
                    // AllowHexSpecifier reads the digits as hexadecimal with no 0x prefix, so "20"
                    // becomes 32 and "FF" becomes 255.
                    if (!int.TryParse(loader.TrimDoubleQuote(items[1]),
                        NumberStyles.AllowHexSpecifier,
                        null,
                        out funcNo))
                        continue;

                    IcFunctionSettingListItem table_item =
                        new IcFunctionSettingListItem(funcNo, funcName);

                    // Reads at most 16 names, for values 0 to MAX_FUNCTION_VALUE, from columns 2
                    // to 17. With 5 columns, the loop maps columns 2, 3 and 4 to values 0, 1 and
                    // 2, then stops at itemColumn 5 because 6 > 5.
                    for (int i = 0; i <= MAX_FUNCTION_VALUE; i++)
                    {
                        int itemColumn = i + 2;
                        if (itemColumn + 1 > items.Count())
                            break;

                        table_item.ValueNames[i] = loader.TrimDoubleQuote(items[itemColumn]);
                    }
                    // This is an indexer assignment, so a later row with the same function number
                    // replaces the earlier one instead of throwing.
                    table[funcNo] = table_item;
                }

                return table;
            }
        }
    }
}
