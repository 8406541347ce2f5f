/*
 * Reads a unit's error history by polling it with Mnet commands, or through the G50 XML manager
 * for the G50 itself, and fills an ErrorReportHistoryModel with display rows. SetErrorHistryStatus
 * must run on a model first: it uses the unit's attribute and a function-identify reply to set the
 * shown columns, the time, status and system capabilities, and the number of rows to read.
 * MonitorErrorHistory then loads the error code table into errTables and hands off to one of four
 * readers by unit kind, and each reader polls the unit and appends rows. Replies are hex text that
 * GetResponseData cuts out byte by byte, and GetErrorDescription finds descriptions by pattern
 * matching against errTables. MakeCsvString runs the whole sequence on a fresh model, and the two
 * ClearErrorHistory overloads send clear requests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ErrorReportHistory
{
    /// <summary>
    /// エラー履歴監視用クラス
    /// </summary>
    public class ErrorReportHistoryLibrary
    {
        #region

        /// <summary>
        /// 生産ツールライブラリ
        /// </summary>
        private MainteToolNetLibrary mtNetLibrary;
        /// <summary>
        /// エラーテーブル
        /// </summary>
        private ErrorCodeTbl[] errTables;

        #endregion

        #region

        /// <summary>
        /// エラー履歴の種別
        /// </summary>
public enum ErrorType
        {
            /// <summary>
            /// 通信異常
            /// </summary>
            CommError = 0,
            /// <summary>
            /// ユニットエラー
            /// </summary>
            UnitErrorDelay = 1,
            /// <summary>
            /// 即時エラー
            /// </summary>
            UnitError = 2,
            // The error history screen's names for the same three levels, in the order of its buttons.
            AL500 = CommError,
            /// <summary>
            /// Because these names share values with the members above, Enum.GetName or ToString on
            /// one of these values may return either name.
            /// </summary>
            FT500 = UnitErrorDelay,
            IN500 = UnitError
        }

        /// <summary>
        /// 統括ライブラリのイベント用
        /// </summary>
        /// <param name="value"></param>
        public delegate void Progress(int value);
        /// <summary>
        /// エラー行数更新中進捗状態変更イベント
        /// </summary>
        public event Progress ProgressChanged;

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">生産ツール統括ライブラリ</param>
        public ErrorReportHistoryLibrary(MainteToolNetLibrary mtNetPack)
        {
            // Every method reads unit attributes, the operate mode and the pollers through this
            // shared library, so it must be set before any other call.
            mtNetLibrary = mtNetPack;
        }
        /// <summary>
        /// エラー履歴状態設定メソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="errHistModel">エラー履歴状態情報</param>
        public void SetErrorHistryStatus(int adr, ErrorReportHistoryModel errHistModel)
        {
            // The attribute picks one of three paths below; the PDC/SPDC/CDS path and the G50 path
            // return early and never send the identify request.
            UnitAttribute unitAttribute = mtNetLibrary.UnitAttributeInfo[adr];

            // 初期化処理
            errHistModel.CanDateTimeMon = false;
            // The flags are reset first because the paths below only ever set them to true, so a
            // model reused for another address does not keep the previous unit's capabilities.
            errHistModel.CanStatusMon = false;
            errHistModel.CanSystemMon = false;
            errHistModel.ErrorHistoryCount = 0;

            // 外部デバイスのエラー履歴表示可否を取得
            if ((unitAttribute.AttributeCode == (int)AttributeCodes.PDC)
                || (unitAttribute.AttributeCode == (int)AttributeCodes.SPDC)
                || (unitAttribute.AttributeCode == (int)AttributeCodes.CDS))
            {
                // PDC, SPDC and CDS units show Line, Outbreak and Restoration instead of date,
                // flag, status and system columns; this path does not touch those other EnableInfo
                // fields.
                errHistModel.EnableInfo.Address = true;
                errHistModel.EnableInfo.Attribute = true;
                errHistModel.EnableInfo.Code = true;
                errHistModel.EnableInfo.Detail = true;
                errHistModel.EnableInfo.Description = true;
                errHistModel.EnableInfo.Line = true;
                errHistModel.EnableInfo.Outbreak = true;
                errHistModel.EnableInfo.Restoration = true;

                // ラベルスキャナは対象外
                if (unitAttribute.KisyuCode != (int)KisyuCodes.CDS2)
                {
                    // エラー履歴消去設定
                    errHistModel.EnableInfo.ClearErrorHistory = true;
                }
                // The row count for these units comes only from the attribute object; if it does
                // not implement IOperationStatus, ErrorHistoryCount stays 0.
                if (mtNetLibrary.UnitAttributeInfo[adr] is IOperationStatus)
                {
                    // The count here comes only from ErrorHistoryNum, with no default of 10, so
                    // MonitorPdcCdsErrorHistory may read zero rows.
                    errHistModel.ErrorHistoryCount
                        = ((IOperationStatus) mtNetLibrary.UnitAttributeInfo[adr]).ErrorHistoryNum;
                }
                // Returning here skips the identify request, so CanDateTimeMon, CanStatusMon and
                // CanSystemMon stay false for these units.
                return;
            }

            // G50の場合、統括マスターの設定が参照できないため個別に設定を行う
            if ((mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
                && (adr == mtNetLibrary.MonManager.SelfMnetAddress))
            {
                // The capability flags were just reset and are not read again on this path, so
                // System, Status and UnitDatetime always end up false for the G50.
                // ErrorHistoryCount stays 0 because the G50 reader does not use it.
                errHistModel.EnableInfo.Address = true;
                errHistModel.EnableInfo.Attribute = true;
                errHistModel.EnableInfo.System = errHistModel.CanSystemMon;
                errHistModel.EnableInfo.Code = true;
                errHistModel.EnableInfo.Detail = true;
                errHistModel.EnableInfo.Description = true;
                errHistModel.EnableInfo.Datatime = true;
                errHistModel.EnableInfo.Flag = true;
                errHistModel.EnableInfo.Status = errHistModel.CanStatusMon;
                errHistModel.EnableInfo.UnitDatetime = errHistModel.CanDateTimeMon;
                errHistModel.EnableInfo.ClearErrorHistory = true;
                // This path is the only one that enables ChangeErrorType, since the G50 rows are
                // stored by error type.
                errHistModel.EnableInfo.ChangeErrorType = true;
                return;
            }

            // ユニット基板要求を実施
            CommandSet cmds = new CommandSet();
            // The function-identify reply carries a system flag byte at skip 4 and the alarm-log
            // size byte at skip 6.
            cmds.Add(MnetCommandsGenerator.MtFunctionIdentifyMonReq(adr));
            cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

            // If there is no reply or the reply is empty, all capabilities stay false and the
            // count stays 0, so the defaults below apply.
            if ((cmds.Commands[0].ResponseCommands.Count > 0)
                && (cmds.Commands[0].ResponseCommands[0] != ""))
            {
                // With skip 4 and length 1, GetResponseData returns characters 10 and 11 of the
                // reply.
                string strSysFlg = GetResponseData(cmds.Commands[0].ResponseCommands[0], 4, 1);
                string strAlarmLog = GetResponseData(cmds.Commands[0].ResponseCommands[0], 6, 1);

                // Each capability is one bit of the same flag byte. The byte is tested against a
                // mask parsed from a base-2 string, and a set bit turns the matching Can flag on.
                if (strSysFlg != "")
                {
                    // 発生時刻表示可否を取得
                    if (((int)Conversion.Val(aw.ayt() + strSysFlg) & Convert.ToInt32(aw.clj(), 2)) != 0)
                    {
                        errHistModel.CanDateTimeMon = true;
                    }

                    // 発生状態表示可否を取得
                    if (((int)Conversion.Val(aw.ayt() + strSysFlg) & Convert.ToInt32(aw.clk(), 2)) != 0)
                    {
                        errHistModel.CanStatusMon = true;
                    }

                    // システムエラー表示可否を取得
                    if (((int)Conversion.Val(aw.ayt() + strSysFlg) & Convert.ToInt32(aw.cll(), 2)) != 0)
                    {
                        errHistModel.CanSystemMon = true;
                    }
                }

                // The count byte is ignored when it is empty or equals either of two fixed marker
                // values. Otherwise it is read as hex, so "1E" gives 30 rows.
                if (strAlarmLog != "" && strAlarmLog != aw.azm() && strAlarmLog != aw.bwl())
                {
                    errHistModel.ErrorHistoryCount = Convert.ToInt32(strAlarmLog, 16);
                }
            }

            // エラー件数の表示がない場合は、クラスから参照しなければ10行
            if (errHistModel.ErrorHistoryCount == 0)
            {
                // The count is taken from the first source that gives a nonzero value: the
                // identify reply, then the attribute's ErrorHistoryNum, then 10. For example, a
                // unit with no usable count byte whose attribute is not IOperationStatus reads 10
                // rows.
                if (mtNetLibrary.UnitAttributeInfo[adr] is IOperationStatus)
                {
                    errHistModel.ErrorHistoryCount
                        = ((IOperationStatus)mtNetLibrary.UnitAttributeInfo[adr]).ErrorHistoryNum;
                }
                if (errHistModel.ErrorHistoryCount == 0)
                {
                    errHistModel.ErrorHistoryCount = 10;
                }
            }

            // These are the column flags for ordinary units; System, Status and UnitDatetime
            // follow the capabilities read from the identify reply.
            errHistModel.EnableInfo.Address = true;
            errHistModel.EnableInfo.Attribute = true;
            errHistModel.EnableInfo.System = errHistModel.CanSystemMon;
            errHistModel.EnableInfo.Code = true;
            errHistModel.EnableInfo.Detail = true;
            errHistModel.EnableInfo.Description = true;
            errHistModel.EnableInfo.Datatime = true;
            errHistModel.EnableInfo.Flag = true;
            errHistModel.EnableInfo.Status = errHistModel.CanStatusMon;
            errHistModel.EnableInfo.UnitDatetime = errHistModel.CanDateTimeMon;
            errHistModel.EnableInfo.ClearErrorHistory = true;
        }

        /// <summary>
        /// エラー履歴表示情報取得メソッド
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="errHistModel"></param>
        public void MonitorErrorHistory(int adr, ErrorReportHistoryModel errHistModel)
        {
            // The reader is chosen in this order: PDC/SPDC/CDS first, then INTCTR with a KisyuCode
            // in the inclusive range NIMUX to INTSDCAI, then the G50's own Mnet address, and
            // otherwise the generic reader.
            UnitAttribute unitAttribute = mtNetLibrary.UnitAttributeInfo[adr];
            // errTables is loaded before any reader runs because GetErrorDescription enumerates it
            // for every row.
            errTables = mtNetLibrary.MonDataFile.ReadErrorCodeTable(unitAttribute);

            // 統括ライブラリで機能オプションON-OFFによるエラーコード表示の切り替えが行われるため、
            // 常にコードに対応する表示データを参照して取得する。
            // ユニット時刻の更新
            if (errHistModel.CanDateTimeMon)
            {
                // CanDateTimeMon is only ever set by SetErrorHistryStatus, so on a model that
                // skipped that step no clock request is sent.
                GetUnitDateTime(adr, errHistModel);            
            }

            // 対象機種によって、エラー履歴の取得先が異なる
            if ((unitAttribute.AttributeCode == (int)AttributeCodes.PDC)
                || (unitAttribute.AttributeCode == (int)AttributeCodes.SPDC)
                || (unitAttribute.AttributeCode == (int)AttributeCodes.CDS))
            {
                // PDC/CDSの場合
                MonitorPdcCdsErrorHistory(adr, errHistModel);
            }
            else if ((unitAttribute.AttributeCode == (int)AttributeCodes.INTCTR) &&
                     (unitAttribute.KisyuCode >= (int)KisyuCodes.NIMUX) &&
                     (unitAttribute.KisyuCode <= (int)KisyuCodes.INTSDCAI))
            {
                // INTCTRの場合
                MonitorIntctrErrorHistory(adr, errHistModel);
            }
            else if ((mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
                     && (adr == mtNetLibrary.MonManager.SelfMnetAddress))
            {
                // G50の場合
                MonitorG50ErrorHistory(errHistModel);
            }
            else
            {
                // 上記以外の場合
                if (errHistModel.CanDateTimeMon)
                {
                    GetUnitDateTime(adr, errHistModel);
                }
                // Rows are built from ErrorHistoryCount, so SetErrorHistryStatus must have run on
                // this model first.
                MonitorOtherErrorHistory(adr, errHistModel);
            }
        }
        /// <summary>
        /// エラー履歴個別消去メソッド(MGトップ画面専用)
        /// </summary>
        /// <param name="adr">対象ユニットアドレス</param>
        /// <returns>エラー履歴を消去したかどうかを示す真偽値</returns>
        public bool ClearErrorHistory(int adr)
        {
            // The unit's attribute code is passed in because the generator builds the clear
            // request from it.
            int attrCode = mtNetLibrary.UnitAttributeInfo[adr].AttributeCode;

            // エラー履歴を消去するコマンドを送信
            CommandSet cmds = new CommandSet();
            // The clear request is polled on its own, and only its first reply is checked.
            cmds.Add(MnetCommandsGenerator.ErrorHistoryClearReq(adr, attrCode));
            cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

            // The clear counts as done only if a reply came back and its byte at skip 1 equals one
            // fixed value; any other byte, or no reply, returns false.
            if ((cmds.Commands[0].ResponseCommands.Count > 0)
                && (GetResponseData(cmds.Commands[0].ResponseCommands[0], 1, 1) == aw.azm()))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// エラー履歴一括消去メソッド
        /// </summary>
        /// <params name="errType">消去対象エラー</params>
        /// <returns>エラー履歴を消去したかどうかを示す真偽値</returns>
        public bool ClearErrorHistory(ErrorType errType)
        {
            // エラー履歴一括消去コマンド送信
            return mtNetLibrary.XmlMng.SetAlarmListCommand((G50AlarmListPriorityLevel)errType);
        }
        #endregion

        #region

        /// <summary>
        /// PDC/CDSのエラー表示情報を監視するメソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="errHistModel">エラー履歴モデル</param>
        private void MonitorPdcCdsErrorHistory(int adr, ErrorReportHistoryModel errHistModel)
        {
            // If the attribute does not implement IOperationStatus, intMaxLog stays 0, the loop
            // never runs, no rows are added and NoAnswer is left unchanged.
            int intMaxLog = 0;
            if (mtNetLibrary.UnitAttributeInfo[adr] is IOperationStatus)
            {
                intMaxLog = ((IOperationStatus)mtNetLibrary.UnitAttributeInfo[adr]).ErrorHistoryNum;
            }

            for (int i = 0; i < intMaxLog; i++)
            {
                // 通信異常履歴取得コマンド(PDC/CDS)を送信
                CommandSet cmds = new CommandSet();
                // Each history slot i is requested in its own poll so that the first failed slot
                // can stop the loop.
                cmds.Add(MnetCommandsGenerator.ErrorHistoryMonCHReq(adr, i));
                cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

                // A reply is rejected when it is missing, empty, or exactly equal to the monitor
                // reply header followed by a fixed marker.
                if (cmds.Commands[0].ResponseCommands.Count > 0
                    && cmds.Commands[0].ResponseCommands[0] != ""
                    && cmds.Commands[0].ResponseCommands[0]
                    != MnetRecieveCommands.MtCommandMon + aw.bwl())
                {
                    string strLog = cmds.Commands[0].ResponseCommands[0];
                    ErrorReportHistoryDispInfo dispInfo
                        = new ErrorReportHistoryDispInfo();
                    // アドレス
                    dispInfo.Address = adr.ToString(aw.clf());
                    // 属性
                    dispInfo.Attribute = mtNetLibrary.UnitAttributeInfo[adr].AttributeName;
                    // 機種(システム)
                    dispInfo.System = Convert.ToInt32(GetResponseData(strLog, 3, 1), 16).ToString();
                    // コード
                    dispInfo.Code = GetResponseData(strLog, 4, 2);
                    // 説明
                    dispInfo.Description = GetErrorDescription(dispInfo.Code);
                    // 発生時刻
                    if (mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == (int)AttributeCodes.PDC
                        && (mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_MV9 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_MV96 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_SALUDA 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_POCKET_MV9
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_POCKET_MV96)
                        || (mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == (int)AttributeCodes.SPDC
                        && (mtNetLibrary.UnitAttributeInfo[adr].TypeCode ==(int)TypeCodes.SPDC_II
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.SPDC_III
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.SPDC_IV 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.SPDC_V ))
                        || (mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == (int)AttributeCodes.CDS
                        && (mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.CDS_II 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.CDS_III 
                        || mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.CDS_IV)))
                    {
                        // Outbreak and Restoration are each four one-byte fields, at skips 6 to 9
                        // and 10 to 13, joined with fixed separators. PadLeft turns a missing
                        // field, which comes back as "", into "00". Type codes not listed above
                        // keep the constructor's default texts.
                        dispInfo.Outbreak
                            = GetResponseData(strLog, 6, 1).PadLeft(2, '0') + aw.axm()
                              + GetResponseData(strLog, 7, 1).PadLeft(2, '0') + aw.bcv()
                              + GetResponseData(strLog, 8, 1).PadLeft(2, '0') + aw.axs()
                              + GetResponseData(strLog, 9, 1).PadLeft(2, '0');
                         dispInfo.Restoration
                            = GetResponseData(strLog, 10, 1).PadLeft(2, '0') + aw.axm()
                              + GetResponseData(strLog, 11, 1).PadLeft(2, '0') + aw.bcv()
                              + GetResponseData(strLog, 12, 1).PadLeft(2, '0') + aw.axs()
                              + GetResponseData(strLog, 13, 1).PadLeft(2, '0');
                        // 詳細
                        if (mtNetLibrary.UnitAttributeInfo[adr].TypeCode == (int)TypeCodes.PDC_MV96)
                        {
                            // Detail is filled only for PDC_MV96: the byte at skip 14 is read as
                            // hex and shown in decimal, so "1F" becomes "31".
                            dispInfo.Detail = Convert.ToInt32(GetResponseData(strLog, 14, 1), 16).ToString();
                        }
                    }
                    errHistModel.AddDispRecord(dispInfo);
                    // Progress is a whole percentage of the slots read; with intMaxLog 8, slot i =
                    // 2 gives 3/8*100 = 37.5, which becomes 37, and Math.Min caps the value at
                    // 100.
                    ProgressChanged(Math.Min(100, (int)((i + 1) / (double)intMaxLog * 100d)));
                }
                else
                {
                    // NoAnswer is set only when the very first slot fails; a later failure keeps
                    // the rows already read.
                    if (i == 0)
                    {
                        errHistModel.NoAnswer = true;
                    }
                    // Every remaining slot from i to intMaxLog - 1 gets a placeholder row with a
                    // fixed Code, so the total row count still equals intMaxLog.
                    for (int jj = i; jj < intMaxLog; jj++)
                    {
                        ErrorReportHistoryDispInfo dispInfo
                            = new ErrorReportHistoryDispInfo();
                        dispInfo.Code = aw.bxf();

                        errHistModel.AddDispRecord(dispInfo);
                    }
                    // Returning here stops all further polling after the first failed slot.
                    return;
                }
            }
        }
        /// <summary>
        /// INTCTRのエラー表示情報を監視するメソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="errHistModel">エラー履歴モデル</param>
        private void MonitorIntctrErrorHistory(int adr, ErrorReportHistoryModel errHistModel)
        {
            // INTCTR reads only slot 0, so it adds at most one row.
            CommandSet cmds = new CommandSet();
            // 通信異常履歴取得コマンド(INTCTR)を送信
            cmds.Add(MnetCommandsGenerator.ErrorHistoryMonCHReq(adr, 0));
            cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

            ErrorReportHistoryDispInfo dispInfo
                = new ErrorReportHistoryDispInfo();
            if (cmds.Commands[0].ResponseCommands.Count > 0)
            {
                string strLog = cmds.Commands[0].ResponseCommands[0];
                // The row is added only if the byte at skip 5 is present and its top bit (128) is
                // clear. For example "8A" = 138 has the bit set and is skipped. The code spans two
                // bytes starting at that same byte.
                if (GetResponseData(strLog, 5, 1) != "" && 
                   (Convert.ToInt32(GetResponseData(strLog, 5, 1), 16) & 128) == 0)
                {
                    // アドレス
                    dispInfo.Address = Convert.ToInt32(GetResponseData(strLog, 4, 1))
                                            .ToString(aw.clf());
                    // 属性
                    dispInfo.Attribute = GetAttributeName(Convert.ToInt32(GetResponseData(strLog, 3, 1)));
                    // コード
                    dispInfo.Code = GetResponseData(strLog, 5, 2);
                    // 説明
                    dispInfo.Description = GetErrorDescription(dispInfo.Code);
                    errHistModel.AddDispRecord(dispInfo);
                }
            }
        }
        /// <summary>
        /// G50のエラー表示情報を監視するメソッド
        /// </summary>
        /// <param name="errHistModel">エラー履歴モデル</param>
        private void MonitorG50ErrorHistory(ErrorReportHistoryModel errHistModel)
        {
            // ユニット時刻取得
            G50ClockDataModel clockInfo = mtNetLibrary.XmlMng.GetClockData();

            // The clock fields must form a valid date, or the DateTime constructor throws.
            DateTime dated = new DateTime(
                clockInfo.Year, clockInfo.Month, clockInfo.Day,
                clockInfo.Hour, clockInfo.Minute, clockInfo.Second);

            errHistModel.UnitDatetime = dated.ToString(aw.cli());
            // エラー情報
            G50AlarmListDataModel errList = mtNetLibrary.XmlMng.GetAlarmListData();

            // G50 rows go only to the per-type lists through the two-argument AddDispRecord, never
            // to the flat list, so GetDispRecords returns nothing for the G50 and callers must use
            // GetDispRecordsInErrorType.
            foreach (G50AlarmListDataInfo alarm in errList.GetRecords())
            {
                ErrorReportHistoryDispInfo dispInfo = new ErrorReportHistoryDispInfo();

                // アドレス
                dispInfo.Address = alarm.Address.ToString(aw.clf());
                // コード
                dispInfo.Code = alarm.ErrCode;
                // 説明
                dispInfo.Description = GetErrorDescription(alarm.ErrCode);
                // 発生時刻
                dispInfo.Datatime = new DateTime(alarm.Year, alarm.Month, alarm.Day,
                                                 alarm.Hour, alarm.Minute, alarm.Second)
                                         .ToString(aw.cli());
                // priorityLevel is cast to ErrorType by its integer value, which then indexes the
                // model's per-type array.
                errHistModel.AddDispRecord(dispInfo, (ErrorType)alarm.priorityLevel);
            }
        }
        /// <summary>
        /// 対象ユニットのエラー表示情報を監視するメソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="errHistModel">エラー履歴モデル</param>
        private void MonitorOtherErrorHistory(int adr, ErrorReportHistoryModel errHistModel)
        {
            // Both request arrays are built before any polling so that the one-by-one path and the
            // batched path share them; their length is ErrorHistoryCount, which
            // SetErrorHistryStatus sets.
            SessionInfo[] errorCmds = new SessionInfo[errHistModel.ErrorHistoryCount];
            SessionInfo[] timeCmds = new SessionInfo[errHistModel.ErrorHistoryCount];

            // エラー履歴取得コマンドと発生時刻取得コマンドを生成
            for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
            {
                errorCmds[i] = MnetCommandsGenerator.ErrorHistoryMonReq(adr, i);
                // New-type DC units need a different generator for the time request; every other
                // unit uses ErrorHistoryMonTimeReq.
                if ((mtNetLibrary.UnitAttributeInfo[adr].AttributeCode == (int)AttributeCodes.DC)
                    && (mtNetLibrary.UnitAttributeInfo[adr].KisyuCode == (int)KisyuCodes.NEWDC))
                {
                    timeCmds[i] = MnetCommandsGenerator.ErrorHistoryMonTimeNewDCReq(adr, i);
                }
                else
                {
                    timeCmds[i] = MnetCommandsGenerator.ErrorHistoryMonTimeReq(adr, i);
                }
            }

            // With the MG connection, requests are polled one at a time; any other connection
            // sends them all in one batch.
            if (mtNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MG)
            {
                // エラー履歴を1件ずつ取得
                int intValidCount = 0;
                for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
                {
                    ErrorReportHistoryDispInfo dispInfo = new ErrorReportHistoryDispInfo();
                    CommandSet cmds = new CommandSet();
                    cmds.Add(errorCmds[i]);
                    cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

                    // A missing or empty reply leaves the row at its constructor defaults, and its
                    // default Code is the same value tested below, so it does not count as valid.
                    if (cmds.Commands[0].ResponseCommands.Count > 0)
                    {
                        string strLog = cmds.Commands[0].ResponseCommands[0];
                        if (strLog != "")
                        {
                            GetG50ErrorHistoryInfoResponseData(strLog, errHistModel.CanSystemMon,
                                                               errHistModel.CanStatusMon, dispInfo);
                        }
                    }
                    errHistModel.AddDispRecord(dispInfo);
                    // During this first pass progress runs up to 100 without time reads and up to
                    // 50 with them. For example, with 10 rows and CanDateTimeMon set, i = 4 gives
                    // 5/10*100/2 = 25.
                    ProgressChanged(Math.Min(100, (int)((i + 1) / (double)errHistModel.ErrorHistoryCount * 100d
                                                        / (errHistModel.CanDateTimeMon ? 2 : 1))));
                    // intValidCount counts the rows whose Code was filled; it is the divisor for
                    // progress in the second pass.
                    if (dispInfo.Code != aw.bwv())
                    {
                        intValidCount++;
                    }
                }

                // 発生時刻を1件ずつ取得
                if (errHistModel.CanDateTimeMon)
                {
                    for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
                    {
                        // DispInfo returns a new array each time, but it holds the model's own row
                        // objects, so the time read below updates the stored rows. Index i matches
                        // slot i only if the model held no rows before this call.
                        if (errHistModel.DispInfo[i].Code != aw.bwv())
                        {
                            CommandSet cmds = new CommandSet();
                            cmds.Add(timeCmds[i]);
                            cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

                            if (cmds.Commands[0].ResponseCommands.Count > 0)
                            {
                                string strLog = cmds.Commands[0].ResponseCommands[0];
                                // A time reply is skipped when its byte at skip 1 equals a fixed
                                // marker.
                                if (strLog != "" && GetResponseData(strLog, 1, 1) != aw.bwl())
                                {
                                    GetErrorDatetimeResponseData(strLog, errHistModel.DispInfo[i]);
                                }
                            }
                            // This is reached only for a valid row, so intValidCount is at least
                            // 1. The division is integer: with 3 valid rows, 50 / 3 = 16 and i = 2
                            // gives 50 + 16 * 3 = 98.
                            ProgressChanged(Math.Min(100, 50 + 50 / intValidCount * (i + 1)));
                        }
                    }
                }
            }
            else
            {
                // エラー履歴と発生時刻をまとめて取得
                CommandSet cmds = new CommandSet();
                // The batch order is all error requests, then all time requests. The start time
                // for slot i is at index ErrorHistoryCount + i, for example 13 for slot 3 of 10.
                for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
                {
                    cmds.Add(errorCmds[i]);
                }
                // Time requests are appended only when CanDateTimeMon is true, so indexes
                // ErrorHistoryCount + i exist only in that case.
                if (errHistModel.CanDateTimeMon)
                {
                    for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
                    {
                        cmds.Add(timeCmds[i]);
                    }
                }
                // The whole batch goes out in one MultiPolling call, and the indexing below
                // expects Commands to come back in the order they were added.
                cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

                for (int i = 0; i < errHistModel.ErrorHistoryCount; i++)
                {
                    ErrorReportHistoryDispInfo dispInfo = new ErrorReportHistoryDispInfo();
                    // A slot that gets no reply still adds a default row, so the row count always
                    // equals ErrorHistoryCount.
                    if (cmds.Commands[i].ResponseCommands.Count > 0)
                    {
                        string strLog = cmds.Commands[i].ResponseCommands[0];
                        if (strLog != "")
                        {
                            GetG50ErrorHistoryInfoResponseData(strLog, errHistModel.CanSystemMon,
                                                               errHistModel.CanStatusMon, dispInfo);
                        }
                        // CanDateTimeMon is tested first, and the && stops early when it is false,
                        // so the time index is never read when no time requests were sent.
                        if (errHistModel.CanDateTimeMon && dispInfo.Code != aw.bwv()
                            && cmds.Commands[errHistModel.ErrorHistoryCount + i].ResponseCommands.Count > 0)
                        {
                            string strTimeLog
                                = cmds.Commands[errHistModel.ErrorHistoryCount + i].ResponseCommands[0];
                            if (strTimeLog != "")
                            {
                                // The time is filled into the same row before it is added, so no
                                // second pass is needed on this path.
                                GetErrorDatetimeResponseData(strTimeLog, dispInfo);
                            }
                        }
                    }
                    errHistModel.AddDispRecord(dispInfo);
                }
            }
        }

        /// <summary>
        /// ユニット時刻取得
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="errHistModel">エラー履歴モデル</param>
        private void GetUnitDateTime(int adr, ErrorReportHistoryModel errHistModel)
        {
            // ユニット時刻取得
            try
            {
                // Any exception in this block, such as a reply that is too short or an invalid
                // date, is caught and clears UnitDatetime.
                CommandSet cmds = new CommandSet();
                cmds.Add(MnetCommandsGenerator.ClockMonReq(adr));
                cmds = mtNetLibrary.MonManager.MultiPolling(cmds);

                if (cmds.Commands[0].ResponseCommands.Count > 0)
                {
                    var strLog = cmds.Commands[0].ResponseCommands[0];
                    // Two reply layouts are handled. If the byte at skip 8 is present and the byte
                    // at skip 2 equals a fixed value, the text is joined from the raw bytes at
                    // skips 8, 3, 5, 6 and 7. Otherwise, if the byte at skip 7 is present, skips 1
                    // to 3 and 5 to 7 give year (offset from 2000), month, day, hour, minute and
                    // second. If neither holds, UnitDatetime is left unchanged.
                    if (GetResponseData(strLog, 8, 1) != "" && GetResponseData(strLog, 2, 1) == aw.azm())
                    {
                        errHistModel.UnitDatetime = 
                                        GetResponseData(strLog, 8, 1) 
                                        + GetResponseData(strLog, 3, 1) + aw.bcv()
                                        + GetResponseData(strLog, 5, 1) + aw.axs()
                                        + GetResponseData(strLog, 6, 1) + aw.axs()
                                        + GetResponseData(strLog, 7, 1);
                    }
                    else if (GetResponseData(strLog, 7, 1) != "")
                    {
                        // Conversion.Val reads leading decimal digits, so a year byte of "24"
                        // gives 2000 + 24 = 2024.
                        DateTime dated = new DateTime(2000 + (int)Conversion.Val(GetResponseData(strLog, 1, 1)),
                                                      (int)Conversion.Val(GetResponseData(strLog, 2, 1)),
                                                      (int)Conversion.Val(GetResponseData(strLog, 3, 1)),
                                                      (int)Conversion.Val(GetResponseData(strLog, 5, 1)),
                                                      (int)Conversion.Val(GetResponseData(strLog, 6, 1)),
                                                      (int)Conversion.Val(GetResponseData(strLog, 7, 1)));
                        errHistModel.UnitDatetime = dated.ToString(aw.cli());
                    }
                }
            }
            catch
            {
                errHistModel.UnitDatetime = "";
            }
        }

        /// <summary>
        /// エラー発生時刻監視コマンドに応答した発生時刻の取得を行う
        /// </summary>
        /// <param name="strResponseData">応答データ</param>
        /// <param name="dispInfo">エラー履歴表示情報</param>
        private void GetErrorDatetimeResponseData(string strResponseData, ErrorReportHistoryDispInfo dispInfo)
        {
            // Which layout is used depends on the byte at skip 4. When it parses to zero, the text
            // is built from the two-byte field at skip 5 and the bytes at skips 8 to 10, each with
            // a fixed number format. Otherwise those fields, with skip 3 as the year offset from
            // 2000 and skip 4 as the month, form a DateTime.
            try
            {
                // 発生時刻
                if ((int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 4, 1)) == 0)
                {
                    dispInfo.Datatime
                        = ((int)Conversion.Val(GetResponseData(strResponseData, 5, 2))).ToString(aw.clg())
                          + ((int)Conversion.Val(GetResponseData(strResponseData, 8, 1))).ToString(aw.clh())
                          + ((int)Conversion.Val(GetResponseData(strResponseData, 9, 1))).ToString(aw.clh())
                          + ((int)Conversion.Val(GetResponseData(strResponseData, 10, 1))).ToString(aw.azm());
                }
                else
                {
                    DateTime dated = new DateTime(2000 + (int)Conversion.Val(GetResponseData(strResponseData, 3, 1)),
                                                  (int)Conversion.Val(GetResponseData(strResponseData, 4, 1)),
                                                  (int)Conversion.Val(GetResponseData(strResponseData, 5, 2)),
                                                  (int)Conversion.Val(GetResponseData(strResponseData, 8, 1)),
                                                  (int)Conversion.Val(GetResponseData(strResponseData, 9, 1)),
                                                  (int)Conversion.Val(GetResponseData(strResponseData, 10, 1)));
                    dispInfo.Datatime = dated.ToString(aw.cli());
                }

                // 発生状態
                if (GetResponseData(strResponseData, 11, 1) != ""
                    && GetResponseData(strResponseData, 11, 1) != aw.azm()
                    && GetResponseData(strResponseData, 11, 1) != aw.bwl())
                {
                    dispInfo.Flag = aw.ayl();
                }
                else
                {
                    dispInfo.Flag = aw.ays();
                }
            }
            catch
            {
                // An exception clears only Datatime; Flag keeps its default if the exception came
                // before Flag was set.
                dispInfo.Datatime = "";
            }
        }

        /// <summary>
        /// エラー履歴監視コマンドに応答したエラー情報の取得を行う
        /// </summary>
        /// <param name="strResponseData">応答データ</param>
        /// <param name="blSysFlg">システムフラグ</param>
        /// <param name="blStsFlg">発生状態フラグ</param>
        /// <param name="dispInfo">エラー履歴表示情報</param>
        private void GetG50ErrorHistoryInfoResponseData(
            string strResponseData, bool blSysFlg, bool blStsFlg, ErrorReportHistoryDispInfo dispInfo)
        {
            // フラグ(Hex)
            string strApiNum = GetResponseData(strResponseData, 1, 1);
            // The byte at skip 1 is parsed as hex. If bit 16 is clear, nothing is written and the
            // row keeps its defaults. Bit 32 then picks the layout. For example, "30" = 48 has
            // both bits and uses address, attribute and code at skips 5, 4 and 6; "10" = 16 uses
            // code at skip 4 and detail at skip 7.
            bool blUMakeFlg = false;

            // エラー情報
            if (strApiNum != ""
                && (Convert.ToInt32(strApiNum, 16) & 16) != 0)
            {
                // 実装部個別システム
                if ((Convert.ToInt32(strApiNum, 16) & 32) != 0)
                {
                    // ユニット製造
                    blUMakeFlg = true;
                    // アドレス
                    dispInfo.Address
                        = ((int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 5, 1)))
                              .ToString(aw.clf());
                    // 属性
                    dispInfo.Attribute
                        = GetAttributeName((int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 4, 1)));
                    // コード
                    dispInfo.Code = GetResponseData(strResponseData, 6, 2);
                    // 説明
                    dispInfo.Description = GetErrorDescription(dispInfo.Code);
                    // 詳細
                    if (GetResponseData(strResponseData, 9, 1) != "")
                    {
                        // Detail is written only when its byte is present; otherwise the row keeps
                        // its default text.
                        dispInfo.Detail
                            = ((int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 9, 1))).ToString();
                    }
                }
                // UM製造部個別システム
                else
                {
                    // UM製造
                    blUMakeFlg = false;
                    // コード
                    dispInfo.Code = GetResponseData(strResponseData, 4, 2);
                    // 説明
                    dispInfo.Description = GetErrorDescription(dispInfo.Code);
                    // 詳細
                    if (GetResponseData(strResponseData, 7, 1) != "")
                    {
                        dispInfo.Detail
                            = ((int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 7, 1))).ToString();
                    }
                }

                // System and Status are filled only when SetErrorHistryStatus found those
                // capabilities. blUMakeFlg tells GetG50SystemData which byte holds the system
                // value.
                if (blSysFlg)
                {
                    // システム
                    dispInfo.System = GetG50SystemData(strResponseData, blUMakeFlg);
                }

                if (blStsFlg)
                {
                    // 発生状態
                    dispInfo.Status = GetG50StatusData(strResponseData);
                }
            }
        }

        /// <summary>
        /// G50システム情報の取得
        /// </summary>
        /// <param name="strResponseData">応答データ</param>
        /// <param name="blUMakeFlg">ユニット製造フラグ</param>
        /// <returns>システム情報</returns>
        private string GetG50SystemData(string strResponseData, bool blUMakeFlg)
        {
            // システム(SYS)
            int intSysFlg;
            // The system byte is at skip 8 in the layout with bit 32 set and at skip 6 in the
            // other.
            if (blUMakeFlg)
            {
                intSysFlg
                    = (int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 8, 1));
            }
            else
            {
                intSysFlg
                    = (int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 6, 1));
            }

            // These are exact comparisons, not bit tests, so any value other than 48, 32 or 16
            // returns the last text.
            if (intSysFlg == 48)
            {
                return aw.cld();
            }

            if (intSysFlg == 32)
            {
                return aw.cle();
            }

            if (intSysFlg == 16)
            {
                return aw.ayl();
            }

            return aw.ays();
        }

        /// <summary>
        /// G50発生状態情報の取得
        /// </summary>
        /// <param name="strResponseData">応答データ</param>
        /// <returns>発生状態</returns>
        private string GetG50StatusData(string strResponseData)
        {
            // 状態(RST)
            int intFlg = (int)Conversion.Val(aw.ayt() + GetResponseData(strResponseData, 1, 1));
            // Only bit 4 of the flag byte at skip 1 decides between the two status texts.
            if ((intFlg & 4) > 0)
            {
                return aw.ayl();
            }

            return aw.ays();
        }

        /// <summary>
        /// エラーの説明を生成するメソッド
        /// </summary>
        /// <param name="strCode">エラーコード</param>
        /// <returns>エラーの説明</returns>
        private string GetErrorDescription(string strCode)
        {
            // "" is returned when no table entry matches or the table is empty.
            string strBuffer = "";

            foreach (ErrorCodeTbl st in errTables)
            {
                // In table codes '*' is a one-character wildcard and is turned into the regex '.'.
                // Other characters are used as they are, and IsMatch is not anchored. The first
                // matching entry wins because of the breaks below.
                string rpCode = st.Code.Replace('*', '.');
                if (Regex.IsMatch(strCode, rpCode, RegexOptions.Singleline))
                {
                    if (st.Code.IndexOf('*') != -1)
                    {
                        // The characters of strCode from the first to the last wildcard position
                        // of the table code are copied out. For "E1**" and the code "E1A3",
                        // intFirst is 2 and intContentsLen is 2, giving "A3". For "E*1*" the span
                        // is 3 and includes the literal '1'.
                        int intFirst = st.Code.IndexOf('*');
                        int intLast = st.Code.LastIndexOf('*');
                        int intContentsLen = intLast - intFirst + 1;
                        string strContentsData = strCode.Substring(intFirst, intContentsLen);

                        string strBufferChar = "";
                        // The placeholder is built by formatting the previous placeholder with a
                        // fixed piece once per copied character, so its length follows the span.
                        for (int j = 0; j < intContentsLen; j++)
                        {
                            strBufferChar = string.Format(aw.chw(), strBufferChar, aw.clc());
                        }
                        // Only a placeholder of exactly this span is replaced; a description
                        // without one comes back unchanged.
                        strBuffer = st.Description.Replace(strBufferChar, strContentsData);
                        break;
                    }
                    else
                    {
                        strBuffer = st.Description;
                        break;
                    }
                }
            }

            return strBuffer;
        } 
        /// <summary>
        /// 応答電文から抜粋するメソッド
        /// </summary>
        /// <param name="strResponse">応答電文</param>
        /// <param name="intSkip">抜粋開始文字列から何文字スキップするか</param>
        /// <param name="intLength">抜粋する長さ(バイト単位の文字数)</param>
        /// <returns>抜粋したデータ</returns>
        private string GetResponseData(string strResponse, int intSkip, int intLength)
        {
            // Replies start with a 2-character header, and each byte is 2 hex characters, so the
            // data starts at 2 + skip * 2. For example, skip 3 with length 2 gives Substring(8,
            // 4). A reply that ends at or before that start returns "".
            if (strResponse.Length > 2 + (intSkip * 2))
            {
                return strResponse.Substring(2 + (intSkip * 2), intLength * 2);
            }
            return "";
        }
        /// <summary>
        /// 属性コードから属性文字列を取得するメソッド
        /// </summary>
        /// <param name="intSrcAttr">属性コード</param>
        /// <returns>属性</returns>
        private string GetAttributeName(int intSrcAttr)
        {
            // IsDefined guards GetName, so a code that no AttributeCodes member has gives "".
            if (Enum.IsDefined(typeof(AttributeCodes), intSrcAttr))
            {
                return Enum.GetName(typeof(AttributeCodes), intSrcAttr);
            }
            return "";
        }

        /// <summary>
        /// アプリケーションのフルパスを取得するメソッド
        /// </summary>
        /// <returns>アプリケーションのフルパス</returns>
        public string GetAppPath()
        {
            // This is the folder that holds the executing assembly, not the process's working
            // directory.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        /// <summary>
        /// 指定したアドレスの属性名を取得するメソッド
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <returns>属性名</returns>
        public string GetUnitAttributeName(int adr)
        {
            return mtNetLibrary.UnitAttributeInfo[adr].AttributeName;
        }

        /// <summary>
        /// 指定アドレスのエラー履歴を取得し、表示可能な列だけを区切り文字で連結したCSV文字列を返すメソッド
        /// </summary>
        /// <param name="adr">対象ユニットアドレス</param>
        /// <param name="delimiter">区切り文字</param>
        /// <param name="isCollecting">データ収集中</param>
        /// <param name="isNothing">データ無し</param>
        /// <returns>CSV文字列(履歴が無い場合は空文字)</returns>
        public string MakeCsvString(int adr, string delimiter, ref bool isCollecting, ref bool isNothing)
        {
            // A fresh model is used so that the reset rules and the slot-to-row indexing in the
            // readers hold, and SetErrorHistryStatus must come before MonitorErrorHistory.
            ErrorReportHistoryModel errHistModel = new ErrorReportHistoryModel();
            SetErrorHistryStatus(adr, errHistModel);
            MonitorErrorHistory(adr, errHistModel);
            // Both ref flags are copied from the model only after reading has finished.
            isCollecting = errHistModel.IsDataCollecting;
            isNothing = errHistModel.IsDataNothing;

            ErrorReportHistoryEnableInfo enable = errHistModel.EnableInfo;
            System.Text.StringBuilder csv = new System.Text.StringBuilder();
            // Each row becomes one line, in GetDispRecords order. The columns keep a fixed order,
            // are filtered by EnableInfo and are joined by delimiter, so with only Address, Code
            // and Description enabled and "," a line reads Address,Code,Description.
            foreach (ErrorReportHistoryDispInfo rec in errHistModel.GetDispRecords())
            {
                System.Collections.Generic.List<string> cols = new System.Collections.Generic.List<string>();
                if (enable.Address) cols.Add(rec.Address);
                if (enable.Attribute) cols.Add(rec.Attribute);
                if (enable.System) cols.Add(rec.System);
                if (enable.Code) cols.Add(rec.Code);
                if (enable.Respite) cols.Add(rec.Respite);
                if (enable.Detail) cols.Add(rec.Detail);
                if (enable.Description) cols.Add(rec.Description);
                if (enable.Datatime) cols.Add(rec.Datatime);
                if (enable.Flag) cols.Add(rec.Flag);
                if (enable.Status) cols.Add(rec.Status);
                if (enable.Line) cols.Add(rec.Line);
                if (enable.Outbreak) cols.Add(rec.Outbreak);
                if (enable.Restoration) cols.Add(rec.Restoration);
                // AppendLine ends each row with Environment.NewLine, so the last line also has
                // one.
                csv.AppendLine(string.Join(delimiter, cols));
            }
            // This is "" when there are no flat rows, as for the G50, whose rows go only to the
            // per-type lists.
            return csv.ToString();
        }

        #endregion
    }
}
