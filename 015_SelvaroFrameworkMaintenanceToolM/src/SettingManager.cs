/*
 * Reads and writes the tool's settings in one INI file through a single IniFileAccessManager,
 * which the constructor opens on DefineData.iniFilePath. Most methods are one-call wrappers that
 * pair a section and key constant from Values with a default, so a getter returns that default
 * when the key is absent. Flags are mostly stored as 1/0 numbers. A few values are packed into
 * comma lists or a two-digit number. Several methods share a key, so a value written through one
 * is read back by another. SaveSpreadSheetAndGraphSetting and LoadSpreadSheetAndGraphSetting
 * instead write and parse a separate text file holding spreadsheet rows and three graph blocks.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 環境設定情報読み書きクラス
    /// </summary>
    internal partial class SettingManager : MtNetLibrary.SettingManager
    {
        //ファイルパス格納用
        private readonly string SETTINGPATH;
        private readonly string ANALOGERRORPATH;
        /// <summary>
        /// The one accessor every method in this partial class uses. It is created once in the
        /// constructor, so all sections and keys below live in the file at SETTINGPATH.
        /// </summary>
        private Selvaro.Framework.MaintenanceTool.MtNetLibrary.IniFileAccessManager ini;

        /// <summary>
        /// Both paths come from DefineData at construction. Only SETTINGPATH is handed to the INI
        /// accessor, and no getter or setter checks ini for null, so it must be assigned here
        /// before any of them runs.
        /// </summary>
        internal SettingManager()
        {
            SETTINGPATH = MtNetLibrary.Common.DefineData.iniFilePath;
            ANALOGERRORPATH = MtNetLibrary.Common.DefineData.errinfoiniPath;
            ini = new Selvaro.Framework.MaintenanceTool.MtNetLibrary.IniFileAccessManager(SETTINGPATH);

        }

        /// <summary> 
        /// 遠隔監視ポート番号読み込み 
        /// </summary>
        /// <returns>int:ポート番号</returns>
        internal int GetRemoteMonitorSettingPortNumber()
        {
            // Returns 0 when the key is missing, so an unconfigured port reads as 0 rather than
            // raising an error.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.TSETTING_REMOTEMONITOR_PORT_KEY, 0);
        }

        /// <summary>
        /// 遠隔監視ポート番号書き込み
        /// </summary>
        /// <param name="value">ポート番号</param>
        internal void SetRemoteMonitorSettingPortNumber(int value)
        {
            // Writes the same section and key the getter reads, so this value is what
            // GetRemoteMonitorSettingPortNumber returns next.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.TSETTING_REMOTEMONITOR_PORT_KEY, value);
        }

        /// <summary> 
        /// 遠隔監視IP情報読込
        /// </summary> 
        /// <returns>bool:ON=true,OFF=false</returns>
        internal bool GetRemoteMonitorSettingIpInfo()
        {
            // A missing key reads as 0, which this method treats as OFF.
            int ipInfo = this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.TSETTING_REMOTEMONITOR_IPINFO_KEY, 0);
            // Any nonzero number counts as ON, not only 1; a stored 2 also returns true.
            return ipInfo == 0 ? false : true;
        }

        /// <summary> 
        /// 履歴表示_表示ページ番号取得 
        /// </summary> 
        /// <returns>int:ページ番号</returns> 
        internal int GetRecordPage()
        {
            // The default is -1, which lets callers tell "no page saved" apart from a saved page
            // 0.
            return this.ini.GetNumber(Values.RECORD_SECTION, Values.RECORD_PAGE_KEY, -1);
        }

        /// <summary> 
        /// 履歴表示_表示ページ番号登録 
        /// </summary> 
        internal void SetRecordPage(int page)
        {
            // Stored under the same key GetRecordPage reads; nothing limits the range, so negative
            // pages are written as given.
            this.ini.SetNumber(Values.RECORD_SECTION, Values.RECORD_PAGE_KEY, page);
        }

        /// <summary> 
        /// 再接続ボタン表示 
        /// </summary> 
        /// <returns>bool:ON=true,OFF=false</returns>
        internal bool GetReconnectDisp()
        {
            bool reconnectFlg = false;
            // The default is 1, so with no stored value the reconnect button reads as shown.
            int value = this.ini.GetNumber(Values.RECORD_SECTION, Values.USEROPTION_RECONNECT_KEY, 1);
            // Only exactly 1 gives true. A stored 0, 2 or -1 all give false, unlike the flags here
            // that treat any nonzero value as true.
            if (value == 1)
            {
                reconnectFlg = true;
            }

            return reconnectFlg;
        }

        /// <summary> 
        /// 再接続ボタン表示 
        /// </summary> 
        /// <param name="disp">bool:ON=true,OFF=false</param>
        internal void SetReconnectDisp(bool disp)
        {
            // true is written as 1 and false as 0, the only two values the getter separates.
            this.ini.SetNumber(Values.RECORD_SECTION, Values.USEROPTION_RECONNECT_KEY, disp ? 1 : 0);
        }

        /// <summary> 
        /// 個別運転モードの取得 
        /// </summary> 
        /// <returns>個別運転モード（"1＝①機能有効モード","2＝②管理者有効モード"）</returns>
        internal IndividualMonitorMode GetIndividualMonitorMode()
        {
            // Starts at Mode1 so that a mode is still returned if reading or converting fails.
            IndividualMonitorMode individualMonitorMode = IndividualMonitorMode.Mode1;

            // Any exception inside is swallowed by the empty catch, leaving the initial Mode1 as
            // the result.
            try
            {
                // Mode1's numeric value also serves as the default for a missing key.
                int intValue = this.ini.GetNumber(Values.TSETTING_INDIVIDUALMONITOR_SECTION, Values.TSETTING_INDIVIDUALMONITOR_MODE_KEY, (int)IndividualMonitorMode.Mode1);
                // Enum.ToObject does not check that the number is a defined member. An unknown
                // stored value such as 7 comes back as an undefined enum value rather than Mode1.
                individualMonitorMode = (IndividualMonitorMode)Enum.ToObject(typeof(IndividualMonitorMode), intValue);
            }
            catch (Exception)
            {
            }
            return individualMonitorMode;
        }

        /// <summary> 
        /// 個別運転モードの登録
        /// </summary> 
        /// <param name="individualMonitorMode">個別運転モード（"1＝①機能有効モード","2＝②管理者有効モード"）</param>
        internal void SetIndividualMonitorMode(IndividualMonitorMode individualMonitorMode)
        {
            // The enum is stored as its underlying integer, the form the getter converts back.
            this.ini.SetNumber(Values.TSETTING_INDIVIDUALMONITOR_SECTION, Values.TSETTING_INDIVIDUALMONITOR_MODE_KEY, (int)individualMonitorMode);
        }

        /// <summary> 
        /// モニターボタンを表示取得 
        /// </summary> 
        /// <returns>int:表示する=1,表示しない=0</returns>
        internal int GetMonitorBtnStatus()
        {
            // Returns 0 when unset; under the 1/0 convention in the summary, that means the button
            // is hidden.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_MONITORBTNSTATUS_KEY, 0);
        }

        /// <summary> 
        /// モニターボタンを表示登録 
        /// </summary> 
        /// <param name="disp">int:表示する=1,表示しない=0</param>
        internal void SetMonitorBtnStatus(int disp)
        {
            // The int is written as given; nothing here limits it to 0 or 1.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_MONITORBTNSTATUS_KEY, disp);
        }

        /// <summary> 
        /// ファンボタンを表示取得 
        /// </summary> 
        /// <returns>int:表示する=1,表示しない=0</returns>
        internal int GetFanBtnStatus()
        {
            // Same pattern as the monitor button: 0 when unset, read from
            // USEROPTION_OPTION_SECTION.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_FANBTNSTATUS_KEY, 0);
        }

        /// <summary> 
        /// ファンボタンを表示登録 
        /// </summary> 
        /// <param name="disp">int:表示する=1,表示しない=0</param>
        internal void SetFanBtnStatus(int disp)
        {
            // Written unchanged, so any int the caller passes is what GetFanBtnStatus returns.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_FANBTNSTATUS_KEY, disp);
        }

        /// <summary> 
        /// 画像ファイル未作成回避フラグ取得 
        /// </summary> 
        /// <returns>int:画像ファイル未作成回避フラグ</returns>
        internal int GetErrAvoidanceFlg()
        {
            // Returns 0 when the flag has never been stored.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_ERRAVOIDANCE_KEY, 0);
        }

        /// <summary> 
        /// 画像ファイル未作成回避フラグ登録 
        /// </summary>
        internal void SetErrAvoidanceFlg(int disp)
        {
            // Written unchanged into the key GetErrAvoidanceFlg reads.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_ERRAVOIDANCE_KEY, disp);
        }

        /// <summary> 
        /// DFユニットアラーム表示対象外機種コード取得 
        /// </summary> 
        /// <returns>string:DFユニットアラーム表示対象外機種コード</returns>
        internal string GetDFErrExclussionModelCode()
        {
            // Returns an empty string when no codes are stored; the text is returned as is,
            // without splitting.
            return this.ini.GetString(Values.NOTICE1_SECTION, Values.NOTICE1_DF_ERR_EXCLUSION_MODEL_KEY, "");
        }

        /// <summary> 
        /// DFユニットアラーム表示対象外機種コード登録 
        /// </summary> 
        internal void SetDFErrExclussionModelCode(string Code)
        {
            // Replaces the whole stored string with Code.
            this.ini.SetString(Values.NOTICE1_SECTION, Values.NOTICE1_DF_ERR_EXCLUSION_MODEL_KEY, Code);
        }

        /// <summary>
        /// DFユニットアラーム表示対象外Indoorcode取得 
        /// </summary> 
        /// <returns>string:DFユニットアラーム表示対象外Indoorcode</returns>
        internal string GetDFErrExclussionIndoorcode()
        {
            // Returns an empty string when unset; it shares NOTICE1_SECTION with the model-code
            // exclusion but has its own key.
            return this.ini.GetString(Values.NOTICE1_SECTION, Values.NOTICE1_DF_ERR_EXCLUSION_INDOORCODE_KEY, "");
        }

        /// <summary> 
        /// DFユニットアラーム表示対象外Indoorcide登録 
        /// </summary> 
        internal void SetDFErrExclussionIndoorcode(string Code)
        {
            // Overwrites only the indoor-code key; the model-code entry in the same section is
            // left alone.
            this.ini.SetString(Values.NOTICE1_SECTION, Values.NOTICE1_DF_ERR_EXCLUSION_INDOORCODE_KEY, Code);
        }

        /// <summary> 
        /// デフロスト以上警告対象外機種コード取得 
        /// </summary> 
        /// <returns>string:デフロスト以上警告機種対象外機種コード</returns>
        internal string GetDefrostWarningErrExclussionModelCode()
        {
            // Returns an empty string when no exclusion is stored.
            return this.ini.GetString(Values.NOTICE1_SECTION, Values.NOTICE1_DEFROST_WARNING_ERR_EXCLUSION_MODEL_KEY, "");
        }

        /// <summary> 
        /// デフロスト以上警告対象外機種コード登録 
        /// </summary> 
        internal void SetDefrostWarningErrExclussionModelCode(string Code)
        {
            // Written as given into NOTICE1_SECTION.
            this.ini.SetString(Values.NOTICE1_SECTION, Values.NOTICE1_DEFROST_WARNING_ERR_EXCLUSION_MODEL_KEY, Code);
        }

        /// <summary> 
        /// ユーザーオプション設定値取得 
        /// </summary> 
        internal int GetUserOptionNumber()
        {
            // Returns 0 when the user option number is unset.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_NUMBER_KEY, 0);
        }

        /// <summary> 
        /// ユーザーオプション設定値登録 
        /// </summary> 
        internal void SetUserOptionNumber(int value)
        {
            // Stored under the key GetUserOptionNumber reads.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_NUMBER_KEY, value);
        }

        /// <summary> 
        /// オフラインメールの設定状態 
        /// </summary> 
        internal void SetOfflineMailSetting(RemoteMonitorSetting value)
        {
            // Writes the remote monitor fields into the same section and keys that
            // GetRemoteMonitorSetting reads, so the two methods round-trip.
            this.ini.SetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_ERRORNUMBER_KEY, value.ErrorNumberValue);
            this.ini.SetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_REMOTEIPADDRESS_KEY, value.RemoteIpAddressValue);
            this.ini.SetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_REMOTECOMMENT_KEY, value.RemoteCommentValue);
            // The timestamp is formatted with DATE_TIME_FORMAT and later read back by
            // DateTime.Parse, so the format must produce text that Parse accepts in the running
            // culture.
            this.ini.SetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_SENDINGDATETIME_KEY, value.SendingDateTimeValue.ToString(Values.DATE_TIME_FORMAT));
            // The interval is stored as a number under the
            // OFFLINEMAIL_SETTING_REMOTESENDINGINTERVALTIMER key, inside the remote monitor
            // section.
            this.ini.SetNumber(Values.TSETTING_REMOTEMONITOR_SECTION, Values.OFFLINEMAIL_SETTING_REMOTESENDINGINTERVALTIMER, value.SendingIntervalTimerValue);

        }

        /// <summary> 
        /// 遠隔監視の情報を取得 
        /// </summary> 
        /// <returns> 遠隔監視情報</returns>
        internal RemoteMonitorSetting GetRemoteMonitorSetting()
        {
            // Each field is read on its own, so a partly written section gives defaults only for
            // the keys that are missing.
            RemoteMonitorSetting value = new RemoteMonitorSetting();
            value.ErrorNumberValue = this.ini.GetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_ERRORNUMBER_KEY, "");
            value.RemoteIpAddressValue = this.ini.GetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_REMOTEIPADDRESS_KEY, "");
            value.RemoteCommentValue = this.ini.GetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_REMOTECOMMENT_KEY, "");
            // With no stored value, the default is the current time formatted and then parsed, so
            // it equals now to the precision DATE_TIME_FORMAT keeps. Stored text that
            // DateTime.Parse cannot read throws a FormatException out of this method.
            value.SendingDateTimeValue = DateTime.Parse(this.ini.GetString(Values.TSETTING_REMOTEMONITOR_SECTION, Values.TSETTING_REMOTEMONITOR_SENDINGDATETIME_KEY, DateTime.Now.ToString(Values.DATE_TIME_FORMAT)));
            // The interval defaults to 5 when unset.
            value.SendingIntervalTimerValue = this.ini.GetNumber(Values.TSETTING_REMOTEMONITOR_SECTION, Values.OFFLINEMAIL_SETTING_REMOTESENDINGINTERVALTIMER, 5);

            // Strings default to empty, so a fresh file yields empty fields, now as the sending
            // time, and interval 5.
            return value;
        }

        /// <summary>
        /// Writes each OfflineMailSetting field into SETTING_OFFLINEMAILSETTING_SECTION;
        /// GetRemoteSettingStatus reads the same keys back.
        /// </summary>
        internal void SetRemoteSettingStatus(OfflineMailSetting val)
        {
            // The timer interval is stored as a number; its getter defaults to 1.
            this.ini.SetNumber(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_TIMERINTERVAL, val.TimerInterval);
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_MAIL_ADDRESS, val.MailAddress);
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_SERVER_ADDRESS, val.ServerAddress);
            // The port number is kept as a string through SetString, not SetNumber, and is read
            // back as a string.
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_PORTNUMBER, val.PortNumber);
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_AUTHENTICATION_ID, val.AuthenticationId);
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_AUTHENTICATION_PW, val.AuthenticationPw);
            this.ini.SetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_MAIL_COMMENT, val.MailComment);
            // The connection type is numeric; its getter defaults to 0.
            this.ini.SetNumber(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_ENCRYPT_CONNECTION_TYPE, val.EncryptConnectionType);
        }
        internal OfflineMailSetting GetRemoteSettingStatus()
        {
            // Defaults when keys are missing: interval 1, encryption type 0, and every string
            // field empty.
            OfflineMailSetting value = new OfflineMailSetting();
            value.TimerInterval = this.ini.GetNumber(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_TIMERINTERVAL, 1);
            value.MailAddress = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_MAIL_ADDRESS, "");
            value.ServerAddress = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_SERVER_ADDRESS, "");
            value.PortNumber = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_PORTNUMBER, "");
            value.AuthenticationId = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_AUTHENTICATION_ID, "");
            value.AuthenticationPw = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_AUTHENTICATION_PW, "");
            value.MailComment = this.ini.GetString(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_MAIL_COMMENT, "");
            value.EncryptConnectionType = this.ini.GetNumber(Values.SETTING_OFFLINEMAILSETTING_SECTION, Values.SETTING_OFFLINEMAILSETTING_KEY_ENCRYPT_CONNECTION_TYPE, 0);
            return value;
        }

        /// <summary> 
        /// 起動時のグラフ・スプレッドシートの設定状態 
        /// </summary> 
        internal void GetSpreadSheetAndGraphSetting(out int gsChoice, out int firstGraChoice, out int secGraChoice, out int workSheetChoice, out int csvSaveInterval)
        {
            // Five independent reads with defaults 6, 1, 1, 0 and 20. Every out parameter is
            // assigned, so callers need not initialise them.
            gsChoice = this.ini.GetNumber(Values.SPREADSHEETANDGRAPHSETTING_SECTION, Values.SPREADSHEETANDGRAPHSETTING_GSCHOICE_KEY, 6);
            firstGraChoice = this.ini.GetNumber(Values.SPREADSHEETANDGRAPHSETTING_SECTION, Values.SPREADSHEETANDGRAPHSETTING_FIRSTGRACHOICE_KEY, 1);
            secGraChoice = this.ini.GetNumber(Values.SPREADSHEETANDGRAPHSETTING_SECTION, Values.SPREADSHEETANDGRAPHSETTING_SECGRACHOICE_KEY, 1);
            workSheetChoice = this.ini.GetNumber(Values.SPREADSHEETANDGRAPHSETTING_SECTION, Values.SPREADSHEETANDGRAPHSETTING_WORKSHEETCHOICE_KEY, 0);
            // The CSV save interval defaults to 20 when unset.
            csvSaveInterval = this.ini.GetNumber(Values.SPREADSHEETANDGRAPHSETTING_SECTION, Values.SPREADSHEETANDGRAPHSETTING_CSVSAVEINTERVAL_KEY, 20);
        }

        /// <summary> 
        /// インターロック設定（機器オプション） 
        /// </summary> 
        /// <returns>int型のリスト</returns>
        internal List<int> GetMachineInterlockSetting()
        {
            // The result is an empty list, not null, when the key is missing or empty.
            List<int> machineInterlockList = new List<int>();
            string machineInterlock = this.ini.GetString(Values.MACHINEINTERLOCK_SECTION, Values.MACHINEINTERLOCK_KEY, "");

            // An empty stored string is skipped here: Split would turn it into one empty element,
            // which Val would then add as a 0 entry.
            if (!machineInterlock.Equals(""))
            {
                // Split uses a literal ','. The setter joins with Values.COMMA, so the two formats
                // agree only while that constant is a comma.
                string[] machineInterlockStrs = machineInterlock.Split(',');
                for (int i = 0; i < machineInterlockStrs.Length; i++)
                {
                    // VB Val reads the leading number and ignores the rest, so "005" gives 5 and a
                    // non-numeric item gives 0. The cast drops any fraction.
                    machineInterlockList.Add((int)Microsoft.VisualBasic.Conversion.Val(machineInterlockStrs[i]));
                }
            }
            return machineInterlockList;
        }

        /// <summary> 
        /// インターロック設定（機器オプション）の書き込み 
        /// </summary> 
        /// <param name="machineInterlockList">intのリスト</param>
        internal void SetMachineInterlockSetting(List<int> machineInterlockList)
        {
            // Stays null when the list is empty, so an empty list is written as null rather than
            // as an empty string.
            String machineInterlockValue = null;

            if (machineInterlockList.Count > 0)
            {
                StringBuilder machineInterlock = new StringBuilder();
                foreach (int machineInterlockCode in machineInterlockList)
                {
                    // Each code is zero-padded to at least three digits: 5 becomes "005", 42
                    // becomes "042", and 1234 stays "1234". Each one is followed by the separator.
                    machineInterlock.Append(machineInterlockCode.ToString("d3"));
                    machineInterlock.Append(Values.COMMA);
                }
                if (machineInterlock.Length > 0)
                {
                    // Removes the single trailing separator, so "005,042," becomes "005,042". It
                    // trims one character, so Values.COMMA must be one character long.
                    machineInterlock.Remove(machineInterlock.Length - 1, 1);
                }
                machineInterlockValue = machineInterlock.ToString();
            }

            // Replaces the whole stored list in one write.
            this.ini.SetString(Values.MACHINEINTERLOCK_SECTION, Values.MACHINEINTERLOCK_KEY, machineInterlockValue);
        }

        /// <summary> 
        /// インターロック設定(その他表示）の書き込み 
        /// </summary> 
        internal void SetOtherViewSetting(string transmissionWaitTime)
        {
            // The wait time is stored as raw text, and GetOtherViewSetting returns it without
            // parsing.
            this.ini.SetString(Values.OTHERVIEW_SECTION, Values.OTHERVIEW_TRANSWAIT_KEY, transmissionWaitTime);
        }

        /// <summary> 
        /// デジタルインターロック On Mode有効の書き込み 
        /// </summary> 
        internal void SetOtherViewDigitalOnModel(bool useFlg)
        {
            // false writes 0 and true writes 1; the getter accepts only 1 as true.
            if (!useFlg)
            {
                this.ini.SetNumber(Values.OTHERVIEW_SECTION, Values.OTHERVIEW_USEONMODE_KEY, 0);
            }
            else
            {
                this.ini.SetNumber(Values.OTHERVIEW_SECTION, Values.OTHERVIEW_USEONMODE_KEY, 1);
            }
        }

        /// <summary> 
        /// (その他表示）の通信待ち時間の読み込み 
        /// </summary> 
        /// <returns>string型：通信待ち時間</returns>
        internal string GetOtherViewSetting()
        {
            // Returns an empty string when no wait time has been saved; callers must handle that
            // before parsing.
            return this.ini.GetString(Values.OTHERVIEW_SECTION, Values.OTHERVIEW_TRANSWAIT_KEY, "");
        }

        /// <summary> 
        /// デジタルインターロック On Mode有効の読み込み 
        /// </summary> 
        /// <returns>true false を返します、</returns>
        internal bool GetOtherViewDigitalOnModel()
        {
            bool returnFlg;
            // Only exactly 1 reads as true; a missing key (0) or any other number reads as false.
            if (this.ini.GetNumber(Values.OTHERVIEW_SECTION, Values.OTHERVIEW_USEONMODE_KEY, 0) == 1)
            {
                returnFlg = true;
            }
            else
            {
                returnFlg = false;
            }

            return returnFlg;
        }

        /// <summary> 
        /// インターロック条件の書き込み 
        /// </summary> 
        internal void SetInterlockOptionSetting(InterlockOptionSettingModel value)
        {
            // Convert.ToInt32 on each bool stores 1 for true and 0 for false, one key per option.
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCTEMP_KEY, Convert.ToInt32(value.McTemp));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCSAVE_KEY, Convert.ToInt32(value.McSave));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCFANSPEED_KEY, Convert.ToInt32(value.McFanSpeed));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCOFFLINE_KEY, Convert.ToInt32(value.McOffline));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCTEMP_KEY, Convert.ToInt32(value.DcTemp));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCFANSPEED_KEY, Convert.ToInt32(value.DcFanSpeed));
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCOFFLINE_KEY, Convert.ToInt32(value.DcOffline));
        }

        /// <summary> 
        /// インターロック条件の読み込み 
        /// </summary> 
        internal InterlockOptionSettingModel GetInterlockOptionSetting()
        {
            // Convert.ToBoolean turns any nonzero stored number into true, so a hand-edited 2
            // still reads as enabled. Missing keys read as false.
            return new InterlockOptionSettingModel
            {
                McTemp = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCTEMP_KEY, 0)),
                McSave = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCSAVE_KEY, 0)),
                McFanSpeed = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCFANSPEED_KEY, 0)),
                McOffline = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_MCOFFLINE_KEY, 0)),
                DcTemp = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCTEMP_KEY, 0)),
                DcFanSpeed = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCFANSPEED_KEY, 0)),
                DcOffline = Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_DCOFFLINE_KEY, 0))
            };
        }

        /// <summary> 
        /// インターロック温度条件の書き込み 
        /// </summary> 
        internal void SetInterlockTemperatureSetting(InterlockTemperatureSettingModel value)
        {
            // The four temperatures are stored as text rather than through SetNumber, so
            // fractional values such as 18.5 can be kept.
            this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMIN_KEY, value.InputTempValueMin.ToString());
            this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMAX_KEY, value.InputTempValueMax.ToString());
            this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMIN_KEY, value.HeatValueMin.ToString());
            this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMAX_KEY, value.HeatValueMax.ToString());
        }

        /// <summary> 
        /// インターロック温度条件読込 
        /// </summary> 
        internal InterlockTemperatureSettingModel GetInterlockTemperatureSetting()
        {
            // Runs first so that any missing temperature key is written with its default. A read
            // can therefore also modify the INI file.
            SetInterlockTemperatureDefault();
            // The defaults passed here (19, 28, 12, 18.5) match the ones
            // SetInterlockTemperatureDefault writes. Val turns each stored text into a double and
            // gives 0 for non-numeric text.
            return new InterlockTemperatureSettingModel
            {
                InputTempValueMin = Microsoft.VisualBasic.Conversion.Val(this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMIN_KEY, 19d.ToString())),
                InputTempValueMax = Microsoft.VisualBasic.Conversion.Val(this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMAX_KEY, 28d.ToString())),
                HeatValueMin = Microsoft.VisualBasic.Conversion.Val(this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMIN_KEY, 12d.ToString())),
                HeatValueMax = Microsoft.VisualBasic.Conversion.Val(this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMAX_KEY, 18.5d.ToString()))
            };
        }

        /// <summary> 
        /// INIファイルに値がない場合にデフォルトのインターロック温度条件を書き込む。 
        /// </summary> 
        private void SetInterlockTemperatureDefault()
        {
            //情報をINIファイルに書き込む
            if (this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMIN_KEY, "") == "")
            {
                // Reached only when this key reads as empty. Each of the four keys is checked on
                // its own, so a file missing only the heat maximum gets just 18.5 added.
                this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMIN_KEY, 19d.ToString());
            }
            // A stored empty value counts as missing and is replaced; a non-empty value is never
            // overwritten.
            if (this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMAX_KEY, "") == "")
            {
                this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_INPUTTEMPVALUEMAX_KEY, 28d.ToString());
            }
            // Same fill-if-empty rule for the heat minimum, default 12.
            if (this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMIN_KEY, "") == "")
            {
                this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMIN_KEY, 12d.ToString());
            }
            // Same rule for the heat maximum, default 18.5.
            if (this.ini.GetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMAX_KEY, "") == "")
            {
                this.ini.SetString(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_TEMPERATURECONDITION_HEATVALUEMAX_KEY, 18.5d.ToString());
            }
        }

        /// <summary> 
        /// インターロック設定条件の取得 
        /// </summary> 
        /// <returns>ブール値</returns>
        internal bool GetInterlockOptionStatus()
        {
            // A missing key gives false; any nonzero number gives true.
            return Convert.ToBoolean(this.ini.GetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_SETTING_CONDITIONS_KEY, 0));
        }

        /// <summary> 
        /// インターロック設定条件の登録 
        /// </summary> 
        /// <param name="val">インターロック設定条件</param>
        internal void SetInterlockOptionStatus(bool val)
        {
            // true is stored as 1 and false as 0.
            this.ini.SetNumber(Values.INTERLOCKOPTION_SECTION, Values.INTERLOCKOPTION_SETTING_CONDITIONS_KEY, Convert.ToInt32(val));
        }

        /// <summary> 
        /// モジュール名の取得 
        /// </summary> 
        internal string GetMachineName()
        {
            // Returns an empty string when no name is stored; MachineNameCheck reads the same key.
            return this.ini.GetString(Values.RESET_SECTION, Values.MACHINE_NAME_KEY, "");
        }

        /// <summary> 
        /// モジュール名の書き込み 
        /// </summary> 
        internal void SetMachineName(string value)
        {
            // Overwrites the name in RESET_SECTION, the same entry SetDefaultMachineName writes.
            this.ini.SetString(Values.RESET_SECTION, Values.MACHINE_NAME_KEY, value);
        }

        /// <summary> 
        /// モジュール名のデフォルトの登録 
        /// </summary> 
        internal void SetDefaultMachineName()
        {
            // Writes Values.ELEMENT as the name, replacing any name already stored.
            this.ini.SetString(Values.RESET_SECTION, Values.MACHINE_NAME_KEY, Values.ELEMENT);
        }

        /// <summary> 
        /// モジュール名の存在チェック 
        /// </summary> 
        /// <returns>あり なし</returns>
        internal bool MachineNameCheck()
        {
            bool machineName = false;
            // Trim makes a name made only of whitespace count as absent. A missing key reads as
            // empty and also gives false.
            if (!string.IsNullOrEmpty(this.ini.GetString(Values.RESET_SECTION, Values.MACHINE_NAME_KEY, "").Trim()))
            {
                machineName = true;
            }

            return machineName;
        }

        /// <summary> 
        /// リセットコードの取得 
        /// </summary> 
        /// <returns>リセットコードを返却</returns>
        internal string GetResetCode()
        {
            // Returns an empty string when no reset code has been stored.
            return this.ini.GetString(Values.RESET_SECTION, Values.RESET_CODE_KEY, "");
        }

        /// <summary> 
        /// リセットコードの書き込み 
        /// </summary> 
        /// <param name="cord">リセットコードの入力値</param>
        internal void SetResetCode(string cord)
        {
            // Stored as given in RESET_SECTION, next to the machine name.
            this.ini.SetString(Values.RESET_SECTION, Values.RESET_CODE_KEY, cord);
        }

        /// <summary> 
        /// ダブルセキュリティー機能の取得 
        /// </summary> 
        internal bool GetDoubleSecrity()
        {
            // The default is 1, so the feature reads as enabled when the key is absent; any
            // nonzero number is true.
            return Convert.ToBoolean(this.ini.GetNumber(Values.RESET_SECTION, Values.RESET_DOUBLE_SECURITY_KEY, 1));
        }

        /// <summary> 
        /// ダブルセキュリティー機能の書込み
        /// </summary> 
        /// <param name="val">ダブルセキュリティー機能のバイナリ値(1=有効,0=無効)</param>
        internal void SetDoubleSecrity(bool val)
        {
            // Convert.ToInt32 writes 1 for true and 0 for false.
            this.ini.SetNumber(Values.RESET_SECTION, Values.RESET_DOUBLE_SECURITY_KEY, Convert.ToInt32(val));
        }

        /// <summary> 
        /// 運転状態判定の設定
        /// </summary> 
        /// <param name="value">true:有効, false:無効</param>
        internal void SetOperationSetting(bool value)
        {
            // Writes 1 or 0, which GetOperationSetting reads back.
            this.ini.SetNumber(Values.OPERATION_SECTION, Values.OPERATION_SETTING_KEY, value ? 1 : 0);
        }

        /// <summary> 
        /// 運転状態判定の取得
        /// </summary> 
        /// <returns>true:有効, false:無効</returns>
        internal bool GetOperationSetting()
        {
            // Any nonzero value counts as enabled; a missing key gives 0, which reads as disabled.
            return this.ini.GetNumber(Values.OPERATION_SECTION, Values.OPERATION_SETTING_KEY, 0) != 0;
        }

        /// <summary> 
        /// 運転状態の待ち時間の設定 
        /// </summary> 
        /// <param name="outdoorVolWait">室外機容量反映の待ち時間</param>
        internal void SetOperationWait(int outdoorVolWait)
        {
            // Stored in OPERATION_SECTION beside the flag from SetOperationSetting;
            // GetOperationWait reads it back.
            this.ini.SetNumber(Values.OPERATION_SECTION, Values.OPERATION_OUTDOORSOUNDVOLWAIT_KEY, outdoorVolWait);
        }

        /// <summary> 
        /// 室外機容量反映中の見做しの設定 
        /// </summary> 
        /// <param name="outdoorSoundVolReflecValue">室外機容量反映中表示の見做し</param>
        internal void SetReflectioValuee(int outdoorSoundVolReflecValue)
        {
            // Written under the key GetReflectioValuee reads.
            this.ini.SetNumber(Values.OPERATION_SECTION, Values.OPERATION_OUTDOORSOUNDVOLREFLECVALUE_KEY, outdoorSoundVolReflecValue);
        }

        /// <summary> 
        /// 運転中[高圧高表示]の見做しの設定 
        /// </summary> 
        /// <param name="operationSoundPressReflecValue">運転中[高圧高表示]の見做し</param>
        internal void SetOperationSoundPressReflecValue(int operationSoundPressReflecValue)
        {
            // Written under the key GetOperationSoundPressReflecValue reads.
            this.ini.SetNumber(Values.OPERATION_SECTION, Values.OPERATION_OPERATIONSOUNDPRESSREFLECVALUE_KEY, operationSoundPressReflecValue);
        }

        /// <summary> 
        /// 運転中[低圧低表示]の見做しの設定 
        /// </summary> 
        /// <param name="operationSoundPressureLowValue">運転中[低圧低表示]の見做し</param>
        internal void SetOperationSoundPressureLowValue(int operationSoundPressureLowValue)
        {
            // Written under the key GetOperationSoundPressureLowValue reads.
            this.ini.SetNumber(Values.OPERATION_SECTION, Values.OPERATION_OPERATIONSOUNDPRESSURELOWVALUE_KEY, operationSoundPressureLowValue);
        }

        /// <summary> 
        /// 運転状態の待ち時間の取得 
        /// </summary> 
        /// <returns>運転状態の待ち時間</returns>
        internal int GetOperationWait()
        {
            // All four operation numbers default to 0 when their keys are missing.
            return this.ini.GetNumber(Values.OPERATION_SECTION, Values.OPERATION_OUTDOORSOUNDVOLWAIT_KEY, 0);
        }

        /// <summary> 
        /// 室外機容量反映中の見做しの取得 
        /// </summary> 
        /// <returns>室外機容量反映中の見做し</returns>
        internal int GetReflectioValuee()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.OPERATION_SECTION, Values.OPERATION_OUTDOORSOUNDVOLREFLECVALUE_KEY, 0);
        }

        /// <summary> 
        /// 運転中[高圧高表示]の見做しの取得 
        /// </summary> 
        /// <returns>運転中[高圧高表示]の見做し</returns>
        internal int GetOperationSoundPressReflecValue()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.OPERATION_SECTION, Values.OPERATION_OPERATIONSOUNDPRESSREFLECVALUE_KEY, 0);
        }

        /// <summary> 
        /// 運転中[低圧低表示]の見做しの取得 
        /// </summary> 
        /// <returns>運転中[低圧低表示]の見做し</returns>
        internal int GetOperationSoundPressureLowValue()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.OPERATION_SECTION, Values.OPERATION_OPERATIONSOUNDPRESSURELOWVALUE_KEY, 0);
        }

        /// <summary>
        /// フル運転時を検出中(フル運転時検出中表示機能）
        /// </summary>
        /// <param name="value">true:表示））</param>
        internal void SetFullDetectDisplay(bool value)
        {
            // true is stored as 1 and false as 0.
            int val = value ? 1 : 0;
            this.ini.SetNumber(Values.FULLDETECT_SECTION, Values.FULLDETECT_DISPLAY_KEY, val);
        }
        /// <summary>
        /// フル運転時を検出中(フル運転時検出中表示機能）
        /// </summary>
        /// <returns>true:表示））</returns>
        internal bool GetFullDetectDisplay()
        {
            // Any nonzero stored value reads as true; a missing key reads as false.
            return (this.ini.GetNumber(Values.FULLDETECT_SECTION, Values.FULLDETECT_DISPLAY_KEY, 0) != 0) ? true : false;
        }

        /// <summary>
        /// グラフに表示する行数の取得
        /// </summary>
        internal int GetGraphNumberLineNumber()
        {
            // Defaults to 9 lines when nothing is stored.
            return this.ini.GetNumber(Values.GRAPH_SECTION, Values.GRAPH_NUMBER_LINE_NUMBER_KEY, 9);
        }

        /// <summary>
        /// グラフに表示する行数の登録
        /// </summary>
        internal void SetGraphNumberLineNumber(int value)
        {
            // Written as given; no range check is applied.
            this.ini.SetNumber(Values.GRAPH_SECTION, Values.GRAPH_NUMBER_LINE_NUMBER_KEY, value);
        }
        /// <summary>
        /// スプレッドシートのデフォルトのファイル保存場所を取得する
        /// </summary>
        internal string GetSpreadSheetSaveFileName()
        {
            string value;
            // Falls back to MntFile.DataDirectory when no location is stored.
            value = this.ini.GetString(Values.DEFAULTFILENAME_SPREADSHEET_SECTION, Values.DEFAULTFILENAME_SPREADSHEET_KEY, MtNetLibrary.Common.MntFile.DataDirectory);
            return value;
        }

        /// <summary>
        /// スプレッドシートのデフォルトのファイル保存場所を更新する
        /// </summary>
        internal void SetSpreadSheetSaveFileName(string value)
        {
            // Stored under the key GetSpreadSheetSaveFileName reads.
            this.ini.SetString(Values.DEFAULTFILENAME_SPREADSHEET_SECTION, Values.DEFAULTFILENAME_SPREADSHEET_KEY, value);
        }

        /// <summary>
        /// 一時表示用ファイルのデフォルトのファイル保存場所を取得する
        /// </summary>
        internal string GetTemporaryDisplayFileName()
        {
            string value;
            // Same DataDirectory fallback, in its own section.
            value = this.ini.GetString(Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION, Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_KEY, MtNetLibrary.Common.MntFile.DataDirectory);
            return value;
        }
        /// <summary>
        /// 一時表示用ファイルのデフォルトのファイル保存場所を更新する
        /// </summary>
        internal void SetTemporaryDisplayFileName(string value)
        {
            // Stored in DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION, which also holds the backup
            // relay inverter number under a different key.
            this.ini.SetString(Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION, Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_KEY, value);
        }
        /// <summary>
        /// 室外機運転周波数スプレッドシートのデフォルトのファイル保存場所を更新する
        /// </summary>
        internal void SetOutDoorFileName(string value)
        {
            // Uses the temporary-display key constant inside MONITOROUTDOORRUNRREQ_SECTION. The
            // section differs, so this path is stored separately from the temporary display file
            // path.
            this.ini.SetString(Values.MONITOROUTDOORRUNRREQ_SECTION, Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_KEY, value);
        }
        /// <summary>
        /// 室外機運転周波数スプレッドシートのデフォルトのファイル保存場所を取得する
        /// </summary>
        internal string GetOutDoorFileName()
        {
            string value;
            // Defaults to DataDirectory, like the other save locations.
            value = this.ini.GetString(Values.MONITOROUTDOORRUNRREQ_SECTION, Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_KEY, MtNetLibrary.Common.MntFile.DataDirectory);
            return value;
        }
        /// <summary>
        /// Written into DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION under its own key, next to the
        /// temporary display file path.
        /// </summary>
        internal void SetBackupRelayInvereter(int value)
        {
            this.ini.SetNumber(Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION, Values.BACUPRELAYINVERTER_KEY, value);
        }
        /// <summary>
        /// The caller's argument is only the value returned when the key is missing; it is never
        /// written.
        /// </summary>
        internal int GetBackupRelayInverter(int value)
        {
            return this.ini.GetNumber(Values.DEFAULTFILENAME_TEMPORARY_DISPLAY_SECTION, Values.BACUPRELAYINVERTER_KEY, value);
        }

        /// <summary>
        /// 収集全般ログのデフォルトのファイル保存場所を取得する
        /// </summary>
        internal string GetCollectAllLogFileName()
        {
            string value;
            // Falls back to DataDirectory when no log location is stored.
            value = this.ini.GetString(Values.DEFAULTFILENAME_COLLECTALLLOG_SECTION, Values.DEFAULTFILENAME_COLLECTALLLOG_KEY, MtNetLibrary.Common.MntFile.DataDirectory);
            return value;
        }
        /// <summary>
        /// 収集全般ログのデフォルトのファイル保存場所を更新する
        /// </summary>
        internal void SetCollectAllLogFileName(string value)
        {
            // Stored under the key GetCollectAllLogFileName reads.
            this.ini.SetString(Values.DEFAULTFILENAME_COLLECTALLLOG_SECTION, Values.DEFAULTFILENAME_COLLECTALLLOG_KEY, value);
        }

        /// <summary>
        /// 遠隔リセットを含んだメール送信機能 有効無効
        /// </summary>
        /// <param name="value">true メール送信機能を使用する、false 使用しない</param>
        internal void SetSendMailType(bool value)
        {
            int val = value ? 1 : 0;
            // true is stored as 1 and false as 0.
            this.ini.SetNumber(Values.SENDMAILTYPE_SECTION, Values.SENDMAILTYPE_KEY, val);
        }

        /// <summary>
        /// 遠隔リセットを含んだメール送信機能 有効無効取得
        /// </summary>
        /// <returns>true 使用する、false 使用しない</returns>
        internal bool GetSendMailType()
        {
            // Any nonzero value reads as true.
            return (this.ini.GetNumber(Values.SENDMAILTYPE_SECTION, Values.SENDMAILTYPE_KEY, 0) != 0) ? true : false;
        }

        /// <summary>
        /// リセット履歴参照 表示ページ番号取得
        /// </summary>
        /// <returns>int:ページ番号</returns>
        internal int GetResetHistoryPage()
        {
            // Same page key as GetRecordPage but in RESEThISTORY_SECTION, so the two page numbers
            // are kept apart. -1 means no page has been saved.
            return this.ini.GetNumber(Values.RESEThISTORY_SECTION, Values.RECORD_PAGE_KEY, -1);
        }

        /// <summary>
        /// リセット履歴参照 表示ページ番号登録
        /// </summary>
        internal void SetResetHistoryPage(int page)
        {
            // Writes only the reset-history page; the record page in RECORD_SECTION is untouched.
            this.ini.SetNumber(Values.RESEThISTORY_SECTION, Values.RECORD_PAGE_KEY, page);
        }

        /// <summary>
        /// リセット履歴参照 表示ボタン有効／無効
        /// </summary>
        internal void SetResethistoryDisplay(int value)
        {
            // The int is written as given, not reduced to 1/0.
            this.ini.SetNumber(Values.RESEThISTORY_SECTION, Values.RESEThISTORY_DISPLAY_KEY, value);
        }

        /// <summary>
        /// リセット履歴参照 表示ボタン有効／無効取得
        /// </summary>
        internal int GetResethistoryDisplay()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.RESEThISTORY_SECTION, Values.RESEThISTORY_DISPLAY_KEY, 0);
        }

        /// <summary>
        /// NNMクライアント起動確認用、プロセス識別名の設定
        /// </summary>
        /// <param name="value">プロセス識別名。</param>
        internal void SetNNMProcessID(string value)
        {
            // The section argument is a constant named as a key. The two getters below pass the
            // same constant, so all three share one section.
            this.ini.SetString(Values.NNM_CONFIG_KEY, Values.NNM_PROCESSID_KEY, value);
        }

        /// <summary>
        /// NNMクライアント起動確認用、プロセス識別名の取得
        /// </summary>
        /// <returns>プロセス識別名。</returns>
        internal string GetNNMProcessID()
        {
            // Returns string.Empty when no process name is stored.
            return this.ini.GetString(Values.NNM_CONFIG_KEY, Values.NNM_PROCESSID_KEY, string.Empty);
        }

        /// <summary>
        /// 受信はじめから取得する場合の、取得タイムアウト秒数取得
        /// </summary>
        /// <returns>タイムアウト秒数</returns>
        internal string GetNNMStartofreceptionTimeout()
        {
            // Returned as text, so callers must parse the seconds themselves. An unset key gives
            // an empty string.
            return this.ini.GetString(Values.NNM_CONFIG_KEY, Values.NNM_STARTOFRECEPTION_TIMEOUT_KEY, string.Empty);
        }

        /// <summary>
        /// 異系統判定基準の設定
        /// </summary>
        /// <param name="version">異系統判定基準</param>
        internal void SetAbnormaldeSignate(string version)
        {
            // The value is stored as a string, whatever the parameter name suggests.
            this.ini.SetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SETTING_FUTURESYSTEM_KEY, version);
        }
        internal string getAbnormaldeSignate()
        {
            // Returns string.Empty when unset.
            return this.ini.GetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SETTING_FUTURESYSTEM_KEY, string.Empty);
        }

        /// <summary>
        /// 専用アラームのオリジナル設定の設定
        /// </summary>
        internal void SetOriginalSpecial(string type)
        {
            // Same section and key as SetUniqueAlarm, so a write through either replaces the value
            // both getters return.
            this.ini.SetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SPECIALIZED_SETTING_KEY, type);
        }

        /// <summary>
        /// 専用アラームのオリジナル設定の取得
        /// </summary>
        internal string GetOriginalSpecial()
        {
            // Reads the same entry as GetUniqueAlarm.
            return this.ini.GetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SPECIALIZED_SETTING_KEY, string.Empty);
        }

        /// <summary>
        /// 専用アラームの設定を上書きする
        /// </summary>
        internal void SetUniqueAlarm(string alarm)
        {
            // Same key as SetOriginalSpecial.
            this.ini.SetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SPECIALIZED_SETTING_KEY, alarm);
        }

        /// <summary>
        /// 専用アラームの設定の取得
        /// </summary>
        internal string GetUniqueAlarm()
        {
            // Same key as GetOriginalSpecial.
            return this.ini.GetString(Values.SETTING_INDIVIDUALITY_SECTION, Values.SPECIALIZED_SETTING_KEY, string.Empty);
        }

        /// <summary>
        /// 吸込み温度設定
        /// </summary>
        internal void SetTemperature(int val)
        {
            // Stored as an integer in DEVICE_SETUP_SECTION; GetTemperature defaults to 0.
            this.ini.SetNumber(Values.DEVICE_SETUP_SECTION, Values.TEMPERATURE, val);
        }

        /// <summary>
        /// 吸込み温度取得
        /// </summary>
        internal int GetTemperature()
        {
            // Returns 0 when the temperature is unset.
            return this.ini.GetNumber(Values.DEVICE_SETUP_SECTION, Values.TEMPERATURE, 0);
        }
        #region ヂアイス
        /// <summary>
        /// ヂアイス設定
        /// </summary>
        internal void SetDiashoice(bool val, int value)
        {
            // The flag is 1 when enabled and 0 otherwise.
            int val1 = val ? 1 : 0;
            // Packs the flag and a sub-value into one number. Enabled with value 3 gives 1*10+3 =
            // 13; enabled with value 0 or less gives 1; disabled gives 0 whatever the value.
            int new3 = val && value > 0 ? val1 * 10 + value : val1;
            // The packed number is the only form stored; GetDiashoice and GetUseDeice both decode
            // it.
            this.ini.SetNumber(Values.DEICEDIAGNOSIS_SECTION, Values.USEDEICE_KEY, new3);
        }

        /// <summary>
        /// ヂアイス取得
        /// </summary>
        internal bool GetDiashoice()
        {
            // True for any nonzero stored number, so both the plain 1 and packed forms such as 13
            // read as enabled.
            return this.ini.GetNumber(Values.DEICEDIAGNOSIS_SECTION, Values.USEDEICE_KEY, 0) != 0;
        }

        /// <summary>
        /// ヂアイス取得
        /// </summary>
        internal int GetUseDeice()
        {
            // Reads the number SetDiashoice packed, defaulting to 0.
            int val2 = this.ini.GetNumber(Values.DEICEDIAGNOSIS_SECTION, Values.USEDEICE_KEY, 0);
            // The plain flags 0 and 1, and any stored number up to 10, carry no sub-value, so 0 is
            // returned.
            if (val2 <= 10)
            {
                return 0;
            }
            // The last decimal digit is the sub-value: 13 gives 3.
            return val2 % 10;
        }

        /// <summary>
        /// ヂアイス実行時間取得
        /// </summary>
        internal int GetUseDeiceExecutionTime()
        {
            // Defaults to 10 when unset.
            int val2 = this.ini.GetNumber(Values.DEICEDIAGNOSIS_SECTION, Values.USEDEICEEXECUTIONTIME_KEY, 10);
            // Values below 0 or above 20 fall back to 10, while 0 and 20 are kept. For example 25
            // returns 10 and 20 returns 20.
            if (0 > val2 || val2 > 20)
            {
                return 10;
            }
            return val2;
        }
        #endregion ヂアイス

        /// <summary> 測定（遅れ時間）登録 </summary>
        internal void SetDelayTime(bool check)
        {
            int val = check ? 1 : 0;
            // true is stored as 1 and false as 0.
            this.ini.SetNumber(Values.USE_DELAY_TIME_SECTION, Values.USE_DELAY_TIME_KEY, val);
        }

        /// <summary> 測定（遅れ時間）取得 </summary>
        internal bool GetUseDelayTime()
        {
            int code = this.ini.GetNumber(Values.USE_DELAY_TIME_SECTION, Values.USE_DELAY_TIME_KEY, 0);
            // Only exactly 1 counts as true; 0, a missing key, or any other number gives false.
            return code == 1 ? true : false;
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal void SetViewWarringActiveJudgment(bool check)
        {
            int val = check ? 1 : 0;
            // true is stored as 1 in PRESSURE_JUDGMENT_SECTION under the TRIGGER_USE key.
            this.ini.SetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.TRIGGER_USE, val);
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal bool GetViewWarringActiveJudgment()
        {
            // Only exactly 1 reads as true.
            return this.ini.GetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.TRIGGER_USE, 0) == 1 ? true : false;
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal void SetDetonationDetectionTime(int val)
        {
            // Stored beside the trigger flag under WAIT_TIME; the getter defaults to 0.
            this.ini.SetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.WAIT_TIME, val);
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal int GetDetonationDetectionTime()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.WAIT_TIME, 0);
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal void SetJudgmentCriterionLoweringEvacuationTime(int val)
        {
            // Stored under EVACUATION_TIME in the same section.
            this.ini.SetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.EVACUATION_TIME, val);
        }

        /// <summary>
        /// 圧力保温時に低圧が減圧していないかチェック
        /// </summary>
        internal int GetJudgmentCriterionLoweringEvacuationTime()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.PRESSURE_JUDGMENT_SECTION, Values.EVACUATION_TIME, 0);
        }

        /// <summary>
        /// スプレッドシート・グラフ設定をファイルに保存する
        /// </summary>
        /// <param name="model">スプレッドシート・グラフ設定</param>
        /// <param name="filePath">保存先ファイルパス</param>
        internal void SaveSpreadSheetAndGraphSetting(SpreadSheetAndGraphSettingFormModel model, string filePath)
        {
            // The whole text is built in memory first, so the target file is created or truncated
            // only after every field has been formatted.
            StringBuilder text = new StringBuilder();
            // The file begins with the spreadsheet header. LoadSpreadSheetAndGraphSetting compares
            // lines with this exact constant to enter the spreadsheet block.
            text.AppendLine(Values.SPREADSHEET_HEADER);
            foreach (SpreadSheetSetting spreadSheet in model.SpreadSheetSettingList)
            {
                // One row per setting: name, unit, min and max, separated by Values.COMMA.
                text.Append(spreadSheet.ItemName).Append(Values.COMMA);
                text.Append(spreadSheet.ItemUnit).Append(Values.COMMA);
                // Numbers are written with ToString and read back by the loader with VB Val.
                text.Append(spreadSheet.MinValue.ToString()).Append(Values.COMMA);
                text.Append(spreadSheet.MaxValue.ToString());
                text.AppendLine();
            }
            // A blank line follows the rows. The loader ignores blank lines, so block boundaries
            // come only from the header lines.
            text.AppendLine();

            // Exactly three graphs are written, so model.GraphSetting needs at least three
            // entries. Otherwise an index exception is thrown before anything reaches the disk.
            for (int graph = 0; graph < 3; graph++)
            {
                GraphSetting graphSetting = model.GraphSetting[graph];
                // The header is the prefix, the graph number (1 to 3) and the suffix. The loader
                // matches it against GRAPH1_HEADER to GRAPH3_HEADER, so those constants must equal
                // what this line produces.
                text.Append(Values.GRAPH_HEADER_PREFIX).Append((graph + 1).ToString()).Append(Values.GRAPH_HEADER_SUFFIX).AppendLine();
                // The first five fields, in this order, are the ones the loader reads by position
                // 0 to 4.
                text.Append(graphSetting.MinValue1.ToString()).Append(Values.COMMA);
                text.Append(graphSetting.MaxValue1.ToString()).Append(Values.COMMA);
                text.Append(graphSetting.MinValue2.ToString()).Append(Values.COMMA);
                text.Append(graphSetting.MaxValue2.ToString()).Append(Values.COMMA);
                text.Append(graphSetting.Interval.ToString()).Append(Values.COMMA);
                // Item names follow as fields 5 onward, each followed by a separator that the
                // Remove call below trims from the last one.
                foreach (string itemName in graphSetting.ItemNames)
                {
                    text.Append(itemName).Append(Values.COMMA);
                }
                //末尾のカンマを取り除く
                text.Remove(text.Length - 1, 1).AppendLine();
                // A blank line ends each graph block.
                text.AppendLine();
            }

            // FileMode.Create overwrites any existing file. The loader opens the file with the
            // same SETTING_FILE_ENCODING constant, and the using block closes the file when
            // writing ends.
            using (StreamWriter writer = new StreamWriter(File.Open(filePath, FileMode.Create), Encoding.GetEncoding(Values.SETTING_FILE_ENCODING)))
            {
                writer.Write(text.ToString());
            }
        }

        /// <summary>
        /// スプレッドシート・グラフ設定をファイルから読み込む
        /// </summary>
        /// <param name="filePath">読込元ファイルパス</param>
        /// <returns>スプレッドシート・グラフ設定</returns>
        internal SpreadSheetAndGraphSettingFormModel LoadSpreadSheetAndGraphSetting(string filePath)
        {
            // Starts from a new model, so blocks absent from the file keep whatever the model's
            // constructor set.
            SpreadSheetAndGraphSettingFormModel model = new SpreadSheetAndGraphSettingFormModel();
            //0:スプレッドシート, 1～3:グラフ1～3
            bool[] blocks = new bool[4];

            // Opens with the same encoding constant the saver uses; a missing file throws here.
            using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding(Values.SETTING_FILE_ENCODING)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Blank and whitespace-only lines are skipped and leave the active block
                    // unchanged.
                    if (line.Trim().Equals(""))
                    {
                        continue;
                    }

                    // Header lines are compared exactly, without trimming, so a header with stray
                    // spaces is treated as a data line of the current block.
                    if (line == Values.SPREADSHEET_HEADER)
                    {
                        // A fresh array clears the previous flag, so at most one block is active
                        // at a time.
                        blocks = new bool[4];
                        blocks[0] = true;
                    }
                    else if (line == Values.GRAPH1_HEADER)
                    {
                        blocks = new bool[4];
                        blocks[1] = true;
                    }
                    else if (line == Values.GRAPH2_HEADER)
                    {
                        blocks = new bool[4];
                        blocks[2] = true;
                    }
                    else if (line == Values.GRAPH3_HEADER)
                    {
                        blocks = new bool[4];
                        blocks[3] = true;
                    }
                    else
                    {
                        // Lines seen before any header reach this point with every flag false and
                        // are ignored.
                        string[] items = line.Split(',');

                        // Rows with fewer than four fields are dropped; fields after the fourth
                        // are ignored.
                        if (blocks[0] && items.Length >= 4)
                        {
                            SpreadSheetSetting spreadSheet = new SpreadSheetSetting();
                            spreadSheet.ItemName = items[0];
                            spreadSheet.ItemUnit = items[1];
                            // Val gives 0 for a non-numeric field instead of throwing.
                            spreadSheet.MinValue = Microsoft.VisualBasic.Conversion.Val(items[2]);
                            spreadSheet.MaxValue = Microsoft.VisualBasic.Conversion.Val(items[3]);
                            model.SpreadSheetSettingList.Add(spreadSheet);
                        }

                        // Only the graph whose flag is set can match, since the flags are
                        // exclusive.
                        for (int graph = 0; graph < 3; graph++)
                        {
                            // A graph line needs at least five fields; with exactly five it gets
                            // an empty list of item names.
                            if (blocks[graph + 1] && items.Length >= 5)
                            {
                                GraphSetting graphSetting = new GraphSetting();
                                graphSetting.MinValue1 = Microsoft.VisualBasic.Conversion.Val(items[0]);
                                graphSetting.MaxValue1 = Microsoft.VisualBasic.Conversion.Val(items[1]);
                                graphSetting.MinValue2 = Microsoft.VisualBasic.Conversion.Val(items[2]);
                                graphSetting.MaxValue2 = Microsoft.VisualBasic.Conversion.Val(items[3]);
                                // Interval is the integer part of Val's result, so "2.7" gives 2.
                                graphSetting.Interval = (int)Microsoft.VisualBasic.Conversion.Val(items[4]);

                                List<string> itemNames = new List<string>();
                                // Fields from index 5 onward are item names, in the order
                                // SaveSpreadSheetAndGraphSetting wrote them.
                                for (int index = 5; index < items.Length; index++)
                                {
                                    itemNames.Add(items[index]);
                                }
                                graphSetting.ItemNames = itemNames.ToArray();
                                // Assigned by index, so the new model must already hold at least
                                // three graph slots. A second data line in the same graph block
                                // replaces the first.
                                model.GraphSetting[graph] = graphSetting;
                            }
                        }
                    }
                }
            }
            // Returns the model with spreadsheet rows appended and graphs replaced only where the
            // file supplied them.
            return model;
        }
    

        /// <summary>
        /// MainDBの権限情報が現在のユーザーのものか
        /// </summary>
        /// <returns>true:一致, false:未登録または別ユーザー</returns>
        internal bool gze()
        {
            // The user the rights were last set for is the one gzd stored.
            return this.ini.GetString(Values.MAINDB_SECTION, Values.MAINDB_AUTH_USER_KEY, "") == Environment.UserName;
        }

        /// <summary>
        /// MainDBの権限情報（現在のユーザー）の登録
        /// </summary>
        internal void gzd()
        {
            // Environment.UserName is the user name of the account running the process.
            this.ini.SetString(Values.MAINDB_SECTION, Values.MAINDB_AUTH_USER_KEY, Environment.UserName);
        }

        /// <summary>
        /// 解析ツール使用可否情報のパス取得
        /// </summary>
        internal string ubt()
        {
            // Returns an empty string when no path is stored.
            return this.ini.GetString(Values.ANALYSISTOOL_SECTION, Values.ANALYSISTOOL_PATH_KEY, "");
        }

        /// <summary>
        /// 解析ツール使用可否情報のパス登録
        /// </summary>
        internal void J(string path)
        {
            // Stored under the key ubt reads.
            this.ini.SetString(Values.ANALYSISTOOL_SECTION, Values.ANALYSISTOOL_PATH_KEY, path);
        }

        /// <summary>
        /// ログインパスワード（暗号化済み）取得
        /// </summary>
        internal string GetLoginPassword()
        {
            // Returns the stored text as is, or an empty string when none is saved.
            return this.ini.GetString(Values.LOGIN_SECTION, Values.LOGIN_PASSWORD_KEY, "");
        }

        /// <summary>
        /// ログインパスワード（暗号化済み）登録
        /// </summary>
        internal void SetLoginPassword(string cryptData)
        {
            // Stores the caller's string unchanged under LOGIN_PASSWORD_KEY.
            this.ini.SetString(Values.LOGIN_SECTION, Values.LOGIN_PASSWORD_KEY, cryptData);
        }

        /// <summary>
        /// 前回パスワードを保持するかの取得
        /// </summary>
        internal bool GetKeeyLoginPasswordFlag()
        {
            // Any nonzero value reads as true; unset reads as false.
            return this.ini.GetNumber(Values.LOGIN_SECTION, Values.LOGIN_KEEP_PASSWORD_KEY, 0) != 0;
        }

        /// <summary>
        /// 前回パスワードを保持するかの登録
        /// </summary>
        internal void SetKeeyLoginPasswordFlag(bool keep)
        {
            // true is stored as 1 and false as 0.
            this.ini.SetNumber(Values.LOGIN_SECTION, Values.LOGIN_KEEP_PASSWORD_KEY, keep ? 1 : 0);
        }

        #region 前回の接続設定
        /// <summary> 前回の接続方法取得 </summary>
        internal int GetLastConnectMethod()
        {
            // Returns 0 when no method has been saved.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_METHOD_KEY, 0);
        }

        /// <summary> 前回の接続方法登録 </summary>
        internal void PutLastConnectionIndex(int value)
        {
            // Writes the key GetLastConnectMethod reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_METHOD_KEY, value);
        }

        /// <summary> 前回のMNコンバータ機種取得（MNConverterModelの値） </summary>
        internal int GetLastMnConverterModel()
        {
            // Shares its key with GetPanelKind, so both methods return the same number.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_MODEL_KEY, 0);
        }

        /// <summary> 前回のMNコンバータ機種登録 </summary>
        internal void PutLastMnConverterModelIndex(int value)
        {
            // Same key as SetPanelKind; either call overwrites the value both getters return.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_MODEL_KEY, value);
        }

        /// <summary> 接続パネル種別取得（前回のMNコンバータ機種と同じ値） </summary>
        internal int GetPanelKind()
        {
            // Reads the same key as GetLastMnConverterModel.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_MODEL_KEY, 0);
        }

        /// <summary> 接続パネル種別登録 </summary>
        internal void SetPanelKind(int value)
        {
            // Writes the same key as PutLastMnConverterModelIndex.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_MODEL_KEY, value);
        }

        /// <summary> 前回接続したCOMポート番号取得 </summary>
        internal int GetLastMnConverterCommPortNo()
        {
            // Same key as GetPihcPortNo and the one F(int) writes.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_COMMPORTNO_KEY, 0);
        }

        /// <summary> PIHCのCOMポート番号取得（前回接続したCOMポート番号） </summary>
        internal int GetPihcPortNo()
        {
            // Reads the same COM port key as GetLastMnConverterCommPortNo.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_COMMPORTNO_KEY, 0);
        }

        /// <summary> 前回接続したCOMポート番号登録 </summary>
        internal void F(int commPortNo)
        {
            // This F overload takes an int and writes the COM port; F(string) writes a different
            // key.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_COMMPORTNO_KEY, commPortNo);
        }

        /// <summary> COMポート自動判別の取得（true:自動判別） </summary>
        internal bool GetPihcOffStatus()
        {
            // Reads the auto-select key that h(bool) writes; any nonzero value is true.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_AUTOSELECT_KEY, 0) != 0;
        }

        /// <summary> COMポート自動判別の登録 </summary>
        internal void h(bool autoSelect)
        {
            // h(bool) writes this flag, while h() with no arguments reads the import folder; the
            // two overloads use different sections.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_AUTOSELECT_KEY, autoSelect ? 1 : 0);
        }

        /// <summary> MNコンバータ機種を切り替えて再接続しない設定の取得 </summary>
        internal bool X()
        {
            // Any nonzero value is true; unset gives false.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_MODEL_FIXED_KEY, 0) != 0;
        }

        /// <summary> 前回のMNコンバータ接続先取得 </summary>
        internal int GetLastMnConverterConnectionIndex()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_CONNECTION_KEY, 0);
        }

        /// <summary> 前回のMNコンバータ接続先登録 </summary>
        internal void PutLastMnConverterConnectionIndex(int value)
        {
            // Writes the key GetLastMnConverterConnectionIndex reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_MNCONVERTER_CONNECTION_KEY, value);
        }

        /// <summary> 前回のG50接続先取得 </summary>
        internal int GetLastG50ConnectionIndex()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_CONNECTION_KEY, 0);
        }

        /// <summary> 前回のG50接続先登録 </summary>
        internal void PutLastG50ConnectionIndex(int value)
        {
            // Writes the key GetLastG50ConnectionIndex reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_CONNECTION_KEY, value);
        }

        /// <summary> 前回のG50 IPアドレス取得 </summary>
        internal string GetLastG50IPAddress()
        {
            // Returns an empty string when no address is stored.
            return this.ini.GetString(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_IPADDRESS_KEY, "");
        }

        /// <summary> 前回のG50 IPアドレス登録 </summary>
        internal void F(string ipAddress)
        {
            // F(string) writes the IP address key, while F(int) writes the COM port key.
            this.ini.SetString(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_IPADDRESS_KEY, ipAddress);
        }

        /// <summary> 前回のG50シリアル番号取得 </summary>
        internal string a()
        {
            // Returns the serial number that G stores, or an empty string when unset.
            return this.ini.GetString(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_SERIALNO_KEY, "");
        }

        /// <summary> 前回のG50シリアル番号登録 </summary>
        internal void G(string serialNumber)
        {
            // Written under the key that a reads.
            this.ini.SetString(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_SERIALNO_KEY, serialNumber);
        }

        /// <summary> 前回のG50 VPN IPアドレス登録 </summary>
        internal void g(string ipAddress)
        {
            // g stores under the VPN address key, separate from the address that F(string) stores.
            this.ini.SetString(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_VPNIPADDRESS_KEY, ipAddress);
        }

        /// <summary> G50接続時のブロック解除メッセージを表示しない設定の取得 </summary>
        internal bool gyy()
        {
            // Any nonzero value is true.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_G50_UNBLOCK_MESSAGE_HIDE_KEY, 0) != 0;
        }

        /// <summary> 前回の広域アクセス設定の選択取得 </summary>
        internal int GetTbDisplaySettingIndex()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_TBDISPLAYSETTING_KEY, 0);
        }

        /// <summary> 前回の広域アクセス設定の選択登録 </summary>
        internal void PutTbDisplaySettingIndex(int value)
        {
            // Writes the key GetTbDisplaySettingIndex reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_TBDISPLAYSETTING_KEY, value);
        }

        /// <summary> 前回のUSBシリアル変換ケーブルのCOMポート番号取得 </summary>
        internal int GetUsbSerialConversionComPortIndex()
        {
            // Returns 0 when unset.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_USBSERIAL_COMPORTNO_KEY, 0);
        }

        /// <summary> 前回のUSBシリアル変換ケーブルのCOMポート番号登録 </summary>
        internal void PutUsbSerialConversionComIndex(int comPortNo)
        {
            // Writes the key GetUsbSerialConversionComPortIndex reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_USBSERIAL_COMPORTNO_KEY, comPortNo);
        }

        /// <summary> 前回のUSBシリアル変換ケーブル機種取得（eSeriesの値） </summary>
        internal int GetUsbSerialConversionSeries()
        {
            // Returns the raw stored number, 0 when unset.
            return this.ini.GetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_USBSERIAL_SERIES_KEY, 0);
        }

        /// <summary> 前回のUSBシリアル変換ケーブル機種登録 </summary>
        internal void PutUsbSerialConversionSeriesIndex(int series)
        {
            // Writes the key GetUsbSerialConversionSeries reads.
            this.ini.SetNumber(Values.LASTCONNECT_SECTION, Values.LASTCONNECT_USBSERIAL_SERIES_KEY, series);
        }
        #endregion 前回の接続設定

        #region 表示設定
        /// <summary> 表示設定画面を次回から表示しない設定の取得 </summary>
        internal bool Z()
        {
            // Any nonzero value reads as true.
            return this.ini.GetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_SKIP_KEY, 0) != 0;
        }

        /// <summary> 表示設定画面を次回から表示しない設定の登録 </summary>
        internal void i(bool skip)
        {
            // i writes 1 or 0 to the key that Z reads.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_SKIP_KEY, skip ? 1 : 0);
        }

        /// <summary> 温度表示単位取得（既定:摂氏） </summary>
        internal int d()
        {
            // The default is the enum's CELSIUS value cast to int. The result is a raw int and is
            // not checked against the enum.
            return this.ini.GetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_TEMP_KEY, (int)ValueDisplayTypeModel.TempDisplayType.CELSIUS);
        }

        /// <summary> 温度表示単位登録 </summary>
        internal void K(int value)
        {
            // K writes the value that d reads.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_TEMP_KEY, value);
        }

        /// <summary> 圧力表示単位取得（既定:kgf） </summary>
        internal int D()
        {
            // The default is the KGF enum value as an int.
            return this.ini.GetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_PRESSURE_KEY, (int)ValueDisplayTypeModel.PressureDisplayType.KGF);
        }

        /// <summary> 圧力表示単位登録 </summary>
        internal void l(int value)
        {
            // l(int) stores the pressure unit; the l(bool) overload below writes the model-name
            // key instead.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_PRESSURE_KEY, value);
        }

        /// <summary> 能力表示単位取得（既定:kcal） </summary>
        internal int e()
        {
            // The default is the KCAL enum value as an int.
            return this.ini.GetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_CAPACITY_KEY, (int)ValueDisplayTypeModel.CapacityDisplayType.KCAL);
        }

        /// <summary> 能力表示単位登録 </summary>
        internal void L(int value)
        {
            // L writes the value that e reads.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_CAPACITY_KEY, value);
        }

        /// <summary> 銘板表示取得 </summary>
        internal int E()
        {
            // The default is an enum value cast to int; any stored int is returned unchecked.
            return this.ini.GetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_PRODUCTBRAND_KEY, (int)ValueDisplayTypeModel.ProductBrandDisplayType.MELVIRIXELECTRIC);
        }

        /// <summary> 銘板表示登録 </summary>
        internal void m(int value)
        {
            // m writes the value that E reads.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_PRODUCTBRAND_KEY, value);
        }

        /// <summary> 機種表示（true:形名）登録 </summary>
        internal void l(bool modelName)
        {
            // true is stored as 1 and false as 0.
            this.ini.SetNumber(Values.DISPLAYTYPE_SECTION, Values.DISPLAYTYPE_MODELNAME_KEY, modelName ? 1 : 0);
        }
        #endregion 表示設定

        /// <summary> G50接続（true:G50, false:インターロックKIT）の登録 </summary>
        internal void SaveG50Setting(bool isG50)
        {
            // true is stored as 1 and false as 0 in USEROPTION_OPTION_SECTION.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_G50_KEY, isG50 ? 1 : 0);
        }

        /// <summary> モニター連携設定が使用可能か </summary>
        internal bool IsMonitorCooperationAvailable()
        {
            // Any nonzero value is true; unset is false.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_MONITORCOOPERATION_KEY, 0) != 0;
        }

        /// <summary> オプション設定完了後にモニターを開始するか </summary>
        internal bool IsMonitorStartAfterOption()
        {
            // Any nonzero value is true; unset is false.
            return this.ini.GetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_MONITORSTARTAFTEROPTION_KEY, 0) != 0;
        }

        /// <summary> オプション設定完了後にモニターを開始するか（true:モニター開始, false:運転操作）の登録 </summary>
        internal void SaveMonitorStartAfterOption(bool isMonitor)
        {
            // Writes the key IsMonitorStartAfterOption reads.
            this.ini.SetNumber(Values.USEROPTION_OPTION_SECTION, Values.USEROPTION_MONITORSTARTAFTEROPTION_KEY, isMonitor ? 1 : 0);
        }

        /// <summary> インポートファイルのフォルダ取得 </summary>
        internal string h()
        {
            // h() with no arguments reads the import folder and defaults to DataDirectory.
            return this.ini.GetString(Values.IMPORT_SECTION, Values.IMPORT_DIRECTORY_KEY, MtNetLibrary.Common.MntFile.DataDirectory);
        }

        /// <summary> インポートファイルのフォルダ登録 </summary>
        internal void I(string directory)
        {
            // I(string) stores the folder, while I(int) stores the filter index.
            this.ini.SetString(Values.IMPORT_SECTION, Values.IMPORT_DIRECTORY_KEY, directory);
        }

        /// <summary> インポートファイルの種類（フィルタ番号）取得 </summary>
        internal int A(int value)
        {
            // The caller's value is returned when the key is unset; it is not written.
            return this.ini.GetNumber(Values.IMPORT_SECTION, Values.IMPORT_FILTERINDEX_KEY, value);
        }

        /// <summary> インポートファイルの種類（フィルタ番号）登録 </summary>
        internal void I(int filterIndex)
        {
            // Writes the key that A reads.
            this.ini.SetNumber(Values.IMPORT_SECTION, Values.IMPORT_FILTERINDEX_KEY, filterIndex);
        }
    

        /// <summary>
        /// エラー通報（MNC）の通信設定取得
        /// </summary>
        internal void GetErrReportProtcolSetting(out int baudrate, out int parityBit, out int dataBit, out int stopBit, out int timeout)
        {
            // Baud rate, parity, data bit and stop bit are list indexes; the timeout is in tenths
            // of a second.
            baudrate = this.ini.GetNumber(Values.ERRREPORT_SECTION, Values.ERRREPORT_BAUDRATE_KEY, 0);
            // Each value defaults to 0 when its key is missing, and every out parameter is
            // assigned.
            parityBit = this.ini.GetNumber(Values.ERRREPORT_SECTION, Values.ERRREPORT_PARITYBIT_KEY, 0);
            dataBit = this.ini.GetNumber(Values.ERRREPORT_SECTION, Values.ERRREPORT_DATABIT_KEY, 0);
            stopBit = this.ini.GetNumber(Values.ERRREPORT_SECTION, Values.ERRREPORT_STOPBIT_KEY, 0);
            timeout = this.ini.GetNumber(Values.ERRREPORT_SECTION, Values.ERRREPORT_TIMEOUT_KEY, 0);
        }

        /// <summary> トレンド表示のフォントサイズ取得 </summary>
        internal int getFontSize()
        {
            // Defaults to size 9 when unset.
            return this.ini.GetNumber(Values.MONITORTREND_SECTION, Values.MONITORTREND_FONTSIZE_KEY, 9);
        }

        /// <summary> トレンド表示のフォントサイズ登録 </summary>
        internal void SetFontSize(int value)
        {
            // Written as given; no range check is applied.
            this.ini.SetNumber(Values.MONITORTREND_SECTION, Values.MONITORTREND_FONTSIZE_KEY, value);
        }

        /// <summary> LEV固定（操作済み）アドレス一覧取得 </summary>
        internal List<int> GetFixedLEVList()
        {
            // The result is an empty list, not null, when the key is unset.
            List<int> addresses = new List<int>();
            string value = this.ini.GetString(Values.LEV_SECTION, Values.LEV_FIXED_ADDRESSES_KEY, "");
            // Skipping the empty string avoids a single 0 entry that splitting "" would produce.
            if (!value.Equals(""))
            {
                // Splits on a literal ','; SetFixedLEVList joins with Values.COMMA.
                foreach (string address in value.Split(','))
                {
                    // Val turns "14" into 14 and non-numeric text into 0.
                    addresses.Add((int)Microsoft.VisualBasic.Conversion.Val(address));
                }
            }
            return addresses;
        }

        /// <summary> LEV固定（操作済み）アドレス一覧登録 </summary>
        internal void SetFixedLEVList(List<int> addresses)
        {
            // Unlike SetMachineInterlockSetting, numbers are not zero-padded: [3, 14] is stored as
            // 3 and 14 joined by Values.COMMA. An empty list stores an empty string, which the
            // getter turns back into an empty list.
            this.ini.SetString(Values.LEV_SECTION, Values.LEV_FIXED_ADDRESSES_KEY, string.Join(Values.COMMA, addresses));
        }

        /// <summary> LEV操作済みアドレス一覧取得 </summary>
        internal List<int> GetFinishedLevAddresses()
        {
            // Alias of GetFixedLEVList; both read the same key.
            return GetFixedLEVList();
        }

        /// <summary> LEV操作済みアドレス一覧登録 </summary>
        internal void StoreLevAddresses(List<int> addresses)
        {
            // Alias of SetFixedLEVList.
            SetFixedLEVList(addresses);
        }

        /// <summary> 開発者向けモニター設定画面を使用するか </summary>
        internal bool SettingOption()
        {
            // Any nonzero value is true; unset is false.
            return this.ini.GetNumber(Values.MONITORSETTING_SECTION, Values.MONITORSETTING_DEVELOPER_KEY, 0) != 0;
        }

        /// <summary> 開発者向けモニター設定画面を使用するかの登録 </summary>
        internal void SettingOption(bool useSetting)
        {
            // This overload writes the flag that the parameterless SettingOption reads.
            this.ini.SetNumber(Values.MONITORSETTING_SECTION, Values.MONITORSETTING_DEVELOPER_KEY, useSetting ? 1 : 0);
        }

        /// <summary> 開発者向けモニター設定画面を使用するか </summary>
        internal bool LatestMonitorCapacity()
        {
            // Delegates to SettingOption(), so it reads the same developer key.
            return SettingOption();
        }

        /// <summary> 開発者向けモニター設定画面を使用するかの登録 </summary>
        internal void SetLatestMonitor(bool useSetting)
        {
            // Delegates to SettingOption(bool), so it writes the same key.
            SettingOption(useSetting);
        }

        /// <summary> 機能設定画面の表示モード取得 </summary>
        internal int GetFunctionSettingMode()
        {
            // Returns 0 when no mode is stored.
            return this.ini.GetNumber(Values.FUNCTIONSETTING_SECTION, Values.FUNCTIONSETTING_MODE_KEY, 0);
        }

        /// <summary> 機能設定画面の表示モード登録 </summary>
        internal void SetFunctionSettingMode(int mode)
        {
            // Written as given under FUNCTIONSETTING_MODE_KEY.
            this.ini.SetNumber(Values.FUNCTIONSETTING_SECTION, Values.FUNCTIONSETTING_MODE_KEY, mode);
        }

        #region フォルダ
        // An empty path comes back when nothing is stored; each caller then uses its own folder.

        /// <summary> インポート対象ファイルのフォルダ取得 </summary>
        internal string GetImportPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_IMPORT_KEY, "");
        }

        /// <summary> インポート対象ファイルのフォルダ登録 </summary>
        internal void SetImportPath(string path)
        {
            // Writes FOLDER_IMPORT_KEY, the key GetImportPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_IMPORT_KEY, path);
        }

        /// <summary> エクスポート先フォルダ取得 </summary>
        internal string GetExportPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_EXPORT_KEY, "");
        }

        /// <summary> エクスポート先フォルダ登録 </summary>
        internal void SetExportPath(string path)
        {
            // Writes FOLDER_EXPORT_KEY, the key GetExportPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_EXPORT_KEY, path);
        }

        /// <summary> インポートモード選択の保存先フォルダ取得 </summary>
        internal string GetSelectedPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_SELECTED_KEY, "");
        }

        /// <summary> インポートモード選択の保存先フォルダ登録 </summary>
        internal void SetSelectedPath(string path)
        {
            // Writes FOLDER_SELECTED_KEY, the key GetSelectedPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_SELECTED_KEY, path);
        }

        /// <summary> レポート出力先フォルダ取得 </summary>
        internal string GetLastSelectedFolderPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_REPORT_KEY, "");
        }

        /// <summary> レポート出力先フォルダ登録 </summary>
        internal void SaveFolderPath(string path)
        {
            // Writes FOLDER_REPORT_KEY, the key GetLastSelectedFolderPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_REPORT_KEY, path);
        }

        /// <summary> TSVファイル出力先フォルダ取得 </summary>
        internal string GetTsvFileOutputPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_TSVOUTPUT_KEY, "");
        }

        /// <summary> TSVファイル出力先フォルダ登録 </summary>
        internal void SetTsvFileOutputPath(string path)
        {
            // Writes FOLDER_TSVOUTPUT_KEY, the key GetTsvFileOutputPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_TSVOUTPUT_KEY, path);
        }

        /// <summary> FXログファイルのフォルダ取得 </summary>
        internal string GetFxLogFilePuthPath()
        {
            return this.ini.GetString(Values.FOLDER_SECTION, Values.FOLDER_FXLOG_KEY, "");
        }

        /// <summary> FXログファイルのフォルダ登録 </summary>
        internal void SetFxLogFilePuthPath(string path)
        {
            // Writes FOLDER_FXLOG_KEY, the key GetFxLogFilePuthPath reads.
            this.ini.SetString(Values.FOLDER_SECTION, Values.FOLDER_FXLOG_KEY, path);
        }
        #endregion フォルダ
    }
}
