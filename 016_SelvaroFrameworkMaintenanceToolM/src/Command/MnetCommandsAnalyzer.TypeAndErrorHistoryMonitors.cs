/*
 * Turns MNET monitoring reply texts into typed out-values: history times, enable bits, operating
 * status, model and version data, error codes and lump-monitor capabilities. Most methods cut
 * fixed 1-based character fields with Strings.Mid, put yu.evs() in front of each field and pass
 * the text to Conversion.Val, then test single bits of the number. Type-monitor replies enter
 * through the UnitAttribute dispatcher, which picks a unit-specific variant. The variants share
 * one private parser and differ in how they derive the label text. The lump-monitor overloads
 * chain: each wider overload calls a narrower one, then reads extra fields from the same reply.
 */
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Microsoft.VisualBasic;
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command
{
    /// <summary>
    /// MNET通信コマンド解析用のStaticクラス
    /// </summary>
    static partial class MnetCommandsAnalyzer
    {
        #region Public Methods

        #region ■個体モニタリング(0xBFxx)コマンド待ちで使用するメソッド

        /// <summary>
        /// 個体モニタ（履歴時刻読取り）返信コマンドの解析  ※ I21モニタだがMNETさえであればOKと思われるため汎用に利用中
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="isGotData">true:成功 (データあり)  false:室外機エラーあり</param>
        /// <param name="errorHistoryMonTime">履歴時刻</param>
        /// <param name="flag">飽和フラグ</param>
        /// <param name="weekday">曜日</param>
        public static void ErrorHistoryMonTimeRes(string rcvCommand, out bool isGotData, out DateTime errorHistoryMonTime, out bool flag, out int weekday)
        {
            // _isGotData becomes true only after every field in the branch has been converted. If
            // a conversion or the date construction throws, the exception leaves the method before
            // the out parameters at the end are assigned.
            bool _isGotData = false;
            // Values returned when the field at characters 5-6 equals yu.esj(): isGotData false,
            // DateTime.MinValue, weekday 0 and flag false.
            DateTime _errorHistoryMonTime = new DateTime();
            bool _flag = false;
            int _weekday = 0;

            // 室外機エラー
            if (Strings.Mid(rcvCommand, 5, 2).ToUpper() != yu.esj())
            {
                // 日付、時間の取得
                DateTime year_month_day = DateAndTime.DateSerial(2000 + int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 9, 2)).ToString()), int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 11, 2)).ToString()), int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 13, 2)).ToString()));
                // Hour, minute and second come from characters 19-20, 21-22 and 23-24. Characters
                // 15-16, between the day and weekday fields, are not read. TimeSerial carries an
                // out-of-range minute or second into the next unit, so minute 60 becomes the next
                // hour instead of raising an exception. Example: fields 10, 30 and 05 give
                // 10:30:05.
                DateTime time = DateAndTime.TimeSerial(int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 19, 2)).ToString()), int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 21, 2)).ToString()), int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 23, 2)).ToString()));
                // Year is 2000 plus characters 9-10, month is characters 11-12 and day is
                // characters 13-14. DateSerial adjusts out-of-range months and days instead of
                // throwing, so a day field of 0 gives the last day of the previous month. Only the
                // calendar parts of year_month_day and the clock parts of time are combined here,
                // so any date part that TimeSerial carries into is dropped.
                _errorHistoryMonTime = new DateTime(year_month_day.Year, year_month_day.Month, year_month_day.Day, time.Hour, time.Minute, time.Second);
                // 曜日
                _weekday = int.Parse(Conversion.Val(Strings.Mid(rcvCommand, 17, 2)).ToString());
                // 飽和
                _flag = Conversion.Val(Strings.Mid(rcvCommand, 25, 2)) == 0 ? false : true;

                // The weekday is read from characters 17-18 as a plain number and is not checked
                // against the parsed date. The saturation flag is true for any nonzero value in
                // characters 25-26, so 1 and 2 both give true.
                _isGotData = true;
            }
            isGotData = _isGotData;
            errorHistoryMonTime = _errorHistoryMonTime;
            flag = _flag;
            weekday = _weekday;
        }

        /// <summary>
        /// モニタリング機能を指定返信コマンドの解析
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="isLumpMonEnabled">一括監視が有効か（true:有効 false:無効）</param>
        /// <param name="isErrMonitorEnabled">異常発生時個別モニタ（エラーモニタ）（true:有効 false:無効）</param>
        /// <param name="isInitMonitorEnabled"> 初期モニタ（true:有効 false:無効）</param>
        /// <param name="hasDate"> 日付読取り（true:あり false:なし）</param>
        /// <remarks> 一括監視に対応する形に改造 ※処理速度向上が主な目的 </remarks>
        public static void MtFunctionIdentifyMonRes(string rcvCommand, out bool isLumpMonEnabled, out bool isErrMonitorEnabled, out bool isInitMonitorEnabled, out bool hasDate)
        {
            // 動作モード
            int regstOpModeData = int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 9, 2)).ToString());
            // The operation mode comes from characters 9-10, and only its bit 0x10 is used.
            // Example: a parsed value of 0x1A has bit 0x10 set, so lump monitoring is reported as
            // enabled.
            bool _isLumpMonEnabled = false;
            if ((regstOpModeData & 0x10) > 0) { _isLumpMonEnabled = true; }

            // モニタリング機能リスト
            int regstFuncIdList = int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 11, 2)).ToString());
            // The function list in characters 11-12 supplies three independent flags from bits
            // 0x02, 0x04 and 0x08. Bit 0x01 and the bits above 0x08 are not read. Example: a
            // parsed value of 0x0A gives error monitor on, initial monitor off and date reading
            // on.
            bool _isErrMonitorEnabled = false;
            if ((regstFuncIdList & 0x02) > 0) { _isErrMonitorEnabled = true; }
            bool _isInitMonitorEnabled = false;
            if ((regstFuncIdList & 0x04) > 0) { _isInitMonitorEnabled = true; }
            bool _hasDate = false;
            if ((regstFuncIdList & 0x08) > 0) { _hasDate = true; }

            isLumpMonEnabled = _isLumpMonEnabled;
            isErrMonitorEnabled = _isErrMonitorEnabled;
            isInitMonitorEnabled = _isInitMonitorEnabled;
            hasDate = _hasDate;
        }

        /// <summary>
        /// 通信量削減コマンドサポート判定返信コマンドの解析
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="isSupported">サポートの有無</param>
        public static void JudgeTrafficReductionCommandSupportedICMonReq(string rcvCommand, out bool isSupported)
        {
            // Support also needs the six-character prefix yu.eqt(). A reply with any other prefix
            // stays unsupported, and its body is not read.
            bool _isSupported = false;

            // Characters 17-20 are read only when the reply reaches 20 characters. A reply with
            // yu.dwb() there is reported unsupported.
            if (Strings.Left(rcvCommand, 6) == yu.eqt())
            {
                // MT室内機からの場合
                if ((rcvCommand.Length >= 20) && (Strings.Mid(rcvCommand, 17, 4) != yu.dwb()))
                {
                    // 総称型式(最終)が132以上でSwVerが1以上の場合
                    // (SwVer(最終) 01が1版)
                    double mnGeneralTypeFinal = Conversion.Val(yu.evs() + (Strings.Mid(rcvCommand, 17, 2)));
                    double mnSwVerFinal = Conversion.Val(yu.evs() + (Strings.Mid(rcvCommand, 19, 2)));
                    // 0x84 is the 132 of the comment above. Both thresholds must hold. Example:
                    // type 132 with version 1 is supported, while type 131, or version 0 with any
                    // type, is not.
                    if (mnGeneralTypeFinal >= 0x84 && mnSwVerFinal >= 1)
                    {
                        _isSupported = true;
                    }
                }
            }
            isSupported = _isSupported;
        }

        /// <summary>
        /// 運転状態O/C送信コマンド返信コマンドの解析
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="operationStatus">取得された運転状態</param>
        public static void OperationStatusOCMonRes(string rcvCommand, out UpdateOperationStatus.OperationStatus operationStatus)
        {
            // Others is only a starting value. Each branch of the chain below assigns one of four
            // statuses, so Others is never the returned result.
            UpdateOperationStatus.OperationStatus _operationStatus = UpdateOperationStatus.OperationStatus.Others;

            // Characters 9-10 select the status. Strings.Mid returns an empty string when the
            // reply has fewer than 9 characters, and the third test below maps that to
            // Unsupported.
            string opData = Strings.Mid(rcvCommand, 9, 2);
            // The tests run in order, so the first match decides. Any text equal to none of the
            // three compared values counts as Operation, including the single character taken from
            // a 9-character reply.
            if (opData == yu.dvh())
            {
                // 停止
                _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            }
            else if (opData == yu.ess())
            {
                // 異常停止
                _operationStatus = UpdateOperationStatus.OperationStatus.Abnomal;
            }
            else if ((opData == "") || (opData == yu.esj()))
            {
                // 未対応の型式/ ・運転状態O/C送信の仕様が未定
                _operationStatus = UpdateOperationStatus.OperationStatus.Unsupported;
            }
            else
            {
                // 運転状態によって返信コマンドの文字列は違うが、一律で運転中とする
                _operationStatus = UpdateOperationStatus.OperationStatus.Operation;
            }
            operationStatus = _operationStatus;
        }

        /// <summary>
        /// 運転状態O/C送信コマンド返信コマンドの解析
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="ctrlMode">取得された制御モード</param>
        public static MnetCommandAnalyzerResult OperationStatusOCMonRes(string rcvCommand, out OCControlMode ctrlMode)
        {
            // ctrlMode is created before the command check so that it is assigned on every return.
            // On the NG_NoAnswer path it keeps the contents of a new OCControlMode.
            ctrlMode = new OCControlMode();
            // The reply must match MtCommandMon joined with yu.esk(). A mismatch is reported as
            // NG_NoAnswer, not NG_BadAnswer, so callers can tell a wrong reply from a malformed
            // one.
            if (!IsExpectedCommand(rcvCommand, MnetRecieveCommands.MtCommandMon + yu.esk()))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }

            // Unlike the private type parser, this one does not upper-case the text. The hex
            // parses below accept either letter case.
            MnetCommand command = new MnetCommand(rcvCommand);
            try
            {
                // OP[3] is read as hex and cast to eControlMode without a range test, so a number
                // with no matching member still becomes an eControlMode value. Example: "0A"
                // becomes 10.
                ctrlMode.CtrlMode = (eControlMode)int.Parse(command.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier);

                // Only bit 0x01 of OP[11] is used. Example: "03" parses to 3 and sets
                // IsErrorSuspend, while "02" leaves it false.
                int ctrlCmdInfo = int.Parse(command.OP[11], System.Globalization.NumberStyles.AllowHexSpecifier);
                ctrlMode.IsErrorSuspend = ((ctrlCmdInfo & 0x01) != 0);
            }
            catch
            {
                // Any exception raised while reading or converting the OP fields ends here.
                // CtrlMode may already hold the OP[3] value when the OP[11] parse is the one that
                // fails.
                return MnetCommandAnalyzerResult.NG_BadAnswer;
            }
            return MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 型式モニタコマンド返信コマンドの解析
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="typeCode"> 品種（区分）（主に室外機で使用）</param>
        /// <param name="swVer">SWﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="subSwVer">SWｻﾌﾞﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="capacity">容量（馬力換算）</param>
        /// <param name="mSpec">状態表示（ﾌﾛｰ方式）</param>
        /// <param name="unitType">WOSLCUの品種（区分）</param>
        public static void TypeMonRes(string rcvCommand, UnitAttribute unitAtr,
            out int typeCode, out string swVer, out string subSwVer,
            out int capacity, out int mSpec, out string unitType)
        {
            // The tests run in order, and the first matching monitor type picks the variant. OS
            // needs no kisyu code. BC, HB and HU share the BC variant, and BU goes to the IC
            // variant. CC, RC and SC pass the attribute code instead of the kisyu code. SV gets
            // the generic parse without a label, and every other type gets the generic parse with
            // the full label table.
            if (unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorOS)))
            {
                TypeMonOSRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType);
            }
            else if (unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorBC)) ||
                     unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorHB)) ||
                     unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorHU))
            )
            {
                TypeMonBCRes(rcvCommand, unitAtr.KisyuCode, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType);
            }
            else if (unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorBU)))
            {
                TypeMonICRes(rcvCommand, unitAtr.KisyuCode, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType);
            }
            else if (unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorCC))||
                     unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorRC))||
                     unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorSC))
            )
            {
                TypeMonSCRes(rcvCommand, unitAtr.AttributeCode, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType);
            }
            else if(unitAtr.IsIndividualMonitorType(typeof(IndividualMonitorSV)))
            {
                // Passing false skips GetUnitTypeText, so unitType stays empty for SV units even
                // when the reply parses.
                TypeMonRes(rcvCommand, unitAtr.KisyuCode, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType, false);
            }
            else
            {
                // This is the fallback for all other monitor types, and the only branch of this
                // dispatcher that reaches GetUnitTypeText.
                TypeMonRes(rcvCommand, unitAtr.KisyuCode, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType);
            }
        }

        /// <summary>
        /// Parses with the private overload, then builds the label from the kisyu code, type code
        /// and capacity unless isGetUnitType is false. The parse result is not checked. After a
        /// failed parse, typeCode and capacity hold 999, which matches no table case, so the label
        /// comes back as the padded yu.evu() filler rather than an empty string.
        /// </summary>
        public static void TypeMonRes(string rcvCommand, int kisyuCode,
            out int typeCode, out string swVer, out string subSwVer,
            out int capacity, out int mSpec, out string unitType,
            bool isGetUnitType = true
            )
        {
            // Assigned first so that the out parameter is set even when isGetUnitType is false.
            unitType = "";

            // 更新前のユニットコードを読み込む 品種（区分）取得
            TypeMonRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec);

            // WOSLCUの品種（区分）取得
            if (isGetUnitType)
            {
                unitType = GetUnitTypeText(kisyuCode, typeCode, capacity);
            }
        }

        /// <summary>
        /// 型式モニタコマンド返信コマンドの解析（OS専用）
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="typeCode"> 品種（区分）（主に室外機で使用）</param>
        /// <param name="swVer">SWﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="subSwVer">SWｻﾌﾞﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="capacity">容量（馬力換算）</param>
        /// <param name="mSpec">状態表示（ﾌﾛｰ方式）</param>
        /// <param name="unitType">WOSLCUの品種（区分）</param>
        public static void TypeMonOSRes(string rcvCommand, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            // Stays empty when the private parse rejects the reply. The OS table runs only after a
            // successful parse, and its label depends on the type code alone.
            unitType = "";

            // 更新前のユニットコードを読み込む 品種（区分）取得
            if (TypeMonRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec))
            {
                // WOSLCUの品種（区分）取得
                unitType = GetUnitTypeOSText(typeCode);
            }
        }

        /// <summary>
        /// 型式モニタコマンド返信コマンドの解析（IC専用）
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="typeCode"> 品種（区分）（主に室外機で使用）</param>
        /// <param name="swVer">SWﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="subSwVer">SWｻﾌﾞﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="capacity">容量（馬力換算）</param>
        /// <param name="mSpec">状態表示（ﾌﾛｰ方式）</param>
        /// <param name="unitType">WOSLCUの品種（区分）</param>
        public static void TypeMonICRes(string rcvCommand, int kisyuCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            // unitType is assigned only here, so the IC variant returns an empty label whether the
            // type parse succeeds or falls back.
            unitType = "";

            // When the type parse fails, the other outputs keep the private parser's defaults:
            // typeCode and capacity are 999 and subSwVer is empty. Only swVer and mSpec are
            // replaced below.
            if (!TypeMonRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec))
            {
                // 型式モニタリングが使えない場合
                bool isError = false;
                string errorCode = "";
                string rcvCode = "";
                string unitNumber = "";
                string company = "";
                string mcuUnitAttribute_1 = "";
                string mcuUnitAttribute_2 = "";

                // バージョンモニタ解析
                VersionMonRes(rcvCommand, out isError, out errorCode, out rcvCode, out unitNumber, out company, out mcuUnitAttribute_1, out mcuUnitAttribute_2);
                // The fallback version takes characters 21-24 of the rcvCode that VersionMonRes
                // extracts from the same reply. It is extended with yu.evu() and cut to 6 characters
                // so it has the width of a version read from the type reply.
                swVer = Strings.Left(Strings.Mid(rcvCode, 21, 4) + yu.evu(), 6);
                // mSpec is fixed at 3 for replies that fall back to the version data. It replaces
                // the 999 left by the failed parse.
                mSpec = 3;
            }
        }
        /// <summary>
        /// Same shape as the OS variant, but the label depends only on the kisyu code passed in,
        /// and the parsed type code does not affect it. The BC table is consulted only when the
        /// reply parses.
        /// </summary>
        public static void TypeMonBCRes(string rcvCommand, int kisyuCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            unitType = "";

            // On a failed parse, unitType stays empty and the numeric outputs keep the 999
            // defaults.
            if (TypeMonRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec))
            {
                // WOSLCUの品種（区分）取得
                unitType = GetUnitTypeBCText(kisyuCode);
            }
        }
        /// <summary>
        /// Passes attributeCode into GetUnitTypeSCText, where it fills the parameter named
        /// kisyuCode and is the value switched on. A label appears only for type 1 with that code
        /// at 127.
        /// </summary>
        public static void TypeMonSCRes(string rcvCommand, int attributeCode, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec, out string unitType)
        {
            unitType = "";

            // As with the BC variant, a failed parse leaves unitType empty and the numeric outputs
            // at 999.
            if (TypeMonRes(rcvCommand, out typeCode, out swVer, out subSwVer, out capacity, out mSpec))
            {
                // WOSLCUの品種（区分）取得
                unitType = GetUnitTypeSCText(attributeCode, typeCode);
            }
        }

        /// <summary>
        /// 型式モニタ返信コマンドの取得処理
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="typeCode"> 品種（区分）（主に室外機で使用）</param>
        /// <param name="swVer">SWﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="subSwVer">SWｻﾌﾞﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="capacity">容量（馬力換算）</param>
        /// <param name="mSpec">状態表示（ﾌﾛｰ方式）</param>
        static private bool TypeMonRes(string rcvCommand, out int typeCode, out string swVer, out string subSwVer, out int capacity, out int mSpec)
        {
            // 999 marks a field that was not parsed. Callers see these values whenever this method
            // returns false.
            typeCode = 999;
            swVer = "";
            subSwVer = "";
            capacity = 999;
            mSpec = 999;

            if (string.IsNullOrEmpty(rcvCommand))
            {
                return false;
            }

            // The prefix is tested on the text as received, before the upper-casing below.
            // StartsWith with a single string argument compares using the current culture.
            if (!rcvCommand.StartsWith(MnetRecieveCommands.TypeMonRes))
            {
                return false;
            }
            // OP is indexed by field position in the upper-cased reply, and positions 3, 5, 6, 8
            // and 9 to 14 are read. Only emptiness and the prefix are checked first. A field at
            // position 3 or 8 that is not hex therefore makes int.Parse throw FormatException out
            // of this method and its public callers.
            MnetCommand command = new MnetCommand(rcvCommand.ToUpper());

            // 品種取得
            typeCode = int.Parse(command.OP[3], System.Globalization.NumberStyles.AllowHexSpecifier);

            // SWバージョン取得
            swVer = string.Format(yu.ezg(), command.OP[9], command.OP[10], command.OP[11]).PadRight(6, ' ');

            // SWサブバージョン取得
            subSwVer = string.Format(yu.ezg(), command.OP[12], command.OP[13], command.OP[14]).PadRight(6, ' ');

            // 容量馬力取得
            int w_MainAbility;

            // OP[5] and OP[6] are joined by the yu.etm() format, read as a decimal integer by
            // TryParse, then converted by ChangeCapacity. Text that does not parse gives capacity
            // 0 while the method still returns true. So 0 means an unreadable capacity, and 999
            // means an unparsed reply.
            capacity = (int.TryParse(string.Format(yu.etm(), command.OP[5], command.OP[6]), out w_MainAbility) ? System.Convert.ToInt32(ChangeCapacity(w_MainAbility)) : 0);

            // 状態表示（フロー方式）取得
            mSpec = int.Parse(command.OP[8], System.Globalization.NumberStyles.AllowHexSpecifier) & 15;

            // Reached only after every output has been assigned. mSpec keeps the low four bits of
            // OP[8], so "2B" gives 0x2B & 15 = 11.
            return true;
        }

        /// <summary>
        /// 型式モニタ返信コマンドの取得処理
        /// </summary>
        /// <param name="kisyuCode">KISYU</param>
        /// <param name="typeCode"> 品種（区分）</param>
        /// <param name="capacity">容量（馬力換算）</param>
        /// <returns>WOSLCUの品種（区分）（文字数6固定で空白スペース埋め）</returns>
        private static string GetUnitTypeText(int kisyuCode, int typeCode, int capacity)
        {
            // The label starts empty, so inner switches without a matching kisyu case leave it
            // empty until the padding step.
            string unitType = "";

            // typeCode is the number parsed from the hex type field, so case 33 is field "21" and
            // case 112 is "70". Cases 34, 35, 41, 53, 54, 83, 84, 87, 88, 98 and 99 also switch on
            // the kisyu code. The rest depend on the type code alone.
            switch (typeCode)
            {
                case 1:
                    {
                        unitType = yu.ezz();
                        break;
                    }

                case 2:
                    {
                        unitType = yu.faa();
                        break;
                    }

                case 3:
                    {
                        unitType = yu.fab();
                        break;
                    }

                case 4:
                    {
                        unitType = yu.fac();
                        break;
                    }

                case 5:
                    {
                        unitType = yu.fad();
                        break;
                    }

                case 6:
                    {
                        unitType = yu.fae();
                        break;
                    }

                case 7:
                    {
                        unitType = yu.faf();
                        break;
                    }

                case 8:
                    {
                        unitType = yu.fag();
                        break;
                    }

                // Types 8 and 9 share yu.fag().
                case 9:
                    {
                        unitType = yu.fag();
                        break;
                    }

                case 16:
                    {
                        unitType = yu.fah();
                        break;
                    }

                case 33:
                    {
                        unitType = yu.fai();
                        break;
                    }

                // Kisyu 12 and 42 have their own labels, and every other kisyu code takes
                // yu.fal().
                case 34:
                    {
                        switch (kisyuCode)
                        {
                            // REMI（露集）
                            case 12:
                                {
                                    unitType = yu.fak();
                                    break;
                                }
                            // ME ub（薄型天吊）
                            case 42:
                                {
                                    unitType = yu.faj();
                                    break;
                                }

                            default:
                                {
                                    unitType = yu.fal();
                                    break;
                                }
                        }
                        break;
                    }
                // This inner switch has no default, so kisyu codes other than 41 and 42 leave the
                // label empty. Example: type 35 with kisyu 12 returns Strings.Left(yu.evu(), 6),
                // the filler alone.
                case 35:
                    {
                        switch (kisyuCode)
                        {
                            // ME cas（カセット）
                            case 41:
                                {
                                    unitType = yu.fao();
                                    break;
                                }
                            // MEMU（製露集）
                            case 42:
                                {
                                    unitType = yu.fam();
                                    break;
                                }
                        }
                        break;
                    }
                case 37:
                    {
                        unitType = yu.fap();
                        break;
                    }
                case 39:
                    {
                        unitType = yu.faq();
                        break;
                    }
                case 40:
                    {
                        unitType = yu.far();
                        break;
                    }
                // Only kisyu 40 is labelled. Every other code goes to the default and ends as the
                // filler after padding.
                case 41:
                    {
                        switch (kisyuCode)
                        {
                            // PUM_NormalTempUnit （普露常）
                            case 40:
                                {
                                    unitType = yu.fas();
                                    break;
                                }
                            // PUHY_AI （人AIｲﾝﾊﾞｰﾀ）
                            default:
                                {
                                    unitType = "";
                                    break;
                                }
                        }
                        break;
                    }
                case 48:
                    {
                        unitType = yu.fat();
                        break;
                    }
                case 49:
                    {
                        unitType = yu.fau();
                        break;
                    }
                case 51:
                    {
                        unitType = yu.fav();
                        break;
                    }
                case 52:
                    {
                        unitType = yu.faw();
                        break;
                    }
                // Types 53 and 54 test the same kisyu codes 8, 9 and 10 but give a different label
                // for each. Any other kisyu code ends as the filler.
                case 53:
                    {
                        switch (kisyuCode)
                        {
                            // MRP_MS_1 （人MSP-008）
                            case 8:
                                {
                                    unitType = yu.fax();
                                    break;
                                }
                            // MRP_LS_1_Giraffe（人LSP-008）
                            case 9:
                                {
                                    unitType = yu.fay();
                                    break;
                                }
                            // MRP_MSP_1  （人MSP-T008）
                            case 10:
                                {
                                    unitType = yu.faz();
                                    break;
                                }

                            default:
                                {
                                    unitType = "";
                                    break;
                                }
                        }
                        break;
                    }
                case 54:
                    {
                        // MRP_MS_2  （人MSP-028）
                        switch (kisyuCode)
                        {
                            case 8:
                                {
                                    unitType = yu.fba();
                                    break;
                                }
                            // MRP_LS_2_Giraffe（人LSP-028）
                            case 9:
                                {
                                    unitType = yu.fbb();
                                    break;
                                }

                            // MRP_MSP_2  （人MSP-T028）
                            case 10:
                                {
                                    unitType = yu.fbc();
                                    break;
                                }

                            default:
                                {
                                    unitType = "";
                                    break;
                                }
                        }
                        break;
                    }
                case 55:
                    {
                        unitType = yu.fbd();
                        break;
                    }
                case 56:
                    {
                        unitType = yu.fbe();
                        break;
                    }
                case 57:
                    {
                        unitType = yu.fbf();
                        break;
                    }
                case 64:
                    {
                        unitType = yu.fbg();
                        break;
                    }
                case 68:
                    {
                        unitType = yu.fbh();
                        break;
                    }
                case 69:
                    {
                        unitType = yu.fbi();
                        break;
                    }
                case 70:
                    {
                        unitType = yu.fbj();
                        break;
                    }
                case 71:
                    {
                        unitType = yu.fbk();
                        break;
                    }
                case 72:
                    {
                        unitType = yu.fbl();
                        break;
                    }
                case 73:
                    {
                        unitType = yu.fbm();
                        break;
                    }
                case 80:
                    {
                        unitType = yu.fbn();
                        break;
                    }

                case 81:
                    {
                        unitType = yu.fbo();
                        break;
                    }

                case 82:
                    {
                        unitType = yu.fbp();
                        break;
                    }

                // Kisyu 9 and 14 are labelled, and every other kisyu code ends as the filler.
                case 83:
                    {
                        switch (kisyuCode)
                        {
                            // PUM_ACPU_A（天吊4方）ME 天吊4方
                            case 9:
                                {
                                    unitType = yu.fbq();
                                    break;
                                }

                            // MEA_ACPU_A （AHP）
                            case 14:
                                {
                                    unitType = yu.fbr();
                                    break;
                                }

                            default:
                                {
                                    unitType = "";
                                    break;
                                }
                        }
                        break;
                    }
                // Kisyu 41 picks yu.fbs() here, while type 35 with kisyu 41 picks yu.fao(). The
                // same kisyu code maps differently depending on the type.
                case 84:
                    {
                        switch (kisyuCode)
                        {
                            // ME FB（床置カセットFB）
                            case 41:
                                {
                                    unitType = yu.fbs();
                                    break;
                                }

                            // ME Async（Async）
                            case 46:
                                {
                                    unitType = yu.fbt();
                                    break;
                                }

                            default:
                                {
                                    unitType = "";
                                    break;
                                }
                        }
                        break;
                    }
                case 85:
                    {
                        unitType = yu.ezw();
                        break;
                    }
                case 86:
                    {
                        unitType = yu.ezx();
                        break;
                    }
                // Like type 35, types 87, 88, 98 and 99 have no inner default. An unlisted kisyu
                // code gives an empty base label and then only the filler.
                case 87:
                    {
                        switch (kisyuCode)
                        {
                            // PUFY_A_1thru16P（富士Uユニット）
                            case 34:
                                {
                                    unitType = yu.fbu();
                                    break;
                                }
                            // WRIN（インバーター）
                            case 39:
                                {
                                    unitType = yu.fbv();
                                    break;
                                }
                        }
                        break;
                    }
                case 88:
                    {
                        switch (kisyuCode)
                        {
                            // ME NEXT（エンスパイダー）
                            case 2:
                                {
                                    unitType = yu.fbw();
                                    break;
                                }
                            // PUM TWIN （ツイン）
                            case 7:
                                {
                                    unitType = yu.fbx();
                                    break;
                                }
                        }
                        break;
                    }
                case 89:
                    {
                        unitType = yu.fby();
                        break;
                    }
                case 96:
                    {
                        unitType = yu.fbz();
                        break;
                    }
                case 97:
                    {
                        unitType = yu.fca();
                        break;
                    }
                case 98:
                    {
                        switch (kisyuCode)
                        {
                            case 99:
                                {
                                    unitType = yu.fcb();
                                    break;
                                }
                            case 100:
                                {
                                    unitType = yu.fcc();
                                    break;
                                }
                        }
                        break;
                    }
                // Type 99 with kisyu 100 gives the same yu.fcc() as type 98 with kisyu 100.
                case 99:
                    {
                        switch (kisyuCode)
                        {
                            case 100:
                                {
                                    unitType = yu.fcc();
                                    break;
                                }
                        }
                        break;
                    }
                case 100:
                    {
                        unitType = yu.fcd();
                        break;
                    }
                case 102:
                    {
                        unitType = yu.fce();
                        break;
                    }
                case 103:
                    {
                        unitType = yu.fcf();
                        break;
                    }
                case 104:
                    {
                        unitType = yu.fcg();
                        break;
                    }
                case 105:
                    {
                        unitType = yu.fch();
                        break;
                    }
                case 112:
                    {
                        unitType = yu.fci();
                        break;
                    }

                case 113:
                    {
                        unitType = yu.fcj();
                        break;
                    }

                case 114:
                    {
                        unitType = yu.fck();
                        break;
                    }

                case 115:
                    {
                        unitType = yu.fcl();
                        break;
                    }

                case 116:
                    {
                        unitType = yu.fcm();
                        break;
                    }

                case 117:
                    {
                        unitType = yu.fcn();
                        break;
                    }

                case 118:
                    {
                        unitType = yu.fco();
                        break;
                    }

                case 119:
                    {
                        unitType = yu.fcp();
                        break;
                    }

                // Any unlisted type ends here with an empty base label. This includes the 999 left
                // by a failed parse when the generic overload calls this method anyway.
                default:
                    {
                        unitType = "";
                        break;
                    }
            }

            // Matched, blank and unknown labels are all extended with yu.evu() and cut to at most 6
            // characters, so known and unknown types come back in the same width.
            unitType = Strings.Left(unitType + yu.evu(), 6);

            // 英語用の室内機カセットの処理追加
            if (English.IsEnglish)
            {
                // This override runs after the padding step, so yu.fcq() is returned as it stands.
                // In English mode, kisyu 9 with type 8 and any capacity other than 200 or 250
                // loses yu.fag() and gets only the filler.
                if (kisyuCode == 9 && typeCode == 8)
                {
                    // capacity is the value returned by ChangeCapacity during the parse, not the
                    // raw OP[5] and OP[6] text, so 200 and 250 are compared against that converted
                    // value.
                    if (capacity == 200 || capacity == 250)
                    {
                        unitType = yu.fcq();
                    }
                    else
                    {
                        unitType = Strings.Left(yu.evu(), 6);
                    }
                }
            }

            // The result has at most six characters after padding. The one exception is the
            // English-mode yu.fcq() case, which keeps its own length.
            return unitType;
        }
        /// <summary>
        /// The default yu.evu() is returned without the 6-character cut applied in GetUnitTypeText.
        /// Types 85 and 86 give the same labels as there.
        /// </summary>
        private static string GetUnitTypeOSText( int typeCode)
        {
            string unitType = "";

            // Only types 38, 85, 86 and 101 have labels. Types 38 and 101 appear in no other table
            // in this class.
            switch (typeCode)
            {
                case 38:
                    {
                        unitType = yu.ezv();
                        break;
                    }

                case 85:
                    {
                        unitType = yu.ezw();
                        break;
                    }

                case 86:
                    {
                        unitType = yu.ezx();
                        break;
                    }

                case 101:
                    {
                        unitType = yu.ezy();
                        break;
                    }

                default:
                    {
                        unitType = yu.evu();
                        break;
                    }
            }
            return unitType;
        }
        /// <summary>
        /// Maps only the kisyu code: 2 and 22 have their own labels, and all other codes get
        /// yu.ezu(). A unit that reaches this table therefore receives one of three labels whatever
        /// its kisyu code, with no padding applied.
        /// </summary>
        private static string GetUnitTypeBCText(int kisyuCode)
        {
            string unitType = "";

            switch (kisyuCode)
            {
                // BS2C_CH系列
                case 2:
                    {
                        unitType = yu.ezs();
                        break;
                    }
                // BH系列
                case 22:
                    {
                        unitType = yu.ezt();
                        break;
                    }
                default:
                    {
                        unitType = yu.ezu();
                        break;
                    }
            }
            return unitType;
        }
        /// <summary>
        /// The first parameter receives the attribute code from TypeMonSCRes. Only the pair of type
        /// 1 and code 127 gives yu.ezr(). The inner default and the outer else both give an empty
        /// string, which is not padded.
        /// </summary>
        private static string GetUnitTypeSCText(int kisyuCode, int typeCode)
        {
            string unitType = "";

            // IS(INFISAVER) 40も同一
            if (typeCode == 1)
            {
                switch (kisyuCode)
                {
                // C機
                case 127:
                    {
                        unitType = yu.ezr();
                        break;
                    }
                default:
                    {
                        unitType = "";
                        break;
                    }
                }
            }
            else
            {
                unitType = "";
            }
            return unitType;
        }

        #region BC関連

        /// <summary>
        /// Derives a sub-number text from the request bits in characters 11-12. The bit rules
        /// depend on how swVer compares with yu.ezn(). An empty reply skips the analysis and
        /// returns an empty subNo.
        /// </summary>
        public static void SwitchMonResForBCSubNo(string rcvCommand, string swVer, out string subNo)
        {
            string _subNo = "";

            string swControl = "";
            // Only the exact empty string is excluded. A reply of fewer than 11 characters still
            // enters this branch, and Strings.Mid then yields an empty field for the conversion.
            if (rcvCommand != "")
            {
                // swControl keeps the raw two characters and is converted the same way on both
                // version branches below.
                swControl = Strings.Mid(rcvCommand, 11, 2);

                // string.Compare with ignoreCase is a culture-aware text comparison, not a numeric
                // one. The version test orders correctly only when swVer and yu.ezn() share the same
                // layout; for example, "10.00" sorts before "6.10".
                int requestSwOpDataInt;

                // ﾊﾞｰｼﾞｮﾝが6.10以上なら
                if (string.Compare(swVer, yu.ezn(), true) >= 0)
                {
                    // リクエスト要求コード
                    requestSwOpDataInt = int.Parse(Conversion.Val(yu.evs() + swControl).ToString());
                    // B0000                                     同時冷房中
                    if ((requestSwOpDataInt & 0x01) == 0x01)
                    {
                        // Bit 0x01 is tested first, so when both 0x01 and 0x20 are set the result
                        // is yu.ezo().
                        _subNo = yu.ezo();
                    }
                    // B100000                             同時暖房中
                    else if ((requestSwOpDataInt & 0x20) == 0x20)
                    {
                        // Reached only when bit 0x01 is clear. Example: parsed values 0x20 and
                        // 0x60 both give yu.ezp().
                        _subNo = yu.ezp();
                    }
                    // それ以外は冷房とする
                    else
                    {
                        // Neither bit is set, for example in a parsed value of 0x00 or 0x02. Only
                        // the branch for swVer at or above yu.ezn() can produce this result.
                        _subNo = yu.ezq();
                    }
                }
                else
                {
                    // リクエスト要求コード
                    requestSwOpDataInt = int.Parse(Conversion.Val(yu.evs() + swControl).ToString());
                    // B0000                                     同時冷房中
                    if ((requestSwOpDataInt & 0x01) == 0x01)
                    {
                        _subNo = yu.ezo();
                    }
                    else
                    {
                        // Below that version bit 0x20 is never consulted. Any value without bit
                        // 0x01 gives yu.ezp(), and yu.ezq() is never produced.
                        _subNo = yu.ezp();
                    }
                }
            }
            subNo = _subNo;
        }

        #endregion
        #endregion
        #region ■個体モニタリング(0xC1xx)コマンド待ちで使用するメソッド

        /// <summary>
        /// ｴﾗｰ履歴ﾓﾆﾀ(PI固有)の返信コマンド解析 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="errorCode">異常コード</param>
        public static void ErrorHistoryMonRes(string rcvCommand, out string errorCode)
        {
            // yu.ewh() is kept unless bit 16 of characters 5-6 is set. Bit 32 then chooses the
            // outdoor-alarm code at characters 15-18 over the indoor code at 11-14.
            string _errorCode = yu.ewh();

            // 外部発信フラグ取得
            if ((int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 16) != 0)
            {
                // 外部発信フラグが室外機アラームフラグの場合
                if ((int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 32) != 0)
                {
                    // Example: a parsed flag value of 0x30 has both bits set and takes characters
                    // 15-18. 0x10 takes characters 11-14. 0x20 alone leaves yu.ewh(), because the
                    // outer bit 16 test fails first.
                    _errorCode = Strings.Mid(rcvCommand, 15, 4);
                }
                // 室内機が持つ異常の場合
                else
                {
                    // Strings.Mid returns whatever text is present, so a reply that ends before
                    // character 14 yields a code shorter than four characters.
                    _errorCode = Strings.Mid(rcvCommand, 11, 4);
                }
            }

            errorCode = _errorCode;
        }
        /// <summary>
        /// (ｴﾗｰ履歴ﾓﾆﾀ(PI,CH固有)の返信コマンド解析 (返信用メソッド)(PI固有)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="errorCode">異常コード</param>
        /// <remarks>GetErrorHistoryMonRes方式と実装方法が異なるため注意 CHではHIビットなし</remarks>
        public static void ErrorHistoryMonResCH(string rcvCommand, out string errorCode)
        {
            // Characters 5-6 are not read here, so the outdoor-alarm position 15-18 that
            // ErrorHistoryMonRes can select is never used.
            string _errorCode = yu.ewh();

            // No flag check here: any non-empty reply yields characters 11-14. Strings.Mid returns
            // a shorter or empty string when the reply ends earlier, so a short reply can replace
            // yu.ewh() with "".
            if (rcvCommand != "")
            {// 外部通知先にかかわらず返答するコードの処理なしのため
                _errorCode = Strings.Mid(rcvCommand, 11, 4);
            }
            errorCode = _errorCode;
        }

        /// <summary>
        /// ｴﾗｰ履歴ﾓﾆﾀ(VD固有)の返信コマンド解析 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="errorCode">異常コード</param>
        public static void ErrorHistoryMonResVD(string rcvCommand, out string errorCode)
        {
            // Uses the same bit 16 and bit 32 selection on characters 5-6 as ErrorHistoryMonRes.
            // Example: a parsed value of 0x10 takes characters 11-14, and 0x00 keeps yu.ewh().
            string _errorCode = yu.ewh();

            // 外部通知先取得
            if ((int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 16) != 0)
            {
                // 外部発信フラグが室外機アラームフラグの場合
                if ((int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 5, 2)).ToString()) & 32) != 0)
                {
                    _errorCode = Strings.Mid(rcvCommand, 15, 4);
                }
                // 室内機が持つ異常の場合
                else
                {
                    _errorCode = Strings.Mid(rcvCommand, 11, 4);
                }
            }
            errorCode = _errorCode;
        }

        /// <summary>
        /// Mtﾓﾆﾀﾘﾝｸﾞ応答時の一括監視有効判定コマンド応答 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="isLumpMonEnabled">一括モニタリングが有効か（true:有効 false:無効）</param>
        public static void JudgeLumpMonEnabledMonRes(string rcvCommand, out bool isLumpMonEnabled)
        {
            // The residual count is parsed and then dropped. Callers of this overload cannot tell
            // a rejected reply from one with lump monitoring off, because both give false.
            int cntPreErrorData = 0;
            JudgeLumpMonEnabledMonRes(rcvCommand, out isLumpMonEnabled, out cntPreErrorData);
        }

        /// <summary>
        /// Mtﾓﾆﾀﾘﾝｸﾞ応答時の一括監視有効判定コマンド応答 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="cntPreErrorData">一括監視最新異常残留データ数(0-15)</param>
        /// <param name="isLumpMonEnabled">一括モニタリングが有効か（true:有効 false:無効）</param>
        public static void JudgeLumpMonEnabledMonRes(string rcvCommand, out bool isLumpMonEnabled, out int cntPreErrorData)
        {
            bool _isLumpMonEnabled = false;
            // -1 marks a rejected reply (prefix yu.ezh(), or yu.esj() at characters 9-10), which
            // separates it from a real count of 0.
            int _cntPreErrorData = -1;

            // コマンド解析
            if (Strings.Left(rcvCommand, 6) != yu.ezh())
            {
                // Characters 9-10 serve both as the rejection marker compared with yu.esj() and as
                // the operation mode whose bit 0x10 sets the flag. Example: a parsed mode of 0x10
                // or 0x30 gives true, and 0x20 gives false.
                if (Strings.Mid(rcvCommand, 9, 2) != yu.esj())
                {
                    // 動作モード取得
                    if ((int.Parse(Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 9, 2)).ToString()) & 0x10) > 0)
                    {
                        _isLumpMonEnabled = true;
                    }

                    // 一括監視最新異常残留データ数取得
                    _cntPreErrorData = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 13, 2));
                }
            }
            // The count from characters 13-14 is cast from Val's double, which truncates toward
            // zero instead of throwing. No range check is applied, so a value above 15 passes
            // through unchanged.
            isLumpMonEnabled = _isLumpMonEnabled;
            cntPreErrorData = _cntPreErrorData;
        }

        /// <summary>
        /// 一括監視有効判定コマンド応答 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="errorHistoryNum">異常履歴件数</param>
        /// <param name="canDateTimeMon">日付モニタ（履歴時刻）有無</param>
        /// <param name="canErrorStateDisp">異常表示状態ビット有無</param>
        /// <param name="isLumpMonEnabled">一括モニタリングが有効か（true:有効 false:無効）</param>
        /// <param name="cntPreErrorData">一括監視最新異常残留データ数(0-15)</param>
        public static void JudgeLumpMonEnabledMonRes(string rcvCommand,
            out bool isLumpMonEnabled,
            out int cntPreErrorData,
            out int errorHistoryNum,
            out bool canDateTimeMon,
            out bool canErrorStateDisp)
        {
            // These three defaults are kept for a rejected reply, so such a reply reads as zero
            // history entries with no date or error-state capability.
            int _errorHistoryNum = 0;
            bool _canDateTimeMon = false;
            bool _canErrorStateDisp = false;
            // The three-argument call below always assigns this variable, so the 0 set here never
            // reaches the caller.
            int _cntPreErrorData = 0;

            // Only the three-argument overload is called here. The lump-monitor flag uses the same
            // guard and bit 0x10 test, and the residual count parsed there is passed on.
            JudgeLumpMonEnabledMonRes(rcvCommand, out isLumpMonEnabled, out _cntPreErrorData);

            // コマンド解析
            if (Strings.Left(rcvCommand, 6) != yu.ezh())
            {
                // Both capability bits come from characters 11-12, tested against masks parsed
                // from the binary-digit strings yu.ezl() and yu.ezm(). The history count comes from
                // characters 15-16.
                if (Strings.Mid(rcvCommand, 9, 2) != yu.esj())
                {
                    // 日付モニタ（履歴時刻）有無
                    if (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 11, 2)) & System.Convert.ToInt32(yu.ezl(), 2)) != 0)
                    {
                        // Convert.ToInt32 with base 2 throws FormatException if yu.ezl() or
                        // yu.ezm() contain characters other than 0 and 1. Characters 11-12 are
                        // converted separately for each mask test.
                        _canDateTimeMon = true;
                    }
                    // 異常表示状態ビット有無
                    if (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 11, 2)) & System.Convert.ToInt32(yu.ezm(), 2)) != 0)
                    {
                        _canErrorStateDisp = true;
                    }
                    // 異常履歴件数取得
                    _errorHistoryNum = (int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 15, 2));
                }
            }
            // Unlike the residual count, the history number is not set to -1 for a rejected reply.
            // It stays 0, the same as a reply that reports no history.
            errorHistoryNum = _errorHistoryNum;
            canDateTimeMon = _canDateTimeMon;
            canErrorStateDisp = _canErrorStateDisp;

            // Callers of this overload receive the count parsed by the three-argument overload,
            // or -1 for a rejected reply.
            cntPreErrorData = _cntPreErrorData;
        }

        /// <summary>
        /// 一括監視有効判定コマンド応答 (返信用メソッド)
        /// </summary>
        /// <param name="rcvCommand">判定対象である、返信コマンドのテキスト</param>
        /// <param name="errorHistoryNum">異常履歴件数</param>
        /// <param name="canDateTimeMon">日付モニタ（履歴時刻）有無</param>
        /// <param name="canErrorStateDisp">異常表示状態ビット有無</param>
        /// <param name="isLumpMonEnabled">一括モニタリングが有効か（true:有効 false:無効）</param>
        /// <param name="cntPreErrorData">一括監視最新異常残留データ数(0-15)</param>
        /// <param name="isNewErrHistoryCommand">2024/07/16対応で追加されたコマンドに対応しているか</param>
        public static void JudgeLumpMonEnabledMonRes(string rcvCommand,
            out bool isLumpMonEnabled,
            out int cntPreErrorData,
            out int errorHistoryNum,
            out bool canDateTimeMon,
            out bool canErrorStateDisp,
            out bool isNewErrHistoryCommand)
        {
            // Stays false for a rejected reply and for a reply whose characters 21-22 lack the
            // yu.ezk() bit.
            bool _isNewErrHistoryCommand = false;

            // All six earlier outputs come from the five-argument overload, which itself calls the
            // three-argument one. This overload adds only the check at characters 21-22.
            JudgeLumpMonEnabledMonRes(rcvCommand, out isLumpMonEnabled, out cntPreErrorData, out errorHistoryNum, out canDateTimeMon, out canErrorStateDisp);

            // コマンド解析
            if (Strings.Left(rcvCommand, 6) != yu.ezh())
            {
                // The same two guards used by the narrower overloads are repeated, so the new flag
                // is read only for replies that those overloads accept.
                if (Strings.Mid(rcvCommand, 9, 2) != yu.esj())
                {
                    // 最新異常表示実施要 制御フラグあるか(Bit1)？
                    if (((int)Conversion.Val(yu.evs() + Strings.Mid(rcvCommand, 21, 2)) & System.Convert.ToInt32(yu.ezk(), 2)) != 0)
                    {
                        // Strings.Mid gives an empty field when the reply ends before character
                        // 21. That text is still passed to Val with the yu.evs() prefix, and the
                        // flag is set only if the result has a bit in common with the yu.ezk()
                        // mask.
                        _isNewErrHistoryCommand = true;
                    }
                }
            }
            isNewErrHistoryCommand = _isNewErrHistoryCommand;
        }
        #endregion

        #endregion
    }
}
