/*
 * Central entry object of the maintenance library. The constructor checks an access key and then
 * sets up the database managers, the operation log filter, the default display units and the
 * global language and option flags. The caller then builds communication in stages. SetOperateMode
 * stores the target settings. CreateMnetParam turns those settings into a converter, G50-family or
 * data-storage parameter object, probing HTTPS, fetching a token and checking firmware, and then
 * calls CreateMnet to build the MNET driver. Connect opens that driver and wraps it in a
 * MonitorManager whose received commands feed the operation log, and Disconnect tears everything
 * down in reverse. Model-to-family lookups gate the SMTP, HTTPS, XML-relay and MNET decisions, and
 * static helpers cover administrator detection and backup, restore and quarantine of the main
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Ionic.Zip;
using Microsoft.VisualBasic;
using Selvaro.Framework.CommunicationEngine;
using Selvaro.Framework.CommunicationEngine.G50Xml;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.Database;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using Selvaro.MainteToolNetCommon;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// メンテナンスツールNETライブラリ
    /// </summary>
    public partial class MainteToolNetLibrary
    {
        /// <summary>
        /// 処理フロー一覧取得に使用する
        /// </summary>
        internal UnitInfoManager _unitInfoManager = null;

        /// <summary>
        /// MNET通信を行うパラメータリスト
        /// </summary>
        internal MnetTypeParam MnetParam = null;

        /// <summary>
        /// モニタマネージャ
        /// </summary>
        internal MonitorManager MonManager = null;

        /// <summary>
        /// XML通信管理部
        /// </summary>
        internal IXmlManager XmlMng = null;
        
        /// <summary>
        /// Taken from the G50FamilyParam after CreateMnet builds a G50 driver, or set directly
        /// through SetXmlCommManager; it is null for other connection types.
        /// </summary>
        internal IXmlCommManager XmlCommManager;

        /// <summary>
        /// データベースマネージャ
        /// </summary>
        internal Selvaro.Framework.MaintenanceTool.Database.DatabaseManager DBManager;

        /// <summary>
        /// Created only when the constructor gets isAnalysisToolAuth true; otherwise it stays null.
        /// </summary>
        internal Selvaro.Framework.MaintenanceTool.Database.OpenDatabaseManager OpenDBManager;

        /// <summary>
        /// Copied from the MNConverterParam after CreateMnet succeeds for a converter connection;
        /// it stays null for other connection types.
        /// </summary>
        internal IErrorReport ErrorReportIF = null;

        /// <summary>
        /// Copied from the MNConverterParam by CreateMnet; Disconnect calls ModemHangUp on it when
        /// the converter is reached by modem.
        /// </summary>
        internal IModem ModemIF = null;

        /// <summary>
        /// 各形名のモニタデータ定義
        /// </summary>
        public MonitorTableLoader MonDataFile = null;

        /// <summary>
        /// Loaded by CreateMonitorDataFileLoader with the develop flag forced to true, whatever
        /// Options.IsDevelop says, so development-only table entries are always available here.
        /// </summary>
        internal MonitorTableLoader MonDataFileDev = null;

        /// <summary>
        /// 製品メーカー一覧
        /// </summary>
        public ProductBrandModelList ProductBrandModels;

        /// <summary>
        /// 動作対象設定情報
        /// </summary>
        public OperateMode OpeMode = null;

        /// <summary>
        /// 表示単位モデル
        /// </summary>
        public ValueDisplayTypeModel ValueDispType;

        /// <summary>
        /// 顧客設定情報
        /// </summary>
        public CustomerSettingInfoModel CustomerSettingInfo = null;

        /// <summary>
        /// 操作ログ情報
        /// </summary>
        public OperationLogManager OperationLogMng;

        /// <summary>
        /// MNET通信を行うインターフェイス
        /// </summary>
        private IMnet _mnetConn = null;

        /// <summary>
        /// Cleared at the start of every CreateMnetParam_ call and filled only on the G50 path.
        /// IsSetSmtpServer reads its Model without a null check, so it is meant for use after a G50
        /// connection has been set up.
        /// </summary>
        internal G50SystemDataModel G50SystemData = null;

        /// <summary>
        /// RAS
        /// </summary>
        internal Selvaro.Framework.CommunicationEngine.Kernel.Network.Ras.Connection RASConnection = null;

        /// <summary>
        /// ACK受信時の値
        /// </summary>
        private readonly int ACK_RCV = 1;

        /// <summary>
        /// 処理応答待ち時の値
        /// </summary>
        private readonly int ANS_WAITING = 99999;

        /// <summary>
        /// 不正な状態で使用されていたらtrueとして、使用不可にする.
        /// </summary>
        private bool _isInvaridStatus = true;

        /// <summary>
        /// メインスレッドの言語設定
        /// </summary>
        public CultureInfo MainThreadCulture = null;

        /// <summary>
        /// 担当者認証モードか
        /// </summary>
        private bool _isPasswordMode = false;

        /// <summary>
        /// 担当者認証時のログインパスワード
        /// </summary>
        private string _loginPassword;

        /// <summary>
        /// 現在管轄しているCDアドレス
        /// </summary>
        private volatile int _currentCDAddress;

        /// <summary>
        /// 仕事ディレクトリ
        /// </summary>
        private string _baseDirectory = "";

        /// <summary>
        /// The obsolete five-argument constructor passes the same directory for both this and the
        /// base directory.
        /// </summary>
        private string _dataDirectory = "";

        /// <summary>
        /// Only MtNetModeKind.Normal triggers the HTTPS probe and the token fetch for LAN G50
        /// connections in CreateMnetParam_.
        /// </summary>
        private MtNetModeKind _mtNetMode = MtNetModeKind.Normal;

        /// <summary>
        /// Filled by GetAuthTokenData during HTTPS setup and refreshed by xmlMng_GetToken. An empty
        /// string means no token, which HasToken reports as false. CreateMnetParam_ also copies it
        /// into the XmlCommManager.
        /// </summary>
        public string SendToken = "";

        /// <summary>
        /// トークン取得通知
        /// </summary>
        public event EventHandler<EventArgs> GetToken;

        /// <summary>
        /// ユニット動作情報の取得
        /// </summary>
        public UnitAttribute[] UnitAttributeInfo { get { return _unitInfoManager.UnitAttributeInfo; } }

        /// <summary>
        /// Returns whichever instance was created last: by the constructor or by
        /// InitializeUnitInfoManager.
        /// </summary>
        public UnitInfoManager UnitInfoManager {  get { return _unitInfoManager; } }

        /// <summary>
        /// 担当者認証モードかどうか
        /// </summary>
        public bool IsPasswordMode
        {
            get { return _isPasswordMode; }
            set { _isPasswordMode = value; }
        }

        /// <summary>
        /// 担当者認証時のログインパスワード
        /// </summary>
        public string LoginPassword
        {
            get { return _loginPassword; }
            set { _loginPassword = value; }
        }

        /// <summary>
        /// 現在管轄しているCDアドレス
        /// </summary>
        public int CurrentCDAddress
        {
            get { return _currentCDAddress; }
            set
            {
                _currentCDAddress = value;
                // The setter writes through to _mnetConn without a null check, so it is meant for
                // use only after a driver has been created or set.
                _mnetConn.CurrentCDAddress = _currentCDAddress;
            }
        }

        /// <summary>
        /// データベースの保管先ディレクトリ
        /// </summary>
        public string BaseDirectory { get { return _baseDirectory; } }

        /// <summary>
        /// データベースのデータファイル保存先ディレクトリ
        /// </summary>
        public string DataDirectory { get { return _dataDirectory; } }

        /// <summary>
        /// メンテナンスツールの動作モード
        /// </summary>
        public MtNetModeKind MtNetMode { get { return _mtNetMode; } }

        /// <summary>
        /// トークンを持っているか
        /// </summary>
        public bool HasToken
        {
            get
            {
                // Both null and "" count as having no token.
                return !string.IsNullOrEmpty(SendToken);
            }
        }

        /// <summary>
        /// アプリケーションバージョン
        /// </summary>
        public string AppVersionString { get; set; }

        /// <summary>
        /// MaintenanceTool のメンテナンスツールG50用接続情報
        /// </summary>
        public string MntConnectInfoString { get; set; }

        /// <summary>
        /// OSバージョン
        /// </summary>
        public string OSVersionString { get; set; }

        /// <summary>
        /// DLLバージョンの取得
        /// </summary>
        public string GetDllVersion
        {
            get
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                return string.Format("{0}.{1}.{2}.{3}",
                    info.FileMajorPart,
                    info.FileMinorPart,
                    info.FileBuildPart,
                    info.FilePrivatePart
                    );
            }
        }

        /// <summary>
        /// When set, get_unitAttribute gets the attribute reply through MonManager.Polling instead
        /// of its own transmit-and-receive loop. The getter is private, so callers can only set it.
        /// </summary>
        public bool IsFourcePolling { private get; set; }

        /// <summary>
        /// Raised with the controller IP address when a LAN G50 connection turns out to need HTTPS.
        /// With no handler attached, or if it returns null or "", CreateMnetParam returns 4.
        /// </summary>
        public event Func<string, string> SerialNumberInput;

        /// <summary>
        /// 結線検証機能（MNET通信）のドライバ生成、
        /// 結線検証機能（XML通信）の準備、各種モードや表示単位はデフォルト値を使用する。
        /// </summary>
        /// <param name="key">アクセラレータキー</param>
        /// <param name="dbDirectory">DB格納先</param>
        /// <param name="isEnglish">英語版であるか否か</param>
        /// <param name="isDevelop">開発版であるか否か</param>
        /// <param name="isUS">天場なしをＵＳ形名に登録するか</param>
        [Obsolete("旧旧インタフェースを暫定的に残したもの。新しく使用する場合は同名の別の方を利用すること。")]
        public MainteToolNetLibrary(string key, string dbDirectory, bool isEnglish, bool isDevelop, bool isUS)
            : this(key, dbDirectory, dbDirectory, isEnglish, isDevelop, isUS, false)
        { }

        /// <summary>
        /// 結線検証機能（MNET通信）のドライバ生成、
        /// 結線検証機能（XML通信）の準備、各種モードや表示単位はデフォルト値を使用する。
        /// </summary>
        /// <param name="key">アクセラレータキー</param>
        /// <param name="dbBaseDirectory">環境ファイル格納先</param>
        /// <param name="dbDataDirectory">作業ファイル格納先</param>
        /// <param name="isEnglish">英語版であるか否か</param>
        /// <param name="isDevelop">開発版であるか否か</param>
        /// <param name="isUS">天場なしをＵＳ形名に登録するか</param>
        [Obsolete("旧インタフェースを暫定的に残したもの。新しく使用する場合は同名の別の方を利用すること。")]
        public MainteToolNetLibrary(string key, string dbBaseDirectory, string dbDataDirectory, bool isEnglish, bool isDevelop, bool isUS)
            : this(key, dbBaseDirectory, dbDataDirectory, isEnglish, isDevelop, isUS, false, MtNetModeKind.Normal)
        { }

        /// <summary>
        /// 結線検証機能（MNET通信）のドライバ生成、
        /// 結線検証機能（XML通信）の準備、各種モードや表示単位はデフォルト値を使用する。
        /// </summary>
        /// <param name="key">アクセラレータキー</param>
        /// <param name="dbBaseDirectory">環境ファイル格納先</param>
        /// <param name="dbDataDirectory">作業ファイル格納先</param>
        /// <param name="isEnglish">英語版であるか否か</param>
        /// <param name="isDevelop">開発版であるか否か</param>
        /// <param name="isUS">天場なしをＵＳ形名に登録するか</param>
        /// <param name="isAnalysisToolAuth">解析ツール認可版であるか否か</param>
        public MainteToolNetLibrary(string key, string dbBaseDirectory, string dbDataDirectory,
            bool isEnglish, bool isDevelop, bool isUS, bool isAnalysisToolAuth, MtNetModeKind mtNetMode = MtNetModeKind.Normal)
        {
            // If the key check fails, the constructor returns at once. _isInvaridStatus then stays
            // true, and the database managers, the log manager, the display units and the global
            // flags are not set.
            SKManager skm = new SKManager();
            if (!skm.Check(SKType.MainteToolNetLibraryCreate, key))
            {
                return;
            }
            _mtNetMode = mtNetMode;
            _isInvaridStatus = false;
            // 処理フロー一覧取得に使用する
            _unitInfoManager = new UnitInfoManager(this);
            _baseDirectory = dbBaseDirectory;
            _dataDirectory = dbDataDirectory;
            // A single timestamped log name is shared by DatabaseManager and OpenDatabaseManager,
            // so both write to the same log file for this session.
            string logFileName = Names.LOG_HEADER + DateTime.Now.ToString(CONST_STRING.LOG_DATETIME_FORMAT);

            DBManager = new DatabaseManager(dbBaseDirectory, dbDataDirectory, logFileName);
            if (isAnalysisToolAuth)
            {
                OpenDBManager = new OpenDatabaseManager(dbBaseDirectory, dbDataDirectory, logFileName);
            }

            // The log records the standard operation send commands plus the two simulation
            // commands. The filter receives the unit attribute, the command and the responses.
            // Commands starting with the remove prefix are dropped unless the unit's attribute
            // code is 132 or 166. A command whose responses are all empty is dropped unless it
            // starts with one of the standard commands, so the two added simulation commands are
            // logged only when at least one response is non-empty.
            OperationLogMng = new OperationLogManager(DBManager, OperationLogManager.OperationSendCommands.Concat(new[] { Names.MNET_SENDCMD_GET_SIMULATION_RESULT, Names.MNET_SENDCMD_READ_SIM_BIN_DATA }).ToArray(), (a, b, c) =>
            {
                if (b.StartsWith(Names.MNET_PRE_SND_COMMAND_REMOVE)
                    && a.AttributeCode != 132
                    && a.AttributeCode != 166
                   )
                {
                    return false;
                }

                if (c.All(string.IsNullOrEmpty) && !OperationLogManager.OperationSendCommands.Any(b.StartsWith))
                {
                    return false;
                }

                return true;
            });

            // These starting units (Celsius, kgf/cm2, capacity code and the default brand type)
            // remain in force until SetValueDispTypeModel replaces them.
            ValueDispType = new ValueDisplayTypeModel(
                 ValueDisplayTypeModel.TempDisplayType.Celius,
                 ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2,
                 ValueDisplayTypeModel.CapacityDisplayType.CapacityCode,
                 ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric);

            // The brand list is loaded for the default brand type here and reloaded whenever
            // SetValueDispTypeModel switches the brand type.
            ProductBrandModels
                    = ProductBrandModelList.LoadFromFile(ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric);

            // These are static flags, so they are shared by every instance and are overwritten by
            // whichever instance was constructed last.
            English.IsEnglish = isEnglish;
            Options.IsDevelop = isDevelop;
            Options.IsUS = isUS;
            Options.IsAnalysisToolAuth = isAnalysisToolAuth;

            // Captures the constructing thread's UI culture; it is handed to XmlManager and
            // MonitorManager when they are created.
            MainThreadCulture = Thread.CurrentThread.CurrentUICulture;

            // デフォルトは管理者モード.
            _isPasswordMode = false;

            // Path設定
            MntCommon.SetApplicationPath(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()));

            // FunctionManager is initialised with the same language flag that the static English
            // setting received just above.
            FunctionManager.Initialize(isEnglish);
        }

        /// <summary>
        /// メインDBが存在するか
        /// </summary>
        /// <param name="sourceDirectory">データベースの格納先ディレクトリ</param>
        public static bool MainDbExists(string sourceDirectory)
        {
            // Static, so it can be called before any instance exists, for example to decide which
            // directories to pass to the constructor.
            return DatabaseManager.MainDbExists(sourceDirectory);
        }

        /// <summary>
        /// 結線検証機能（SDF）に移行できるか
        /// </summary>
        /// <returns>true=システム構成情報はSDFファイル列</returns>
        public bool CanCopySDFFile()
        {
            // Asks the monitor-info part of the database whether the work directory holds data
            // that can be copied to SDF files.
            return DBManager.MonitorInfo.CanCopySDFFile(_dataDirectory);
        }

        /// <summary>
        /// 各形名に依存するDLLの内容を定義するファイルをフォルダへ保存する.
        /// </summary>
        public static void ExtractTables()
        {
            // Static and independent of any instance: it writes the model-dependent definition
            // files out to their folders.
            MonitorTableExtractor table = new MonitorTableExtractor();
            RefCircuitFilesExtractor refcirc = new RefCircuitFilesExtractor();

            table.Extract();

            // Only the reference-circuit destination is emptied before extraction, so stale
            // reference files are removed; the monitor tables are written without clearing first.
            refcirc.ClearDestinationDirectory();
            refcirc.Extract();
        }

        /// <summary>
        /// 各形名に依存する各情報を読み込むためのクラスを生成する.
        /// </summary>
        public void CreateMonitorDataFileLoader()
        {
            // Reads the static English and Options flags, so it gives the intended tables only
            // after the constructor has set them.
            MonDataFile = new MonitorTableLoader(English.IsEnglish, Options.IsDevelop, Options.IsUS);
            MonDataFile.LoadTableFile();
            MonDataFileDev = new MonitorTableLoader(English.IsEnglish, true, Options.IsUS);
            MonDataFileDev.LoadTableFile();
        }

        /// <summary>
        /// MNET通信を行うドライバを生成する.
        /// </summary>
        public bool CreateMnet(ref MnetTypeParam mnetParam)
        {
            // Drivers store data in the real database only when one exists and is not a setting
            // directory; otherwise a dummy manager takes the same role, so the driver always gets
            // a storage object.
            var dummyDb = new DummyDbManager();
            IMnetMNStorage mnetMNStorage = (DBManager != null && !DBManager.IsSettingDirectory) ? DBManager : dummyDb;
            IMnetMailStorage mnetMailStorage = (DBManager != null && !DBManager.IsSettingDirectory) ? DBManager : dummyDb;

            string logFileName = "";
            Type type = mnetParam.GetType();
            // The branches compare exact runtime types, so a subclass of one of these parameter
            // classes takes none of them and gets an empty log name.
            if (type == typeof(MNConverterParam))
            {
                logFileName = Names.LOG_V_LINE_HEADER + DateTime.Now.ToString(CONST_STRING.LOG_DATETIME_FORMAT);
                ((MNConverterParam)mnetParam).MnetMNStorage = mnetMNStorage;
            }
            else if (type == typeof(G50FamilyParam))
            {
                logFileName = Names.LOG_G50_HEADER + DateTime.Now.ToString(CONST_STRING.LOG_DATETIME_FORMAT);
                ((G50FamilyParam)mnetParam).MnetMailStorage = mnetMailStorage;
            }
            else if (type == typeof(DataStorageParam))
            {
                logFileName = Names.LOG_DATA_HEADER + DateTime.Now.ToString(CONST_STRING.LOG_DATETIME_FORMAT);
            }
            else if (type == typeof(OfflineParam))
            {
                // An offline parameter needs no driver, so the method reports success without
                // creating one and leaves MnetParam unchanged.
                return true;
            }

            // The kernel can swap the parameter object through ref, so its type is read again
            // before the results are copied back.
            _mnetConn = CommunicationEngineKernel.CreateMnet(ref mnetParam, logFileName);
            type = mnetParam.GetType();
            if (type != typeof(OfflineParam) && _mnetConn != null)
            {
                MnetParam = mnetParam;
                if (type == typeof(MNConverterParam))
                {
                    MNConverterParam tmp = (MNConverterParam)mnetParam;
                    ModemIF = tmp.ModemIF;
                    ErrorReportIF = tmp.ErrorReportIF;
                    // Writes into the OpeMode field, not into any argument, so SetOperateMode must
                    // have been called before a converter driver is built.
                    OpeMode.MnConverterInfo.MNType = tmp.MNMode;
                }
                else if (type == typeof(G50FamilyParam))
                {
                    G50FamilyParam tmp = (G50FamilyParam)mnetParam;
                    XmlCommManager = tmp.XmlCommManager;
                    // Needs XmlMng to exist already; CreateMnetParam_ meets this by calling
                    // CreateXmlMng before it reaches CreateMnet on the G50 path.
                    XmlMng.SetXmlCommManager(tmp.XmlCommManager);
                }
                return true;
            }
            else
            {
                if (type == typeof(OfflineParam))
                {
                    return true;
                }
                // Reached when the kernel returned no driver for a non-offline parameter.
                return false;
            }
        }

        /// <summary>
        /// 結線検証監視Managerを生成する.
        /// </summary>
        /// <param name="mnetConn">Mnetドライバ</param>
        /// <param name="xmlMng">xmlドライバ</param>
        /// <param name="conType">Mnet接続方式</param>
        public void CreateMonitorManager(IMnet mnetConn, IXmlManager xmlMng, OperateMode.ConnectDeviceType conType)
        {
            // A new MonitorManager is created on each call and the log handler is attached to it,
            // so commands received through it reach OperationLogMng.
            MonManager = new Selvaro.Framework.CommunicationEngine.Mnet.MonitorManager(mnetConn, xmlMng, conType, MainThreadCulture);
            MonManager.OnCommandReceived += MonManager_OnCommandReceived;
        }

        /// <summary>
        /// XMLを接続するドライバ生成
        /// </summary>
        /// <param name="g50Param">G50XML接続情報</param>
        public void CreateXmlMng(G50FamilyParam g50Param)
        {
            XmlMng = new XmlManager(g50Param, MainThreadCulture);
        }

        public void CreateG50Base(string model, float g50Version)
        {
            // ECB models get the next-generation base and every other model gets the other kind.
            eG50BaseKind gk = (UnitAttributeTR.IsECB(model)) ? eG50BaseKind.NextGeneration : eG50BaseKind.Others;
            XmlMng.CreateG50Base(gk, g50Version);
        }

        /// <summary>
        /// 通信方式等の設定情報からMNET通信タイプクラスを生成する
        /// </summary>
        /// <param name="opeMode">動作対象設定情報</param>
        /// <param name="edition">版数</param>
        /// <param name="message">メッセージ</param>
        /// <returns>0=処理成功 / 1=ファームウェア版数不足 / 2=Mnetアクセス機能使用不可 / 3=トークン取得失敗 / 4=シリアル番号未入力 / 5=機種版数不適合</returns>
        public int CreateMnetParam(OperateMode opeMode, string edition, out string message)
        {
            // Codes run from 0 to 5 as listed above; all of them are produced in CreateMnetParam_.
            return CreateMnetParam_(opeMode, edition, out message);
        }

        /// <summary>
        /// モニタマネージャインスタンス取得
        /// </summary>
        /// <returns>モニタマネージャインスタンス</returns>
        public IMonitorManager GetMonitorManager()
        {
            return MonManager;
        }

        /// <summary>
        /// モニター管理者を取得する
        /// とりあえずマスターのみ実装
        /// </summary>
        public MonitorManager GetMonitorManagerMaster(string key)
        {
            // Uses the same key check as the constructor; a wrong key gives null instead of the
            // manager.
            SKManager skm = new SKManager();
            if (!skm.Check(SKType.MainteToolNetLibraryCreate, key))
            {
                return null;
            }
            return MonManager;
        }

        /// <summary>
        /// XMLマネージャインスタンス取得
        /// </summary>
        /// <returns>XMLマネージャインスタンス</returns>
        public IXmlManager GetXmlManager()
        {
            return XmlMng;
        }

        /// <summary>
        /// ユニット属性名を取得する
        /// </summary>
        /// <param name="attributeCode">ユニット属性コード</param>
        /// <returns>ユニット属性名</returns>
        public string GetAttributeName(int attributeCode)
        {
            // The WH code gets its name from a UnitAttributeWH instance built for address 0,
            // NONE_UNIT gives an empty string, and every other code gives the enum member name. A
            // value with no matching member comes back as its digits, for example 999 gives "999".
            string AttributeName = "";

            AttributeCodes CD = (AttributeCodes)attributeCode;
            switch (CD)
            {
                case AttributeCodes.WH:
                    AttributeName = new UnitAttributeWH(0, this).AttributeName;
                    break;

                case AttributeCodes.NONE_UNIT:
                    break;

                default:
                    AttributeName = CD.ToString();
                    break;
            }

            return AttributeName;
        }

        /// <summary>
        /// 自局のMNETアドレス取得（0～63）
        /// </summary>
        /// <returns></returns>
        public int GetSelfMnetAddress()
        {
            // -1 marks that no driver exists yet, which lies outside the 0 to 63 address range.
            if (_mnetConn == null)
            {
                return -1;
            }
            return _mnetConn.SelfMnetAddress;
        }

        /// <summary>
        /// MNET通信を行うインターフェイスを設定する。
        /// </summary>
        /// <param name="mnetConn">MNET通信を行うインターフェイス</param>
        public void SetMnetConnector(IMnet mnetConn)
        {
            // Replaces the driver used by Connect, IsConnect, CurrentCDAddress and the
            // notify-request methods without disposing the previous one.
            _mnetConn = mnetConn;
        }

        public void SetXmlCommManager(IXmlCommManager xmlCommManager)
        {
            this.XmlCommManager = xmlCommManager;
        }

        /// <summary>
        /// 動作対象設定情報を設定する.
        /// </summary>
        /// <param name="opeMode">動作対象設定情報</param>
        public void SetOperateMode(OperateMode opeMode)
        {
            OpeMode = opeMode;
        }

        /// <summary>
        /// 表示単位セットの設定
        /// </summary>
        /// <param name="currentType"></param>
        public void SetValueDispTypeModel(ValueDisplayTypeModel currentType)
        {
            // The two temperature lookup tables are reset and the brand list is reloaded, so
            // values displayed afterwards follow the new unit set.
            ValueDispType = currentType;
            SearchFTempMethod.Init_TempTable();
            SearchTempMethodHW.Init_TempTable();
            ProductBrandModels = ProductBrandModelList.LoadFromFile(currentType.ProductBrandDispType);
        }

        /// <summary>
        /// 顧客設定
        /// </summary>
        /// <param name="custmerInfo"></param>
        public void SetValueDispTypeModel(CustomerSettingInfoModel custmerInfo)
        {
            // Despite its name, this overload only stores the customer settings and leaves the
            // display units untouched.
            CustomerSettingInfo = custmerInfo;
        }

        /// <summary>
        /// ユニット機種コード取得（モニタ「00」）の返信判定コードを設定する
        /// </summary>
        public void SetUnitInfoMonitorResponse()
        {
            // Registers, under address -1, the A9 reply as the expected answer to the
            // single-monitor command; InitializeUnitInfoManager relies on this being in place.
            MonManager.AddResponse(-1, Names.MNET_SNDCMD_SINGLE_MON, new string[] { Names.MNET_RCVCMD_A9 });
        }

        /// <summary>
        /// ユニット情報をデータベースから読み込み、ユニット情報マネージャを作成する
        /// なお、先にユニット機種コード取得（モニタ「00」）の判定値を設定する必要がある
        /// </summary>
        public void InitializeUnitInfoManager()
        {
            // A library whose construction failed the key check keeps the manager it already has,
            // which is null in that case.
            if (_isInvaridStatus)
            {
                return;
            }
            _unitInfoManager = new UnitInfoManager(this);
        }

        /// <summary>
        /// 通信開始
        /// </summary>
        public void Connect()
        {
            // With a simulator attached, the simulator itself serves as the monitor manager and no
            // driver is opened.
            if (OpeMode.Simulator != null)
            {
                MonManager = OpeMode.Simulator;
                return;
            }
            if (_mnetConn != null)
            {
                _mnetConn.Connect();
                // The monitor manager is rebuilt after the driver connects, so it always wraps the
                // current driver together with the current XmlMng.
                CreateMonitorManager(_mnetConn, XmlMng, OpeMode.ConnectDevice);
            }
            else
            {
                throw new MnetException("Mnet接続が生成されていません。");
            }
        }

        /// <summary>
        /// Variable Line用の初期化処理
        /// </summary>
        public void Initialize()
        {
            // Does nothing without a driver; for a converter driver the model reported after
            // device initialisation is copied into OpeMode.
            if (_mnetConn != null)
            {
                _mnetConn.InitializeDevice();
                if (MnetParam is MNConverterParam param)
                {
                    OpeMode.MnConverterInfo.MNConverterModel = param.MNConverterModel;
                }
            }
        }

        /// <summary>
        /// 通信状態取得
        /// </summary>
        /// <returns>true=接続中、false=未接続</returns>
        public bool IsConnect()
        {
            // A simulator counts as connected; otherwise the result is false when there is no
            // driver.
            if (OpeMode.Simulator != null)
            {
                return true;
            }
            return _mnetConn?.IsConnect() ?? false;
        }

        /// <summary>
        /// 通信切断
        /// </summary>
        public void Disconnect()
        {
            // Teardown runs from the outside in: the XML authentication timer first, then the
            // converter modem line, then the monitor manager, then the dial-up RAS link, and
            // finally the MNET driver.
            IXmlManager xml = GetXmlManager();
            if (xml != null)
            {
                xml.DisposeAuthTimer();
            }
            if (OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter
                && OpeMode.MnConverterInfo.ConnectType == MNConverterConnect.modem)
            {
                // Only converter connections over a modem hang up here; ModemIF was set by
                // CreateMnet for that case.
                ModemIF.ModemHangUp();
            }
            if (MonManager != null) {
                MonManager.Close();
            }
            if (OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50
                && OpeMode.G50Info.G50Connect == G50ConnectMode.DialupNetwork)
            {
                if (RASConnection != null)
                {
                    RASConnection.HangUp(1000);
                }
            }
            // The driver is disconnected (its port closed) and dropped, so IsConnect returns false
            // and Connect throws until a new driver is created.
            _mnetConn?.Disconnect();
            _mnetConn = null;
        }

        /// <summary>
        /// VLIFとの通信ドライバにリクエストメッセージ受信時のロジックを設定する
        /// </summary>
        /// <param name="handler">リクエストメッセージ受信時のロジック</param>
        public void SetNotifyRequest(MNConverterRequestHandler handler)
        {
            // Without a driver the handler is silently not registered.
            if (_mnetConn != null)
            {
                _mnetConn.SetNotifyRequest(handler);
            }
        }

        /// <summary>
        /// VLIFとの通信ドライバに設定したリクエストメッセージ受信時のロジックを削除する
        /// </summary>
        /// <param name="handler">リクエストメッセージ受信時のロジック</param>
        public void RemoveNotifyRequest(MNConverterRequestHandler handler)
        {
            // 指定のリクエストメッセージ受信時のロジックを削除する
            if (_mnetConn != null)
            {
                _mnetConn.RemoveNotifyRequest(handler);
            }
        }

        /// <summary>
        /// 応答待ち時間チェック取得
        /// </summary>
        /// <returns>応答待ち時間チェック</returns>
        public int? GetMnetAnsMultiFrameOperationMonitorTimeOver()
        {
            // Null when there is no driver; otherwise the multi-frame answer time-out from the
            // driver's settings.
            return _mnetConn?.GetSettings().AnsMultiFrameOperationMonitorTimeOver;
        }

        public void ExportAnalyzeFile(string requestID, string outDir)
        {
            // Keys become file names and values become file contents. The unit record is always
            // written; the frame and log files are written only when their Make methods report
            // success.
            Dictionary<string, string> exportStrings = new Dictionary<string, string>();

            List<Database.UnitInfo.UnitKeys> keys
                = DBManager.UnitInfo.GetUnitKeysFromLumpMonitorUnit(requestID);
            string unitRecord = DBManager.UnitInfo.MakeExportString(requestID);
            exportStrings.Add(Names.PROCESS_NK_INFO, unitRecord);

            string txRxFrames;
            if (DBManager.TxRxData.MakeExportTxRxFrameString(requestID, keys, out txRxFrames))
            {
                exportStrings.Add(Names.TEACH_RCV, txRxFrames);
            }
            string txRxLog;
            if (DBManager.TxRxData.MakeExportMonDspMasterString(requestID, keys, out txRxLog))
            {
                exportStrings.Add(Names.HEADS_LOG, txRxLog);
            }

            foreach (var file in exportStrings)
            {
                // FileMode.Create overwrites any earlier export with the same name in outDir.
                using (var ts = new StreamWriter(
                    File.Open(Path.Combine(outDir, file.Key + Names.EXTENSION_CSV), FileMode.Create),
                    Encoding.GetEncoding(CONST_STRING.ENCODE_UTF8)))
                {
                    ts.Write(file.Value);
                }
            }
        }

        #region 管理者キー

        /// <summary>
        /// Caches the first successful answer for the whole process, since the role of the running
        /// identity does not change during a run.
        /// </summary>
        private static bool? _isAdmin;
        /// <summary>
        /// アプリケーションの実行権限チェック
        /// </summary>
        /// <returns>true=管理者権限</returns>
        public static bool IsAdmin()
        {
            // If the identity lookup throws, the method returns false and caches nothing, so the
            // next call tries again.
            try
            {
                if (_isAdmin.HasValue)
                {
                    return _isAdmin.Value;
                }

                var id = System.Security.Principal.WindowsIdentity.GetCurrent();

                var principal = new System.Security.Principal.WindowsPrincipal(id);
                _isAdmin = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                return _isAdmin.Value;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region メインDBバックアップ

        /// <summary>
        /// SQL データベース アクセス確認
        /// </summary>
        public bool CanAccessMainDb()
        {
            // CanAccessMainDb signals failure only by throwing, so any exception is turned into
            // false here.
            try
            {
                DBManager.CanAccessMainDb(DBManager.MainDbPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void SaveCorruptedMainDb(string backupDbPath)
        {
            // The quarantine folder is named from the application path and the current time, so
            // each call gets its own folder.
            string backupDirPath = DatabaseManager.CreateCorruptDbBackupDirPath(MntCommon.ApplicationPath, DateTime.Now);
            Directory.CreateDirectory(backupDirPath);
            // ログを別フォルダに移動
            foreach (string path in Directory.EnumerateFiles(LogManager.GetLogPath).Where(p => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(p), $@"^{LogManager.LOG_FILE_PROCESS}.*\.log$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))) {
                // Copies the process log files, matched case-insensitively by prefix and the .log
                // extension, into the quarantine folder next to the database.
                File.Copy(path, Path.Combine(backupDirPath, Path.GetFileName(path)));
            }
            // バックアップデータをコピー
            if (backupDbPath != null) {
                // null means there is no backup to keep alongside; otherwise the backup is copied
                // and the original backup stays where it was.
                File.Copy(backupDbPath, Path.Combine(backupDirPath, Path.GetFileName(backupDbPath)));
            }
            // 退避
            File.Move(DBManager.MainDbPath, Path.Combine(backupDirPath, Path.GetFileName(DBManager.MainDbPath)));
        }

        /// <summary>
        /// The source is checked first, then backed up, and then the new backup is itself checked,
        /// so a copy that cannot be opened counts as a failure.
        /// </summary>
        public void BackupMainDb()
        {
            string backupPath = null;
            try
            {
                DBManager.CanAccessMainDb(DBManager.MainDbPath);
                backupPath = DBManager.BackupMainDb();
                DBManager.CanAccessMainDb(backupPath);
            }
            catch (Exception ex)
            {
                var log = LogManager.GetLogOutputInstance(LogType.Debug);
                log.OutputLog($"バックアップに失敗しました");
                log.OutputLog(ex.Message);
                // A backup created before the failure is deleted so that no broken file is left
                // behind, and the exception is rethrown to the caller.
                if (backupPath != null)
                {
                    File.Delete(backupPath);
                }
                throw;
            }
        }

        public string GetLatestBackupDbPath(out DateTime fileTime)
        {
            // fileTime receives the backup's time value from the database manager.
            return DBManager.GetLatestBackupDbPath(out fileTime);
        }

        /// <summary>
        /// メインデータベースの情報を置き換える
        /// </summary>
        public void RestoreMainDb(string backupDbPath)
        {
            // Replaces the main database file with the content of the given backup; static, so it
            // does not go through DBManager's instance state.
            DatabaseManager.Restore(DBManager.MainDbPath, backupDbPath);
        }

        /// <summary>
        /// バックアップファイルの月遅れ整理を行う（既にデータベース閉鎖済みの場合）
        /// </summary>
        public void OrganizeBackupFiles()
        {
            // Tidies the backup files against the current time; the summary expects the database
            // to be closed already.
            DBManager.OrganizeBackupFiles(DateTime.Now);
        }
        #endregion

        /// <summary>
        /// ユニット属性バージョン取得
        /// </summary>
        /// <param name="addr">MNETアドレス（0-63）</param>
        /// <param name="attributeCode">ユニット属性コード</param>
        /// <param name="kisyuCode">機種コード</param>
        /// <param name="factoryPlaceCode">設置場所コード</param>
        /// <returns>true＝正常、false＝異常</returns>
        [Obsolete("このメソッドは互換性維持のために残しています。同名の別メソッドを使用してください。")]
        internal bool get_unitAttribute(int addr, out int attributeCode, out int kisyuCode, out int factoryPlaceCode)
        {
            // Unpacks the structure-based overload into three out values; on failure they hold
            // whatever the reset structure contains.
            UnitAtrInfo unitAtrInfo = new UnitAtrInfo();
            bool result = get_unitAttribute(addr, out unitAtrInfo);
            attributeCode = unitAtrInfo.AttributeCode;
            kisyuCode = unitAtrInfo.KisyuCode;
            factoryPlaceCode = unitAtrInfo.FactoryPlaceCode;
            return result;
        }
        
        internal bool get_unitAttribute(int addr, out UnitAtrInfo unitAtrInfo)
        {
            unitAtrInfo = new UnitAtrInfo();
            string mnetRcv;

            // On the normal path the request is sent once more if the first try is not
            // acknowledged; two failed sends give false.
            if (!IsFourcePolling)
            {
                int sendResult;
                sendResult = MonManager.Transmit(MnetSendCommands.UnitAtrMon, addr, false);
                if (sendResult != ACK_RCV)
                {
                    sendResult = MonManager.Transmit(MnetSendCommands.UnitAtrMon, addr, false);
                }
                if (sendResult != ACK_RCV)
                {
                    return false;
                }

                int recvResult;
                // The loop has no count or time-out of its own and ends only when Receive returns
                // something other than ANS_WAITING; any negative result is a failure.
                do
                {
                    recvResult = MonManager.Receive(addr, out mnetRcv);
                } while (recvResult == ANS_WAITING);
                if (recvResult < 0)
                {
                    return false;
                }
            }
            else
            {
                // Polling returns the reply text directly, and an empty or null reply counts as
                // failure.
                mnetRcv = MonManager.Polling(MnetSendCommands.UnitAtrMon, addr);
                if (string.IsNullOrEmpty(mnetRcv))
                {
                    return false;
                }
            }

            // ユニット属性バージョンの取得
            MnetCommandsAnalyzer.UnitAtrMonRes(mnetRcv, out unitAtrInfo);

            // 受信バッファの初期化
            MonManager.ClearRxBuffer(addr);
            // With the option off, the parsed values are replaced by a fresh structure, so the
            // caller never sees this unit's data.
            if (unitAtrInfo.AttributeCode == 180 && !Options.IsDUEnable)// 180=DU 暫定対処 
            {
                unitAtrInfo = new UnitAtrInfo();
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユニット属性バージョン取得
        /// </summary>
        /// <param name="addr">MNETアドレス（0-63）</param>
        /// <param name="attributeCode">ユニット属性コード（正常時以外は999）</param>
        /// <param name="kisyuCode">機種コード（正常時以外は999）</param>
        /// <param name="factoryPlaceCode">設置場所コード（正常時以外は999）</param>
        /// <returns>true＝正常、false＝異常</returns>
        internal bool get_unitAttributeVD(int addr, out int attributeCode, out int kisyuCode, out int factoryPlaceCode)
        {
            // Sends the request to the current CD address with the target address as a three-digit
            // prefix, for example address 5 gives "005" followed by the command; every failure
            // sets all three outputs to 999.
            bool Result = false;
            string MnetRcv;

            int SndResult = 0;
            SndResult = MonManager.Transmit(string.Format("{0:000}{1}", addr, MnetSendCommands.UnitAtrMon), CurrentCDAddress, false, true);
            if (SndResult != ACK_RCV)
            {
                SndResult = MonManager.Transmit(string.Format("{0:000}{1}", addr, MnetSendCommands.UnitAtrMon), CurrentCDAddress, false, true);
            }

            if (SndResult == ACK_RCV)
            {
                int RcvResult;

                do
                {
                    RcvResult = MonManager.Receive(CurrentCDAddress, out MnetRcv);
                } while (RcvResult == ANS_WAITING);
                if (RcvResult < 0)
                {
                    attributeCode = 999;
                    kisyuCode = 999;
                    factoryPlaceCode = 999;
                    return false;
                }


                // ユニット属性バージョンの取得
                MnetCommandsAnalyzer.UnitAtrVDMonRes(MnetRcv, out attributeCode, out kisyuCode, out factoryPlaceCode);
                Result = true;
            }
            else
            {
                attributeCode = 999;
                kisyuCode = 999;
                factoryPlaceCode = 999;
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// LAN監視（HTTPS）によるSMTPの制限がある機種であるか否かを返す。
        /// </summary>
        /// <returns>制限×なら真</returns>
        internal bool IsSetSmtpServer()
        {
            // Family codes below 4, including -1 for an unknown model, give false, and so does a
            // LAN HTTPS connection; G50SystemData has to be set first.
            if (getG50FamilyVersion(G50SystemData.Model) < 4)
                return false;

            if (OpeMode.IsG50LanAndHTTPS)
                return false;

            return true;
        }

        /// <summary>
        /// LAN監視（HTTPS）によるSMTPの制限がある機種であるか否かを返す。
        /// </summary>
        /// <returns>制限○なら真</returns>
        public bool IsSmtpProblemController()
        {
            // Only family codes 6, 7, 8 and 11 give true, and only when the connection is not LAN
            // HTTPS and system data has been read.
            if (OpeMode.IsG50LanAndHTTPS)
                return false;

            if (G50SystemData == null)
                return false;

            int gver = getG50FamilyVersion(G50SystemData.Model);
            if (gver == 6 || gver == 7 || gver == 8 || gver == 11)
                return true;

            return false;
        }

        /// <summary>
        /// G50がXML応答でMNET通信を中継するか（一要求の全応答を返せる）
        /// </summary>
        /// <returns>G50接続でXML応答が使えれば真</returns>
        internal bool IsG50Protocol()
        {
            // False for any non-G50 parameter or before CreateMnetParam_ has run; otherwise it
            // reflects the CanRecvXmlResponce flag chosen there.
            G50FamilyParam g50Param = MnetParam as G50FamilyParam;
            return g50Param != null && g50Param.CanRecvXmlResponce;
        }

        #region モード動作（サーバー）
        /// <summary>
        /// メンテナンスツールのモード指定の確認
        /// </summary>
        /// <returns>HTTPS接続にtrueを返す。</returns>
        /// <exception cref="TimeoutException">タイムアウト</exception>
        private bool beHttps()
        {
            // The system data request is sent with its flag set to true; a TimeoutException from
            // it propagates to CreateMnetParam_.
            G50SystemDataModel g50SysData = GetXmlManager().GetG50SystemData(true);


            ILogOutput logOut = LogManager.GetLogOutputInstance(LogType.Debug);
            if (g50SysData != null)
                logOut.OutputLog(string.Format("リターンコード：{0}", g50SysData.StatusCode));
            else
                logOut.OutputLog("g50SysDataがNothing");

            // No data means HTTPS is not assumed. A 401 reply is taken as proof that
            // authentication is needed, and a 200 reply counts only for family codes 9 and 10.
            if (g50SysData == null)
                return false;
            if (g50SysData.StatusCode == HttpStatusCode.Unauthorized)// 401
                return true;
            if (g50SysData.StatusCode == HttpStatusCode.OK)// 200
            {
                int g50Ver = getG50FamilyVersion(g50SysData.Model);

                if (g50Ver == 9 || g50Ver == 10)// HTTPS対応機種
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Offline mode and a simulator both give 0 without building anything. Codes 3, 4 and 5
        /// return at once, while codes 1 and 2 still let the XML-response flag and the token be set
        /// before returning.
        /// </summary>
        private int CreateMnetParam_(OperateMode opeMode, string edition, out string message)
        {
            int ret_code = 0;
            message = "";
            // Cleared first, so data from an earlier connection is never reused for this one.
            G50SystemData = null;

            if (opeMode.Simulator != null)
            {
                return 0;
            }
            if (opeMode.OnOffModeInfo == OperateMode.OnOffModeInfomation.OnlineMode)
            {
                if (opeMode.ConnectDevice == OperateMode.ConnectDeviceType.MnConverter)
                {
                    // V-lineインターフェイス装置の情報からMnetパラメータを
                    // 決定し、Mnetドライバを生成する
                    MNConverterParam mnConvParam = new MNConverterParam();

                    mnConvParam.Model = opeMode.MnConverterInfo.Model;
                    mnConvParam.CommPortNo = opeMode.MnConverterInfo.CommPortNo;
                    mnConvParam.FastConnect = opeMode.MnConverterInfo.FastConnect;
                    mnConvParam.ConnectType = opeMode.MnConverterInfo.ConnectType;
                    // USBシリアル変換器を使用している場合は、ポートを変更する
                    mnConvParam.IsUsbSerialConversion = opeMode.UsbSerialConversionInformation.IsActive;
                    // With a USB serial converter active, its COM port overrides the converter
                    // port copied just above.
                    if (mnConvParam.IsUsbSerialConversion)
                    {
                        mnConvParam.CommPortNo = opeMode.UsbSerialConversionInformation.ComPortNo;
                    }
                    // MQTT settings are copied only when MQTT is active; otherwise the parameter
                    // keeps its own defaults.
                    mnConvParam.IsMnetOverMqtt = opeMode.MqttInfo.IsActive();
                    if (mnConvParam.IsMnetOverMqtt)
                    {
                        mnConvParam.MqttInfo.Broker = opeMode.MqttInfo.Broker;
                        mnConvParam.MqttInfo.Port = opeMode.MqttInfo.Port;
                        mnConvParam.MqttInfo.KeepAlive = opeMode.MqttInfo.KeepAlive;
                        mnConvParam.MqttInfo.QoS = opeMode.MqttInfo.QoS;
                        mnConvParam.MqttInfo.TxTopic = opeMode.MqttInfo.TxTopic;
                        mnConvParam.MqttInfo.RxTopic = opeMode.MqttInfo.RxTopic;
                        mnConvParam.MqttInfo.SelfMnetAddress = opeMode.MqttInfo.SelfMnetAddress;
                    }
                    MnetParam = mnConvParam;
                    CreateMnet(ref MnetParam);
                }
                else if (opeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
                {
                    // G50の情報からMnetパラメータを決定し、
                    // Mnetドライバ，XMLドライバを生成する
                    G50FamilyParam g50fParam = new G50FamilyParam();
                    g50fParam.G50Connect = opeMode.G50Info.G50Connect;

                    // A connection mode with no case here leaves the address and server fields at
                    // their defaults, with only the mode copied over.
                    switch (g50fParam.G50Connect)
                    {
                        case G50ConnectMode.LAN:
                            // LAN接続の場合
                            g50fParam.G50IPAddress = opeMode.G50Info.G50IPAddress;
                            g50fParam.PortNo = opeMode.G50Info.PortNo;
                            g50fParam.IsCreateSMTPServer = true;
                            break;

                        case G50ConnectMode.DialupNetwork:
                            // ダイヤルアップ接続の場合
                            g50fParam.G50IPAddress = opeMode.G50Info.G50IPAddress;
                            g50fParam.IsCreateSMTPServer = true;
                            break;

                        case G50ConnectMode.XmlByMail:
                            // メール（SMTP/POP）接続の場合
                            g50fParam.SmtpServer = opeMode.G50Info.SmtpServer;
                            g50fParam.SmtpSubject = Names.MNET_REQ;
                            g50fParam.SmtpFromName = opeMode.G50Info.SmtpFromName;
                            g50fParam.SmtpFromAddress = opeMode.G50Info.SmtpFromAddress;
                            g50fParam.SmtpToAddress = opeMode.G50Info.SmtpToAddress;
                            g50fParam.PopServer = opeMode.G50Info.PopServer;
                            g50fParam.PopUser = opeMode.G50Info.PopUser;
                            g50fParam.PopPassword = opeMode.G50Info.PopPassword;
                            g50fParam.IntervalSec = opeMode.G50Info.IntervalSec;
                            g50fParam.IsCreateSMTPServer = false;
                            break;

                        case G50ConnectMode.VPN:
                            // VPN接続の場合
                            g50fParam.G50IPAddress = opeMode.G50Info.G50IPAddress;
                            g50fParam.VPNIPAddress = opeMode.G50Info.VPNIPAddress;
                            g50fParam.IsCreateSMTPServer = true;
                            break;
                    }
                    // XML通信ドライバを生成する
                    CreateXmlMng(g50fParam);
                    IXmlManager xmlMng = GetXmlManager();
                    // Starts from the cloud flag; for LAN in normal mode it is overwritten below
                    // by the probe result.
                    opeMode.IsG50LanAndHTTPS = opeMode.G50Info.IsViaCloud;

                    // The HTTPS probe, serial number prompt and token fetch happen only for a
                    // direct LAN connection in normal mode.
                    if (g50fParam.G50Connect == G50ConnectMode.LAN
                        && MtNetMode == MtNetModeKind.Normal)
                    {
                        // HTTPS接続？

                        bool be = beHttps();
                        if (be)
                        {
                            opeMode.G50Info.SerialNumber = SerialNumberInput?.Invoke(g50fParam.G50IPAddress);
                            if (string.IsNullOrEmpty(opeMode.G50Info.SerialNumber))
                            {
                                return 4;
                            }

                            // GetToken 関連
                            xmlMng.GetToken += xmlMng_GetToken;

                            // G50 トークン取得
                            SettingManager settingInfo = new SettingManager();
                            // The token request uses the time span from SettingManager together
                            // with the serial number just entered; if no token comes back, the
                            // code is 3.
                            SendToken = xmlMng.GetAuthTokenData(settingInfo.GetTokenGetSpan(), opeMode.G50Info.SerialNumber);

                            if (!HasToken)
                            {
                                return 3;
                            }
                        }

                        // The probe result is stored both in the parameter and in the operating
                        // mode, so later SMTP checks see the same decision.
                        g50fParam.UseHTTPS = be;
                        opeMode.IsG50LanAndHTTPS = be;
                    }

                    g50fParam.IsViaCloud = opeMode.G50Info.IsViaCloud;
                    // GetG50SystemData throws NotSupportedException when no system data comes
                    // back, so this method can end with that exception instead of a return code.
                    G50SystemData = GetG50SystemData(xmlMng);
                    if (!checkG50Version(g50fParam))
                    {
                        return 5;
                    }

                    // The version string is parsed with the invariant culture, so "1.30" reads as
                    // 1.3 whatever the user's locale is.
                    CreateG50Base(G50SystemData.Model, float.Parse(G50SystemData.Version, CultureInfo.InvariantCulture));
                    g50fParam.G50MnetAddress = G50SystemData.MnetAdrs;
                    g50fParam.G50ProductNumber = G50SystemData.Number;

                    // With the NLC flag set, the driver is built without the firmware crossover
                    // check or the function-control check.
                    if (opeMode.G50Info.IsNLC) {
                        MnetParam = g50fParam;
                        CreateMnet(ref MnetParam);
                    }
                    else {
                        double ver146;
                        // ver146 is 0 when the check passes and the minimum required version when
                        // it fails, and that minimum goes into the message.
                        if (checkG50VersionCrossOver(G50SystemData.Model, G50SystemData.Version, out ver146))
                        {
                            G50FunctionControlDataModel g50FunctionControlData;
                            // Editions starting with EDITION_PE ask about the simulator function
                            // instead of MNET access.
                            if (edition.StartsWith(Names.EDITION_PE))
                            {
                                g50FunctionControlData = xmlMng.GetG50FunctionControlData(G50FunctionControlIndex.Simulator);
                            }
                            else
                            {
                                g50FunctionControlData = xmlMng.GetG50FunctionControlData(G50FunctionControlIndex.Mnet);
                            }

                            // Mnetアクセス機能のステータスが使用可となっていたら
                            if (g50FunctionControlData.Status == G50FunctionControlStatus.Enable)
                            {
                                // Mnetパラメータ決定
                                MnetParam = g50fParam;
                                CreateMnet(ref MnetParam);
                            }
                            else
                            {
                                message = Resources.Lib_MsgCannotUseMnet;
                                ret_code = 2;
                            }
                        }
                        else
                        {
                            message = Resources.Lib_MsgCannotUseMnet
                                    + string.Format(Resources.Lib_MsgReqG50FamilyFirmware, ver146)
                                    + Resources.Lib_MsgUpdateG50Firmware;
                            ret_code = 1;
                        }
                    }

                    // Decided after the driver exists: the relay is turned on only when the
                    // configuration does not forbid it and the model and firmware support XML
                    // responses.
                    g50fParam.CanRecvXmlResponce = false;
                    if (!opeMode.G50Info.IsNoXmlMnet && canXmlResponceMnet(G50SystemData.Model, G50SystemData.Version))
                    {
                        g50fParam.CanRecvXmlResponce = true;
                    }

                    // The driver's communication manager receives the token obtained above, or an
                    // empty string if no HTTPS token was fetched.
                    if (g50fParam.XmlCommManager != null)
                    {
                        g50fParam.XmlCommManager.SendToken = SendToken;
                    }
                }
                else if (opeMode.ConnectDevice == OperateMode.ConnectDeviceType.DataStorage)
                {
                    // Data Storageの場合はMnetドライバのみ生成する
                    DataStorageParam dataStorageParam = new DataStorageParam();
                    // Data storage needs only a fresh parameter object with no settings copied
                    // from the operating mode.
                    MnetParam = dataStorageParam;
                    CreateMnet(ref MnetParam);
                }
            }
            return ret_code;
        }

        /// <summary>
        /// G50Familyのシステムデータを読み込む。
        /// Model 属性が標準Modelと不一致でかつ、https対応のデバイスの場合はDeviceDBで形名を読み替える。
        /// </summary>
        /// <param name="xmlMng">通信するのに使用するXmlManager</param>
        public G50SystemDataModel GetG50SystemData(IXmlManager xmlMng)
        {
            // The flag passed here is false, unlike the HTTPS probe in beHttps, which passes true.
            var systemData = xmlMng.GetG50SystemData(false);
            if (systemData == null)
                throw new NotSupportedException(Resources.Lib_InvalidG50Model);

            // Only models that match one of the HTTPS names in the map are looked up again; any
            // other model is returned unchanged.
            if (_deviceInfoModels.ContainsValue(systemData.Model) == false)
                return systemData;

            try
            {
                MnetDeviceInfoRecordModel deviceInfoModel;
                // Device info is requested for the controller's own MNET address. The model is
                // replaced only when the device reports a base name that the map knows; errors are
                // logged and the original data is kept.
                if (xmlMng.GetG50DeviceInfo(new List<int> { systemData.MnetAdrs }).GetDeviceInfo(
                    systemData.MnetAdrs, out deviceInfoModel))
                {
                    if (_deviceInfoModels.ContainsKey(deviceInfoModel.ModelName))
                        systemData.Model = deviceInfoModel.ModelName;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogOutputInstance(LogType.Debug).OutputLog($"{GetType().FullName}.GetG50SystemData():{ex.Message}(FB135752)");
            }

            return systemData;
        }

        /// <summary>
        /// Maps each base model name to its HTTPS variant. GetG50SystemData uses the values to spot
        /// HTTPS models and the keys to accept the replacement name.
        /// </summary>
        public readonly Dictionary<string, string> _deviceInfoModels = new Dictionary<string, string>()
        {
            { Names.LCG50_DN_MODEL, Names.LCG50_DN_MODEL_HTTPS},
            { Names.LCG50_RC_MODEL, Names.LCG50_RC_MODEL_HTTPS},
            { Names.EK_G50_DN_MODEL, Names.EK_G50_DN_MODEL_HTTPS},
            { Names.EK_G50_RC_MODEL, Names.EK_G50_RC_MODEL_HTTPS},
        };

        /// <summary>
        /// G50の現行Firmware以前から使用できるかを返す
        /// </summary>
        /// <param name="model"></param>
        /// <param name="version"></param>
        /// <param name="versionNo"></param>
        /// <returns></returns>
        private bool checkG50VersionCrossOver(string model, string version, out double versionNo)
        {
            // Family 0 needs firmware 2.4 or later and family 3 needs 1.45 or later; families 1, 2
            // and 4 to 11 always pass, and an unknown model fails. For example, family 0 at "2.30"
            // gives 2.3, which fails with versionNo 2.4.
            versionNo = 0;
            int fversion = getG50FamilyVersion(model);
            // Conversion.Val reads the leading number and ignores the rest, so text that does not
            // start with a number gives 0.
            double ver = Conversion.Val(version);

            switch (fversion)
            {
                case 0:
                    if (ver >= 2.4)
                    {
                        return true;
                    }
                    versionNo = 2.4;
                    return false;
                case 3:
                    if (ver >= 1.45)
                        return true;
                    versionNo = 1.45;
                    return false;
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// このモデル・Ver・評価版であれば既定外MNET通信を行えるか
        /// </summary>
        /// <param name="model"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool canXmlResponceMnet(string model, string version)
        {
            // Same family table as the crossover check, except that family 0 needs 2.5 here, so
            // family 0 at 2.4 can use MNET but cannot use the XML response relay.
            int fversion = getG50FamilyVersion(model);
            double ver = Conversion.Val(version);
            switch (fversion)
            {
                case 0:
                    if (ver >= 2.5)
                    {
                        return true;
                    }
                    break;
                case 3:
                    if (ver >= 1.45)
                        return true;
                    break;
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    return true;
                default:
                    return false;
            }
            return false;
        }

        private bool checkG50Version(G50FamilyParam mnetParam)
        {
            // Only ECB models are checked. Their version must be exactly two dot-separated
            // integers of at least 1.30, compared part by part: "1.5" fails because 5 is below 30,
            // "1.30" passes and "2.0" passes.
            int VERSION_PART_COUNT = 2;
            int LOW_BOUNDARY_MAJOR = 1;
            int LOW_BOUNDARY_MINOR = 30;
            if (UnitAttributeTR.IsECB(G50SystemData.Model))
            {
                // model for AC.
                string[] Version = G50SystemData.Version.Split('.');
                if (Version.Count() != VERSION_PART_COUNT)
                {
                    // Unkown.
                    return false;
                }
                int before_p, after_p;
                if (!int.TryParse(Version[0], out before_p)
                    || !int.TryParse(Version[1], out after_p))
                {
                    // Unkown.
                    return false;
                }

                if (before_p < LOW_BOUNDARY_MAJOR)
                {
                    return false;
                }
                if (before_p == LOW_BOUNDARY_MAJOR
                    && after_p < LOW_BOUNDARY_MINOR)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// G50Familyのモデルからバージョンコード取得
        /// </summary>
        /// <param name="model">機種名</param>
        /// <returns>G50Familyのバージョンコード，取得できない場合は-1</returns>
        internal int getG50FamilyVersion(string model)
        {
            // The model name is trimmed and looked up in a table that is rebuilt on every call; an
            // unknown name gives -1.
            int ver = -1;
            model = model.Trim();

            Dictionary<string, int> G50FamilyList = new Dictionary<string, int>();

            G50FamilyList.Add(MtConst.ModelG50FF, 0);
            G50FamilyList.Add(MtConst.ModelG50FHTTP, 0);
            G50FamilyList.Add(MtConst.ModelG50FFD, 0);
            G50FamilyList.Add(MtConst.ModelG50FG, 0);

            G50FamilyList.Add(MtConst.ModelG50_AFF, 1);
            G50FamilyList.Add(MtConst.ModelG50_AFHTTP, 1);
            G50FamilyList.Add(MtConst.ModelG50_AFD, 1);

            G50FamilyList.Add(MtConst.ModelG70FF, 2);
            G50FamilyList.Add(MtConst.ModelG70FFD, 2);
            G50FamilyList.Add(MtConst.ModelG70FHTTP, 2);

            G50FamilyList.Add(MtConst.ModelLCG50_RCFF, 3);
            G50FamilyList.Add(MtConst.ModelLCG50_RCFHTTP, 3);

            G50FamilyList.Add(MtConst.ModelG70_AFF, 4);
            G50FamilyList.Add(MtConst.ModelG70_AFHTTP, 4);
            G50FamilyList.Add(MtConst.ModelG70_AFD, 4);

            G50FamilyList.Add(MtConst.ModelLCG50FF, 5);

            G50FamilyList.Add(MtConst.ModelEK_G50FF, 6);
            G50FamilyList.Add(MtConst.ModelEK_G50_dnmF, 6);
            G50FamilyList.Add(MtConst.ModelEK_G50_dnm_HTTPS, 6);

            G50FamilyList.Add(MtConst.ModelG70A_Family_dnmF, 7);
            G50FamilyList.Add(MtConst.ModelG70_A_dnm_HTTPS, 7);
            G50FamilyList.Add(MtConst.ModelG70A_Family_RCF, 7);

            G50FamilyList.Add(MtConst.ModelLCG50_dnm_F, 8);
            G50FamilyList.Add(MtConst.ModelG50_family_dnm_G, 8);
            G50FamilyList.Add(MtConst.ModelG50_family_dnm_HTTPS, 8);

            G50FamilyList.Add(MtConst.ModelLC_G50F, 9);
            G50FamilyList.Add(Names.LCG50_RC_MODEL_HTTPS, 9);
            G50FamilyList.Add(Names.LCG50_RC_MODEL, 9);
            G50FamilyList.Add(Names.LCG50_DN_MODEL_HTTPS, 9);
            G50FamilyList.Add(Names.LCG50_DN_MODEL, 9);

            G50FamilyList.Add(MtConst.ModelG70_family_RC_HTTP, 10);
            G50FamilyList.Add(Names.EK_G50_RC_MODEL_HTTPS, 10);
            G50FamilyList.Add(Names.EK_G50_RC_MODEL, 10);
            G50FamilyList.Add(Names.EK_G50_DN_MODEL_HTTPS, 10);
            G50FamilyList.Add(Names.EK_G50_DN_MODEL, 10);

            G50FamilyList.Add(MtConst.ModelG70_family_RC_F, 11);
            G50FamilyList.Add(MtConst.ModelG70_family_RC_G, 11);
            G50FamilyList.Add(MtConst.ModelG70_family_RC_HTTPS, 11);

            if (G50FamilyList.ContainsKey(model))
            {
                ver = G50FamilyList[model];
            }

            return ver;
        }

        public static string GetResourceString(string name, CultureInfo culture)
        {
            // Static lookup in the library's resource set for the given culture; the name is
            // passed through unchanged.
            return Resources.ResourceManager.GetString(name, culture);
        }

        /// <summary>
	///  通信受信時、操作ログを記録する際に使用する。
	/// </summary>
	/// <param name="sender">検証送受信を管理するオブジェ クト</param>
	/// <param name="e">通信受信のイベント引数</param>
	private void MonManager_OnCommandReceived(object sender, MonitorManagerEventArg e)
        {
            // Looks up the unit by the event's address and logs the request and its responses. Any
            // exception, for example from an address outside the array, is swallowed so that it
            // never reaches the manager that raised the event.
            try
            {
                OperationLogMng.SetOperationLogCommand(
                    _unitInfoManager.UnitAttributeInfo[e.Address],
                    e.Request, e.Responses, e.Comment);
            }
            catch (Exception)
            {
            }
        }

        private void xmlMng_GetToken(object sender, EventArgs e)
        {
            // An empty token from the XML manager is ignored, so the last good token is kept.
            // Outside listeners are notified even when the token was not replaced.
            string sendToken = ((IXmlManager)sender).SendToken;

            // Set new Send Token
            if (!sendToken.Equals(""))
            {
                SendToken = sendToken;
            }

            if (GetToken != null)
            {
                // Notify Outer
                GetToken(this, new EventArgs());
            }
        }
    }
}
