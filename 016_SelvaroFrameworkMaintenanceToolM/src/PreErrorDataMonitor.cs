/*
 * Reads the pre-error (運転前状態) snapshot of one unit and turns it into a display model and a CSV
 * file. The work runs on two tables. PreErrorTxFrameTbl holds the request frames, indexed by base
 * frame and data number, and collects their replies. The display table says which bytes of which
 * reply are shown under which name. Online, both tables are built by querying the unit (or read
 * from table files), replies are polled, and everything is saved to the database under RequestID.
 * Offline, the same tables and replies are read back from those database rows, or from the table
 * files. GetPreErrorData drives the sequence through shared state (UnitAddress, RequestID,
 * MonitorType, MonStartDateTime). Online paths also read FunctionIdentify, which
 * GetFuncitonIdentify fills, so that call has to come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;


namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転前状態監視クラス
    /// </summary>
    public partial class PreErrorDataMonitor
    {
        #region クラス変数

        //運転前状態フレームの表示単位の最大数
        private const int EFM_MAXDISPCNT = 765;

        //運転前状態フレームのデータ単位の最大数
        private const int EFM_MAXDATACNT = 50;

        //運転前状態フレーム用テーブルの拡張子
        private static readonly string EXT_TXFILE;

        //運転前状態表示用テーブルの拡張子
        private static readonly string EXT_DSPFILE;

        //テーブルのコメントコード
        private static readonly char COMMENT_CHAR;

        //区切り文字
        private static readonly char DELIMITER;

        //テーブルの開始文字列
        private static readonly string START_STRING;

        //テーブルの終了文字列
        private static readonly string END_STRING;

        //一括監視時の送信伝文の書式
        private static readonly string TX_FRAME_FORMAT;

        //管理コードが取得できなかった場合の表示
        private static readonly string ERROR_CODE_DEFAULT;

        //機種情報に管理コードを付加する書式
        private static readonly string UNIT_INFO_FORMAT;

        //類別9のファイル名用文字列
        private static readonly string TYPE_CODE_9_TEXT;

        //変換テーブルコードの最小
        private const int CONVERSION_PTN_NO_MIN = 1;
        //変換テーブルコードの最大
        private const int CONVERSION_PTN_NO_MAX = 8;

        #endregion

        #region プロパティ

        /// <summary>
        /// 監視対象機器のアドレス
        /// </summary>
        public int UnitAddress { get; set; }

        /// <summary>
        /// リクエストID
        /// </summary>
        public string RequestID { get; set; }

        #endregion

        #region 内部プロパティ

        /// <summary>
        /// Shared library handle that gives access to polling (MonManager), the database
        /// (DBManager), unit attributes by address and the monitor data files. It is set only in
        /// the constructor.
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// Start time of an online read, set when the online tables are built. Both save methods
        /// store it as the start and current time in MonitorInfo.
        /// </summary>
        private System.DateTime MonStartDateTime { get; set; }

        /// <summary>
        /// Set at the start of each GetPreErrorData call, then read later in the same call. Readers
        /// are the table-file choice, the version suffix of offline file names, the R2/WR2 flag
        /// passed to the analyzer and the CSV header, so the CSV shows the type of the last read.
        /// </summary>
        private PreErrorMonitorType MonitorType { get; set; }

        /// <summary>
        /// Chooses between polling the unit and replaying stored log rows, both when building
        /// tables and when filling replies.
        /// </summary>
        private bool IsOnlineMode { get; set; }

        /// <summary>
        /// Edition passed to the conversion and pattern loaders and to OperationMonitorLibrary. The
        /// constructor casts it from a plain int.
        /// </summary>
        private OperationMonitorLibrary.Edition Edition { get; set; }

        /// <summary>
        /// Stays null until GetFuncitonIdentify runs. Online monitor type detection, the lump and
        /// multiple-data checks and table creation all dereference it.
        /// </summary>
        private MnetCommandsAnalyzer.FunctionIdentifyMonResModel FunctionIdentify { get; set; }

        //運転前状態変換テーブル
        private Dictionary<int, Dictionary<int, string>> _dataConversionTbl = new Dictionary<int, Dictionary<int, string>>();

        #endregion

        #region デリゲート

        /// <summary>
        /// パーセンテージ表示用デリゲート
        /// </summary>
        /// <param name="value">0～100値</param>
        public delegate void Progress(int value);

        /// <summary>
        /// パーセンテージ表示用デリゲート変数
        /// 進捗状況をPCMTに送る
        /// </summary>
        public event Progress ProgressChanged;

        #endregion

        #region コンストラクタ・destructor

        /// <summary>
        /// Runs once before the class is first used. It fills the static readonly markers that
        /// ReadOfflineFile and CreateOfflinePersonalPreErrorFrame use to parse table files, and the
        /// formats used for frames and the unit caption.
        /// </summary>
        static PreErrorDataMonitor()
        {
            // The table extensions and markers are not in the tree: they hold their own names. The
            // frame format is that of the file-based frames (command, address, data number in two
            // hex digits); the unit info puts the code caption and the code after the model name.
            EXT_TXFILE = "." + nameof(EXT_TXFILE);
            EXT_DSPFILE = "." + nameof(EXT_DSPFILE);
            // ReadOfflineFile removes everything from an apostrophe up to and including the next
            // line feed, so the character cannot appear inside table data.
            COMMENT_CHAR = '\'';
            // Comma separating the fields of a table line. It splits the header line, the
            // start-address lines and the field part of display lines.
            DELIMITER = ',';
            START_STRING = nameof(START_STRING);
            END_STRING = nameof(END_STRING);
            // Data number is printed as two uppercase hex digits. For a command C, OP string O and
            // data number 10, the frame is C + O + "0A".
            TX_FRAME_FORMAT = "{0}{1}{2:X2}";
            // Result is the unit type name, a space, the caption, a colon and the management code.
            UNIT_INFO_FORMAT = "{0} {1}:{2}";
        }

        /// <summary>
        /// Only stores the collaborators. UnitAddress and RequestID must be set afterwards,
        /// directly or through SetMonitorInfoFromDB or MonitorPreErrorData, before any monitoring
        /// call.
        /// </summary>
        public PreErrorDataMonitor(MainteToolNetLibrary mtNetPack, int edition, bool isOnlineMode)
        {
            this.MtNetPack = mtNetPack;
            this.Edition = (OperationMonitorLibrary.Edition)edition;
            this.IsOnlineMode = isOnlineMode;
        }

        #endregion

        /// <summary>
        /// リモートファンクションアイデンティファイの取得
        /// </summary>
        /// <returns>取得に成功した場合TRUE。その他はFALSE</returns>
        public bool GetFuncitonIdentify()
        {
            // Replaced by a fresh model first, so later reads never see null. If both parse paths
            // fail, the default-valued model stays.
            this.FunctionIdentify = new MnetCommandsAnalyzer.FunctionIdentifyMonResModel();

            //リモートファンクションオーダー要求
            var request = MnetCommandsGenerator.FunctionIdentifyMonReq(this.UnitAddress);
            // One request and one reply, sent to the unit at UnitAddress. The same reply string
            // feeds all three parses below.
            string response = this.MtNetPack.MonManager.Polling(request.RequestCommand, this.UnitAddress);

            MnetCommandsAnalyzer.FunctionIdentifyMonResModel functionIdentify;

            //リモートファンクションアイデンティファイ結果
            var result = MnetCommandsAnalyzer.FunctionIdentifyMonRes(response, out functionIdentify);
            // Standard parse first. If it fails, the unit attribute gets a chance to parse the
            // reply its own way, and success there is treated as OK.
            if (result == MnetCommandAnalyzerResult.OK)
            {
                this.FunctionIdentify = functionIdentify;
            }
            else if(this.MtNetPack.UnitAttributeInfo[this.UnitAddress].TryGetFunctionIdentify(response, out functionIdentify))
            {
                //Functionidentityが取得できないIUを個別に取得する
                this.FunctionIdentify = functionIdentify;
                // Forcing OK here is what makes the method return true for units handled by the
                // unit-specific parse.
                result = MnetCommandAnalyzerResult.OK;
            }

            // CanPreErrorLumpMonitorだけを機器情報から求めた値で上書きする
            MnetCommandsAnalyzer.FunctionIdentifyMonResModel StandardIF;
            // Reply is parsed a second time with attribute, model, type and connect device. Only
            // CanPreErrorLumpMonitor is taken from it, so the lump flag follows the unit
            // information even when the first two parses failed.
            MnetCommandsAnalyzer.FunctionIdentifyMonRes(response,
                this.MtNetPack.UnitAttributeInfo[this.UnitAddress].AttributeCode,
                this.MtNetPack.UnitAttributeInfo[this.UnitAddress].KisyuCode,
                this.MtNetPack.UnitAttributeInfo[this.UnitAddress].TypeCode,
                this.MtNetPack.UnitAttributeInfo[this.UnitAddress].MainteToolNetLibrary.OpeMode.ConnectDevice,
                out StandardIF);
            // Always applied, so the lump flag is overwritten whichever parse succeeded or failed
            // above.
            this.FunctionIdentify.CanPreErrorLumpMonitor = StandardIF.CanPreErrorLumpMonitor;

            // True if either parse path succeeded. On false, FunctionIdentify still holds defaults
            // except for the lump flag.
            return result == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 運転前状態監視データ取得
        /// モニター情報と運転前状態監視データをモデルにして返します。
        /// 取得先はオンライン・オフラインモードによって変わります。
        /// </summary>
        /// <returns>運転前状態監視モデル</returns>
        public GetPreErrorDataResult GetPreErrorData(out PreErrorDataMonitorModel preErrData)
        {
            // Stays null on every failure return, so callers must test the result before using the
            // model.
            preErrData = null;

            // Evaluated first because later steps depend on it: the table-file choice, the version
            // suffix of file names and the R2/WR2flag all read MonitorType. None ends the read at
            // once.
            this.MonitorType = this.GetMonitorType(this.UnitAddress);
            if (this.MonitorType == PreErrorMonitorType.None)
            {
                return GetPreErrorDataResult.NG_InvalidType;
            }

            // Unit attributes are looked up by address, so UnitAddress must already be registered
            // in UnitAttributeInfo.
            UnitAttribute unitAttr = this.MtNetPack.UnitAttributeInfo[this.UnitAddress];
            PreErrorTxFrameTbl txFrameTbl;
            PreErrorDispDataTbl[] dispDataTbl;

            if (this.IsOnlineMode)
            {
                //運転前通信テーブル取得
                GetPreErrorDataResult tbResult;
                bool isCollecting;
                bool nothingCollect;

                //アイデンティファイAIC（IU）の場合は、データ収集箇所を参照する
                if (unitAttr.IsIdentificationAIC && !unitAttr.DataCollectionMonitor(out isCollecting, out nothingCollect))
                {
                    // Reached only for identification-AIC units whose collection check returned
                    // false. If neither flag is set, the read continues normally.
                    if (isCollecting)
                    {
                        //データ収集中だった場合
                        return GetPreErrorDataResult.NG_DataCollecting;
                    }
                    else if (nothingCollect)
                    {
                        //故障未発生だった場合
                        return GetPreErrorDataResult.NG_DataNothing;
                    }
                }

                //伝文送信テーブルの通常生成
                tbResult = this.CreateOnlinePreErrorFrameTables(unitAttr, out txFrameTbl, out dispDataTbl);
                // Online table-build failures are passed through unchanged: no data, missing
                // identify data, or an unknown unit.
                if (tbResult != GetPreErrorDataResult.OK)
                {
                    return tbResult;
                }
            }
            else
            {
                // Offline failures (no RequestID) are reported as NG_InvalidType, the same as an
                // unsupported unit.
                if (!this.CreateOfflinePreErrorFrameTables(unitAttr, out txFrameTbl, out dispDataTbl))
                {
                    return GetPreErrorDataResult.NG_InvalidType;
                }
            }

            // Fills RxFrame and MonDate in the table. Online it polls and saves to the database;
            // offline it matches stored log rows.
            GetPreErrorData(this.UnitAddress, ref txFrameTbl);
            // Converts the replies into display values using the display table built above.
            preErrData = this.PreErrorDataToModel(this.UnitAddress, txFrameTbl, dispDataTbl);
            return GetPreErrorDataResult.OK;
        }

        /// <summary>
        /// 運転前状態エラー消去要求
        /// </summary>
        /// <param name="unitAddr">指定する室内機のアドレス</param>
        /// <returns>成功した場合true。失敗した場合false</returns>
        public bool SendClearPreErrData(int unitAddr)
        {
            //運転前状態エラー消去要求フレーム
            var request = new MnetCommand(string.Format(MnetSendCommands.PreErrDataGroupClearReq));

            //応答待ち
            string response = this.MtNetPack.MonManager.Polling(request.OPString, unitAddr);
            // Empty or missing reply counts as failure. No retry is made here.
            if (string.IsNullOrEmpty(response))
            {
                return false;
            }

            //応答内容チェック
            if (!response.StartsWith(MnetRecieveCommands.PreErrDataGroupClearRes))
            {
                return false;
            }
            // Reply is uppercased before it is parsed, and byte OP[3] must equal the group
            // aggregate code for the clear to count as done.
            if (new MnetCommand(response.ToUpper()).OP[3] != MnetRecieveCodes.PreErrDataGroupCategoryGroupAgg)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 運転前状態情報設定要求
        /// </summary>
        /// <param name="unitAddr">指定する室内機のアドレス</param>
        /// <param name="dataNo">選択するデータ番号</param>
        /// <returns>成功した場合true。失敗した場合false</returns>
        public bool SendSettingPreErrData(int unitAddr, int dataNo)
        {
            // Converts a 1-based data number to the 0-based selection: 1 gives PreErrorData00 and
            // 3 gives PreErrorData02. Numbers outside 1–3 give undefined values, which the other
            // overload rejects without sending anything.
            PreErrorDataSelection selection = (PreErrorDataSelection)Enum.ToObject(typeof(PreErrorDataSelection), dataNo - 1);
            return this.SendSettingPreErrData(unitAddr, selection);
        }

        /// <summary>
        /// 運転前状態情報設定要求
        /// </summary>
        /// <param name="unitAddr">指定する室内機のアドレス</param>
        /// <param name="selection">選択する運転前状態</param>
        /// <returns>成功した場合true。失敗した場合false</returns>
        public bool SendSettingPreErrData(int unitAddr, PreErrorDataSelection selection)
        {
            string no = "";
            // Each selection maps to its category code sent with the setting request. Any other
            // value returns false before any frame is sent.
            switch (selection)
            {
                case PreErrorDataSelection.PreErrorData00:
                    no = MnetRecieveCodes.PreErrorDataCategory00;
                    break;
                case PreErrorDataSelection.PreErrorData01:
                    no = MnetRecieveCodes.PreErrorDataCategory01;
                    break;
                case PreErrorDataSelection.PreErrorData02:
                    no = MnetRecieveCodes.PreErrorDataCategory02;
                    break;
                default:
                    return false;
            }

            //運転前状態情報設定要求フレームの送信と応答待ち
            string response = this.MtNetPack.MonManager.Polling(string.Format(MnetSendCommands.MonitorCommandReq3, MnetSendCommands.PreErrDataGroupSettingReq, no), unitAddr, "");
            // Request is sent to unitAddr and the reply awaited. A plain ACK is accepted only for
            // data 00. Every other reply must start with the setting response and carry the group
            // aggregate code in OP[3].
            if (string.IsNullOrEmpty(response))
            {
                return false;
            }
            else if ((selection == PreErrorDataSelection.PreErrorData00) && response == MnetRecieveCodes.ACK_OK)
            {
                //この機種はACKで応答する模様
                return true;
            }

            //応答内容チェック
            if (!response.StartsWith(MnetRecieveCommands.PreErrDataGroupSettingRes))
            {
                return false;
            }
            if (new MnetCommand(response.ToUpper()).OP[3] != MnetRecieveCodes.PreErrDataGroupCategoryGroupAgg)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 運転前状態監視モデルからCSVテキストファイルへ出力する。
        /// </summary>
        /// <param name="monitorModel">運転前状態監視モデル</param>
        /// <returns>保存したテキストファイルパス</returns>
        public string OutputPreErrorDataText(PreErrorDataMonitorModel monitorModel)
        {
            // Monitor name comes from the MonitorInfo row of RequestID, so that row must exist
            // before the call.
            string monitorName = this.MtNetPack.DBManager.MonitorInfo.Get(this.RequestID).MonitorName;

            // Finds the first unused number. If name_1 and name_2 already exist in the CSV
            // directory, the file is written as name_3.
            int index = 1;
            string filePath = null;
            do
            {
                filePath = MntFile.CSVDirectory + "\\" + monitorName + "_" + index.ToString() + MntFile.EXT_CSV;
                index++;
            } while (File.Exists(filePath));

            // Listed I/O failures turn into a null return. Any other exception, including those
            // from the database lookup above, reaches the caller.
            try
            {
                this.OutputCsv(filePath, monitorModel);
            }
            catch (UnauthorizedAccessException)
            {
                filePath = null;
            }
            catch (PathTooLongException)
            {
                filePath = null;
            }
            catch (DirectoryNotFoundException)
            {
                filePath = null;
            }
            catch (IOException)
            {
                filePath = null;
            }

            return filePath;
        }

        /// <summary>
        /// CSV形式で標準ファイルに出力する
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <param name="model">モデルデータ</param>
        public void OutputCsv(string filePath, PreErrorDataMonitorModel model)
        {
            // 保存先フォルダがなければ作る
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            // ファイルを開く
            using (StreamWriter writer = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding("Shift-JIS")))
            {
                // File is created or truncated (FileMode.Create) and written in Shift-JIS.
                // Disposing the writer flushes and closes it.
                this.OutputCsv(writer, model);
            }
        }

        /// <summary>
        /// CSV形式でストリームライターに出力する
        /// </summary>
        /// <param name="writer">ストリーム データの書き込み先を指定するStremwriterオブジェクト</param>
        /// <param name="monitorModel">モデルデータ</param>
        public void OutputCsv(StreamWriter writer, PreErrorDataMonitorModel monitorModel)
        {
            // Header row holds five label/value pairs, each ending in a comma, so the row ends
            // with a trailing comma. The monitor type is printed as two digits: None 00,
            // MemDumpNormal 01, MemDumpR2WR2 02, Maintenance 03.
            StringBuilder strBuilder = new StringBuilder();

            //ヘッダー部
            //機種情報
            strBuilder.Append(Resources.PreErrorDataMonitor_OutputCSV_TypeName + monitorModel.UnitInfo + ",");
            //日時
            strBuilder.Append(Resources.PreErrorDataMonitor_OutputCSV_DateTime + monitorModel.Date.ToString(Resources.PreErrorDataMonitor_OutputCSV_DateFormat) + ",");
            //出力項目数
            strBuilder.Append(Resources.PreErrorDataMonitor_OutputCSV_ItemQnty + monitorModel.PreErrorDataDispInfoList.Count.ToString() + ",");
            //データ数
            strBuilder.Append(Resources.PreErrorDataMonitor_OutputCSV_DataQnty + monitorModel.DataNum.ToString() + ",");
            //モニター種別
            strBuilder.Append(Resources.PreErrorDataMonitor_OutputCSV_MonitorType + ((int)this.MonitorType).ToString("00") + ",");

            writer.WriteLine(strBuilder.ToString());

            //そのままCSVのデータに
            //項目行
            StringBuilder strItem = new StringBuilder();
            // Column row is the item label followed by 1 to DataNum without a trailing comma.
            // DataNum 3 gives "label,1,2,3"; DataNum 0 leaves only the label and its comma.
            strItem.Append(Resources.PreErrorDataMonitor_OutputCSV_Item + ",");
            for (int i = 1, num = monitorModel.DataNum; i <= num; i++)
            {
                string str;
                if (i != num)
                {
                    str = (i).ToString() + ",";
                }
                else
                {
                    str = (i).ToString();
                }
                strItem.Append(str);
            }
            writer.WriteLine(strItem.ToString());

            //値行
            foreach (var preErrDispInfo in monitorModel.PreErrorDataDispInfoList)
            {
                StringBuilder strData = new StringBuilder();
                strData.Append(preErrDispInfo.ItemName + ",");

                // Each display item becomes one row: its name, then its values joined by commas
                // with no trailing comma. Values are written as they are, without quoting, so two
                // values a and b give "name,a,b".
                for (int i = 0, num = preErrDispInfo.ItemValues.Length - 1; i <= num; i++)
                {
                    string str;
                    if (i != num)
                    {
                        str = preErrDispInfo.ItemValues[i] + ",";
                    }
                    else
                    {
                        str = preErrDispInfo.ItemValues[i];
                    }
                    strData.Append(str);
                }
                writer.WriteLine(strData.ToString());
            }
        }

        /// <summary>
        /// その機器が大型機かどうか。
        /// 大型機の場合は3つの運転前状態を利用する。
        /// </summary>
        /// <param name="adr">機器のアドレス</param>
        /// <returns>大型機の場合true。</returns>
        public bool IsLargeChiller(int adr)
        {
            bool isLargeChiller = false;

            // Only attribute 176 with type code 1 counts. GetPreErrorDataRetentionSum gives such
            // units three stored records.
            if (this.MtNetPack.UnitAttributeInfo[adr].AttributeCode == 176 &&
                this.MtNetPack.UnitAttributeInfo[adr].TypeCode == 0x01 /*大型機*/ )
            {
                isLargeChiller = true;
            }
            return isLargeChiller;
        }

        /// <summary>
        /// 運転前状態監視情報設定画面のSave押下時に呼ばれる処理
        /// </summary>
        /// <param name="targetAdr"></param>
        /// <param name="monitorName"></param>
        /// <param name="comment"></param>
        /// <param name="areaName"></param>
        /// <param name="customerName"></param>
        /// <param name="systemName"></param>
        /// <param name="appVersion"></param>
        /// <param name="osVersion"></param>
        /// <param name="connectInfo"></param>
        public void SaveMonitorSetting(
            int targetAdr,
            string monitorName,
            string comment,
            string areaName,
            string customerName,
            string systemName,
            string appVersion,
            string osVersion,
            string connectInfo)
        {
            // Only these descriptive fields and the update time are filled. SetName stores them
            // under the current RequestID.
            MonitorInfoModel setMonitorInfoModel = new MonitorInfoModel();
            setMonitorInfoModel.RequestID = this.RequestID;
            setMonitorInfoModel.MonitorName = monitorName;
            setMonitorInfoModel.Comment = comment;
            setMonitorInfoModel.CustomerName = customerName;
            setMonitorInfoModel.AreaName = areaName;
            setMonitorInfoModel.AcSystemName = systemName;
            setMonitorInfoModel.Updated = DateTime.Now;
            setMonitorInfoModel.MntToolVersion = appVersion;
            setMonitorInfoModel.OSVersion = osVersion;
            setMonitorInfoModel.ConnectStatus = connectInfo;

            MtNetPack.DBManager.MonitorInfo.SetName(setMonitorInfoModel);
        }

        /// <summary>
        /// Removes the MonitorInfo, UnitInfo and TxRxData rows of RequestID. The master ErrTxFrame
        /// and ErrDspMaster rows, keyed by unit rather than request, are left as they are.
        /// </summary>
        public void DeleteMonitorData()
        {
            // MonitorInfoテーブルのデータ削除
            MtNetPack.DBManager.MonitorInfo.Delete(RequestID);

            // UnitInfoテーブルのデータ削除
            MtNetPack.DBManager.UnitInfo.Delete(RequestID);

            // TxRxDataテーブルのデータ削除
            MtNetPack.DBManager.TxRxData.Delete(RequestID);
        }

        /// <summary>
        /// (監視対象機器アドレス保持変数を更新)
        /// モニター情報を元に機器情報を設定する
        /// </summary>
        public void SetMonitorInfoFromDB()
        {
            // Only the first unit row stored for RequestID is used. The unit is registered and
            // restored from it, and UnitAddress then points at it, ready for an offline
            // GetPreErrorData.
            int targetAddr = 0;

            //機器情報の取得
            UnitInfoModel unitInfoModel = this.MtNetPack.DBManager.UnitInfo.Get(this.RequestID)[0];

            targetAddr = unitInfoModel.UnitAdrs;

            // Registration has to come before FromDB, because the restore goes through
            // UnitAttributeInfo at the same address.
            this.MtNetPack.UnitInfoManager.CreateUnit(
                unitInfoModel.UnitAdrs,
                unitInfoModel.UnitAttrCode,
                unitInfoModel.UnitKisyuCode,
                unitInfoModel.LocationCode);

            // DBからの情報を機器情報にセット
            this.MtNetPack.UnitInfoManager.UnitAttributeInfo[targetAddr].FromDB(unitInfoModel);

            //監視対象機器アドレス保持変数を更新
            this.UnitAddress = targetAddr;
        }

        /// <summary>
        /// ICモードから受信したエラーコードと、エラーコードに対応したテーブルから
        /// 変換した文字列を返します。
        /// </summary>
        /// <param name="dispPtrn">表示パターン</param>
        /// <param name="dataStr">元支持</param>
        /// <param name="strTable">文字列テーブル</param>
        /// <returns>変換された文字列</returns>
        public string GetDispStrICMode(int dispPtrn, string dataStr, string[][] strTable)
        {
            // Walks dataStr two characters at a time. Each pair is read as a decimal index into
            // row dispPtrn of strTable and prepended, so the last pair ends up first. With "0102",
            // index 1 gives t[1], then index 2 makes the result t[2]+t[1].
            string response = "";

            for (int i = 0; i < dataStr.Length; i += 2) //エラーコードが2byteなので
            {
                //変換文字列配列のアドレスを求める
                int index = (int)Conversion.Val(Strings.Mid(dataStr, i + 1, 2));

                //変換文字列配列から変換文字列を取得
                response = strTable[dispPtrn][index] + response;
            }

            return response;
        }

        /// <summary>
        /// 複数の運転前状態へアクセスできるかどうか。
        /// </summary>
        /// <param name="address">対象の機器のアドレス</param>
        /// <returns>複数アクセスできるとTrue</returns>
        public bool GetIsMultiplePreErrorData(int address)
        {
            // Both the unit's own capability and the identify reply must allow multiple records.
            // FunctionIdentify therefore has to be filled first.
            if (this.MtNetPack.UnitInfoManager.UnitAttributeInfo[address].IUnitEnables.CanMultiplePreErrorMonitor() == false)
            {
                return false;
            }

            if(this.FunctionIdentify.IsMultiplePreErrorData == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 運転前状態の保持数を取得する
        /// </summary>
        /// <param name="address">対象の機器のアドレス</param>
        /// <returns>保持数</returns>
        public int GetPreErrorDataRetentionSum(int address)
        {
            // Checked in this order: a large chiller keeps 3 records, a unit allowing multiple
            // records keeps 2, and any other unit keeps 1.
            if (this.IsLargeChiller(address))
            {
                //大型チラーは、運転前状態を3つもつ
                return 3;
            }
            else if (this.GetIsMultiplePreErrorData(address))
            {
                //アドレスを切り替えるIUは2
                return 2;
            }
            else
            {
                //それ以外は通常

                return 1;
            }

        }

        /// <summary>
        /// 運転前状態監視画面or運転前状態一括監視画面で用いられているロジック
        /// </summary>
        /// <param name="address">対象の機器のアドレス</param>
        /// <param name="dataNo">0～2（運転前状態が何個登録されているのか）</param>
        /// <param name="preErrorModel">監視結果</param>
        /// <returns>監視結果とエラー情報</returns>
        public GetPreErrorDataResult MonitorPreErrorData(int address, int dataNo, out PreErrorDataMonitorModel preErrorModel)
        {
            // Starts a new online read: RequestID is cleared so table creation makes a fresh one.
            // An offline table build would fail on the null RequestID.
            preErrorModel = null;

            //初期化
            this.UnitAddress = address;
            this.RequestID = null;
            int maxRetentionSum = this.GetPreErrorDataRetentionSum(this.UnitAddress);
            // Asking for more records than the unit keeps returns OK with a null model. For
            // example, retention 2 with dataNo 3 sends nothing.
            if (maxRetentionSum < dataNo)
            {
                //実際に取得できる運転前状態を超えたデータナンバーが指定して来たら
                //何もしない
                return GetPreErrorDataResult.OK;
            }

            // Only units keeping several records get the selection request first. dataNo 0 maps to
            // an undefined selection and returns NG_CommError, while a single-record unit ignores
            // dataNo.
            if (maxRetentionSum > 1)
            {
                //複数の運転前状態もっている場合には、データナンバーを指定して、
                //じゃあどのデータをもってくるのか伝達してから、運転前状態を取得する処理を行う。
                if (this.SendSettingPreErrData(this.UnitAddress, dataNo) == false)
                {
                    //送信データ生成に失敗した場合は、エラーで抜ける。
                    return GetPreErrorDataResult.NG_CommError;
                }
            }

            //運転前状態監視データ取得
            return GetPreErrorData(out preErrorModel);
        }

        #region プライベートメソッド

        /// <summary>
        /// オンラインモード時の運転前状態フレーム用テーブル生成
        /// </summary>
        /// <param name="unitAttr">対象機器情報</param>
        /// <param name="txFrameTbl">伝文テーブル</param>
        /// <param name="dispDataTbl">表示テーブル</param>
        /// <returns></returns>
        private GetPreErrorDataResult CreateOnlinePreErrorFrameTables(UnitAttribute unitAttr, out PreErrorTxFrameTbl txFrameTbl, out PreErrorDispDataTbl[] dispDataTbl)
        {
            // Outputs are nulled so every failure return leaves them null.
            txFrameTbl = null;
            dispDataTbl = null;
            // A request ID is created once and then kept. Repeated reads on the same instance
            // reuse it, and the save methods replace its rows.
            if (this.RequestID == null)
            {
                //リクエストIDの生成
                this.RequestID = this.MtNetPack.MonManager.CreateRequestID();
            }

            // Identify reply decides the route. Lump-capable units need a non-zero data count;
            // other units build their tables one frame at a time from table files.
            if (this.FunctionIdentify.CanLumpMonitor)
            {
                //リモートファンクションアイデンティファイで一括返信が返ってきた場合
                if (this.FunctionIdentify.PreErrorDataCount == 0)
                {
                    //運転前状態が未発生だった場合
                    return GetPreErrorDataResult.NG_InvalidType;
                }

                //運転前状態通信テーブル作成
                if (!this.CreateOnlineLumpPreErrorFrameTables(unitAttr, ref txFrameTbl, ref dispDataTbl))
                {
                    // On the lump path, a failed target-command query or a failed polled read is
                    // reported as missing identify data.
                    return GetPreErrorDataResult.NG_FailedGetMntDataIdentity;
                }
            }
            else
            {
                //一つ一つしか取得できないユニットの場合
                if(!this.CreateOnlinePersonalPreErrorFrameTables(unitAttr, ref txFrameTbl, ref dispDataTbl))
                {
                    // Personal path fails only when the transmit-frame table file cannot be read.
                    return GetPreErrorDataResult.NG_InvalidType;
                }
            }

            // Save methods read the target address from the table, so it is stamped here before
            // any reply is stored.
            txFrameTbl.TargetAddress = this.UnitAddress;
            // Marks the read's start. Both save methods store this value in MonitorInfo.
            this.MonStartDateTime = DateTime.Now;

            return GetPreErrorDataResult.OK;
        }

        /// <summary>
        /// オンラインモード時のリモートファンクションアイデンティテイ伝文から運転前状態フレーム用テーブル生成
        /// </summary>
        /// <param name="unitAttr">対象機器情報</param>
        /// <param name="txFrameTbl">伝文テーブル</param>
        /// <param name="dispDataTbl">表示テーブル</param>
        /// <returns></returns>
        private bool CreateOnlineLumpPreErrorFrameTables(UnitAttribute unitAttr, ref PreErrorTxFrameTbl txFrameTbl, ref PreErrorDispDataTbl[] dispDataTbl)
        {
            //個別に保持されている運転前状態数を更新しよう
            if (unitAttr is IOperationStatus)
            {
                //IU、OUは運転前状態数がIOperationStatusに格納されている
                ((IOperationStatus)unitAttr).SetPreErrorDataNum(this.FunctionIdentify.PreErrorDataCount);
            }
            else if (unitAttr is IErrorDataSetting)
            {
                ((IErrorDataSetting)unitAttr).SetPreErrorDataNum(this.FunctionIdentify.PreErrorDataCount);
            }

            //運転前状態一括要求送受信
            txFrameTbl = CreateOnlinePreErrorFrameTable(this.UnitAddress); //送受信フレームテーブル取得
            // Table built above takes TxFrameCnt from the PreErrorDataNum just stored, which is
            // why the count is written first. A null table means the target-command query or its
            // parse failed.
            if (txFrameTbl == null)
            {
                return false;
            }

            //運転前状態表示テーブル生成
            string[] txFrame;
            string[] convTBL;                        
            // Builds one request frame and one expected reply pattern for each start address, in
            // matching order.
            CreateOnlinePreErrorFrameNumbers(txFrameTbl, out txFrame, out convTBL);
            // Filled by the command-set helpers with the received frames. It stays empty if the
            // connect-device switch returns early.
            List<string> rxFrame = new List<string>();

            // Helpers are bound to the current RequestID, so frames sent through them are filed
            // under the same request.
            OperationMonitorLibrary monitorLibrary = new OperationMonitorLibrary(this.MtNetPack, (int)this.Edition, this.RequestID);
            MonitorCommandGenerator cmdGenerator = new MonitorCommandGenerator(this.MtNetPack, monitorLibrary);

            //一括の返ってきたフレーム達を送受信で監視する場合
            switch (this.MtNetPack.OpeMode.ConnectDevice)
            {
                // MnConverter connections use the first command-set variant. A false result
                // abandons the lump tables.
                case OperateMode.ConnectDeviceType.MnConverter:
                    //ハードウェア版
                    if (cmdGenerator.CreateWithResponseCommandSet1(unitAttr.Address, txFrame, convTBL, out rxFrame, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode.PreErrorMonitor) == false)
                    {
                        return false;
                    }
                    break;
                // G50 units that cannot answer individually fall back to the file-based personal
                // tables, which replace the table built above.
                case OperateMode.ConnectDeviceType.G50:
                    //アドレス監視
                    if (unitAttr.CanIdentificationIndividualResponse == false)
                    {
                        return this.CreateOnlinePersonalPreErrorFrameTables(unitAttr, ref txFrameTbl, ref dispDataTbl);
                    }
                    if (cmdGenerator.CreateWithResponseCommandSet2(unitAttr.Address, txFrame, convTBL, out rxFrame, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode.PreErrorMonitor) == false)
                    {
                        return false;
                    }
                    break;
                // Other connect devices are not supported on this path.
                default:
                    return false;
            }

            // Display table is derived from the received frames and saved as master rows, so later
            // offline reads can reuse it.
            dispDataTbl = this.CreateOnlinePreErrorFrame(this.UnitAddress, txFrameTbl, rxFrame);
            return true;
        }


        /// <summary>
        /// 文字表示生成に必要なテーブル生成メソッド
        /// </summary>
        /// <param name="txFrameTbl"></param>
        /// <param name="txFrame"></param>
        /// <param name="convTBL"></param>
        private void CreateOnlinePreErrorFrameNumbers(PreErrorTxFrameTbl txFrameTbl, out string[] txFrame, out string[] convTBL)
        {
            // Stops at the first empty start address, so only the contiguous filled slots from
            // index 0 produce frames.
            List<string> txFrameList = new List<string>();
            List<string> convTBLList = new List<string>();

            foreach (string startAddr in txFrameTbl.StartAddr)
            {
                if (string.IsNullOrEmpty(startAddr) == true)
                {
                    break;
                }

                // Request frame and reply pattern share an index. For start address O, one is the
                // request format with the command and O, the other the reply format with the
                // flipped-bit prefix and O.
                txFrameList.Add(string.Format(MnetSendCommands.MonitorCommandReq3, txFrameTbl.TxCommand, startAddr));
                convTBLList.Add(string.Format(MnetSendCommands.MonitorCommandReq4, this.GetResponsePrefix(txFrameTbl.TxCommand), startAddr));
            }

            txFrame = txFrameList.ToArray();

            convTBL = convTBLList.ToArray();
            
        }
        /// <summary>
        /// オンラインモード時の運転前状態フレーム用テーブル生成(個別取得)
        /// </summary>
        /// <param name="unitAttr">対象機器情報</param>
        /// <param name="txFrameTbl">伝文テーブル</param>
        /// <param name="dispDataTbl">表示テーブル</param>
        /// <returns></returns>
        private bool CreateOnlinePersonalPreErrorFrameTables(UnitAttribute unitAttr, ref PreErrorTxFrameTbl txFrameTbl, ref PreErrorDispDataTbl[] dispDataTbl)
        {
            //送受信フレームテーブル取得
            txFrameTbl = this.CreatePersonalPreErrorFrameTable(this.UnitAddress);
            // Null means the transmit table file was missing or unreadable. The display table is
            // then not read.
            if (txFrameTbl == null)
            {
                return false;
            }

            // Display table comes from the display table file. It is null when that file cannot be
            // read.
            dispDataTbl = this.CreateOfflinePersonalPreErrorFrame(this.UnitAddress);

            // Data count is taken from the frames-per-base field in the file header, so later
            // steps see the count defined by the file.
            if (unitAttr is IOperationStatus)
            {
                ((IOperationStatus)unitAttr).SetPreErrorDataNum(txFrameTbl.TxFrameCnt);
            }
            else if (unitAttr is IErrorDataSetting)
            {
                ((IErrorDataSetting)unitAttr).SetPreErrorDataNum(txFrameTbl.TxFrameCnt);
            }
            return true;
        }

        /// <summary>
        /// オフラインモード時の運転前状態フレーム用テーブル生成
        /// </summary>
        /// <param name="unitAttr">対象機器情報</param>
        /// <param name="txFrameTbl">伝文テーブル</param>
        /// <param name="dispDataTbl">表示テーブル</param>
        /// <returns></returns>
        private bool CreateOfflinePreErrorFrameTables(UnitAttribute unitAttr, out PreErrorTxFrameTbl txFrameTbl, out PreErrorDispDataTbl[] dispDataTbl)
        {
            // Outputs are nulled so the false return leaves them null.
            txFrameTbl = null;
            dispDataTbl = null;
            // Offline data is looked up by RequestID, so without one there is nothing to read.
            if (this.RequestID == null)
            {
                return false;
            }

            MonitorInfoModel monitorInfo = this.MtNetPack.DBManager.MonitorInfo.Get(this.RequestID);

            // Lump-capable units replay the tables saved with the request, falling back to the
            // unit's master rows. Other units rebuild them from table files, as online.
            if (unitAttr.CanUseLumpMonitor)
            {
                // Read from the request-scoped rows written at save time, or from the current
                // master rows if none exist.
                txFrameTbl = this.CreateOfflinePreErrorFrameTable(this.RequestID, this.UnitAddress); //送受信フレームテーブル取得
                dispDataTbl = this.CreateOfflinePreErrorFrame(this.RequestID, this.UnitAddress);
            }
            else
            {
                // Same file-based build as the online personal path, including setting the data
                // count from the file header.
                txFrameTbl = CreatePersonalPreErrorFrameTable(this.UnitAddress);
                dispDataTbl = CreateOfflinePersonalPreErrorFrame(this.UnitAddress);
                if (unitAttr is IOperationStatus)
                {
                    ((IOperationStatus)unitAttr).SetPreErrorDataNum(txFrameTbl.TxFrameCnt);
                }
                else if (unitAttr is IErrorDataSetting)
                {
                    ((IErrorDataSetting)unitAttr).SetPreErrorDataNum(txFrameTbl.TxFrameCnt);
                }
            }

            return true;
        }

        /// <summary>
        /// オンラインモード時の送受信伝文テーブル保存
        /// </summary>
        /// <param name="txFrameTbl"></param>
        private void SaveOnlinePreErrorTransceiveTable(PreErrorTxFrameTbl txFrameTbl)
        {
            // Writes the index row of the read. The monitor name is the request ID, the finished
            // flag is 0 and the start and current times are MonStartDateTime. Every other field is
            // cleared.
            MonitorInfoModel monitorInfo = new MonitorInfoModel();
            monitorInfo.RequestID = this.RequestID;
            monitorInfo.MonitorName = this.RequestID;
            monitorInfo.G50_ProductNo = null;
            monitorInfo.G50_Name = null;
            monitorInfo.G50_LocationID = null;
            monitorInfo.Finished = 0;
            monitorInfo.DataType = "DT_MON_ERRORDATA";
            monitorInfo.MoniType = "";
            monitorInfo.DialUpName = null;
            monitorInfo.G50_IpAddress = null;
            monitorInfo.G50_MailFrom = null;
            monitorInfo.SMTP_IpAddress = null;
            monitorInfo.G50_MailTo1 = null;
            monitorInfo.G50_MailTo2 = null;
            monitorInfo.G50_MailTo3 = null;
            monitorInfo.G50_MailTo4 = null;
            monitorInfo.G50_MailTo5 = null;
            monitorInfo.Comment = null;
            monitorInfo.StartDateTime = this.MonStartDateTime;
            monitorInfo.SendInterval = 0;
            monitorInfo.CommandInterval = 0;
            monitorInfo.NotifyInterval = 0;
            monitorInfo.PopAccessInterval = 0;
            // End time is parsed from the library's zero date-time string, not left at the default
            // value.
            monitorInfo.EndDateTime = DateTime.Parse(NumberString.DateTime0);
            monitorInfo.CurTxDateTime = this.MonStartDateTime;
            monitorInfo.CurMoniRecordNo = 0;
            monitorInfo.Updated = DateTime.Now;
            monitorInfo.CustomerName = null;
            monitorInfo.DatabaseName = null;
            monitorInfo.TableName = null;
            monitorInfo.AreaName = null;
            monitorInfo.AcSystemName = null;
            monitorInfo.OperateMode = 0;
            monitorInfo.AccessNo = null;
            monitorInfo.SeriesNo = 0;
            monitorInfo.SeriesName = null;
            monitorInfo.IsFlexibleCycle = 0;
            monitorInfo.MntToolVersion = null;
            monitorInfo.OSVersion = null;
            monitorInfo.OSLocalizeInfo = null;
            monitorInfo.ConnectStatus = null;
            monitorInfo.SupportComment = null;

            // ログインパスワード(パスワードモードの場合のみ)
            if (this.MtNetPack.IsPasswordMode)
            {
                // Stored only in password mode. Otherwise the field is cleared.
                monitorInfo.LoginPassword = this.MtNetPack.LoginPassword;
            }
            else
            {
                monitorInfo.LoginPassword = null;
            }

            // MonitorInfoテーブルのデータ削除
            this.MtNetPack.DBManager.MonitorInfo.Delete(this.RequestID);

            // MonitorInfoテーブルへのデータを保持させる
            this.MtNetPack.DBManager.MonitorInfo.Set(monitorInfo);

            // UnitInfoのmodel
            List<UnitInfoModel> unitInfoModelList = new List<UnitInfoModel>();
            // One unit row, number 1, is built from the target address. Both this table and
            // MonitorInfo are deleted before writing, so saving again replaces rows rather than
            // adding them.
            UnitInfoModel unitInfoModel = this.MtNetPack.UnitAttributeInfo[txFrameTbl.TargetAddress].ToDB(this.RequestID);
            unitInfoModel.UnitNo = 1;
            unitInfoModel.Updated = DateTime.Now;
            unitInfoModelList.Add(unitInfoModel);

            // UnitInfoテーブルのデータ削除
            this.MtNetPack.DBManager.UnitInfo.Delete(this.RequestID);

            // UnitInfoテーブルへのデータを保持させる
            this.MtNetPack.DBManager.UnitInfo.Create(unitInfoModelList);
        }

        /// <summary>
        /// オンラインモード時の送受信伝文テーブル保存
        /// </summary>
        /// <param name="address"></param>
        /// <param name="txFrameTbl"></param>
        private void SaveOnlinePreErrorTransceiveTable(int address, PreErrorTxFrameTbl txFrameTbl)
        {
            // Updates the index row written by the other overload. Only times, record number 1 and
            // the monitor type are set here.
            MonitorInfoModel monitorInfo = new MonitorInfoModel();
            monitorInfo.RequestID = this.RequestID;
            monitorInfo.MonitorName = this.RequestID;
            monitorInfo.MoniType = "DT_OLD_ERRORDATA";
            monitorInfo.StartDateTime = this.MonStartDateTime;
            monitorInfo.CurTxDateTime = this.MonStartDateTime;
            monitorInfo.CurMoniRecordNo = 1;
            monitorInfo.Updated = DateTime.Now;

            // モニター情報の更新
            this.MtNetPack.DBManager.MonitorInfo.SetDateTimeRecordNumber(monitorInfo);

            // TxRxDataのmodel
            // オフラインデータの存在確認は要求発生日時で行わせるため、保持する要求発生日時を同じにする
            List<TxRxDataModel> txRxDataModelList = new List<TxRxDataModel>();
            // First row has empty payload and zero addresses. Its send and receive times both hold
            // MonDate.
            int dataSeq = 1;
            TxRxDataModel txRxDataModel = new TxRxDataModel();
            txRxDataModel.MoniRecordNo = 1;
            txRxDataModel.TxDateTime = txFrameTbl.MonDate;  // 運転前状態を取得したい機器に要求を出した日時を保持させている
            txRxDataModel.RxDateTime = txFrameTbl.MonDate;
            txRxDataModel.SelfAdrs = 0;
            txRxDataModel.UnitAdrs = 0;
            txRxDataModel.HDCMOP = "";
            txRxDataModel.XML = "";
            txRxDataModel.TxOrRx = 1;
            txRxDataModel.Updated = DateTime.Now;
            txRxDataModel.Comment = "";
            txRxDataModelList.Add(txRxDataModel);
            dataSeq++;

            UnitAttribute unitAttr = this.MtNetPack.UnitAttributeInfo[txFrameTbl.TargetAddress];

            // Units that need the management code also get one row whose payload is the raw
            // management-code reply. Its receive time is copied from slot [0, 0].
            if (this.Is_NoneAddressTarget(unitAttr) || unitAttr.IsIdentificationAIC)
            {
                //HDCMOP項目を管理コードのレスポンスに使用する

                if (txFrameTbl.ErrCode != null && 0 < txFrameTbl.ErrCode.Length)
                {
                    //管理コードの受信あり

                    TxRxDataModel managePreErrorTxRxData = new TxRxDataModel();
                    managePreErrorTxRxData.MoniRecordNo = 1;
                    managePreErrorTxRxData.TxDateTime = txFrameTbl.MonDate;
                    managePreErrorTxRxData.RxDateTime = txFrameTbl.RxDateTime[0, 0];
                    managePreErrorTxRxData.SelfAdrs = (byte)this.MtNetPack.MonManager.SelfMnetAddress;
                    managePreErrorTxRxData.UnitAdrs = (byte)txFrameTbl.TargetAddress;
                    managePreErrorTxRxData.HDCMOP = txFrameTbl.ErrCode;
                    managePreErrorTxRxData.XML = "";
                    managePreErrorTxRxData.TxOrRx = 1;
                    managePreErrorTxRxData.Updated = DateTime.Now;
                    managePreErrorTxRxData.Comment = "";
                    txRxDataModelList.Add(managePreErrorTxRxData);
                    dataSeq++;
                }
            }

            // One row per slot, in base frame then data number order. Slots with no reply are
            // still stored, with an empty payload.
            for (int i = 0; i < txFrameTbl.BaseTxFrameCnt; i++)
            {
                for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                {
                    TxRxDataModel txRxData = new TxRxDataModel();
                    txRxData.MoniRecordNo = 1;
                    txRxData.TxDateTime = txFrameTbl.MonDate;
                    txRxData.RxDateTime = txFrameTbl.RxDateTime[i, j];
                    txRxData.SelfAdrs = (byte)this.MtNetPack.MonManager.SelfMnetAddress;
                    txRxData.UnitAdrs = (byte)txFrameTbl.TargetAddress;
                    txRxData.HDCMOP = txFrameTbl.RxFrame[i, j];
                    txRxData.XML = "";
                    txRxData.TxOrRx = 1;
                    txRxData.Updated = DateTime.Now;
                    txRxData.Comment = "";
                    txRxDataModelList.Add(txRxData);
                    dataSeq++;
                }
            }

            // All rows of the read are written in one call, under RequestID.
            this.MtNetPack.DBManager.TxRxData.Create(this.RequestID, txRxDataModelList);

            // Copies the current master transmit and display rows into request-scoped storage.
            // CreateOfflinePreErrorFrameTable and CreateOfflinePreErrorFrame read those copies
            // first, so replay uses the tables as they were at capture.
            UnitAttribute targetUnitAttr = this.MtNetPack.UnitAttributeInfo[address];
            string unitKey = this.GetFileName(targetUnitAttr).master;

            List<ErrTxFrameModel> errTxFrameModelList = this.MtNetPack.DBManager.ErrTxFrame.Get(unitKey,
                                                                                                            targetUnitAttr.SoftwareVersion,
                                                                                                            targetUnitAttr.SubSoftwareVersion);
            this.MtNetPack.DBManager.TxRxData.SetErrTxFrame(this.RequestID, address, errTxFrameModelList);

            List<ErrDspMasterModel> errDspMasterModelList = this.MtNetPack.DBManager.ErrDspMaster.Get(unitKey,
                                                                                                        targetUnitAttr.SoftwareVersion,
                                                                                                        targetUnitAttr.SubSoftwareVersion);

            this.MtNetPack.DBManager.TxRxData.SetErrDspMaster(this.RequestID, address, errDspMasterModelList);

        }

        /// <summary>
        /// IUのアドレスで運転前状態を参照しようとするユニットは、false
        /// それ以外はTrue
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private bool Is_NoneAddressTarget(UnitAttribute unitAttr)
        {
            // Any attribute other than 128 gives false. For attribute 128, the listed model codes
            // give false and every other model code gives true.
            if (unitAttr.AttributeCode != 128)
            {
                return false;
            }

            switch (unitAttr.KisyuCode)
            {
                case 25:
                case 30:
                case 31:
                case 33:
                case 34:
                case 35:
                case 36:
                case 48:
                case 81:
                case 82:
                case 87:
                case 135:
                case 136:
                case 139:
                case 239:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 一括監視時の送受信伝文生成
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <param name="txFrameTbl"></param>
        private void GetLumpPreErrorData(int unitAddr, ref PreErrorTxFrameTbl txFrameTbl)
        {
            // Counts base frames processed in the matching loop below.
            int frameIndex = 0;

            List<string> errCodeRxData = new List<string>();

            // 受信バッファのクリア
            this.MtNetPack.MonManager.ClearRxBuffer(unitAddr);

            // 要求発生日時
            txFrameTbl.MonDate = DateTime.Now;
            // MonDate is set before this check. A table with no base frames returns without
            // polling or saving anything.
            if (txFrameTbl.BaseTxFrameCnt <= 0)
            {
                return;
            }

            CommandSet errCodeCmdSet = new CommandSet();
            errCodeCmdSet.RequestID = this.RequestID;
            // Sends a single pre-error request for the whole unit. Its reply frames are then
            // shared out to the table slots below.
            errCodeCmdSet.Commands.Add(MnetCommandsGenerator.PreErrorDataMonitorReq(unitAddr, 100, 200, 0, this.MtNetPack.UnitAttributeInfo[unitAddr].CanIdentificationIndividualResponse));

            CommandSet returnErrCodeCmdSet = this.MtNetPack.MonManager.MultiPolling(errCodeCmdSet);

            //ACK応答はエラーデータなし
            if (returnErrCodeCmdSet.Commands[0].HasResponse())
            {
                for (int i = 0; i < returnErrCodeCmdSet.Commands[0].ResponseCommands.Count; i++)
                {
                    // Replies containing the ACK code anywhere are dropped, because an ACK carries
                    // no data.
                    if (returnErrCodeCmdSet.Commands[0].ResponseCommands[i].IndexOf(MnetCommandCode.ACK_OK) == -1)
                    {
                        errCodeRxData.Add(returnErrCodeCmdSet.Commands[0].ResponseCommands[i]);
                    }
                }
            }

            // Every slot gets a value and a receive time. With no data replies at all, every slot
            // is set to an empty string.
            while (frameIndex < txFrameTbl.BaseTxFrameCnt)
            {
                if (errCodeRxData.Any())
                {
                    for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                    {
                        bool isErrCode = false;

                        foreach (string tmpStr in errCodeRxData)
                        {
                            // Expected reply prefix is the frame with the high bit set in its
                            // second byte. A frame whose second byte is 12 expects 92 there, with
                            // the first byte and the tail unchanged.
                            string str = Strings.Mid(txFrameTbl.TxFrame[frameIndex, j], 1, 2)
                                        + ((int)Conversion.Val("&H" + Strings.Mid(txFrameTbl.TxFrame[frameIndex, j], 3, 2)) | 128).ToString(CCText.HEX_FORMAT_D2)
                                        + Strings.Mid(txFrameTbl.TxFrame[frameIndex, j], 5);

                            // First reply starting with the prefix fills the slot. Later matches
                            // for the same slot are ignored.
                            if (tmpStr.StartsWith(str) == true)
                            {
                                txFrameTbl.RxDateTime[frameIndex, j] = DateTime.Now;
                                txFrameTbl.RxFrame[frameIndex, j] = tmpStr;

                                isErrCode = true;
                                break;
                            }
                        }

                        // Slots with no matching reply get an empty string, so RxFrame is never
                        // left null here.
                        if (isErrCode == false)
                        {
                            txFrameTbl.RxDateTime[frameIndex, j] = DateTime.Now;
                            txFrameTbl.RxFrame[frameIndex, j] = "";
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                    {
                        txFrameTbl.RxDateTime[frameIndex, j] = DateTime.Now;
                        txFrameTbl.RxFrame[frameIndex, j] = "";
                    }
                }

                // After the loop both save methods run, as on the polled path, so lump reads are
                // replayable offline too.
                frameIndex++;

                // Pauses 1 ms between base frames.
                System.Threading.Thread.Sleep(1);
            }

            //もくじ
            this.SaveOnlinePreErrorTransceiveTable(txFrameTbl);

            //伝文
            this.SaveOnlinePreErrorTransceiveTable(unitAddr, txFrameTbl);
        }

        /// <summary>
        /// 送受信伝文の取得(オンラインは機器から、オフラインはログテーブルから)
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <param name="txFrameTbl"></param>
        private void GetPreErrorData(int unitAddr, ref PreErrorTxFrameTbl txFrameTbl)
        {
            // Shared entry for filling replies. Online it polls the unit and saves the result;
            // offline it matches the log rows of RequestID.
            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddr];

            if (this.IsOnlineMode)
            {
                // 要求発生日時
                txFrameTbl.MonDate = DateTime.Now;

                //管理コード
                if (this.Is_NoneAddressTarget(unitAttribute) || unitAttribute.IsIdentificationAIC)
                {
                    // Management-code reply is stored raw. PreErrorDataToModel later reads the
                    // code out of it, and offline replay restores it from the saved row.
                    string response = this.MtNetPack.MonManager.Polling(MnetSendCommands.DispPreErrorFrameReq, unitAddr, this.RequestID);
                    txFrameTbl.ErrCode = response;
                }

                //一括監視が可能な場合
                if(this.MtNetPack.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50
                   && this.FunctionIdentify.CanPreErrorLumpMonitor)
                {
                    // G50 connections with the lump flag from GetFuncitonIdentify read everything
                    // through one request instead of one frame per slot.
                    this.GetLumpPreErrorData(this.UnitAddress, ref txFrameTbl);
                    return;
                }

                // Progress is reported after each slot. With 4 base frames of 3 frames each, the
                // maximum is 12, and 6 slots give (6/12)*100 = 50.
                int progressMaximum = txFrameTbl.BaseTxFrameCnt * txFrameTbl.TxFrameCnt;
                int progressNow = 0;

                // Each base frame is sent as one command set with TxFrameCnt frames and polled
                // together.
                for (int i = 0; i < txFrameTbl.BaseTxFrameCnt; i++)
                {
                    CommandSet commandSet = new CommandSet();
                    commandSet.RequestID = this.RequestID;

                    for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                    {
                        string txFrame = txFrameTbl.TxFrame[i, j];

                        SessionInfo s = new SessionInfo(unitAddr, txFrame, false);

                        commandSet.Add(s);
                    }

                    CommandSet returnCommandSet = this.MtNetPack.MonManager.MultiPolling(commandSet);

                    // Returned command j fills slot [i, j]. Only its first response is considered.
                    for (int j = 0; j < returnCommandSet.Count; j++)
                    {
                        if (returnCommandSet[j].ResponseCommands.Count > 0)
                        {
                            string response = returnCommandSet[j].ResponseCommands[0];

                            //リクエストエコー
                            string str = Strings.Mid(returnCommandSet[j].RequestCommand, 1, 2)
                                        + ((int)Conversion.Val("&H" + Strings.Mid(returnCommandSet[j].RequestCommand, 3, 2)) | 128).ToString(CCText.HEX_FORMAT_D2)
                                        + Strings.Mid(returnCommandSet[j].RequestCommand, 5);

                            // Reply is kept only if it starts with the request echo (second byte
                            // with the high bit set). Anything else, like no reply, stores an
                            // empty string.
                            if (string.IsNullOrEmpty(response) == false 
                                && response.Length >= str.Length 
                                && response.StartsWith(str) == true)
                            {
                                txFrameTbl.RxFrame[i, j] = response;
                                txFrameTbl.RxDateTime[i, j] = DateTime.Now;
                            }
                            else
                            {
                                txFrameTbl.RxFrame[i, j] = "";
                                txFrameTbl.RxDateTime[i, j] = DateTime.Now;
                            }
                        }
                        else
                        {
                            txFrameTbl.RxFrame[i, j] = "";
                            txFrameTbl.RxDateTime[i, j] = DateTime.Now;
                        }


                        //進捗状態の通知
                        progressNow++;

                        // Without subscribers, progress is counted but not reported.
                        if (this.ProgressChanged != null)
                        {
                            int progress = (int)((progressNow / (double)progressMaximum) * 100);
                            this.ProgressChanged(progress);
                        }
                    }
                }

                //もくじ
                this.SaveOnlinePreErrorTransceiveTable(txFrameTbl);

                //伝文
                this.SaveOnlinePreErrorTransceiveTable(unitAddr, txFrameTbl);
            }
            else
            {
                // オフラインモードの場合はログテーブルから取得する
                List<TxRxDataModel> recTxRx =
                    this.MtNetPack.DBManager.TxRxData.Get(this.RequestID, 
                                                          1, 
                                                          true);
                // Offline, only received rows are kept whose payload starts with one of the two
                // monitor command codes or with the setting request.
                List<TxRxDataModel> errCodeRecTxRx = new List<TxRxDataModel>();
                foreach (TxRxDataModel rec in recTxRx)
                {
                    if (rec.TxOrRx == 1)
                    {
                        if (rec.HDCMOP.StartsWith(MnetSendCodes.MonitorCommand_Or))
                        {
                            errCodeRecTxRx.Add(rec);
                        }
                        else if (rec.HDCMOP.StartsWith(MnetSendCodes.MonitorCommand_Me))
                        {
                            errCodeRecTxRx.Add(rec);
                        }
                        else if (rec.HDCMOP.StartsWith(MnetSendCommands.PreErrDataGroupSettingReq))
                        {
                            errCodeRecTxRx.Add(rec);
                        }
                    }
                }

                // Each slot takes the first kept row that starts with the reply prefix of its
                // frame. Slots with no match stay null, unlike online, where they become empty
                // strings.
                for (int i = 0; i < txFrameTbl.BaseTxFrameCnt; i++)
                {
                    for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                    {
                        foreach (TxRxDataModel errRec in errCodeRecTxRx)
                        {
                            // Prefix is the frame with its second byte flipped by 128, built by
                            // GetResponsePrefix.
                            string str = this.GetResponsePrefix(txFrameTbl.TxFrame[i, j]);
                            if (errRec.HDCMOP.StartsWith(str))
                            {
                                txFrameTbl.RxFrame[i, j] = errRec.HDCMOP;
                                break;
                            }
                        }
                    }
                }

                // Loop does not break, so the last stored setting-request row becomes the
                // management code.
                if (this.Is_NoneAddressTarget(unitAttribute) || unitAttribute.IsIdentificationAIC)
                {
                    foreach (TxRxDataModel errCodeRec in errCodeRecTxRx)
                    {
                        if (errCodeRec.HDCMOP.StartsWith(MnetSendCommands.PreErrDataGroupSettingReq))
                        {
                            txFrameTbl.ErrCode = errCodeRec.HDCMOP;
                        }
                    }
                }

                // MonDate comes from the first returned row. With no rows it keeps its previous
                // value.
                if (recTxRx.Count > 0)
                {
                    // 要求発生日時
                    txFrameTbl.MonDate = recTxRx[0].RxDateTime;
                }
            }
        }

        /// <summary>
        /// オンライン時の伝文
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <returns></returns>
        private PreErrorTxFrameTbl CreateOnlinePreErrorFrameTable(int unitAddr)
        {
            // Builds the transmit table for lump-capable units from the unit's reply to a
            // target-command query, and saves it as master rows.
            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddr];
            OperationMonitorLibrary.FileName fileName = this.GetFileName(unitAttribute);
            PreErrorTxFrameTbl retTable = new PreErrorTxFrameTbl();

            //送信命令生成
            List<MnetCommandsAnalyzer.MonitorTargetCommandInfo> calcCmdList;
            // Asks the unit which commands carry pre-error data. Each command info in the reply
            // becomes one base frame.
            SessionInfo request = MnetCommandsGenerator.MonitorTargetCommandMonReq(unitAddr, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode.PreErrorMonitor);

            //送受信
            string response = this.MtNetPack.MonManager.Polling(request.RequestCommand, request.SendAddress);

            //応答解析
            if (MnetCommandsAnalyzer.MonitorTargetCommandMonitorRes(response, MnetCommandsGenerator.EMonitorTargetCommandMonitorMode.PreErrorMonitor, out calcCmdList) != MnetCommandAnalyzerResult.OK)
            {
                // A failed parse returns null, and the lump path reports
                // NG_FailedGetMntDataIdentity.
                return null;
            }

            // Command is the group monitor code, and DataLength stays 0. Frames are built from the
            // command, OP string and data number.
            retTable.TxCommand = MnetRecieveCodes.PreErrorDataGroupMonitorResCode;
            retTable.DataLength = 0;
            //表示数
            retTable.BaseTxFrameCnt = 0;
            int preErrorDataNum = 0;


            // Data count comes from the unit's operation-status data, set just before by the
            // caller, or from its error-data setting. A unit with neither gets no table.
            IOperationStatus unitImplIOperationStatus = this.MtNetPack.UnitInfoManager.GetIOperationStatus(this.UnitAddress);
            if (unitImplIOperationStatus != null)
            {
                //IU、OUは運転前状態数がIOperationStatusに格納されている
                preErrorDataNum = unitImplIOperationStatus.PreErrorDataNum;
            }
            else if (unitAttribute is IErrorDataSetting)
            {
                //interfaceはこちら
                preErrorDataNum = ((IErrorDataSetting)unitAttribute).PreErrorDataNum;
            }
            else
            {
                return null;
            }

            // One base frame per command info, and one frame per data number 1 to N. Two commands
            // with N=3 give 6 frames. The number of commands must stay within EFM_MAXDISPCNT and N
            // within EFM_MAXDATACNT, the array sizes. With N=0 rows are still counted, but no
            // frames are set.
            foreach (MnetCommandsAnalyzer.MonitorTargetCommandInfo cmdInfo in calcCmdList)
            {
                for (int dataNo = 1; dataNo <= preErrorDataNum; dataNo++)
                {
                    retTable.TxFrameCnt = preErrorDataNum;
                    retTable.StartAddr[retTable.BaseTxFrameCnt] = cmdInfo.OPString;
                    retTable.StartAddrDataLength[retTable.BaseTxFrameCnt] = 0;
                    retTable.TxFrame[retTable.BaseTxFrameCnt, dataNo - 1] = string.Format(TX_FRAME_FORMAT, retTable.TxCommand, cmdInfo.OPString, dataNo);
                }
                retTable.BaseTxFrameCnt++;
            }

            // One master row per frame, numbered from 1 in both dimensions, with the table's
            // counts repeated on every row.
            List<ErrTxFrameModel> errTxFrameModelList = new List<ErrTxFrameModel>();
            for (int i = 1; i <= retTable.BaseTxFrameCnt; i++)
            {
                for (int j = 1; j <= retTable.TxFrameCnt; j++)
                {
                    ErrTxFrameModel errTxFrameModel = new ErrTxFrameModel();
                    errTxFrameModel.UnitKey = fileName.master;
                    errTxFrameModel.SWVer1 = unitAttribute.SoftwareVersion;
                    errTxFrameModel.SWVer2 = unitAttribute.SubSoftwareVersion;
                    errTxFrameModel.TxFrameNo = (short)i;
                    errTxFrameModel.TxDataNo = (short)j;
                    errTxFrameModel.TxCommand = retTable.TxCommand;
                    errTxFrameModel.DataLength = (short)retTable.DataLength;
                    errTxFrameModel.TxFrameCnt = (short)retTable.TxFrameCnt;
                    errTxFrameModel.BaseTxFrameCnt = (short)retTable.BaseTxFrameCnt;
                    errTxFrameModel.StartAddr = retTable.StartAddr[i - 1];
                    errTxFrameModel.TxFrame = retTable.TxFrame[i - 1, j - 1];
                    errTxFrameModel.Updated = DateTime.Now;
                    errTxFrameModelList.Add(errTxFrameModel);
                }
            }

            // Rows for this unit key and software versions are replaced, not merged.
            this.MtNetPack.DBManager.ErrTxFrame.Delete(fileName.master,
                                                            unitAttribute.SoftwareVersion,
                                                            unitAttribute.SubSoftwareVersion);
            this.MtNetPack.DBManager.ErrTxFrame.Set(errTxFrameModelList);
            return retTable;
        }

        /// <summary>
        /// 受信伝文から表示テーブルを生成する
        /// </summary>
        /// <param name="unitAddress"></param>
        /// <param name="txFrameTbl"></param>
        /// <param name="rxFrame"></param>
        /// <returns></returns>
        private PreErrorDispDataTbl[] CreateOnlinePreErrorFrame(int unitAddress, PreErrorTxFrameTbl txFrameTbl, List<string> rxFrame)
        {
            // Builds the display table from the received lump frames, keyed by display position,
            // then saves it as master rows.
            List<PreErrorDispDataTbl> preErrorFrame = null;

            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddress];
            OperationMonitorLibrary.FileName fileName = this.GetFileName(unitAttribute);

            //受信フレーム
            PreErrorDispDataTbl[] retTable = new PreErrorDispDataTbl[EFM_MAXDISPCNT];
            for (int i = 0; i < EFM_MAXDISPCNT; i++)
            {
                PreErrorDispDataTbl errDispTbl = new PreErrorDispDataTbl();
                errDispTbl.TableNo = 0;
                errDispTbl.ItemNo = 0;
                errDispTbl.DispDataName = "";
                errDispTbl.TxFrameTblNo = 0;
                errDispTbl.ReadPoint = 0;
                errDispTbl.DataByte = 0;
                errDispTbl.TrnPtrn = 0;
                errDispTbl.DispPtrn = 0;
                errDispTbl.DispPosY = 0;
                errDispTbl.ConversionTbl = false;
                retTable[i] = errDispTbl;
            }

            //テーブル読み出し
            ConvTbl[,] convTbl = this.MtNetPack.MonDataFile.LoadConv(unitAttribute, this.Edition);
            PatternTbl[] ptnTbl = this.MtNetPack.MonDataFile.LoadPattern(this.Edition);
            PatternTbl[] unitPtnTbl = this.MtNetPack.MonDataFile.LoadPattern(fileName, this.Edition);

            foreach (var section in rxFrame)
            {
                section.Remove(0, 8);

                // Frame layout as read here: table number via the analyzer, divide mode at
                // character 13 (hex), OP count at character 14 (hex), start address at characters
                // 15–16 (read as decimal).
                int tblNo = MonitorCommandAnalyzer.GetTableNo(section, unitAttribute);
                int divideMode = (int)Conversion.Val("&H" + Strings.Mid(section, 13, 1));
                int opCnt = (int)Conversion.Val("&H" + Strings.Mid(section, 14, 1));
                int startAddr = (int)Conversion.Val(Strings.Mid(section, 15, 2));

                for (int i = 0; i < opCnt; i++)  // OPが続く分だけ実行
                {
                    // Op i has its item number at character 17 + 4i and its type byte two
                    // characters later. Op 0 reads characters 17 and 19, op 1 reads 21 and 23.
                    int index = ((i * 2) + 7) * 2 + 3;
                    string tmp = Strings.Mid(section, index, 2);
                    int itemNo = (int)Conversion.Val("&h" + tmp);

                    index = ((i * 2) + 8) * 2 + 3;
                    string tmp2 = Strings.Mid(section, index, 2);
                    int type = (int)Conversion.Val("&h" + tmp2);

                    // Start/end marker codes and items missing from the conversion table are
                    // skipped.
                    if (tmp != MnetRecieveParameter.START_CODE &&
                        tmp != MnetRecieveParameter.END_CODE &&
                        tmp2 != MnetRecieveParameter.START_CODE &&
                        tmp2 != MnetRecieveParameter.END_CODE
                        && convTbl[tblNo, itemNo] != null)
                    {
                        //使用フラグが立っていない項目は対象外
                        if (MonitorCommandAnalyzer.GetMonitorData(convTbl[tblNo, itemNo].PreErrFlg, this.Edition) == false)
                        {
                            continue;
                        }

                        // Conversion table's display position becomes the slot index, so a later
                        // item with the same position overwrites an earlier one.
                        int pos = convTbl[tblNo, itemNo].Dsp5PosX;
                        PreErrorDispDataTbl errDispTbl = new PreErrorDispDataTbl();

                        //テーブル番号
                        errDispTbl.TableNo = tblNo;

                        //項目番号
                        errDispTbl.ItemNo = itemNo;

                        //略名
                        errDispTbl.DispDataName = convTbl[tblNo, itemNo].Name;

                        //伝文のテーブル番号
                        errDispTbl.TxFrameTblNo = Array.IndexOf(txFrameTbl.StartAddr, Strings.Mid(section, 5, 2)) + 1;

                        // Modes 1–3 are byte-sized steps: op i reads mode bytes from startAddr + i
                        // × mode. With startAddr 10, mode 2 and i=3, the read point is 16. Unit
                        // patterns are used when both numbers are not -1, otherwise general
                        // patterns.
                        if (divideMode == 1 ||
                            divideMode == 2 ||
                            divideMode == 3)
                        {
                            errDispTbl.ReadPoint = startAddr + (i * divideMode);
                            errDispTbl.DataByte = divideMode;
                            if (unitPtnTbl[type] != null)
                            {
                                if (unitPtnTbl[type].TrsPtn != -1 &&
                                    unitPtnTbl[type].DspPtn != -1)
                                {
                                    errDispTbl.TrnPtrn = unitPtnTbl[type].TrsPtn;
                                    errDispTbl.DispPtrn = unitPtnTbl[type].DspPtn;
                                }
                                else if (ptnTbl[type] != null)
                                {
                                    errDispTbl.TrnPtrn = ptnTbl[type].TrsPtn;
                                    errDispTbl.DispPtrn = ptnTbl[type].DspPtn;
                                }
                            }
                            else if (ptnTbl[type] != null)
                            {
                                errDispTbl.TrnPtrn = ptnTbl[type].TrsPtn;
                                errDispTbl.DispPtrn = ptnTbl[type].DspPtn;
                            }
                        }
                        else if (divideMode == 4 ||
                            divideMode == 5 ||
                            divideMode == 6)
                        {
                            errDispTbl.ReadPoint = startAddr;
                            errDispTbl.DataByte = 128;
                            if (ptnTbl[type] != null)
                            {
                                errDispTbl.TrnPtrn = MonitorCommandAnalyzer.GetTrnPtrn(divideMode, i + 1);
                                errDispTbl.DispPtrn = ptnTbl[type].DspPtn;
                            }
                        }

                        errDispTbl.ConversionTbl = false;
                        retTable[pos] = errDispTbl;
                    }
                }
            }

            //表示位置を付加
            preErrorFrame = new List<PreErrorDispDataTbl>();
            // Compacts in slot order, keeping entries with a non-zero item number. Filled slots 4
            // and 9 become DispPosY 1 and 2.
            for (int i = 0; i < EFM_MAXDISPCNT; i++)
            {
                if (retTable[i].ItemNo > 0)
                {
                    retTable[i].DispPosY = preErrorFrame.Count + 1;
                    preErrorFrame.Add(retTable[i]);
                }
            }

            //動的テーブルに生成モデル生成
            List<ErrDspMasterModel> errDspMasterModelResult = new List<ErrDspMasterModel>();
            // Each display entry becomes a master row. The conversion flag is stored as -1 or 0,
            // and CreateOfflinePreErrorFrame turns any non-zero value back into true.
            foreach (PreErrorDispDataTbl dispData in preErrorFrame)
            {
                ErrDspMasterModel errDspMasterModel = new ErrDspMasterModel();
                errDspMasterModel.UnitKey = fileName.master;
                errDspMasterModel.SWVer1 = unitAttribute.SoftwareVersion;
                errDspMasterModel.SWVer2 = unitAttribute.SubSoftwareVersion;
                errDspMasterModel.TableNo = (short)dispData.TableNo;
                errDspMasterModel.ItemNo = (short)dispData.ItemNo;
                errDspMasterModel.Name = dispData.DispDataName;
                errDspMasterModel.RxPos1 = (short)dispData.TxFrameTblNo;
                errDspMasterModel.RxPos2 = (short)dispData.ReadPoint;
                errDspMasterModel.DatLen = (short)dispData.DataByte;
                errDspMasterModel.TrsPtn = (short)dispData.TrnPtrn;
                errDspMasterModel.DspTblNo = (short)dispData.DispPtrn;
                errDspMasterModel.DispPosY = (short)dispData.DispPosY;
                errDspMasterModel.ConversionTbl = (short)(dispData.ConversionTbl ? -1 : 0);
                errDspMasterModel.Updated = DateTime.Now;
                errDspMasterModelResult.Add(errDspMasterModel);
            }

            //動的テーブルを一旦、削除
            this.MtNetPack.DBManager.ErrDspMaster.Delete(fileName.master, 
                                                            unitAttribute.SoftwareVersion, 
                                                            unitAttribute.SubSoftwareVersion);

            //動的テーブルにデータを保持させる
            this.MtNetPack.DBManager.ErrDspMaster.Set(errDspMasterModelResult);

            // Compacted list is returned; the 765 prefilled slots are not.
            return preErrorFrame.ToArray();
        }

        /// <summary>
        /// オフライン時の送受信を生成
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="unitAddr"></param>
        /// <returns></returns>
        private PreErrorTxFrameTbl CreateOfflinePreErrorFrameTable(string reqID, int unitAddr)
        {
            // Rebuilds the transmit table from stored rows. The unit's own rows for this request
            // are used first, then the master rows for its key and versions.
            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddr];
            OperationMonitorLibrary.FileName fileName = this.GetFileName(unitAttribute);
            PreErrorDataMonitor.PreErrorTxFrameTbl retTable = new PreErrorDataMonitor.PreErrorTxFrameTbl();
            List<ErrTxFrameModel> errTxFrameModelList = this.MtNetPack.DBManager.TxRxData.GetErrTxFrame(reqID, 
                                                                                                     unitAddr, 
                                                                                                     fileName.master, 
                                                                                                     unitAttribute.SoftwareVersion,
                                                                                                     unitAttribute.SubSoftwareVersion);
            if (errTxFrameModelList.Count == 0)
            {
                errTxFrameModelList = this.MtNetPack.DBManager.ErrTxFrame.Get(fileName.master, 
                                                                 unitAttribute.SoftwareVersion, 
                                                                 unitAttribute.SubSoftwareVersion);
            }

            // Each row sets its own frame slot from its 1-based numbers. Scalar fields are
            // overwritten by every row, so the last row's values stand. No rows leave an empty
            // table with zero counts.
            foreach (ErrTxFrameModel model in errTxFrameModelList)
            {
                int i = model.TxFrameNo - 1;
                int j = model.TxDataNo - 1;
                retTable.StartAddr[i] = model.StartAddr;
                retTable.TxFrame[i, j] = model.TxFrame;
                retTable.TxCommand = model.TxCommand;
                retTable.DataLength = model.DataLength;
                retTable.TxFrameCnt = model.TxFrameCnt;
                retTable.BaseTxFrameCnt = model.BaseTxFrameCnt;
            }

            return retTable;
        }

        /// <summary>
        /// オフラインの伝文
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="unitAddr"></param>
        /// <returns></returns>
        private PreErrorDispDataTbl[] CreateOfflinePreErrorFrame(string reqID, int unitAddr)
        {
            // Display table is read the same way: request-scoped rows first, master rows as
            // fallback.
            List<PreErrorDispDataTbl> preErrorFrame = null;
            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddr];

            OperationMonitorLibrary.FileName fileName = this.GetFileName(unitAttribute);

            //受信フレーム
            List<ErrDspMasterModel> errDspMasterModelList= this.MtNetPack.DBManager.TxRxData.GetErrDspMaster(reqID,unitAddr,fileName.master, unitAttribute.SoftwareVersion, unitAttribute.SubSoftwareVersion);
            if (errDspMasterModelList.Count == 0)
            {
                errDspMasterModelList= this.MtNetPack.DBManager.ErrDspMaster.Get(fileName.master, unitAttribute.SoftwareVersion, unitAttribute.SubSoftwareVersion);

            }

           preErrorFrame = new List<PreErrorDispDataTbl>();

            foreach (ErrDspMasterModel item in errDspMasterModelList)
            {
                PreErrorDispDataTbl errDispTbl = new PreErrorDispDataTbl();
                errDispTbl.TableNo = item.TableNo;
                errDispTbl.ItemNo = item.ItemNo;
                errDispTbl.DispDataName = item.Name;
                errDispTbl.TxFrameTblNo = item.RxPos1;
                errDispTbl.ReadPoint = item.RxPos2;
                errDispTbl.DataByte = item.DatLen;
                errDispTbl.TrnPtrn = item.TrsPtn;
                errDispTbl.DispPtrn = item.DspTblNo;
                errDispTbl.DispPosY = item.DispPosY;
                // Any non-zero stored value, including -1, means the entry uses a conversion
                // table.
                errDispTbl.ConversionTbl = item.ConversionTbl == 0 ? false : true;
                preErrorFrame.Add(errDispTbl);
            }

            return preErrorFrame.ToArray();
        }

        /// <summary>
        /// テーブルファイルからの送受信伝文テーブル生成(個別取得)
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <returns></returns>
        private PreErrorTxFrameTbl CreatePersonalPreErrorFrameTable(int unitAddr)
        {
            // Builds the transmit table from a text file. The first line is the header; each
            // further line is a start address.
            PreErrorDataMonitor.PreErrorTxFrameTbl retTable = new PreErrorDataMonitor.PreErrorTxFrameTbl();
            UnitAttribute unitAttribute = this.MtNetPack.UnitAttributeInfo[unitAddr];
            string str = this.GetOfflineFileName(unitAttribute) + PreErrorDataMonitor.EXT_TXFILE;
            string[] lines = this.ReadOfflineFile(Path.Combine(MntFile.TableDirectory, str));

            // Unreadable file gives null. Callers then either fail or use it without checking.
            if (lines == null)
            {
                return null;
            }

            // Header fields are the command, default data length and frames per base frame.
            // Missing fields read as empty, which converts to 0.
            if (lines.Length != 0)
            {
                string[] dataList = lines[0].Split(DELIMITER);
                retTable.TxCommand = LoadDataElement(dataList, 0).Trim();
                retTable.DataLength = (int)Conversion.Val(LoadDataElement(dataList, 1).Trim());
                retTable.TxFrameCnt = (int)Conversion.Val(LoadDataElement(dataList, 2).Trim());
            }

            for (int i = 1; i < lines.Length; i++)
            {
                string[] dataList = lines[i].Split(DELIMITER);
                int no = (int)Conversion.Val(LoadDataElement(dataList, 0).Trim());
                if (no >= 1 && no <= retTable.StartAddr.Length)
                {
                    retTable.StartAddr[no - 1] = LoadDataElement(dataList, 1).Trim();
                    retTable.StartAddrDataLength[no - 1] = (int)Conversion.Val(LoadDataElement(dataList, 2).Trim());
                    retTable.BaseTxFrameCnt++;
                }
            }

            // Frames numbered by data number are used when the data file names a pre-error file,
            // for Maintenance type, for attribute 131 with type 35 or more, or for attribute 155.
            // Other cases step the address.
            if (this.MtNetPack.MonDataFile.GetPreErrorFileName(unitAttribute) != "")
            {
                this.CreateOfflinePreErrorFrameTable2(ref retTable);
            }
            else if (this.MonitorType == PreErrorDataMonitor.PreErrorMonitorType.Maintenance ||
                (unitAttribute.AttributeCode == 131 &&
                unitAttribute.TypeCode >= 35 /*類別は除外*/ ||
                unitAttribute.AttributeCode == 155))
            {
                this.CreateOfflinePreErrorFrameTable2(ref retTable);
            }
            else
            {
                this.CreateOfflinePreErrorFrameTable3(ref retTable);
            }
            return retTable;
        }

        /// <summary>
        /// Frame is the command, the start address and the 1-based data number as two hex digits.
        /// Command C with address 12 gives C + "12" + "01" for the first frame.
        /// </summary>
        private void CreateOfflinePreErrorFrameTable2(ref PreErrorDataMonitor.PreErrorTxFrameTbl txFrameTbl)
        {
            for (int i = 0; i < txFrameTbl.BaseTxFrameCnt; i++)
            {
                for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                {
                    txFrameTbl.TxFrame[i, j] = txFrameTbl.TxCommand +
                        txFrameTbl.StartAddr[i] +
                        (j + 1).ToString(CCText.HEX_FORMAT_D2).Substring(0, 2);
                }
            }
        }

        /// <summary>
        /// Frame j addresses start + j × length as six hex digits with the byte order reversed.
        /// Start 0100 (hex) with length 16 gives, for j=2, 000120 and then 200100. A per-address
        /// length of 0 means the header's default length.
        /// </summary>
        private void CreateOfflinePreErrorFrameTable3(ref PreErrorDataMonitor.PreErrorTxFrameTbl txFrameTbl)
        {
            for (int i = 0; i < txFrameTbl.BaseTxFrameCnt; i++)
            {
                int byteLength;
                if (txFrameTbl.StartAddrDataLength[i] == 0)
                {
                    byteLength = txFrameTbl.DataLength;
                }
                else
                {
                    byteLength = txFrameTbl.StartAddrDataLength[i];
                }

                for (int j = 0; j < txFrameTbl.TxFrameCnt; j++)
                {
                    string str = ((int)Conversion.Val("&h" + txFrameTbl.StartAddr[i]) + byteLength * j).ToString(CCText.HEX_FORMAT_D6).Substring(0, 6);
                    str = str.Substring(4, 2) + str.Substring(2, 2) + str.Substring(0, 2);
                    txFrameTbl.TxFrame[i, j] = txFrameTbl.TxCommand + str;
                }
            }
        }

        /// <summary>
        /// テーブルファイルからの表示テーブル生成(個別取得)
        /// </summary>
        /// <param name="unitAddr"></param>
        /// <returns></returns>
        private PreErrorDispDataTbl[] CreateOfflinePersonalPreErrorFrame(int unitAddr)
        {
            // Reads display lines from a file. Text before the start marker is the name, with any
            // end marker removed. After the marker come comma fields: frame number, read point,
            // data bytes (hex), transform pattern (hex), display pattern, display row and
            // conversion flag.
            List<PreErrorDispDataTbl> list = new List<PreErrorDispDataTbl>();
            string str = this.GetOfflineFileName(this.MtNetPack.UnitAttributeInfo[unitAddr]) + PreErrorDataMonitor.EXT_DSPFILE;
            string[] array = this.ReadOfflineFile(Path.Combine(MntFile.TableDirectory, str));
            if (array == null)
                return null;
            for (int i = 0; i < array.Length; i++)
            {
                PreErrorDispDataTbl errDispTbl = new PreErrorDispDataTbl();
                string[] array2 = Regex.Split(array[i], START_STRING);
                errDispTbl.DispDataName = this.LoadDataElement(array2, 0).Trim().Replace(END_STRING, "");
                // Lines without the start marker are skipped. Missing fields read as 0.
                if (array2.Length > 1)
                {
                    string[] array3 = array2[1].Split(DELIMITER);
                    errDispTbl.TxFrameTblNo = (int)Conversion.Val(this.LoadDataElement(array3, 0).Trim());
                    errDispTbl.ReadPoint = (int)Conversion.Val(this.LoadDataElement(array3, 1).Trim());
                    errDispTbl.DataByte = (int)Conversion.Val("&h" + this.LoadDataElement(array3, 2).Trim());
                    errDispTbl.TrnPtrn = (int)Conversion.Val("&h" + this.LoadDataElement(array3, 3).Trim());
                    errDispTbl.DispPtrn = (int)Conversion.Val(this.LoadDataElement(array3, 4).Trim());
                    errDispTbl.DispPosY = (int)Conversion.Val(this.LoadDataElement(array3, 5).Trim());
                    errDispTbl.ConversionTbl = (int)Conversion.Val(this.LoadDataElement(array3, 6).Trim()) != 0;
                    list.Add(errDispTbl);
                }
            }
            return list.ToArray();
        }
        /// <summary>
        /// Any read failure, whatever the exception, gives null rather than an exception.
        /// </summary>
        private string[] ReadOfflineFile(string fileName)
        {
            string text;
            try
            {
                FCReader fCReader = new FCReader(fileName);
                try
                {
                    text = fCReader.GetSource();
                }
                finally
                {
                    if (fCReader != null)
                    {
                        fCReader.Dispose();
                    }
                }
            }
            catch
            {
                return null;
            }
            // Each comment runs from the apostrophe through the next line feed (lazy match with
            // dot matching newlines), so the line break goes with it.
            text = Regex.Replace(text, COMMENT_CHAR.ToString() + "(?s:.*?)\n", "");
            // Start marker is removed together with the line feed before it, and the end marker
            // together with the line feed after it, joining those lines with their neighbours.
            text = Regex.Replace(text, "\n" + START_STRING, "", RegexOptions.Singleline);
            text = Regex.Replace(text, END_STRING + "\n", "", RegexOptions.Singleline);
            // CRLF is removed at the end of the text or before another line feed, then the final
            // LF, so splitting yields no trailing empty line.
            text = Regex.Replace(text, "\r\n$", "", RegexOptions.Multiline);
            text = Regex.Replace(text, "\n$", "", RegexOptions.Singleline);
            // Lines are split on LF only. A carriage return left at a line end is removed by the
            // Trim calls in the callers.
            return Regex.Split(text, "\n");
        }
        /// <summary>
        /// Index beyond the array gives an empty string, so short lines read as empty or 0 fields
        /// instead of failing.
        /// </summary>
        private string LoadDataElement(string[] dataList, int index)
        {
            string retValue = "";
            if (dataList.Length > index)
            {
                retValue = dataList[index].Trim();
            }
            return retValue;
        }

        /// <summary>
        /// 送信伝文から応答伝文の先頭部分を生成する
        /// </summary>
        /// <param name="txFrame">送信伝文</param>
        /// <returns>応答伝文の先頭部分</returns>
        private string GetResponsePrefix(string txFrame)
        {
            // Frames shorter than four characters give an empty prefix.
            string result = string.Empty;
            if (txFrame.Length >= 4)
            {
                string value = Strings.Mid(txFrame, 3, 2);
                // Second byte is increased by 128 modulo 256, which flips its high bit both ways:
                // 12 becomes 92 and 92 becomes 12.
                string str = (((int)Conversion.Val("&h" + value) & 255) + 128 & 255).ToString(CCText.HEX_FORMAT_D2);
                result = string.Format(MnetEchrCodes.MonitorCOMRecive_ReceiveBitIndividual, Strings.Left(txFrame, 2), str, Strings.Mid(txFrame, 5));
            }
            return result;
        }

        /// <summary>
        /// 送受信伝文と表示テーブルから運転前状態監視モデルを生成する
        /// </summary>
        /// <param name="unitAddr">対象機器のアドレス</param>
        /// <param name="txFrameTbl">伝文テーブル</param>
        /// <param name="dispDataTbl">表示テーブル</param>
        /// <returns>運転前状態監視モデル</returns>
        private PreErrorDataMonitorModel PreErrorDataToModel(int unitAddr, PreErrorTxFrameTbl txFrameTbl, PreErrorDispDataTbl[] dispDataTbl)
        {
            // Model gets the unit type name, MonDate, the data count and one display entry per
            // display-table row, with values filled in by the analyzer.
            PreErrorDataMonitorModel model = new PreErrorDataMonitorModel();
            UnitAttribute unitAttr = this.MtNetPack.UnitAttributeInfo[unitAddr];
            model.UnitInfo = unitAttr.GetUnitTypeName(true);
            model.Date = txFrameTbl.MonDate;

            // Count is taken from the unit's operation-status data or its error-data setting. Any
            // other unit keeps the default of 0.
            if (unitAttr is IOperationStatus)
            {
                model.DataNum = ((IOperationStatus)unitAttr).PreErrorDataNum;
            }
            else if (unitAttr is IErrorDataSetting)
            {
                model.DataNum = ((IErrorDataSetting)unitAttr).PreErrorDataNum;
            }

            // Management code is shown only for units flagged by Is_NoneAddressTarget or
            // identification AIC. It is appended to the unit caption.
            if (this.Is_NoneAddressTarget(unitAttr) || unitAttr.IsIdentificationAIC)
            {
                //管理コードを機種情報に付加する
                string errorCode = ERROR_CODE_DEFAULT;
                if (txFrameTbl.ErrCode != null && txFrameTbl.ErrCode.Length > 0 && txFrameTbl.ErrCode.StartsWith(MnetSendCommands.PreErrDataGroupSettingReq))
                {
                    // Flags are the hex byte at characters 5–6. Bit 0x10 means a code is present,
                    // and bit 0x20 selects characters 15–18 instead of 11–14. Flags 30 read from
                    // 15–18, flags 10 from 11–14, and without 0x10 the default text stays.
                    int flags = (int)Conversion.Val("&H" + Strings.Mid(txFrameTbl.ErrCode, 5, 2));
                    if ((flags & 0x10) != 0)
                    {
                        if ((flags & 0x20) != 0)
                        {
                            errorCode = Strings.Mid(txFrameTbl.ErrCode, 15, 4);
                        }
                        else
                        {
                            errorCode = Strings.Mid(txFrameTbl.ErrCode, 11, 4);
                        }
                    }
                }
                model.UnitInfo = string.Format(UNIT_INFO_FORMAT, model.UnitInfo, Resources.PreErrorDataMonitor_Caption_ErrorCode, errorCode);
            }

            //受信伝文を表示データに変換
            new MonitorCommandAnalyzer().AnalyzePreErrorData(txFrameTbl.RxFrame, txFrameTbl.TxFrameCnt, this.MonitorType == PreErrorMonitorType.MemDumpR2WR2, this.MtNetPack.MonDataFile.MonConvTbl, this._dataConversionTbl, this.Edition, ref dispDataTbl, this.MtNetPack.ValueDispType);

            // By now dispDataTbl has been passed by ref to the analyzer, which fills each entry's
            // DispData. The R2/WR2 type changes how that analyzer converts the data.
            model.PreErrorDataDispInfoList = new List<PreErrorDataMonitorModel.PreErrorDataDispInfo>();
            foreach (PreErrorDispDataTbl dispData in dispDataTbl)
            {
                PreErrorDataMonitorModel.PreErrorDataDispInfo dispInfo = new PreErrorDataMonitorModel.PreErrorDataDispInfo();
                dispInfo.ItemName = dispData.DispDataName;
                dispInfo.ItemDispPosY = dispData.DispPosY;
                dispInfo.TableNo = (int)dispData.TableNo;
                dispInfo.ItemNo = (int)dispData.ItemNo;
                // Entries with no converted data keep ItemValues unset.
                if (dispData.DispData != null)
                {
                    dispInfo.ItemValues = dispData.DispData.ToArray();
                }
                model.PreErrorDataDispInfoList.Add(dispInfo);
            }

            return model;
        }

        /// <summary>
        /// 機器情報から運転前状態監視用のファイル名を生成する
        /// </summary>
        /// <param name="unitAttr">機器情報</param>
        /// <returns>運転前状態、運転前状態表示用のファイル名</returns>
        private OperationMonitorLibrary.FileName GetFileName(UnitAttribute unitAttr)
        {
            // Builds the master-table key from attribute, model, the low nibbles of factory and
            // spec, and the type code. Type codes above 0xFF use the wider format.
            OperationMonitorLibrary.FileName fileName = new OperationMonitorLibrary.FileName();
            string fileHeader = "";
            if (unitAttr.TypeCode > 0xFF)
            {
                //類別が26接続以上の場合
                fileHeader = string.Format(RequestFile.FORMAT_UNIT_TYPE_SP, unitAttr.AttributeCode, unitAttr.KisyuCode, unitAttr.FactoryPlaceCode & 0x0F, unitAttr.MSpec & 0x0F, unitAttr.TypeCode);
            }
            else
            {
                fileHeader = string.Format(RequestFile.FORMAT_UNIT_TYPE, unitAttr.AttributeCode, unitAttr.KisyuCode, unitAttr.FactoryPlaceCode & 0x0F, unitAttr.MSpec & 0x0F, unitAttr.TypeCode);
            }   

            fileName.master = fileHeader;

            return fileName;
        }

        /// <summary>
        /// 運転前状態モニター種別を取得する
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private PreErrorMonitorType GetMonitorType(int address)
        {
            // Online type comes from attributes and the identify reply. Offline type comes from
            // the first stored frame.
            UnitAttribute unitAttr = this.MtNetPack.UnitAttributeInfo[address];
            if (this.IsOnlineMode == true)
            {
                return this.GetOnlineMonitorType(unitAttr);
            }
            else
            {
                //オフラインモード
                return this.GetOfflineMonitorType(unitAttr);
            }
        }

        /// <summary>
        /// オンラインで運転前状態モニターの状態を取得する。
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private PreErrorMonitorType GetOnlineMonitorType(UnitAttribute unitAttr)
        {
            //運転前状態を取得できる機器かどうかを調べる
            if (this.GetMonitorDataIdentify(unitAttr) == false)
            {
                // Units outside the supported attribute list get None, which ends GetPreErrorData
                // with NG_InvalidType.
                return PreErrorMonitorType.None;
            }

            PreErrorMonitorType type = PreErrorMonitorType.None;
            // Spec 4 or 6 starts as a memory dump and becomes Maintenance when the identify reply
            // allows maintenance commands. Attribute 128 is then corrected. Other specs are
            // decided by model code alone.
            switch (unitAttr.MSpec)
            {
                case 4:
                case 6:
                    type = PreErrorMonitorType.MemDumpNormal;

                    //メンテナンスコマンドで監視可能かどうか（リモートファンクションアイデンティファイの結果）
                    if (this.FunctionIdentify.CanPreErrorMonitorByMaintenanceCommand == true)
                    {
                        type = PreErrorMonitorType.Maintenance;
                    }

                    if (unitAttr.AttributeCode == 128)
                    {
                        type = this.CorrectPreErrorMonitorIndoorUnit(unitAttr, type);
                    }


                    break;
                default:

                    switch (unitAttr.KisyuCode)
                    {
                        case 2:
                            return PreErrorMonitorType.MemDumpR2WR2;
                        case 8:
                        case 10:
                        case 12:
                            return PreErrorMonitorType.MemDumpNormal;

                        default:
                            return PreErrorMonitorType.None;
                    }
            }

            return type;
        }

        /// <summary>
        /// 運転前状態監視が出来るかどうか。
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private bool GetMonitorDataIdentify(UnitAttribute unitAttr)
        {
            // Listed attributes are always supported. For 132 and 166 it depends on the
            // maintenance-command flag from GetFuncitonIdentify, and every other attribute is
            // unsupported.
            switch (unitAttr.AttributeCode)
            {
                case 128:
                case 131:
                case 136:
                case 155:
                case 157:
                case 167:
                case 168:
                case 169:
                case 176:  //「大型チラー」は、運転前状態の保持数が3
                case 177:
                case 178:
                case 180:
                case 181:
                case 192:
                case 193:
                    return true;

                case 132:
                case 166:
                    //メンテナンスコマンドで運転前状態監視可能な機器
                    return this.FunctionIdentify.CanPreErrorMonitorByMaintenanceCommand;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 屋内機の運転前状態モニター種別を補正する
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <param name="currentType"></param>
        /// <returns></returns>
        private PreErrorMonitorType CorrectPreErrorMonitorIndoorUnit(UnitAttribute unitAttr, PreErrorMonitorType currentType)
        {
            // Model codes 81 and 82 always use Maintenance, and 25, 30 and 31 never monitor. For
            // other models, units flagged by Is_NoneAddressTarget or identification AIC keep only
            // the Maintenance type: a memory-dump type becomes None.
            if ((unitAttr.KisyuCode == 81) ||
                (unitAttr.KisyuCode == 82))
            {
                return PreErrorMonitorType.Maintenance;
            }
            else if (
                        (unitAttr.KisyuCode == 25) ||
                        (unitAttr.KisyuCode == 30) ||
                        (unitAttr.KisyuCode == 31))
            {
                return PreErrorMonitorType.None;
            }

            PreErrorMonitorType type = currentType;


            // Looked up again by the unit's own address, which is the same entry the caller passed
            // in.
            UnitAttribute unitAttrGParent = this.MtNetPack.UnitAttributeInfo[unitAttr.Address];

            if (this.Is_NoneAddressTarget(unitAttrGParent) || unitAttrGParent.IsIdentificationAIC)
            {
                if (type != PreErrorMonitorType.Maintenance)
                {
                    type = PreErrorMonitorType.None;
                }
            }

            return type;
        }

        /// <summary>
        /// オフラインで運転前状態モニターの状態を取得
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private PreErrorMonitorType GetOfflineMonitorType(UnitAttribute unitAttr)
        {
            // Log rows of RequestID are scanned. The first row starting with one of the two
            // monitor command codes decides the type. With no such row the type is None.
            List<TxRxDataModel> dbTxRx = this.MtNetPack.DBManager.TxRxData.Get(this.RequestID, 1, true);

            // 最初の伝文のかたちで判定する
            foreach (TxRxDataModel model in dbTxRx)
            {
                if (model.HDCMOP.StartsWith(MnetSendCodes.MonitorCommand_Or))
                {
                    return PreErrorMonitorType.Maintenance;
                }
                else if (model.HDCMOP.StartsWith(MnetSendCodes.MonitorCommand_Me))
                {
                    return GetOfflineMonitorTypeMe(unitAttr);
                }
            }

            return PreErrorMonitorType.None;
        }

        /// <summary>
        /// オフラインモードでメモリダンプ伝文だった場合のモニター種別
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private static PreErrorMonitorType GetOfflineMonitorTypeMe(UnitAttribute unitAttr)
        {
            // Attributes 131, 155 and 176, and attribute 128 memory-dump units or model 87, are
            // normal dumps. Other units fall through to the spec check, which never returns None.
            switch (unitAttr.AttributeCode)
            {
                case 131:
                case 155:
                case 176:
                    return PreErrorMonitorType.MemDumpNormal;

                case 128:
                    if (unitAttr.IsMemDumpUnit() ||
                        unitAttr.KisyuCode == 87)
                    {
                        return PreErrorMonitorType.MemDumpNormal;
                    }
                    break;
                default:
                    break;
            }
            
            // Spec 4 or 6 is a normal dump. Otherwise model code 2 means R2/WR2 and every other
            // model a normal dump.
            switch (unitAttr.MSpec)
            {
                case 4:
                case 6:
                    return PreErrorMonitorType.MemDumpNormal;
                default:
                    if (unitAttr.KisyuCode == 2)
                        return PreErrorMonitorType.MemDumpR2WR2;
                    else
                        return PreErrorMonitorType.MemDumpNormal;
            }
        }

        /// <summary>
        /// 識別情報から運転前状態監視用のファイル名を生成する
        /// </summary>
        /// <param name="unitAttr">機器情報</param>
        /// <returns>運転前状態、運転前状態表示用のファイル名</returns>
        private string GetOfflineFileName(UnitAttribute unitAttr)
        {
            // Checked in order: three fixed names for special unit kinds, then the common name for
            // units flagged by Is_NoneAddressTarget that are not in the package list. After that
            // comes the data file's own pre-error name, and last a name built from the unit codes.
            string fileName = "";

            if (unitAttr.IsKimukoh())
            {
                return RequestFile.FILE_FILE_NAME_KIMUKOH;
            }
            else if (unitAttr.IsHVRFIC())
            {
                return RequestFile.FILE_FILE_NAME_HVRFIC;
            }
            else if (unitAttr.IsMds())
            {
                return RequestFile.FILE_FILE_NAME_MDS;
            }
            else if (this.Is_NoneAddressTarget(unitAttr) && !this.IsMtNetPackage(unitAttr))
            {
                return RequestFile.FILE_FILE_NAME_M;
            }
            else
            {
                fileName = this.MtNetPack.MonDataFile.GetPreErrorFileName(unitAttr);
                if (string.IsNullOrEmpty(fileName) == false)
                {
                    return fileName;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    // Type codes above 255 use attribute, model, both nibbles and four type
                    // digits, with no version suffix. Smaller codes use model, both nibbles and
                    // two type digits (or the type-9 text), followed by the version suffix.
                    if (unitAttr.TypeCode > 255)
                    {
                        //類別が26接続以上の場合
                        //Attribute 2byte
                        sb.Append(unitAttr.AttributeCode.ToString(CCText.HEX_FORMAT_D2).Substring(0, 2));
                        //機種2byte
                        sb.Append(unitAttr.KisyuCode.ToString(CCText.HEX_FORMAT_D2).Substring(0, 2));
                        //下位4bit
                        //工場：1桁16進数
                        sb.Append((unitAttr.FactoryPlaceCode & 0x0F).ToString(CCText.HDEC_FORMAT_X));
                        //スペック：1桁16進数
                        sb.Append((unitAttr.MSpec & 0x0F).ToString(CCText.HDEC_FORMAT_X));
                        //類別：4桁
                        sb.Append(unitAttr.TypeCode.ToString(CCText.HEX_FORMAT_D4).Substring(0, 4));
                    }
                    else
                    {
                        sb.Append(unitAttr.KisyuCode.ToString(CCText.HEX_FORMAT_D2).Substring(0, 2));
                        sb.Append((unitAttr.FactoryPlaceCode & 0x0F).ToString(CCText.HDEC_FORMAT_X));
                        sb.Append((unitAttr.MSpec & 0x0F).ToString(CCText.HDEC_FORMAT_X));
                        if (unitAttr.TypeCode == 9)
                        {
                            sb.Append(TYPE_CODE_9_TEXT);
                        }
                        else
                        {
                            sb.Append(unitAttr.TypeCode.ToString(CCText.HEX_FORMAT_D2).Substring(0, 2));
                        }
                        sb.Append(this.AppendSwVersion4Identify(unitAttr));
                    }

                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// ソフトウェアバージョンから、ファイル名に付加する識別記号を求める
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private string AppendSwVersion4Identify(UnitAttribute unitAttr)
        {
            string append;

            // First four characters of the software version are read as a number and divided by
            // 100. "0120" gives 1.2, and an empty version counts as 0.
            float version;
            if (unitAttr.SoftwareVersion.Trim() == "")
            {
                version = 0; //0.0
            }
            else
            {
                version = ((float)Conversion.Val(Strings.Left(unitAttr.SoftwareVersion, 4))) / 100; //小数点以下も必要
            }

            append = "";
            // Suffix is chosen by type code, spec and version range. Type 4 with spec 4 gives M at
            // version 1.2 and N at 2.5. Ranges that are not covered, like type 7 between 32 and
            // 33, give no suffix.
            switch (unitAttr.TypeCode)
            {
                case 4:
                    if (unitAttr.MSpec == 4)
                    {
                        if ((0 <= version && version <= 1.22))
                        {
                            //M
                            append = RequestIdentify4Offline.M;
                        }
                        else
                        {
                            //N
                            append = RequestIdentify4Offline.N;
                        }
                    }
                    break;
                case 7:
                    if (unitAttr.MSpec == 3)
                    {
                        if ((30.1 <= version && version <= 32))
                        {
                            //M
                            append = RequestIdentify4Offline.M;
                        }
                        else if (33 <= version)
                        {
                            //N
                            append = RequestIdentify4Offline.N;
                        }
                    }
                    break;
                case 8:
                case 9:
                    // Versions up to 1.99 give M. Above that, the suffix is N unless the monitor
                    // type is Maintenance, which gives L, so MonitorType must already be set.
                    if (unitAttr.MSpec == 4)
                    {
                        if ((0 <= version && version <= 1.99))
                        {
                            //M
                            append = RequestIdentify4Offline.M;
                        }
                        else if (MonitorType != PreErrorMonitorType.Maintenance)
                        {
                            //N
                            append = RequestIdentify4Offline.N;
                        }
                        else
                        {
                            append = RequestIdentify4Offline.L;
                        }
                    }
                    break;
                case 16:
                    if (unitAttr.MSpec == 4)
                    {
                        if ((1.02 <= version && version <= 2.99))
                        {
                            //M
                            append = RequestIdentify4Offline.M;
                        }
                        else if (3.04 <= version)
                        {
                            //N
                            append = RequestIdentify4Offline.N;
                        }
                    }
                    break;
                case 33:
                    // Type 33 gets M from version 1.3 whatever the spec.
                    if (1.3 <= version)
                    {
                        //M
                        append = RequestIdentify4Offline.M;
                    }
                    break;
                case 34:
                case 35:
                    if (unitAttr.MSpec == 4)
                    {
                        // Only the four listed unit types get a suffix: N for memory dumps, M for
                        // Maintenance.
                        string type = unitAttr.UnitType.Trim();
                        if ((type == UnitCodes.UnitTypeSeparate.ST) ||
                            (type == UnitCodes.UnitTypeSeparate.T) ||
                            (type == UnitCodes.UnitTypeSeparate.MET) ||
                            (type == UnitCodes.UnitTypeSeparate.L))
                        {
                            if (MonitorType != PreErrorMonitorType.Maintenance)
                            {
                                //N
                                append = RequestIdentify4Offline.N;
                            }
                            else
                            {
                                //M
                                append = RequestIdentify4Offline.M;
                            }
                        }
                    }
                    break;
                case 81:
                case 82:
                    // Types 81 and 82 always get M, whatever spec or version.
                    append = RequestIdentify4Offline.M;
                    break;
            }

            return append;
        }

        /// <summary>
        /// 共通のファイル名を使わず、個別のファイル名を求める機器かどうか。
        /// </summary>
        /// <param name="unitAttr"></param>
        /// <returns></returns>
        private bool IsMtNetPackage(UnitAttribute unitAttr)
        {
            //属性、機種、類別(-1は類別を問わない)
            int[][] convEtcKind =
            {
                new int[]{ 128, 49, -1 },
                new int[]{ 128, 50, -1 },
                new int[]{ 128, 80, 90 },
                new int[]{ 128, 83, 92 }
            };

            // Row entries are attribute, model and type, where -1 matches any type. Attribute 128
            // with model 80 matches only type 90.
            return convEtcKind.Any(currentList =>
                currentList[0] == unitAttr.AttributeCode &&
                currentList[1] == unitAttr.KisyuCode &&
                (currentList[2] == -1 || currentList[2] == unitAttr.TypeCode));
        }

        #endregion

        #region インナークラス

        /// <summary>
        /// 運転前状態監視のエラー理由
        /// </summary>
        public enum GetPreErrorDataResult
        {
            /// <summary>
            /// OK is also returned, with a null model, when MonitorPreErrorData is asked for a
            /// record number beyond the unit's retention.
            /// </summary>
            OK = 0,

            /// <summary>
            /// 未登録or未対応機器
            /// </summary>
            NG_InvalidType = 1,

            /// <summary>
            /// リモートファンクションアイデンティファイの取得失敗
            /// </summary>
            NG_FailedGetMntDataIdentity = 2,

            /// <summary>
            ///  通信できなかった。
            /// </summary>
            NG_CommError = 3,

            /// <summary>
            /// 故障データ収集中だった。
            /// </summary>
            NG_DataCollecting = 4,

            /// <summary>
            /// 故障データ収集していなかった。
            /// </summary>
            NG_DataNothing = 5,
        }

        /// <summary>
        /// 運転前状態の選択
        /// </summary>
        public enum PreErrorDataSelection
        {
            /// <summary>
            /// 直近の運転前状態
            /// </summary>
            PreErrorData00 = 0x00,

            /// <summary>
            /// 1つ目の運転前状態
            /// </summary>
            PreErrorData01 = 0x01,

            /// <summary>
            /// 2つ目の運転前状態
            /// </summary>
            PreErrorData02 = 0x02,
        }          

        /// <summary>
        /// 運転前状態モニター種別
        /// </summary>
        public enum PreErrorMonitorType
        {
            None,           // エラーフレーム無し
            MemDumpNormal,  // メモリダンプ
            MemDumpR2WR2,   // メモリダンプ(R2・WR2)
            Maintenance     // メンテナンスコマンド
        }

        /// <summary>
        /// 運転前状態通信テーブルのインナークラス
        /// </summary>
        public class PreErrorTxFrameTbl
        {
            /// <summary>
            /// 機器情報
            /// </summary>
            public int TargetAddress { get; set; }

            /// <summary>
            /// 送信コマンド
            /// </summary>
            public string TxCommand { get; set; }

            /// <summary>
            /// データレングス数(ex.000A)
            /// </summary>
            public int DataLength { get; set; }

            /// <summary>
            /// 対象機器から情報取得対象となる伝文数
            /// </summary>
            public int BaseTxFrameCnt { get; set; }

            /// <summary>
            /// 1基底フレームにおけるフレーム数
            /// </summary>
            public int TxFrameCnt { get; set; }

            /// <summary>
            /// 開始アドレス
            /// </summary>
            public string[] StartAddr { get; set; }

            /// <summary>
            /// 開始アドレス毎のデータレングス数
            /// </summary>
            public int[] StartAddrDataLength { get; set; }

            /// <summary>
            /// 送信伝文
            /// </summary>
            public string[,] TxFrame { get; set; }

            /// <summary>
            /// 受信伝文
            /// </summary>
            public string[,] RxFrame { get; set; }

            /// <summary>
            /// 受信時刻
            /// </summary>
            public DateTime[,] RxDateTime { get; set; }

            /// <summary>
            /// 管理コード
            /// </summary>
            public string ErrCode { get; set; }

            /// <summary>
            /// 要求発生日時
            /// </summary>
            public DateTime MonDate { get; set; }

            /// <summary>
            /// Arrays sized 765 base frames × 50 frames set the upper limits for BaseTxFrameCnt and
            /// TxFrameCnt. Reply slots start null until a read fills them.
            /// </summary>
            public PreErrorTxFrameTbl()
            {
                this.StartAddr = new string[EFM_MAXDISPCNT];
                this.StartAddrDataLength = new int[EFM_MAXDISPCNT];
                this.TxFrame = new string[EFM_MAXDISPCNT, EFM_MAXDATACNT];
                this.RxFrame = new string[EFM_MAXDISPCNT, EFM_MAXDATACNT];
                this.RxDateTime = new DateTime[EFM_MAXDISPCNT, EFM_MAXDATACNT];
            }
        }

        #endregion
    }
}
