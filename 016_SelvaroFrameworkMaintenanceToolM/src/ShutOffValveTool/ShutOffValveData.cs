/*
 * Collects shut-off valve (SV) kit, indoor controller (IC) and sensor state for one outdoor-unit
 * system through the Mnet command layer, and turns it into display rows, interlock and pairing
 * tables and a CSV file. GetConnectInfo has to run first. It fills _svAdrDict (SV address to the
 * IC addresses under it) and _allIcListInSystem, and it attaches per-unit ExtendedData objects to
 * _lib.UnitAttributeInfo; the interlock, pairing, valve, IC-temperature and inspection methods
 * later cast and reuse those objects. Circuit inspection runs as InspectInit, then InspectStart,
 * then InspectEnd. InspectStart blocks on ManualResetEvents while System.Timers callbacks poll
 * progress, and InspectEnd, called while that wait is running, sets a cancel flag and blocks until
 * InspectStart returns. Enum states become display text through static resource dictionaries, and
 * a value missing from a dictionary yields an empty string.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ShutOffValveTool
{
    // シャットオフバルブ情報クラス
    public class ShutOffValveData
    {
        // 表示属性定義
        private int _address;
        /// <summary>
        /// GetConnectInfo sets these from the OC it queries. The constructor uses -1 as "no address
        /// yet", which DispAddress turns into the disabled string, and an empty attribute, which
        /// DispAttribute likewise replaces.
        /// </summary>
        private string _attribute;

        // ShutOffValveKitInfoリスト
        private List<ShutOffValveKitInfo> _shutOffValveKitInfoList;
        // IcInfoリスト
        private List<IcInfo> _icInfoList;
        // SensorInfoリスト
        private List<SensorInfo> _sensorInfoList;
        // InterlockInfoリスト
        private List<InterlockInfo> _interlockInfoList;
        // SvKitDeviceInfoリスト
        private List<SvKitDeviceInfo> _svKitDeviceInfoList;
        // SystemDiagramDispModelクラス
        private SystemDiagramDispModel _systemDiagramModel;
        // PairingInfoリスト
        private List<PairingInfo> _pairingInfoList;

        // 全SV情報を保持する辞書オブジェクト
        private SortedDictionary<int, List<int>> _svAdrDict;
        // 全IC情報を保持するオブジェクト
        private IEnumerable<int> _allIcListInSystem;

        // 無効文字
        public static readonly string DISABLED_DISP_STRING = CommunicationEngine.Mnet.yu.drf();
        public static readonly string ERROR_DISP_STRING = "";

        /// <summary>
        /// SV配下に無いことを示すアドレス
        /// </summary>
        public const int NOTEXIST_SV_ADDRESS = -1;

        /// <summary>
        /// メインインスタンス
        /// </summary>
        private MainteToolNetLibrary _lib;

        /// <summary>
        /// シャットオフバルブ ユニットキットシートに表示する通信結果
        /// </summary>
        private static Dictionary<UnitExtendedSVDataSV.SvStatusList, string> _svKitDispStatusDict = new Dictionary<UnitExtendedSVDataSV.SvStatusList, string>()
        {
            {UnitExtendedSVDataSV.SvStatusList.Normal, Resources.ShutOffValveTool_SvStatus_Normal},
            {UnitExtendedSVDataSV.SvStatusList.CircuitInspect, Resources.ShutOffValveTool_SvStatus_CircuitInspect},
            {UnitExtendedSVDataSV.SvStatusList.Initial, Resources.ShutOffValveTool_SvStatus_Initial},
            {UnitExtendedSVDataSV.SvStatusList.ComError, Resources.ShutOffValveTool_SvStatus_ComError},
            {UnitExtendedSVDataSV.SvStatusList.Leak, Resources.ShutOffValveTool_SvStatus_Leak},
            {UnitExtendedSVDataSV.SvStatusList.PowerOutage, Resources.ShutOffValveTool_SvStatus_PowerOutage},
            {UnitExtendedSVDataSV.SvStatusList.None, ShutOffValveData.DISABLED_DISP_STRING},
            {UnitExtendedSVDataSV.SvStatusList.NotTarget, ShutOffValveData.DISABLED_DISP_STRING},
        };

        /// <summary>
        /// シャットオフバルブ ドット図に表示するインターロック状態
        /// </summary>
        private static Dictionary<InterlockInfoModel.InterLockStatusList, string> _interLockDispStatusDict = new Dictionary<InterlockInfoModel.InterLockStatusList, string>()
        {
            {InterlockInfoModel.InterLockStatusList.UnSupported, Resources.ShutOffValveTool_InterLockStatus_UnSupported},
            {InterlockInfoModel.InterLockStatusList.NotConfirmed, Resources.ShutOffValveTool_InterLockStatus_NotConfirmed},
            {InterlockInfoModel.InterLockStatusList.Approval, Resources.ShutOffValveTool_InterLockStatus_Approval},
            {InterlockInfoModel.InterLockStatusList.UnApproval, Resources.ShutOffValveTool_InterLockStatus_UnApproval},
            {InterlockInfoModel.InterLockStatusList.None, ShutOffValveData.DISABLED_DISP_STRING},
        };

        /// <summary>
        /// シャットオフバルブ ドット図に表示するセンサ情報
        /// </summary>
        private static Dictionary<UnitExtendedSVDataBase.SensorStatusList, string> _sensorDispStatusDict = new Dictionary<UnitExtendedSVDataBase.SensorStatusList, string>()
        {
            {UnitExtendedSVDataBase.SensorStatusList.Initial, Resources.ShutOffValveTool_SensorStatus_Initial},
            {UnitExtendedSVDataBase.SensorStatusList.Normal, Resources.ShutOffValveTool_SensorStatus_Normal},
            {UnitExtendedSVDataBase.SensorStatusList.Initial_Manage, Resources.ShutOffValveTool_SensorStatus_Initial},
            {UnitExtendedSVDataBase.SensorStatusList.Normal_Manage, Resources.ShutOffValveTool_SensorStatus_Normal},
            {UnitExtendedSVDataBase.SensorStatusList.CircuitInspect, Resources.ShutOffValveTool_SensorStatus_CircuitInspect},
            {UnitExtendedSVDataBase.SensorStatusList.Miswiring, Resources.ShutOffValveTool_SensorStatus_Miswiring},
            {UnitExtendedSVDataBase.SensorStatusList.Leak, Resources.ShutOffValveTool_SensorStatus_Leak},
            {UnitExtendedSVDataBase.SensorStatusList.Pairing, Resources.ShutOffValveTool_SensorStatus_Pairing},
            {UnitExtendedSVDataBase.SensorStatusList.SensorFailure, Resources.ShutOffValveTool_SensorStatus_SensorFailure},
            {UnitExtendedSVDataBase.SensorStatusList.Indeterminate, Resources.ShutOffValveTool_SensorStatus_Indeterminate},
            {UnitExtendedSVDataBase.SensorStatusList.LifeSpan1, Resources.ShutOffValveTool_SensorStatus_LifeSpan1},
            {UnitExtendedSVDataBase.SensorStatusList.LifeSpan2, Resources.ShutOffValveTool_SensorStatus_LifeSpan2},
            {UnitExtendedSVDataBase.SensorStatusList.SWForgotSet, Resources.ShutOffValveTool_SensorStatus_SWForgotSet},
            {UnitExtendedSVDataBase.SensorStatusList.ComError, Resources.ShutOffValveTool_SensorStatus_ComError},
            {UnitExtendedSVDataBase.SensorStatusList.ConnectFailure, Resources.ShutOffValveTool_SensorStatus_ConnectFailure},
            {UnitExtendedSVDataBase.SensorStatusList.None, ShutOffValveData.DISABLED_DISP_STRING},
        };

        /// <summary>
        /// ユニットキット表示用のKitInfoクラス
        /// </summary>
        public class ShutOffValveKitInfo
        {
            /// <summary>
            /// This is the SV address. MonitorLevData, ReMonitorLevState, SendSettingLev and
            /// WriteDeviceInfo use it with First to find this row, and CsvOutPut uses it to match
            /// SensorInfo rows to this kit.
            /// </summary>
            public int Address { get; set; }
            public string Attribute { get; set; }
            public string TypeName { get; set; }
            public string SerialNo { get; set; }
            /// <summary>
            /// Stays at the disabled string for BC/BS kits, because GetConnectInfo fills it only
            /// for kits that are not BC/BS.
            /// </summary>
            public string SvStatus { get; set; }
            /// <summary>
            /// GetConnectInfo sets this only when the SV has a non-null IsAllApproval and the UI is
            /// not in English. In every other case it keeps the constructor default.
            /// </summary>
            public string InterLockStatus { get; set; }

            /// <summary>
            /// AlarmExistList is the merged per-alarm presence list built by SwitchFreonGasAlarm.
            /// It stays null until then, and null is what makes FreonGasAlarmNum show the disabled
            /// string and IsFreonGasAlarm report false.
            /// </summary>
            public List<bool> AlarmExistList { get; set; } = null;      // フロンガスアラーム存在あり
            public List<bool> SensorAlarmExistList { get; set; } = null;  // センサ-アラーム存在あり
            public List<bool> AlarmKitExistList { get; set; } = null;   // アラームキット存在あり
            /// <summary>
            /// フロンガスアラーム数
            /// </summary>
            public string FreonGasAlarmNum
            {
                get
                {
                    // A kit with no merged list shows the disabled string instead of a count, so
                    // that "none known" stays distinct from "0".
                    string retStr = ShutOffValveData.DISABLED_DISP_STRING;
                    if (AlarmExistList != null)
                    {
                        // Counts the true entries. For example, [true, false, true] gives "2".
                        retStr = AlarmExistList.Count(x => x).ToString();
                    }
                    return retStr;
                }
            }

            /// <summary>
            /// This is a display string and not a number. It keeps the disabled string unless
            /// GetConnectInfo had a reference-sensor count for the SV, and IsRefSensor parses it
            /// back.
            /// </summary>
            public string RefSensorNum { get; set; }

            /// <summary>
            /// フロンガスアラームあり
            /// </summary>
            public bool IsFreonGasAlarm
            {
                get
                {
                    var list = AlarmExistList;
                    // A null merged list means no freon gas alarm is reported, which matches the
                    // disabled count in FreonGasAlarmNum.
                    if (list == null) return false;
                    return list.Any(x => x);
                }
            }

            public bool IsRefSensor
            {
                get
                {
                    int ret;
                    // Parsing fails on the disabled-string default, so that case counts as no
                    // sensor. "0" is also false, and "3" is true.
                    return int.TryParse(RefSensorNum, out ret) && ret > 0;
                }
            }

            public bool IsBcBs
            {
                get
                {
                    // Compares the display attribute text with the enum names of BCU_SUB and BS,
                    // so this depends on AttributeName using those exact spellings.
                    return Attribute.Equals(WeekConditionData.SubjectUnitAttribute.BCU_SUB.ToString()) ||
                        Attribute.Equals(WeekConditionData.SubjectUnitAttribute.BS.ToString());
                }
            }

            /// <summary>
            /// addLevInfo clears and rebuilds this list. It holds one row per valve, or one
            /// placeholder row for a non-BC/BS kit that has no valves.
            /// </summary>
            public List<LevInfo> LevinfoList { get; set; } = new List<LevInfo>();

            public ShutOffValveKitInfo()
            {
                Address = 0;
                Attribute = ShutOffValveData.DISABLED_DISP_STRING;
                TypeName = ShutOffValveData.DISABLED_DISP_STRING;
                SerialNo = ShutOffValveData.DISABLED_DISP_STRING;
                SvStatus = ShutOffValveData.DISABLED_DISP_STRING;
                InterLockStatus = ShutOffValveData.DISABLED_DISP_STRING;
                AlarmExistList = null;
                // The two source lists start empty while the merged list starts null.
                // SwitchFreonGasAlarm later replaces all three with copies from the SV data.
                SensorAlarmExistList = new List<bool>();
                AlarmKitExistList = new List<bool>();
                RefSensorNum = ShutOffValveData.DISABLED_DISP_STRING;
            }
        }

        /// <summary>
        /// 弁情報（BCU弁）クラス
        /// </summary>
        public class LevInfo
        {
            /// <summary>
            /// LevInfo is one valve row of a kit. Address is the owning kit's SV address, and it is
            /// fixed at construction.
            /// </summary>
            public int Address { get; private set; }
            /// <summary>
            /// monitorLevOpenLevel only sets this to true. A fresh row, built by addLevInfo, is the
            /// only thing that clears it again.
            /// </summary>
            public bool IsComError { get; set; }
            /// <summary>
            /// Selects how LevNo is read. BranchNo and ValveNo return 0 unless this is true.
            /// </summary>
            public bool IsBcBs { get; set; }

            public int BranchNo
            {
                get
                {
                    int retInt = 0;
                    // Only BC/BS valve numbers carry a branch part, and a LevNo shorter than two
                    // characters has nothing after its first character to parse.
                    if (IsBcBs && LevNo.Length >= 2)
                    {
                        // Drops the first character and parses the rest as a decimal number; for
                        // example, a LevNo "a12" gives branch 12. TryParse writes 0 on failure, so
                        // a non-numeric tail also yields 0. monitorLevOpenLevel compares this with
                        // the branch numbers that reported errors.
                        int.TryParse(LevNo.Substring(1, LevNo.Length - 1), out retInt);
                    }
                    return retInt;
                }
            }
            public int ValveNo
            {
                get
                {
                    int retInt = 0;
                    if (IsBcBs)
                    {
                        // The mapping is delegated to UnitExtendedSVDataSV. monitorLevOpenLevel
                        // goes the other way, from valve numbers 32 to 79 to LevNo strings, using
                        // ConvValveNoToLevNo.
                        retInt = UnitExtendedSVDataSV.ConvLevNoToValveNo(LevNo);
                    }
                    return retInt;
                }
            }
            /// <summary>
            /// Only the three-argument constructor sets this. The placeholder row built by the
            /// two-argument constructor keeps the disabled string, which never matches a
            /// LevInfoDict key, so the monitors never fill that row.
            /// </summary>
            public string LevNo { get; private set; } = ShutOffValveData.DISABLED_DISP_STRING;
            /// <summary>
            /// monitorLevOpenLevel fills this with the numeric open level when the device reports
            /// one; otherwise it keeps the disabled string.
            /// </summary>
            public string LevOpen { get; set; } = ShutOffValveData.DISABLED_DISP_STRING;
            /// <summary>
            /// For non-BC/BS kits monitorLevState fills this. For BC/BS kits monitorLevOpenLevel
            /// fills it from the same state value.
            /// </summary>
            public string LevFix { get; set; } = ShutOffValveData.DISABLED_DISP_STRING;

            /// <summary>
            /// The placeholder form, used by addLevInfo when a non-BC/BS kit reports no valves.
            /// </summary>
            public LevInfo(int adr, bool isBcBs)
            {
                Address = adr;
                IsBcBs = isBcBs;
            }

            /// <summary>
            /// Chains to the two-argument constructor first, then records the LevInfoDict key that
            /// the monitors later use to find this row.
            /// </summary>
            public LevInfo(int adr, bool isBcBs, string no) : this(adr, isBcBs)
            {
                LevNo = no;
            }
        }

        /// <summary>
        /// IC情報クラス
        /// </summary>
        public class IcInfo
        {
            public string Address { get; set; }
            /// <summary>
            /// Keeps the numeric address for MonitorIcData, while Address holds the plain decimal
            /// text shown in the grid.
            /// </summary>
            public int AddressInt { get; set; }
            /// <summary>
            /// Both temperatures stay at the disabled string until addRefriInfo reads both the
            /// gas-side and the liquid-side value successfully.
            /// </summary>
            public string RefrigerantTempGas { get; set; } = ShutOffValveData.DISABLED_DISP_STRING;
            public string RefrigerantTempLiquid { get; set; } = ShutOffValveData.DISABLED_DISP_STRING;

            public IcInfo(int adr)
            {
                AddressInt = adr;
                Address = adr.ToString();
            }
        }

        /// <summary>
        /// センサ情報表示用クラス
        /// </summary>
        public class SensorInfo
        {
            /// <summary>
            /// This is the SV address the row belongs to, or -1 for ICs outside any SV. CsvOutPut
            /// groups rows by this value and by No.
            /// </summary>
            public int Address { get; set; }
            public string SensorKind { get; set; }
            /// <summary>
            /// This is the alarm letter A to H for sensor-alarm rows, or the formatted IC address
            /// for leak-sensor rows. Rows that share a No are written on one CSV line.
            /// </summary>
            public string No { get; set; }
            public string Info { get; set; }
            public string Status { get; set; }

            /// <summary>
            /// Every text field starts at the disabled string, so the placeholder rows made by
            /// GetConnectInfo display as blank entries unless they are overwritten.
            /// </summary>
            public SensorInfo()
            {
                Address = 0;
                SensorKind = ShutOffValveData.DISABLED_DISP_STRING;
                No = ShutOffValveData.DISABLED_DISP_STRING;
                Info = ShutOffValveData.DISABLED_DISP_STRING;
                Status = ShutOffValveData.DISABLED_DISP_STRING;
            }
        }

        /// <summary>
        /// インターロック情報クラス
        /// </summary>
        public class InterlockInfo
        {
            /// <summary>
            /// _svAdr stays -1 when the IC is not under any SV. DispSvAddress and CsvOutPut turn -1
            /// into the invalid text.
            /// </summary>
            private int _icAdr = 0;
            private int _svAdr = 0;
            private string _serialNo = ShutOffValveData.DISABLED_DISP_STRING;

            public int IcAddress { get { return _icAdr; } }
            /// <summary>
            /// Formats the IC address with the format string that yu.duf() supplies, the same
            /// format used for leak-sensor row numbers.
            /// </summary>
            public string DispIcAddress { get { return _icAdr.ToString(CommunicationEngine.Mnet.yu.duf()); } }
            public string SerialNo { get { return _serialNo; } }
            public string InterlockStatus { get; set; }
            public string OutdoorSv { get; set; }
            public string BcSv { get; set; }
            public string SvKit { get; set; }
            public int SvAddress { get { return _svAdr; } }
            /// <summary>
            /// -1, the value of NOTEXIST_SV_ADDRESS, shows as the invalid resource text instead of
            /// a number.
            /// </summary>
            public string DispSvAddress { get { return _svAdr == -1 ? Resources.ShutOffValveTool_Invalid : _svAdr.ToString(CommunicationEngine.Mnet.yu.duf()); } }
            public string RefSensor { get; set; }
            public string RcAlarm { get; set; }
            /// <summary>
            /// InitData fills this with eight disabled placeholders. GetInterlockInfo may replace
            /// it with however many entries GetFreonGasAlarm returns.
            /// </summary>
            public List<string> FreonGasAlarm { get; set; }

            /// <summary>
            /// Both permission flags are set only by GetInterlockInfo and SetInterlockInfo, for ICs
            /// that are interlock targets.
            /// </summary>
            public bool CanApproval { get; set; }
            public bool CanInitial { get; set; }
            /// <summary>
            /// Set when the IC reports its interlock status as UnSupported.
            /// </summary>
            public bool IsErrorRes { get; set; }
            /// <summary>
            /// SetInterlockInfo clears both bad-answer flags before each write. IsBadAns80 marks
            /// the NG_BadAnswer80 reply separately from the other bad answers.
            /// </summary>
            public bool IsBadAns { get; set; }
            public bool IsBadAns80 { get; set; }

            /// <summary>
            /// svAdr defaults to -1 for ICs that are not under an SV, which is how
            /// GetAllInterlockInfo registers them.
            /// </summary>
            public InterlockInfo(MainteToolNetLibrary lib, int icAdr, int svAdr = -1)
            {
                this._icAdr = icAdr;
                this._svAdr = svAdr;
                // The unit's serial number is the starting value. A unit that cannot take serial
                // writes shows the text from yu.frg(), and a unit whose serial was never written
                // shows the invalid text.
                this._serialNo = lib.UnitAttributeInfo[icAdr].SerialNumber;
                // 号機情報が書込み非対応か
                if (lib.UnitAttributeInfo[icAdr].WriteResponseSts_SerialNumber == UnitIdFunc_WriteResponseSts.NotAvailable)
                {
                    this._serialNo = CommunicationEngine.Mnet.yu.frg();
                }
                // 号機情報未設定か
                else if (lib.UnitAttributeInfo[icAdr].WriteSts_SerialNumber == UnitIdFunc_WriteSts.No)
                {
                    this._serialNo = Resources.ShutOffValveTool_Invalid;
                }
                // The display fields are reset last, so a new row starts with the same defaults
                // that GetInterlockInfo restores before each monitor pass.
                InitData();
            }

            /// <summary>
            /// GetInterlockInfo also calls this before it communicates, so a failed monitor leaves
            /// the row showing defaults rather than stale values.
            /// </summary>
            public void InitData()
            {
                InterlockStatus = ShutOffValveData.DISABLED_DISP_STRING;
                OutdoorSv = ShutOffValveData.DISABLED_DISP_STRING;
                BcSv = ShutOffValveData.DISABLED_DISP_STRING;
                SvKit = ShutOffValveData.DISABLED_DISP_STRING;
                RefSensor = ShutOffValveData.DISABLED_DISP_STRING;
                RcAlarm = ShutOffValveData.DISABLED_DISP_STRING;
                FreonGasAlarm = new List<string>();
                // Builds eight entries, one per alarm A to H, which lines up with the eight freon
                // gas alarm columns in the CSV header.
                for (int i = 1; i <= 8; i++)
                {
                    FreonGasAlarm.Add(ShutOffValveData.DISABLED_DISP_STRING);
                }
                CanApproval = false;
                CanInitial = false;
                IsErrorRes = false;
                IsBadAns = false;
                IsBadAns80 = false;
            }
        }

        /// <summary>
        /// SvKit機器情報表示用クラス
        /// </summary>
        public class SvKitDeviceInfo
        {
            public int Address { get; set; }
            public string Attribute { get; set; }
            public string TypeName { get; set; }
            public string SerialNo { get; set; }
            public bool CanWrite { get; set; }
            public bool IsComError { get; set; }

            /// <summary>
            /// Unlike the other display classes, the text fields start empty and not at the
            /// disabled string. GetSvDeviceInfo then fills them and leaves type or serial empty
            /// when they may not be shown.
            /// </summary>
            public SvKitDeviceInfo(int svAdr)
            {
                Address = svAdr;
                Attribute = "";
                TypeName = "";
                SerialNo = "";
                CanWrite = false;
                IsComError = false;
            }
        }

        /// <summary>
        /// 設定状態
        /// </summary>
        public enum eDataSettingStatus
        {
            /// <summary>
            /// MonitorPairingData copies this into a PairingInfo from the analyzer result.
            /// </summary>
            DefaultData = 0,    // デフォルトデータ
            WriteData,          // 書込みデータ
            None                // なし
        }

        /// <summary>
        /// 機器側ペアリング情報設定開始終了
        /// </summary>
        public enum eDevicePairingSequence
        {
            /// <summary>
            /// This is passed to the command generator in GasAlarmPairingFromDevice to open or
            /// close a pairing session started from the device.
            /// </summary>
            Start = 0,  // 開始
            End,        // 終了
        }

        /// <summary>
        /// ペアリング設定
        /// </summary>
        public enum ePairingSettingType
        {
            /// <summary>
            /// This is passed to the command generator in GasAlarmPairingSetting to choose between
            /// writing pairings and clearing them.
            /// </summary>
            Setting = 0,    // ペアリング情報設定
            Initialize,        // ペアリング初期化
        }

        /// <summary>
        /// ペアリング情報表示用クラス
        /// </summary>
        public class PairingInfo
        {
            /// <summary>
            /// This is one row per IC/SV pair. GetAllPairingInfo creates rows only for ICs that are
            /// under an SV.
            /// </summary>
            private int _icAdr = 0;
            private int _svAdr = 0;
            private string _serialNo = ShutOffValveData.DISABLED_DISP_STRING;
            public int IcAddress { get { return _icAdr; } }
            public string DispIcAddress { get { return _icAdr.ToString(CommunicationEngine.Mnet.yu.duf()); } }
            public string SerialNo { get { return _serialNo; } }
            public int SvAddress { get { return _svAdr; } }
            public string DispSvAddress { get { return _svAdr.ToString(CommunicationEngine.Mnet.yu.duf()); } }
            public List<string> FreonGasAlarms { get; set; }
            /// <summary>
            /// Not set by the constructor or InitData, so it stays null until a caller assigns it.
            /// </summary>
            public bool[] PairedAlarms { get; set; }
            public bool IsComError { get; set; }
            public eDataSettingStatus DataSettingStatus { get; set; }

            /// <summary>
            /// Resolves the serial text by the same three-way rule as InterlockInfo.
            /// </summary>
            public PairingInfo(MainteToolNetLibrary lib, int icAdr, int svAdr)
            {
                this._icAdr = icAdr;
                this._svAdr = svAdr;
                this._serialNo = lib.UnitAttributeInfo[icAdr].SerialNumber;
                // 号機情報が書込み非対応か
                if (lib.UnitAttributeInfo[icAdr].WriteResponseSts_SerialNumber == UnitIdFunc_WriteResponseSts.NotAvailable)
                {
                    this._serialNo = CommunicationEngine.Mnet.yu.frg();
                }
                // 号機情報未設定か
                else if (lib.UnitAttributeInfo[icAdr].WriteSts_SerialNumber == UnitIdFunc_WriteSts.No)
                {
                    this._serialNo = Resources.ShutOffValveTool_Invalid;
                }
                InitData();
            }

            public void InitData()
            {
                // Fills the eight alarm labels by adding 0 to 7 to character code 65, which gives
                // "A" to "H".
                this.FreonGasAlarms = new List<string>();
                // フロンガスアラーム（A~H）
                for (var i = 0; i < 8; i++)
                {
                    FreonGasAlarms.Add(((char)(65 + i)).ToString());
                }
                IsComError = false;
            }
        }

        /// <summary>
        /// 弁開閉設定状態
        /// </summary>
        public enum LevCtrlStateList
        {
            /// <summary>
            /// SendSettingLev passes these values to SetSvLevLevel as a raw int. OpenFix is the
            /// only state that also gets a non-zero open time (6000).
            /// </summary>
            Close = 0x01,
            OpenFix = 0x18,
            Release = 0x80,
        }

        /// <summary>
        /// 点検結果
        /// </summary>
        public enum InspectResultList
        {
            /// <summary>
            /// InspectInit, InspectStart and InspectEnd return these values. None is also the "no
            /// result yet" marker that keeps InspectStart polling.
            /// </summary>
            OK = 0,             // OK
            ComError_Init,      // 通信異常(点検準備)
            ComError_Start,     // 通信異常(点検開始)
            ComError_End,       // 通信異常(点検終了)
            InvalidResponse,    // 不正応答
            NoInterlockTarget,  // インターロック対象外
            NoRefSensor,        // リークセンサ無し
            ExistNotTarget,     // インターロック対象外IC有り
            Unapproved,         // 承認していない
            IcError,            // IC異常
            InspectNotComp,     // 完了応答なし
            InspectError,       // 点検異常
            InspectEnd,         // 点検中断
            Cancel,             // キャンセル
            NoInspectTarget,    // 回路点検対象無し
            None,
        }

        /// <summary>
        /// 機器情報処理結果
        /// </summary>
        public enum DeviceInfoProcStatus
        {
            /// <summary>
            /// WriteDeviceInfo casts the raw int from the SV write straight to this enum, so the
            /// order here has to match what that call returns.
            /// </summary>
            OK = 0,     // 正常終了
            Writing,    // 書込み中
            WriteFailure, //書込み失敗
            CommError,  // 通信異常
            Write_UnSupported, // 機能未対応
            Monitor_UnSupported, // 機能未対応
        }

        /// <summary>
        /// These are the abnormality codes treated as coming from circuit inspection. InspectInit
        /// and InspectEnd switch the ICs that report one of them on and then off again, while any
        /// other code counts as an IC error.
        /// </summary>
        private IEnumerable<string> circuitInspectErrorCode = new List<string>()
        {
            CommunicationEngine.Mnet.yu.gul(),
            CommunicationEngine.Mnet.yu.gum(),
            CommunicationEngine.Mnet.yu.gun()
        };

        // 点検中SV
        private int _targetInspectAdr;
        // 点検進行状況
        private int _inspectMonRet;
        // 点検結果
        private InspectResultList _inspectResult;
        // 点検中断フラグ
        private bool _isInspectCancel;
        // 点検停止制御オブジェクト
        private ManualResetEvent _inspectWaitEvt = new ManualResetEvent(false);
        // 点検中断制御オブジェクト
        private ManualResetEvent _inspectCancelWaitEvt = new ManualResetEvent(false);
        // 定期監視制御オブジェクト 
        private ManualResetEvent _inspectMonitorWaitEvt = new ManualResetEvent(false);

        /// <summary>
        /// 点検進行状況取得タイマー
        /// </summary>
        private System.Timers.Timer _intervalTimer;
        /// <summary>
        /// 点検タイムアウトタイマー
        /// </summary>
        private System.Timers.Timer _timeoutTimer;

        /// <summary>
        /// 点検進行状況取得タイマー値
        /// </summary>
        private readonly int INTERVAL_TIMER_VALUE = 10 * 1000;
        /// <summary>
        /// 点検タイムアウトタイマー値
        /// </summary>
        private readonly int TIMEOUT_TIMER_VALUE = 35 * 60 * 1000;

        /// <summary>
        /// BC BSキット点検開始後統合送信時間
        /// </summary>
        private readonly int BCBS_WAIT_TIME = 7  * 1000;

        /// <summary>
        /// InspectInit fills this with the target ICs that are not approved and clears it at the
        /// start of each run.
        /// </summary>
        private List<int> _unapprovedList = new List<int>();
        /// <summary>
        /// This is the address behind the most recent InvalidResponse from InspectInit. Nothing
        /// resets it, so it keeps its last value between runs.
        /// </summary>
        private int _invalidResAdr = 0;
        /// <summary>
        /// InspectInit and InspectEnd clear this before each abnormality scan. InspectInit keeps
        /// only the first bad code it finds, while InspectEnd records every IC with a
        /// non-inspection code.
        /// </summary>
        private Dictionary<int, string> _icErrorDict = new Dictionary<int, string>();

        /// <summary>
        /// 表示アドレス(String型)
        /// </summary>
        public string DispAddress
        {
            get
            {
                // Negative means GetConnectInfo has not recorded an address. Otherwise the address
                // is formatted with the string from yu.frg().
                if (_address < 0) return DISABLED_DISP_STRING;
                return _address.ToString(CommunicationEngine.Mnet.yu.frg());
            }
        }

        /// <summary>
        /// 表示名称
        /// </summary>
        public string DispAttribute
        {
            get
            {
                // An attribute that is null or empty shows as the disabled string.
                if (string.IsNullOrEmpty(_attribute)) return DISABLED_DISP_STRING;
                return _attribute;
            }
        }

        /// <summary>
        /// ShutOffValveKitInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<ShutOffValveKitInfo> ShutOffValveKitInfoList { get { return this._shutOffValveKitInfoList; } }

        /// <summary>
        /// IcInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<IcInfo> ICInfoList { get { return this._icInfoList; } }

        /// <summary>
        /// SensorInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<SensorInfo> SensorInfoList { get { return this._sensorInfoList; } }

        /// <summary>
        /// InterlockInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<InterlockInfo> InterlockInfoList { get { return this._interlockInfoList; } }

        /// <summary>
        /// SvKitDeviceInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<SvKitDeviceInfo> SvKitDeviceInfoList { get { return this._svKitDeviceInfoList; } }

        /// <summary>
        /// システム接続DISP情報を取得する
        /// </summary>
        public SystemDiagramDispModel SystemDiagramModel { get { return this._systemDiagramModel; } }

        /// <summary>
        /// PairingInfoのIEnumerableクラスを取得する
        /// </summary>
        public IEnumerable<PairingInfo> PairingInfoList { get { return this._pairingInfoList; } }

        /// <summary>
        /// SVアドレス一覧
        /// </summary>
        public IEnumerable<int> SvAdrList { get { return this._svAdrDict.Keys; } }

        /// <summary>
        /// 未承認IC情報
        /// </summary>
        public IEnumerable<int> UnapprovedList { get { return this._unapprovedList; } }

        /// <summary>
        /// 不正応答アドレス情報
        /// </summary>
        public int InvalidResAdr { get { return this._invalidResAdr; } }

        /// <summary>
        /// IC監視エラー情報
        /// </summary>
        public Dictionary<int, string> IcErrorDict { get { return this._icErrorDict; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lib">メインインスタンス</param>
        public ShutOffValveData(MainteToolNetLibrary lib)
        {
            // The SV map and the IC list start empty, so the interlock and pairing loops do
            // nothing until GetConnectInfo has filled them.
            this._lib = lib;
            this._address = -1;
            this._attribute = "";
            this._shutOffValveKitInfoList = new List<ShutOffValveKitInfo>();
            this._icInfoList = new List<IcInfo>();
            this._sensorInfoList = new List<SensorInfo>();
            this._interlockInfoList = new List<InterlockInfo>();
            // _pairingInfoList is not created here, so PairingInfoList returns null until
            // GetAllPairingInfo runs. _systemDiagramModel stays null until GetConnectInfo reaches
            // its end.
            this._svKitDeviceInfoList = new List<SvKitDeviceInfo>();
            this._systemDiagramModel = null;
            this._svAdrDict = new SortedDictionary<int, List<int>>();
            this._allIcListInSystem = new List<int>();
        }

        /// <summary>
        /// 接続状態情報取得処理
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="isEnglish"></param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetConnectInfo(int adr, bool isEnglish, out bool isOc, out bool isTarget, out bool isResError, out bool isExistValve, out bool isCirsuitInspectIC, out bool isInterlockInspectIC)
        {
            // The out flags are cleared first so every early return reports false. Only the
            // connection lists and the SV map are cleared here; the interlock, device-info and
            // pairing lists keep their contents until their own methods rebuild them.
            isOc = false;
            isTarget = false;
            isResError = false;
            isExistValve = false;
            isCirsuitInspectIC = false;
            isInterlockInspectIC = false;
            this._shutOffValveKitInfoList.Clear();
            this._icInfoList.Clear();
            this._sensorInfoList.Clear();
            this._systemDiagramModel = null;
            this._svAdrDict.Clear();

            // OC監視
            UnitExtendedSVDataOC unitOc = new UnitExtendedSVDataOC(_lib);
            // The OC is queried before anything else, and its SV map and IC list drive the rest of
            // this method.
            bool result = unitOc.IndividualMonitor(adr);

            // Address and attribute are recorded even when the OC monitor failed, so DispAddress
            // and DispAttribute still name the unit after a false return.
            _address = adr;
            _attribute = _lib.UnitAttributeInfo[adr].AttributeName;
            // isOc comes from the stored attribute code and not from the monitor reply.
            isOc = _lib.UnitAttributeInfo[adr].AttributeCode == WeekConditionData.UnitAttribute.OC.Int();
            if (!result) return false;

            // isTarget is taken only after a successful monitor, so a failed monitor returns false
            // with isTarget still false.
            isTarget = unitOc.IsCompInterlock;
            // A non-OC unit, or an OC that is not interlock-capable, returns true with empty
            // lists. _svAdrDict then stays empty and SystemDiagramModel stays null.
            if (!isOc || !isTarget) return true;

            // Stores the OC data on the unit so that other code reading UnitAttributeInfo can
            // reach it.
            _lib.UnitAttributeInfo[adr].ExtendedData = unitOc;

            // From here on, the SV map and the IC list come from the OC reply and are shared with
            // every later method of this class.
            _svAdrDict = unitOc.SvAdrList;
            _allIcListInSystem = unitOc.AllIcAdrList;

            int bcAdr = 0;
            List<int> bsList = new List<int>();
            // システム内にBCユニットがあれば、使用するBCアドレスを取得する
            if (unitOc.SvAdrList.Any(x => _lib.UnitAttributeInfo[x.Key].AttributeCode == WeekConditionData.UnitAttribute.BCU.Int()))
            {
                // SvAdrList is a sorted dictionary, so this takes the BCU with the lowest address.
                // The BS list is also in ascending address order, and that order sets BcBsNo
                // below.
                bcAdr = unitOc.SvAdrList.Keys.First(x => _lib.UnitAttributeInfo[x].AttributeCode == WeekConditionData.UnitAttribute.BCU.Int());
                // システム内のBSユニットのアドレスを取得する
                bsList = unitOc.SvAdrList.Keys.Where(x => _lib.UnitAttributeInfo[x].AttributeCode == WeekConditionData.UnitAttribute.BS.Int()).ToList();
            }

            // SV情報を取得する
            foreach (var svKeyPair in unitOc.SvAdrList)
            {
                // SVインスタンスを作成
                var sv = new UnitExtendedSVDataSV(_lib);
                // Each SV gets a new data object in ExtendedData, which replaces anything from a
                // previous call. Later methods cast that object back to UnitExtendedSVDataSV.
                _lib.UnitAttributeInfo[svKeyPair.Key].ExtendedData = sv;
                sv.IsBcBs = (_lib.UnitAttributeInfo[svKeyPair.Key].AttributeCode == WeekConditionData.UnitAttribute.BCU.Int() ||
                    _lib.UnitAttributeInfo[svKeyPair.Key].AttributeCode == WeekConditionData.UnitAttribute.BS.Int());
                // An SV with no ICs listed under it is treated as an SV that serves BC/BS. Such
                // SVs get no interlock text and inspect every IC in the system.
                sv.IsSvForBcBs = !svKeyPair.Value.Any();
                // 汎用監視解析【DATA01=0x11】
                if (!sv.IsBcBs)
                {
                    // Non-BC/BS SVs read their status through the general-purpose monitor. A
                    // failure marks the whole call as failed and skips every later check for this
                    // SV.
                    if (!sv.SvGeneralPurposeMonitor(svKeyPair.Key))
                    {
                        result = false;
                        continue;
                    }
                    // SV弁レベル機能
                    if (sv.MonitorLevExist(svKeyPair.Key) != MnetCommandAnalyzerResult.OK)
                    {
                        result = false;
                        continue;
                    }
                    // isExistValve becomes true as soon as any non-BC/BS SV reports at least one
                    // valve.
                    isExistValve |= sv.LevInfoDict.Any();
                }
                else
                {
                    // コントローラ機能監視解析【DATA01=0x41】
                    if (!sv.ControllerFunctionMonitor(svKeyPair.Key))
                    {
                        // BC/BS units use the controller function monitor instead. A failure skips
                        // the rest of this SV in the same way.
                        result = false;
                        continue;
                    }
                    // リークSVではない場合レベル弁情報は見ない

                    if (!sv.IsRefSV) continue;
                    sv.BcAddress = bcAdr;
                    if (!bsList.Contains(svKeyPair.Key))
                    {
                        // A BC unit is number 1. A BS unit takes its position in bsList plus 2, so
                        // with bsList [60, 62] address 60 becomes 2 and 62 becomes 3.
                        sv.BcBsNo = 1;
                    }
                    else
                    {
                        // BSはアドレスリストの順番+2
                        sv.BcBsNo = bsList.IndexOf(svKeyPair.Key) + 2;
                    }
                    // The general monitor for BC/BS goes through the BC address, with the fixed
                    // argument 1 and this unit's BcBsNo.
                    if (!sv.BcGeneralPurposeMonitor(svKeyPair.Key, 1, sv.BcBsNo, bcAdr))
                    {
                        result = false;
                        continue;
                    }
                }

                // 汎用監視のSVStatusが取得出来ない場合
                if (sv.SvStatus == UnitExtendedSVDataSV.SvStatusList.None ||
                    sv.SensorStatus.Any(x => x == UnitExtendedSVDataBase.SensorStatusList.None))
                {
                    // A missing SV status, or any sensor status of None, counts as an invalid
                    // reply. The approval and sensor checks are skipped for that SV, and the call
                    // can still return true.
                    isResError = true;
                    continue;
                }
                // SVStatusが正常であり、IC監視ができる場合
                else if (sv.SvStatus == UnitExtendedSVDataSV.SvStatusList.Normal ||
                    sv.SvStatus == UnitExtendedSVDataSV.SvStatusList.CircuitInspect ||
                    sv.SvStatus == UnitExtendedSVDataSV.SvStatusList.Leak)
                {
                    // Only SVs in Normal, CircuitInspect or Leak state are checked for IC
                    // approval, and only when they are not BC/BS.
                    if (!sv.IsBcBs)
                    {
                        // 設置IC全ての承認状態を取得
                        var binaryApproval = true;
                        var isFoundError = false;
                        // Every IC under the SV gets a fresh IC object in ExtendedData, even after
                        // an unapproved IC is found. ConfirmApproval, however, stops at the first
                        // unapproved IC.
                        foreach (var icAdr in svKeyPair.Value)
                        {
                            var ic = new UnitExtendedSVDataIC(_lib);
                            _lib.UnitAttributeInfo[icAdr].ExtendedData = ic;
                            if (binaryApproval)
                            {
                                // A communication failure on any IC stops the loop. The SV is then
                                // marked failed without setting IsAllApproval.
                                if (!ic.ConfirmApproval(icAdr))
                                {
                                    isFoundError = true;
                                    break;
                                }
                                // 全承認か
                                binaryApproval = ic.IsApproval;
                            }
                        }
                        if (isFoundError)
                        {
                            result = false;
                            continue;
                        }

                        // 1つでも未承認のICがあれば残りのICは確認しない
                        if (!binaryApproval)
                        {
                            // One unapproved IC is enough to show the SV as unapproved. The
                            // interlock monitor and the sensor count are then skipped.
                            sv.IsAllApproval = false;
                        }
                        else
                        {
                            // SVインターロック状態 監視処理実行
                            if (!sv.InterlockMonitor(svKeyPair.Key))
                            {
                                // The reference-sensor count below depends on sv.IsAllApproval as
                                // it stands after this monitor call.
                                result = false;
                                continue;
                            }
                            // リークセンサの存在確認
                            if (sv.IsAllApproval == true || sv.IsSvForBcBs)
                            {
                                // Counts the ICs under this SV that have a reference leak sensor.
                                // For example, three ICs of which two have a sensor give 2.
                                int refSensorNum = 0;
                                isFoundError = false;
                                foreach (var icAdr in svKeyPair.Value)
                                {
                                    var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;
                                    if (!ic.GetExistRefSensor(icAdr))
                                    {
                                        isFoundError = true;
                                        break;
                                    }
                                    // リークセンサを設置しているIC数をカウント
                                    if (ic.IsExistRefSensor) refSensorNum++;
                                }
                                // IsRefSensor is set from the partial count even if the loop
                                // stopped early. RefSensorNum, however, is stored only after the
                                // count finished without error.
                                sv.IsRefSensor = refSensorNum > 0;
                                if (isFoundError)
                                {
                                    result = false;
                                    continue;
                                }
                                sv.RefSensorNum = refSensorNum;
                            }
                        }
                    }
                }
            }

            // Collects the ICs that appear under no SV into one group keyed -1, so the display
            // loop below treats them like a pseudo-SV with no kit row. The group is created when
            // the first such IC is found.
            var fixcIcList = new Dictionary<int, List<int>>();
            foreach (var icAdr in unitOc.AllIcAdrList)
            {
                if (!_svAdrDict.Any(x => x.Value.Contains(icAdr)))
                {
                    if (!fixcIcList.Any()) fixcIcList.Add(-1, new List<int>());
                    fixcIcList[-1].Add(icAdr);
                }
            }

            // The real SVs are processed in ascending address order, then the -1 group. For -1, sv
            // stays null and no kit row is added.
            foreach (var svAdr in unitOc.SvAdrList.Concat(fixcIcList))
            {
                UnitExtendedSVDataSV sv = null;
                if (svAdr.Key != -1)
                {
                    //表示情報に設定
                    sv = (UnitExtendedSVDataSV)_lib.UnitAttributeInfo[svAdr.Key].ExtendedData;
                    // A BC/BS unit that is not a reference SV adds no kit, sensor or IC rows.
                    if (sv.IsBcBs && !sv.IsRefSV) continue;
                    var dispInfo = new ShutOffValveKitInfo();
                    dispInfo.Address = svAdr.Key;
                    dispInfo.Attribute = _lib.UnitAttributeInfo[svAdr.Key].AttributeName;
                    dispInfo.TypeName = _lib.UnitAttributeInfo[svAdr.Key].ProductBrandUnitTypeName;
                    dispInfo.SerialNo = _lib.UnitAttributeInfo[svAdr.Key].SerialNumber;
                    // BC/BS kits keep the disabled SV status text.
                    if (!sv.IsBcBs)
                    {
                        dispInfo.SvStatus = GetSvKitDispStatus(sv.SvStatus);
                    }
                    if (sv.IsSvForBcBs)
                    {
                        // SVs that serve BC/BS have their approval cleared here, on the shared SV
                        // object too, so that no interlock text is shown for them.
                        sv.IsAllApproval = null;
                    }
                    // In English mode the interlock column is left at the disabled string.
                    // CsvOutPut also drops that column in English.
                    if (sv.IsAllApproval != null && !isEnglish)
                    {
                        dispInfo.InterLockStatus = sv.IsAllApproval == true ? Resources.ShutOffValveTool_InterLockStatus_Approval : Resources.ShutOffValveTool_InterLockStatus_UnApproval;
                    }
                    if (sv.SensorAlarmExistList != null || sv.AlarmKitExistList != null)
                    {
                        // Runs when either source list exists, and builds the merged list that
                        // FreonGasAlarmNum and IsFreonGasAlarm read.
                        SwitchFreonGasAlarm(sv, dispInfo);
                    }

                    if (sv.RefSensorNum != null)
                    {
                        // RefSensorNum is stored only after a complete count, so a failed count
                        // leaves the disabled string.
                        dispInfo.RefSensorNum = sv.RefSensorNum.ToString();
                    }
                    this._shutOffValveKitInfoList.Add(dispInfo);
                }

                // 全無効の場合はリークセンサとして表示する
                var icInfoType = sv != null && sv.IsAllDisabled ? Resources.ShutOffValveTool_SensorType_RefSensor : "";

                // SV情報からセンサ情報を設定
                if (sv != null)
                {
                    // Sensor-alarm rows are produced only when the SV reports a freon gas alarm of
                    // either kind.
                    if (sv.IsFreonGasAlarm_SensorAlarm || sv.IsFreonGasAlarm_Alarm)
                    {
                        if (sv.SensorAlarmExistList != null || sv.AlarmKitExistList != null)
                        {
                            // センサ-アラームを設置
                            var sensorAlarms = (sv.SensorAlarmExistList ?? new List<bool>()).ToList();
                            // A missing list counts as empty, so the concatenation below still
                            // works when only one kind is reported.
                            var alarmKits = (sv.AlarmKitExistList ?? new List<bool>()).ToList();
                            var alarmNo = 0;
                            // Walks the sensor-alarm entries first and then the alarm-kit entries,
                            // with one running index across both.
                            foreach (var alarmExist in sensorAlarms.Concat(alarmKits))
                            {
                                // 存在有
                                if (alarmExist == true)
                                {
                                    // The letter index wraps every eight entries. With eight
                                    // sensor entries, the third kit entry has index 10, gets word
                                    // 2 and is shown as "C".
                                    var word = alarmNo % 8;

                                    // センサ-アラーム
                                    var isSensorAlarm = sensorAlarms.Count > 0 &&
                                        alarmNo < sensorAlarms.Count;

                                    var info = new SensorInfo();
                                    info.Address = svAdr.Key;
                                    info.SensorKind = isSensorAlarm ?
                                        Resources.ShutOffValveTool_AlarmType_SensorAlarmKit :
                                        Resources.ShutOffValveTool_AlarmType_AlarmKit;
                                    info.No = ((char)(65 + word)).ToString();
                                    info.Info = Resources.ShutOffValveTool_SensorInfo;
                                    // The status comes from the SV's sensor status at the same
                                    // letter position. If that status list is too short, the row
                                    // keeps the disabled status.
                                    if (sv.SensorStatus.Count > word)
                                    {
                                        info.Status = GetSensorDispStatus(sv.SensorStatus[word]);
                                    }
                                    this._sensorInfoList.Add(info);
                                }
                                // The index advances for absent entries too, so letters follow the
                                // device positions and not the count of alarms present.
                                alarmNo++;
                            }
                        }
                        // This label is used for any placeholder row below. The reference-sensor
                        // label replaces it if the SV also has reference sensors.
                        icInfoType = Resources.ShutOffValveTool_AlarmType_SensorAlarmKit;
                    }
                }

                // リークセンサ
                if (sv == null || sv.IsRefSensor)
                {
                    // Runs for the -1 group and for SVs whose ICs have a reference sensor.
                    foreach (var icAdr in svAdr.Value)
                    {
                        // ICs outside any SV get a fresh default IC object, because the approval
                        // loop only created objects for ICs under an SV.
                        if (sv == null)
                        {
                            // デフォルト値生成
                            _lib.UnitAttributeInfo[icAdr].ExtendedData = new UnitExtendedSVDataIC(_lib);
                        }

                        // リークセンサが設置されているかチェック
                        var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;
                        // A failed sensor query marks the call as failed but does not stop the
                        // loop. The IC object's cached flags are still used below.
                        if (!ic.GetExistRefSensor(icAdr))
                        {
                            result = false;
                        }

                        // インターロック点検対象ICの有無
                        isInterlockInspectIC |= (sv != null || ic.IsInterlockTarget);

                        // リーク点検対象ICの場合はリークセンサとしてセンサ情報を設定
                        if (ic.IsExistRefSensor)
                        {
                            // 回路点検対象ICの有無
                            isCirsuitInspectIC |= (sv != null || ic.IsCirsuitInspectTarget);

                            // リークセンサ情報
                            var leakInfo = new SensorInfo();
                            // Each IC with a sensor produces two rows, leak and lifespan, that
                            // share No = formatted IC address. CsvOutPut relies on these two rows
                            // being adjacent.
                            leakInfo.Address = svAdr.Key;
                            leakInfo.SensorKind = Resources.ShutOffValveTool_SensorType_RefSensor;
                            leakInfo.No = icAdr.ToString(CommunicationEngine.Mnet.yu.duf());
                            leakInfo.Info = Resources.ShutOffValveTool_SensorInfo_Leak;
                            // 寿命情報
                            var lifeInfo = new SensorInfo();
                            lifeInfo.Address = svAdr.Key;
                            lifeInfo.SensorKind = Resources.ShutOffValveTool_SensorType_RefSensor;
                            lifeInfo.No = icAdr.ToString(CommunicationEngine.Mnet.yu.duf());
                            lifeInfo.Info = Resources.ShutOffValveTool_SensorInfo_Lifespan;

                            // センサーの状態情報を取得
                            if (ic.GetSensorStatus(icAdr))
                            {
                                // Both statuses are mapped through the sensor dictionary, and a
                                // None result is reported as an invalid reply.
                                leakInfo.Status = GetSensorDispStatus(ic.LeakStatus);
                                lifeInfo.Status = GetSensorDispStatus(ic.LifespanStatus);
                                if (ic.LeakStatus == UnitExtendedSVDataBase.SensorStatusList.None ||
                                    ic.LifespanStatus == UnitExtendedSVDataBase.SensorStatusList.None)
                                {
                                    // 状態が取得できなければ応答異常扱い
                                    isResError = true;
                                }
                            }
                            else
                            {
                                // If the status read fails, both rows are still added with their
                                // disabled status text.
                                result = false;
                            }
                            this._sensorInfoList.Add(leakInfo);
                            this._sensorInfoList.Add(lifeInfo);
                        }
                    }
                    // Any group that reaches this point is labelled as reference sensor, including
                    // SVs that also have sensor-alarm kits.
                    icInfoType = Resources.ShutOffValveTool_SensorType_RefSensor;
                }

                // センサ情報が無い場合
                if (!_sensorInfoList.Any(info => info.Address == svAdr.Key) && sv != null)
                {
                    // result holds the outcome of every SV processed so far, so an earlier SV's
                    // failure also hides the label of an all-disabled SV here.
                    if (!result)
                    {
                        if (sv.IsAllDisabled)
                        {
                            // 不正応答ならセンサ情報を非表示にする
                            icInfoType = "";
                        }
                    }

                    // フロンガスアラームが存在するかどうか
                    var check = sv.IsFreonGasAlarm_SensorAlarm || sv.IsFreonGasAlarm_Alarm;
                    // The first placeholder row is added even when the label is empty, and it then
                    // shows only disabled text.
                    var firstInfo = new SensorInfo();
                    firstInfo.Address = svAdr.Key;
                    if (!string.IsNullOrEmpty(icInfoType))
                    {
                        firstInfo.SensorKind = icInfoType;
                        // センサを設置しているか
                        firstInfo.Info = check ? Resources.ShutOffValveTool_SensorInfo : Resources.ShutOffValveTool_SensorInfo_Leak;
                    }
                    _sensorInfoList.Add(firstInfo);

                    // 上記条件でfirstInfoが設定されていなかったらセンサ表示しない
                    if (!string.IsNullOrEmpty(icInfoType))
                    {
                        // A second, lifespan placeholder is added for reference-sensor or
                        // all-disabled SVs, which mirrors the leak and lifespan pair of real
                        // sensors.
                        if (sv.IsRefSensor || sv.IsAllDisabled)
                        {
                            // 寿命情報を表示
                            firstInfo = new SensorInfo();
                            firstInfo.Address = svAdr.Key;
                            firstInfo.SensorKind = icInfoType;
                            firstInfo.Info = Resources.ShutOffValveTool_SensorInfo_Lifespan;
                            _sensorInfoList.Add(firstInfo);
                        }
                    }
                }

                // One IcInfo is added per IC in this group, including the ICs outside any SV, so
                // MonitorIcData can reach every one of them.
                foreach (var icAdr in svAdr.Value)
                {
                    _icInfoList.Add(new IcInfo(icAdr));
                }
            }

            // The system diagram is built from the OC even when result is false, so it is
            // available after any run that got past the OC checks.
            var systemDiagram = new SystemDiagram(_lib);
            Units u = new Units(adr, _lib.UnitAttributeInfo[adr].AttributeCode);
            this._systemDiagramModel = systemDiagram.GetSeriesModel(u);
            return result;
        }

        /// <summary>
        /// 回路点検 点検準備
        /// </summary>
        /// <param name="svAdr"></param>
        /// <param name="no"></param>
        /// <param name="isAllStop">点検範囲全停止</param>
        /// <returns></returns>
        public InspectResultList InspectInit(int svAdr, string no, bool isFreonGasAlarm, bool isAllStop)
        {
            // イベント初期化
            _inspectWaitEvt.Set();
            // All three events are set so that no wait left over from a previous run blocks the
            // next InspectStart or InspectEnd. The cancel flag is cleared for the same reason.
            _inspectCancelWaitEvt.Set();
            _inspectMonitorWaitEvt.Set();

            _isInspectCancel = false;

            // SV情報取得
            UnitExtendedSVDataSV sv = null;
            // 点検対象ユニット情報
            List<int> icAdrList = new List<int>();
            // A real SV address inspects the ICs under that SV, or every IC in the system when the
            // SV is BC/BS or serves BC/BS.
            if (svAdr != -1)
            {
                sv = (UnitExtendedSVDataSV)_lib.UnitAttributeInfo[svAdr].ExtendedData;
                // BC/BSまたはBC/BS用SVの場合は全ICを対象とする
                icAdrList.AddRange((sv.IsBcBs || sv.IsSvForBcBs) ? _allIcListInSystem : this._svAdrDict[svAdr]);
            }
            else
            {
                // With svAdr -1, no must be a decimal IC address, and sv stays null. The
                // freon-alarm steps below call sv, so the freon path needs a real SV address.
                icAdrList.Add(int.Parse(no));
            }
            // For a freon alarm this is the alarm index (for example "C" gives 2), not an address.
            // For a leak sensor it is the IC address.
            int icAdr = ConvNoToHyoujiAdr(no, isFreonGasAlarm);

            // The leak-sensor path first checks the target IC itself, in this order:
            // communication, circuit-inspect target, interlock target, then whether the sensor is
            // a reference leak sensor that is present.
            if (!isFreonGasAlarm)
            {
                // リークセンサ有無情報取得
                var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;
                // This needs an IC object already in ExtendedData, as GetConnectInfo leaves one,
                // and it refreshes the IC's sensor flags before they are tested.
                if (!ic.GetExistRefSensor(icAdr))
                {
                    return InspectResultList.ComError_Init;
                }
                if (!ic.IsCirsuitInspectTarget)
                {
                    return InspectResultList.NoInspectTarget;
                }
                if (!ic.IsInterlockTarget)
                {
                    return InspectResultList.NoInterlockTarget;
                }
                if (!ic.IsRefLeakSensor || !ic.IsExistRefSensor)
                {
                    return InspectResultList.NoRefSensor;
                }
            }

            // 点検対象ICの確認
            var checkAry = new List<int>();
            // Each range IC is checked in turn. Approval is gathered for all target ICs so the
            // caller can list every unapproved one.
            _unapprovedList.Clear();
            bool notTarget = false;
            foreach (var adr in icAdrList)
            {
                // ICに対してインターロック対象かどうかを取得する
                var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData;
                if (!ic.GetTargetInterlock(adr))
                {
                    // Failing to read whether an IC is an interlock target aborts preparation as a
                    // communication error.
                    return InspectResultList.ComError_Init;
                }
                if (ic.IsInterlockTarget)
                {
                    checkAry.Add(adr);

                    // ICの承認状態を取得
                    if (!ic.ConfirmApproval(adr)) return InspectResultList.ComError_Init;

                    // A target IC that reports its interlock as UnSupported makes the whole range
                    // un-inspectable.
                    if (ic.InterlockStatus == InterlockInfoModel.InterLockStatusList.UnSupported)
                    {
                        return InspectResultList.NoInspectTarget;
                    }

                    if (!ic.IsApproval)
                    {
                        this._unapprovedList.Add(adr);
                    }
                }
                else
                {
                    // The first IC that is not an interlock target stops the scan. ICs after it
                    // are not checked, so _unapprovedList may then be incomplete.
                    notTarget = true;
                    break;
                }
            }
            if (notTarget)
            {
                return InspectResultList.ExistNotTarget;
            }
            // 点検対象IC範囲が未承認の場合は点検Errorとする
            if (this._unapprovedList.Any())
            {
                // Reported only after the whole range has been scanned.
                return InspectResultList.Unapproved;
            }

            // SVの点検状態確認
            if (svAdr != -1)
            {
                bool monExec;
                // monExec says whether the SV is currently running an inspection, and monRet is
                // its current progress code.
                if (!sv.SlightBurnInspectMonitor(svAdr, out monExec, out var monRet))
                {
                    return InspectResultList.ComError_Init;
                }
                // A running inspection on a non-BC/BS SV is stopped first, by sending the request
                // with its start flag false, the same form InspectEnd uses. For a freon alarm the
                // alarm index goes with it, otherwise -1.
                if (monExec && !sv.IsBcBs)
                {
                    if (!sv.SlightBurnInspectReq(svAdr, (isFreonGasAlarm) ? icAdr : -1, false, out monRet))
                    {
                        return InspectResultList.ComError_Init;
                    }
                    // SV点検中(自身以外が点検中)NGなど
                    if (monRet != 0 &&
                        monRet != 1)
                    {
                        // 応答異常アドレスを保持
                        _invalidResAdr = svAdr;
                        return InspectResultList.InvalidResponse;
                    }
                }
            }

            foreach (var adr in checkAry)
            {
                var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData;

                bool monExec;
                // Each target IC's own inspection is stopped in the same way, except under a BC/BS
                // SV, where no stop request is sent.
                if (!ic.SlightBurnInspectMonitor(adr, out monExec, out var monRet))
                {
                    return InspectResultList.ComError_Init;
                }
                if (monExec && (sv == null || !sv.IsBcBs))
                {
                    if (!ic.SlightBurnInspectReq(adr, false, out monRet))
                    {
                        return InspectResultList.ComError_Init;
                    }
                    // IC点検中(自身以外が点検中)NGなど
                    if (monRet != 0 &&
                        monRet != 1)
                    {
                        // 応答異常アドレスを保持
                        _invalidResAdr = adr;
                        return InspectResultList.InvalidResponse;
                    }
                }
            }

            // 異常コード有無情報取得
            // ※SVのエラーコードは無い
            checkAry.Clear();
            // Each range IC is checked for an active abnormality code. SVs have no such code.
            this._icErrorDict.Clear();
            foreach (var adr in icAdrList)
            {
                // ICの異常コード有無情報を取得する
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).AbnormalityCodeMonitor(adr, out bool hasAbnormalityCode, out string code))
                {
                    return InspectResultList.ComError_Init;
                }
                if (hasAbnormalityCode)
                {
                    // A code outside the inspection set is recorded and aborts at once. An
                    // inspection code only queues the IC for the on/off drive below.
                    if (!this.circuitInspectErrorCode.Contains(code))
                    {
                        this._icErrorDict.Add(adr, code);
                        return InspectResultList.IcError;
                    }
                    else
                    {
                        checkAry.Add(adr);
                    }
                }
            }

            // IC回路動作の開始と停止
            foreach (var adr in checkAry)
            {
                // ICに対して回路動作を行う
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).IcDriveControl(adr, true, out var res))
                {
                    return InspectResultList.ComError_Init;
                }
                if (!res)
                {
                    // 応答異常アドレスを保持
                    _invalidResAdr = adr;
                    return InspectResultList.InvalidResponse;
                }
            }

            // 全停止時はSV配下の全ICを対象とする
            if (isAllStop)
            {
                // With isAllStop, the drive-off step covers every IC under the SV, not just the
                // re-driven ones. This needs svAdr to be a key of _svAdrDict.
                checkAry = this._svAdrDict[svAdr].ToList();
            }

            foreach (var adr in checkAry)
            {
                // ICの回路動作を停止する
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).IcDriveControl(adr, false, out var res))
                {
                    return InspectResultList.ComError_Init;
                }
                if (!res)
                {
                    // 応答異常アドレスを保持
                    _invalidResAdr = adr;
                    return InspectResultList.InvalidResponse;
                }
            }

            // リークセンサ点検の場合は対象ICの回路動作を再設定する
            if (!isFreonGasAlarm)
            {
                // For leak-sensor inspection the target IC is driven on and then off before the
                // start request.
                var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;

                for (var i = 0; i < 2; i++)
                {
                    var exec = (i == 0);

                    // ICに対して回路動作制御を行う
                    var ret = ic.IcDriveControl(icAdr, exec, out var res);
                    // 1回目の結果は無視する
                    if (exec) continue;

                    if (!ret)
                    {
                        return InspectResultList.ComError_Init;
                    }
                    if (!res)
                    {
                        // 応答異常アドレスを保持
                        _invalidResAdr = icAdr;
                        return InspectResultList.InvalidResponse;
                    }
                }
            }

            int monRet2;
            // The start request goes to the SV, with the alarm index, for a freon alarm, and to
            // the IC for a leak sensor.
            if (isFreonGasAlarm)
            {
                if (!sv.SlightBurnInspectReq(svAdr, icAdr, true, out monRet2))
                {
                    return InspectResultList.ComError_Init;
                }
            }
            else
            {
                // リークセンサ点検開始を要求
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData).SlightBurnInspectReq(icAdr, true, out monRet2))
                {
                    return InspectResultList.ComError_Init;
                }
            }
            // Unlike the stop replies, the start reply has to be exactly 0. The address kept is
            // the SV for freon alarms and the IC otherwise.
            if (monRet2 != 0)
            {
                _invalidResAdr = isFreonGasAlarm ? svAdr : icAdr;
                return InspectResultList.InvalidResponse;
            }

            // BC/BSキットは統合送信を待つ
            if (sv != null && sv.IsBcBs) System.Threading.Thread.Sleep(BCBS_WAIT_TIME);

            return InspectResultList.OK;
        }

        /// <summary>
        /// 回路点検 点検開始
        /// </summary>
        /// <param name="svAdr">SVアドレス</param>
        /// <param name="no">点検対象No</param>
        /// <param name="isFreonGasAlarm">フロンガスアラーム点検か</param>
        /// <returns>点検結果</returns>
        public InspectResultList InspectStart(int svAdr, string no, bool isFreonGasAlarm)
        {
            // cancel待機停止
            _inspectCancelWaitEvt.Reset();

            // Progress is polled on the SV for freon alarms and on the IC for leak sensors.
            // Resetting the cancel event first makes a concurrent InspectEnd wait until this
            // method finishes.
            _targetInspectAdr = (isFreonGasAlarm) ? svAdr : ConvNoToHyoujiAdr(no, isFreonGasAlarm);

            // 点検結果初期化
            _inspectResult = InspectResultList.None;
            // 点検進行状況取得タイマー初期化
            _intervalTimer = new System.Timers.Timer(INTERVAL_TIMER_VALUE);
            // elapsedメソッド追加
            _intervalTimer.Elapsed += new ElapsedEventHandler(intervalMethod);
            // 点検タイムアウトタイマー初期化
            _timeoutTimer = new System.Timers.Timer(TIMEOUT_TIMER_VALUE);
            // elapsedメソッド追加
            _timeoutTimer.Elapsed += new ElapsedEventHandler(timeoutMethod);

            // 点検開始待機停止
            _inspectWaitEvt.Reset();
            // 点検タイムアウトタイマー開始
            _timeoutTimer.Start();

            //1回目の監視
            MonitorInspectStart();

            //2回目以降監視
            if (InspectResultList.None == _inspectResult)
            {
                // 点検進行状況取得タイマー開始
                _intervalTimer.Start();
                //1回目の監視で結果が得られなかった場合は終了まで待機する
                this._inspectWaitEvt.WaitOne();
            }
            // 強制破棄
            _intervalTimer.Close();
            // Both timers are closed and disposed before the cancel event is set, so InspectEnd
            // only proceeds after polling has stopped.
            _intervalTimer.Dispose();
            _timeoutTimer.Close();
            _timeoutTimer.Dispose();
            _inspectCancelWaitEvt.Set();

            // キャンセルか判定
            if (_isInspectCancel) return InspectResultList.Cancel;
            // A cancel requested through InspectEnd overrides whatever result the polling
            // produced.
            return _inspectResult;
        }

        /// <summary>
        /// 回路点検 点検進行状況を監視する
        /// </summary>
        private void MonitorInspectStart()
        {
            //キャンセル時
            if (_isInspectCancel)
            {
                //定期監視を止める
                _intervalTimer.Stop();
                //タイムアウトを止める
                _timeoutTimer.Stop();
                //点検待機を解除
                _inspectWaitEvt.Set();
                // On cancel both timers stop and the waiting InspectStart is released with
                // _inspectResult left at None. InspectStart then returns Cancel.
                return;
            }

            //点検対象の進行状況を取得する
            if (!((UnitExtendedSVDataBase)_lib.UnitAttributeInfo[_targetInspectAdr].ExtendedData).SlightBurnInspectMonitor(_targetInspectAdr, out var monExec, out _inspectMonRet))
            {
                // A communication failure settles the result, and that ends the polling loop.
                _inspectResult = InspectResultList.ComError_Start;
                return;
            }
            // Polling continues only while the inspection is still running with progress code 0.
            // Otherwise the code decides the result.
            if (!monExec || _inspectMonRet != 0)
            {
                switch (_inspectMonRet)
                {
                    //完了応答 モード 完了正常終了（リーク）
                    case 1:
                        _inspectResult = InspectResultList.OK;
                        break;
                    //完了応答 モード 異常発生
                    case 2:
                        _inspectResult = InspectResultList.InspectError;
                        break;
                    //完了応答 モード サービス点検等による中断（中止コマンド等）
                    case 3:
                        _inspectResult = InspectResultList.InspectEnd;
                        break;
                    //完了していない
                    default:
                        // Any other code, including 0 from an inspection that is no longer
                        // running, counts as not completed.
                        _inspectResult = InspectResultList.InspectNotComp;
                        break;
                }
            }
        }

        /// <summary>
        /// 回路点検 点検ﾒｿｯﾄﾞ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void intervalMethod(object sender, EventArgs e)
        {
            //定期監視を止める
            _intervalTimer.Stop();

            // 定期監視応答待ち
            _inspectMonitorWaitEvt.Reset();

            //点検進行情報を取得する
            MonitorInspectStart();

            //結果が取得できた場合は、次回の監視用のタイマーを開始しない
            if (InspectResultList.None != _inspectResult)
            {
                //タイムアウトを止める
                _timeoutTimer.Stop();
                //点検待機を解除
                _inspectWaitEvt.Set();
            }
            //未完了の場合は、次回の監視用のタイマーを開始する
            else
            {
                // Still pending, so the next poll is scheduled one full interval after this one
                // finished.
                _intervalTimer.Start();
            }

            // 定期監視応答終了
            _inspectMonitorWaitEvt.Set();
        }

        /// <summary>
        /// 回路点検 ﾀｲﾑｱｳﾄﾒｿｯﾄﾞ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void timeoutMethod(object sender, EventArgs e)
        {
            // 定期監視応答待ち
            _inspectMonitorWaitEvt.WaitOne();

            //定期監視を止める
            _intervalTimer.Stop();

            //タイムアウトを止める
            _timeoutTimer.Stop();

            // Uses the last polled code. A last code of 1 is not treated as OK here; like 0, it
            // falls through to not completed.
            switch (_inspectMonRet)
            {
                //完了応答 モード 異常発生
                case 2:
                    _inspectResult = InspectResultList.InspectError;
                    break;
                //完了応答 モード サービス点検等による中断（中止コマンド等）
                case 3:
                    _inspectResult = InspectResultList.InspectEnd;
                    break;
                //完了していない
                default:
                    _inspectResult = InspectResultList.InspectNotComp;
                    break;
            }
            //点検待機を解除
            _inspectWaitEvt.Set();
        }

        /// <summary>
        /// 回路点検 点検終了
        /// </summary>
        /// <param name="svAdr">SVアドレス</param>
        /// <param name="no">点検対象No</param>
        /// <param name="isCancel">中断判定</param>
        /// <returns></returns>
        public InspectResultList InspectEnd(int svAdr, string no, bool isFreonGasAlarm, bool isCancel)
        {
            // キャンセル判定保持
            _isInspectCancel = isCancel;
            // cancel待機応答待ち
            _inspectCancelWaitEvt.WaitOne();

            // SV情報取得
            UnitExtendedSVDataSV sv = null;
            // 監視対象のIC群
            List<int> icAdrList = new List<int>();
            // Setting the flag before the wait lets a running InspectStart see the cancel on its
            // next poll. The wait then lasts until InspectStart returns.
            if (svAdr != -1)
            {
                // The IC range is rebuilt with the same rule InspectInit uses, so both steps act
                // on the same ICs.
                sv = (UnitExtendedSVDataSV)_lib.UnitAttributeInfo[svAdr].ExtendedData;
                // BC/BSまたはBC/BS用SVの場合は全ICを対象とする
                icAdrList.AddRange((sv.IsBcBs || sv.IsSvForBcBs) ? _allIcListInSystem : this._svAdrDict[svAdr]);
            }
            else
            {
                icAdrList.Add(int.Parse(no));
            }

            // 監視対象のアドレス
            int icAdr = ConvNoToHyoujiAdr(no, isFreonGasAlarm);

            // 点検中止コマンド
            int monRet;
            // The stop request goes to the same target the start went to. Its reply code is not
            // checked; only a communication failure aborts.
            if (isFreonGasAlarm)
            {
                if (!sv.SlightBurnInspectReq(svAdr, icAdr, false, out monRet))
                {
                    return InspectResultList.ComError_End;
                }
            }
            else
            {
                // リークセンサ点検中止を要求
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData).SlightBurnInspectReq(icAdr, false, out monRet))
                {
                    return InspectResultList.ComError_End;
                }
            }

            // 異常コード有無
            var checkAry = new List<int>();
            this._icErrorDict.Clear();
            // Unlike InspectInit, this scans every IC. Non-inspection codes are all recorded, and
            // the IC error is returned only after cleanup.
            foreach (var adr in icAdrList)
            {
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).AbnormalityCodeMonitor(adr, out var hasAbnormalityCode, out var code))
                {
                    return InspectResultList.ComError_End;
                }
                // 点検由来の異常コードのみ回路を再設定する
                if (hasAbnormalityCode)
                {
                    if (!this.circuitInspectErrorCode.Contains(code))
                    {
                        this._icErrorDict.Add(adr, code);
                    }
                    else
                    {
                        checkAry.Add(adr);
                    }
                }
            }

            // IC回路動作の開始と停止
            foreach (var adr in checkAry)
            {
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).IcDriveControl(adr, true, out var res))
                {
                    return InspectResultList.ComError_End;
                }
            }
            foreach (var adr in checkAry)
            {
                if (!((UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData).IcDriveControl(adr, false, out var res))
                {
                    return InspectResultList.ComError_End;
                }
            }

            // IC異常があればIC異常を返す
            if (this._icErrorDict.Any())
            {
                // IC errors take priority over OK, after the stop and the cleanup have been sent.
                return InspectResultList.IcError;
            }

            return InspectResultList.OK;
        }




        /// <summary>
        /// ICシート 冷媒ガス型から表示アドレスに変換
        /// SVシート SV型から表示アドレスに変換
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        private int ConvNoToHyoujiAdr(string no, bool isFreonGasAlarm)
        {
            int res;
            if (isFreonGasAlarm)
            {
                // Expects a single-character string. "A" (code 65) gives 0 and "H" gives 7.
                res = Convert.ToChar(no) - 65;
            }
            else
            {
                // Leak-sensor targets are given as decimal IC addresses.
                res = int.Parse(no);
            }
            return res;
        }

        /// <summary>
        /// インターロック状態を取得する
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetAllInterlockInfo()
        {
            // Needs GetConnectInfo to have filled the IC list and the SV map. The table is rebuilt
            // from scratch on every call.
            this._interlockInfoList.Clear();

            var result = true;

            // IC群に対して繰り返し
            foreach (var icAdr in this._allIcListInSystem)
            {
                // SV配下のICを登録
                var svAdrList = this._svAdrDict.Where(x => x.Value.Contains(icAdr)).Select(x => x.Key);
                // An IC under several SVs gets one row per SV. An IC under none gets a single row
                // with SV address -1.
                if (svAdrList.Count() > 0)
                {
                    foreach (var svAdr in svAdrList)
                    {
                        this._interlockInfoList.Add(new InterlockInfo(this._lib, icAdr, svAdr));
                    }
                }
                else
                {
                    // IC群を登録
                    this._interlockInfoList.Add(new InterlockInfo(this._lib, icAdr));
                }

                // インターロック状態を取得する
                if (!GetInterlockInfo(icAdr))
                {
                    result = false;
                }
            }
            return result;
        }


        /// <summary>
        /// ペアリング情報を取得する
        /// </summary>
        public void GetAllPairingInfo()
        {
            // A new list replaces the old one. ICs outside every SV get no pairing row.
            this._pairingInfoList = new List<PairingInfo>();

            // IC群に対して繰り返し
            foreach (var icAdr in this._allIcListInSystem)
            {
                // SV配下のICを登録
                var svAdrList = this._svAdrDict.Where(x => x.Value.Contains(icAdr)).Select(x => x.Key);
                if (svAdrList.Count() > 0)
                {
                    foreach (var svAdr in svAdrList)
                    {
                        this._pairingInfoList.Add(new PairingInfo(this._lib, icAdr, svAdr));
                    }
                }
            }
        }

        /// <summary>
        /// インターロック状態を取得する(個別版)
        /// </summary>
        /// <param name="icAdr">ｲﾝﾀｰﾛｯｸ状態取得対象IC</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetInterlockInfo(int icAdr)
        {
            // SV群
            var svAdrList = this._svAdrDict.Where(x => x.Value.Contains(icAdr)).Select(x => x.Key);
            // SV配下に無い場合
            if (svAdrList.Count() == 0) svAdrList = new List<int>() { -1 };
            // 対応するインターロック情報インスタンス
            UnitExtendedSVDataIC unitIc = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;
            // null時はnewを実行して値を取得する
            if (unitIc == null) unitIc = new UnitExtendedSVDataIC(this._lib);

            // インターロック状況を初期化しておく
            foreach (var info in this._interlockInfoList.Where(x => x.IcAddress == icAdr))
            {
                // All rows of this IC are reset before communicating, so a failure below leaves
                // them at the defaults.
                info.InitData();
            }

            // ICの機器情報監視
            if (!unitIc.IcFunctionMonitor(icAdr, out var monitor))
            {
                // A failed function monitor returns false with the rows still reset.
                return false;
            }
            // インターロック対象IC
            if (monitor.IsInterlockTarget)
            {
                // The interlock state is read only for ICs that are interlock targets.
                if (!unitIc.InterlockMonitor(icAdr)) return false;
            }

            foreach (var svAdr in svAdrList)
            {
                var info = this._interlockInfoList.FirstOrDefault(a => a.IcAddress == icAdr && a.SvAddress == svAdr);
                // No row exists when this is called for an IC that GetAllInterlockInfo did not
                // register, and such pairs are skipped.
                if (info == null) continue;
                // インターロック対象外IC
                if (!monitor.IsInterlockTarget)
                {
                    info.InterlockStatus = getInterLockDispStatus(InterlockInfoModel.InterLockStatusList.UnSupported);
                }
                else
                {
                    // インターロック対象IC
                    info.InterlockStatus = getInterLockDispStatus(unitIc.InterlockStatus);
                    // Detail columns are filled only once the IC reports approved or unapproved,
                    // because only then is the detail available.
                    if (unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.Approval ||
                        unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.UnApproval)
                    {
                        // 詳細情報 取得済時
                        info.OutdoorSv = GetBoolDispStr(unitIc.IsOutdoorSv);
                        info.BcSv = GetBoolDispStr(unitIc.IsBcSv);
                        info.SvKit = GetBoolDispStr(unitIc.IsSvKit);
                        info.RefSensor = GetBoolDispStr(unitIc.IsRefSensor);
                        info.RcAlarm = GetBoolDispStr(unitIc.IsRcAlarm);

                        // フロンガスアラーム情報取得可能
                        var freonGasAlarms = GetFreonGasAlarm(unitIc);
                        // The default eight alarm placeholders are replaced only when the IC
                        // reports freon gas alarms. The new list length then follows
                        // GetFreonGasAlarm.
                        if (unitIc.IsFreonGasAlarm_SensorAlarm || unitIc.IsFreonGasAlarm_Alarm)
                        {
                            info.FreonGasAlarm.Clear();
                            foreach (var alarm in freonGasAlarms)
                            {
                                info.FreonGasAlarm.Add(GetFreonGasAlarmDispStr(alarm));
                            }
                        }
                    }
                    // Approval is offered only while the IC is unapproved. Initialisation is
                    // offered for every target IC, and an UnSupported status is flagged as an
                    // error reply.
                    info.CanApproval = (unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.UnApproval);
                    info.CanInitial = true;
                    info.IsErrorRes = (unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.UnSupported);
                }
            }
            return true;
        }


        /// <summary>
        /// 点検対象IC配下情報取得
        /// </summary>
        /// <param name="svAdr"></param>
        /// <returns></returns>
        public IEnumerable<int> GetTargetIcAdrs(int svAdr)
        {
            // Uses only the sensor flags cached by earlier GetExistRefSensor calls, with no
            // communication. An unknown SV address gives an empty result.
            var retList = new List<int>();
            var checkList = new List<int>();
            if (svAdr != -1)
            {
                if (this._svAdrDict.ContainsKey(svAdr))
                {
                    checkList.AddRange(this._svAdrDict[svAdr]);
                }
            }
            else
            {
                // SV配下に無いIC
                checkList.AddRange(this._allIcListInSystem.Where(x => !this._svAdrDict.Any(kv => kv.Value.Contains(x))));
            }
            foreach (var adr in checkList)
            {
                var ic = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[adr].ExtendedData;
                // ICs without an attached IC object are skipped.
                if (ic != null && ic.IsExistRefSensor)
                {
                    retList.Add(adr);
                }
            }
            return retList;
        }

        /// <summary>
        /// インターロックを承認する
        /// </summary>
        /// <param name="icAdr">アドレス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool ApprovalInterlock(int icAdr)
        {
            // Both public wrappers share SetInterlockInfo and differ only in the setting they
            // write.
            return SetInterlockInfo(icAdr, UnitExtendedSVDataIC.InterlockSetList.Approval);
        }

        /// <summary>
        /// インターロックを初期化する
        /// </summary>
        /// <param name="icAdr">アドレス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool InitialInterlock(int icAdr)
        {
            return SetInterlockInfo(icAdr, UnitExtendedSVDataIC.InterlockSetList.Initial);
        }

        /// <summary>
        /// インターロック状態を設定する
        /// </summary>
        /// <param name="icAdr">アドレス</param>
        /// <param name="setInterLick">ｲﾝﾀｰﾛｯｸ設定</param>
        /// <returns>true:成功　false:失敗</returns>
        private bool SetInterlockInfo(int icAdr, UnitExtendedSVDataIC.InterlockSetList setInterLick)
        {
            // 対応するインターロック情報インスタンス
            var unitIc = (UnitExtendedSVDataIC)_lib.UnitAttributeInfo[icAdr].ExtendedData;
            // Uses a new, unstored IC object when GetConnectInfo attached none.
            if (unitIc == null) unitIc = new UnitExtendedSVDataIC(this._lib);

            // 応答異常表示をクリア
            foreach (var item in this._interlockInfoList.Where(x => x.IcAddress == icAdr))
            {
                // Old bad-answer marks are cleared first, so they reflect only this write.
                item.IsBadAns = false;
                item.IsBadAns80 = false;
            }

            // 設定
            var res = unitIc.SetInterlockStatus(icAdr, setInterLick);
            if (res == MnetCommandAnalyzerResult.OK)
            {
                // On success the approval state is read back, so the display shows what the IC now
                // reports.
                if (!unitIc.ConfirmApproval(icAdr)) return false;
            }
            else if (res == MnetCommandAnalyzerResult.NG_BadAnswer ||
                res == MnetCommandAnalyzerResult.NG_BadAnswer80)
            {
                // 応答異常は表示に反映する
            }
            else
            {
                // Any other failure returns false with the rows unchanged apart from the cleared
                // flags.
                return false;
            }

            // 表示情報に反映
            foreach (var item in this._interlockInfoList.Where(x => x.IcAddress == icAdr))
            {
                // 承認で応答異常80の場合は状態を更新しない
                if (setInterLick != UnitExtendedSVDataIC.InterlockSetList.Approval || res != MnetCommandAnalyzerResult.NG_BadAnswer80)
                {
                    item.InterlockStatus = getInterLockDispStatus(unitIc.InterlockStatus);
                    item.CanApproval = (unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.UnApproval);
                }

                // IsBadAns is left cleared for NG_BadAnswer80. Otherwise it marks an ordinary bad
                // answer, or a status that could not be read (None).
                if (res != MnetCommandAnalyzerResult.NG_BadAnswer80)
                {
                    item.IsBadAns = (res == MnetCommandAnalyzerResult.NG_BadAnswer || unitIc.InterlockStatus == InterlockInfoModel.InterLockStatusList.None);
                }
                item.IsBadAns80 = (res == MnetCommandAnalyzerResult.NG_BadAnswer80);
            }

            return true;
        }

        // ***** 取得メソッド *****
        /// <summary>
        /// SVキット表示Statusの取得
        /// </summary>
        /// <param name="st">状態情報</param>
        /// <returns>SVキット表示Status</returns>
        private string GetSvKitDispStatus(UnitExtendedSVDataSV.SvStatusList st)
        {
            // States missing from the dictionary show as an empty string.
            if (!_svKitDispStatusDict.ContainsKey(st)) return "";
            return _svKitDispStatusDict[st];
        }

        /// <summary>
        /// インターロック状態を表示用文字列に変換
        /// </summary>
        /// <param name="status">ｲﾝﾀｰﾛｯｸ状態</param>
        /// <returns>変換した文字列</returns>
        public static string getInterLockDispStatus(InterlockInfoModel.InterLockStatusList status)
        {
            // Public and static, so other views can show the same interlock wording. Unmapped
            // states yield an empty string.
            if (!_interLockDispStatusDict.ContainsKey(status)) return "";
            return _interLockDispStatusDict[status];
        }

        /// <summary>
        /// センサ情報表示用状態の取得
        /// </summary>
        /// <param name="st">状態情報</param>
        /// <returns>センサ情報表示用状態</returns>
        private string GetSensorDispStatus(UnitExtendedSVDataBase.SensorStatusList st)
        {
            // Unmapped sensor states yield an empty string.
            if (!_sensorDispStatusDict.ContainsKey(st)) return "";
            return _sensorDispStatusDict[st];
        }

        /// <summary>
        /// BoolをIcキットシート表示用に変換
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private string GetBoolDispStr(bool v)
        {
            // false maps to the invalid text and true to the valid text. Both the interlock detail
            // columns and the alarm text below depend on this.
            if (!v)
            {
                return Resources.ShutOffValveTool_Invalid;
            }
            return Resources.ShutOffValveTool_Valid;
        }

        /// <summary>
        /// フロンガスアラーム情報をIcキットシート表示用に変換
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string GetFreonGasAlarmDispStr(Tuple<eFreonGasAlarmType, bool> a)
        {
            // An absent alarm shows the invalid text. A present one shows its kind, with unknown
            // kinds also shown as invalid.
            if (GetBoolDispStr(a.Item2) != Resources.ShutOffValveTool_Valid)
            {
                return GetBoolDispStr(a.Item2);
            }
            switch (a.Item1)
            {
                case eFreonGasAlarmType.SensorAlarmKit:
                    return Resources.ShutOffValveTool_InterLock_SensorAlarmKit;
                case eFreonGasAlarmType.AlarmKit:
                    return Resources.ShutOffValveTool_InterLock_AlarmKit;
                default:
                    return Resources.ShutOffValveTool_Invalid;
            }
        }

        /// <summary>
        /// フロンガスアラーム情報をタプルリストにして返却する
        /// </summary>
        /// <param name="ic"></param>
        /// <returns></returns>
        private List<Tuple<eFreonGasAlarmType, bool>> GetFreonGasAlarm(UnitExtendedSVDataIC ic)
        {
            // Builds one (kind, present) pair per alarm position for the interlock table.
            var freonGasAlarms = new List<Tuple<eFreonGasAlarmType, bool>>();

            // センサー・アラーム情報
            var sensorAlarms = ic.SensorAlarmExistList.Select(x => Tuple.Create(eFreonGasAlarmType.SensorAlarmKit, x)).ToList();
            // アラームキット情報
            var alarmKits = ic.AlarmKitExistList.Select(x => Tuple.Create(eFreonGasAlarmType.AlarmKit, x)).ToList();

            // 両方の情報がある場合は統合する
            if (sensorAlarms.Count > 0 && alarmKits.Count > 0)
            {
                for (var i = 0; i < sensorAlarms.Count; i++)
                {
                    // センサ-アラームが無効かつアラームキットが有効ならアラームキット側を採用する
                    if (!sensorAlarms[i].Item2 && alarmKits[i].Item2)
                    {
                        // For example, sensors [false, true] and kits [true, false] give [kit
                        // present, sensor present].
                        sensorAlarms[i] = alarmKits[i];
                    }
                }
                freonGasAlarms = sensorAlarms.ToList();
            }
            else
            {
                // If either list is empty, the other one is used as it stands.
                freonGasAlarms = sensorAlarms.Concat(alarmKits).ToList();
            }
            return freonGasAlarms;
        }

        /// <summary>
        /// SvKit フロンガスアラーム情報を設定する
        /// </summary>
        /// <param name="sv">SV情報</param>
        /// <param name="info">ShutOffValveKitInfo情報</param>
        private void SwitchFreonGasAlarm(UnitExtendedSVDataSV sv, ShutOffValveKitInfo info)
        {
            // Copies the SV lists, with null read as empty, so later edits to the row do not touch
            // the SV data.
            var sensors = (sv.SensorAlarmExistList ?? new List<bool>()).ToList();
            info.SensorAlarmExistList = sensors.ToList();
            var alarms = (sv.AlarmKitExistList ?? new List<bool>()).ToList();
            info.AlarmKitExistList = alarms.ToList();
            // 両方の情報がある場合は統合する
            if (sensors.Count > 0 && alarms.Count > 0)
            {
                for (var i = 0; i < sensors.Count; i++)
                {
                    // センサ-アラームが無効かつアラームキットが有効ならアラームキット側を採用する
                    if (!sensors[i] && alarms[i])
                    {
                        // The same position-by-position merge as GetFreonGasAlarm, but on plain
                        // flags. Sensors [false, true, false] and kits [true, false, false] give
                        // [true, true, false] and a count of "2".
                        sensors[i] = alarms[i];
                    }
                }
                info.AlarmExistList = sensors.ToList();
            }
            else
            {
                // If one list is empty the merged list is simply the other one, or empty when both
                // are.
                info.AlarmExistList = sensors.Concat(alarms).ToList();
            }
        }

        /// <summary>
        /// CSV出力処理
        /// </summary>
        /// <param name="filePath">出力ファイルパス</param>
        /// <param name="date">採取日時</param>
        /// <param name="isEnglish">英語設定</param>
        public void CsvOutPut(string filePath, DateTime date, bool isEnglish)
        {
            // Overwrites the file, using the encoding named by yu.dso(). Every row joins its cells
            // with the separator from yu.dsa().
            using (var sw = new StreamWriter(filePath, false, Encoding.GetEncoding(CommunicationEngine.Mnet.yu.dso())))
            {
                #region 採取日時

                sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), new List<string>()
                {
                    Resources.ShutOffValveTool_CSV_SaveDate,
                    MntCommon.ToDateString(isEnglish, date, null),
                    Resources.ShutOffValveTool_CSV_SaveTime,
                    MntCommon.ToTimeString(isEnglish, date, null)
                }));
                sw.WriteLine("");

                #endregion 採取日時

                #region インターロック状態、センサ情報

                // Pads the title row to 13 cells so that the legend starts in the fourteenth
                // column.
                var offset = 13;
                var line = new List<string>();
                line.Add(Resources.ShutOffValveTool_CSV_InterLock_Title);
                while (line.Count < offset)
                {
                    line.Add("");
                }
                line.Add(Resources.ShutOffValveTool_CSV_Guide_Title);
                // The English legend has two extra cells naming the alarm kinds.
                if (isEnglish)
                {
                    line.Add(Resources.ShutOffValveTool_CSV_Guide_SensorAlarm);
                    line.Add(Resources.ShutOffValveTool_CSV_Guide_AlarmKit);
                }
                line.Add(Resources.ShutOffValveTool_CSV_Guide_Exist);
                line.Add(Resources.ShutOffValveTool_CSV_Guide_Nothing);
                line.Add(Resources.ShutOffValveTool_CSV_Guide_Unknown);
                sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line));

                var line2 = new List<string>();
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_IcAddress);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_SerialNo);
                // The status column is dropped in English, matching the data rows below.
                if (!isEnglish)
                {
                    line2.Add(Resources.ShutOffValveTool_CSV_InterLock_Status);
                }
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_OcValve);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_BcValve);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_Sv);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_SvAddress);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_RefSensor);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_RcAlarm);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmA);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmB);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmC);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmD);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmE);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmF);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmG);
                line2.Add(Resources.ShutOffValveTool_CSV_InterLock_FreonGasAlarmH);
                sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line2));

                List<string> line3;
                // Writes one row per IC/SV pair in the order GetAllInterlockInfo built them.
                foreach (var info in this._interlockInfoList)
                {
                    line3 = new List<string>();
                    line3.Add(info.IcAddress.ToString());
                    line3.Add(info.SerialNo);
                    if (!isEnglish)
                    {
                        line3.Add(info.InterlockStatus);
                    }
                    line3.Add(info.OutdoorSv);
                    line3.Add(info.BcSv);
                    line3.Add(info.SvKit);
                    // ICs outside every SV show the invalid text instead of -1.
                    if (info.SvAddress == -1)
                    {
                        line3.Add(Resources.ShutOffValveTool_Invalid);
                    }
                    else
                    {
                        line3.Add(info.SvAddress.ToString());
                    }
                    line3.Add(info.RefSensor);
                    line3.Add(info.RcAlarm);
                    // The number of alarm cells follows the row's list: eight placeholders, or
                    // whatever GetInterlockInfo put there.
                    foreach (var f in info.FreonGasAlarm)
                    {
                        line3.Add(f);
                    }
                    sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line3));
                }
                sw.WriteLine("");

                #endregion インターロック状態、センサ情報


                #region シャットオフバルブ情報

                var line4 = new List<string>();
                line4.Add(Resources.ShutOffValveTool_CSV_SvInfo_Title);
                sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line4));

                var line5 = new List<string>();
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_SvAddress);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_Attribute);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_Model);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_SerialNo);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_SvStatus);
                if (!isEnglish)
                {
                    line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_InterLock);
                }
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_FreonGasAlarmNum);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_RefSensorNum);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_SensorKind);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_SensorNo);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_InfoKind1);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_Status1);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_InfoKind2);
                line5.Add(Resources.ShutOffValveTool_CSV_SvInfo_Status2);
                sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line5));
                sw.WriteLine("");

                // SvKit
                foreach (var sv in this._shutOffValveKitInfoList)
                {
                    var line6 = new List<string>();
                    var written = new List<string>();
                    var sensors = new List<SensorInfo>();
                    line6.Add(sv.Address.ToString());
                    line6.Add(sv.Attribute);
                    line6.Add(sv.TypeName);
                    line6.Add(sv.SerialNo);
                    line6.Add(sv.SvStatus);
                    if (!isEnglish)
                    {
                        line6.Add(sv.InterLockStatus);
                    }
                    line6.Add(sv.FreonGasAlarmNum);
                    line6.Add(sv.RefSensorNum);
                    // Collects this kit's sensor rows in the order GetConnectInfo added them.
                    foreach (var info in this._sensorInfoList)
                    {
                        if (info.Address == sv.Address)
                        {
                            sensors.Add(info);
                        }
                    }

                    foreach (var info in sensors)
                    {
                        // 上から順に出力する
                        if (!written.Contains(info.No))
                        {
                            // 同じNoのセンサ情報をまとめる
                            var sensorGroups = new List<SensorInfo>();
                            var line7 = new List<string>();
                            sensorGroups.AddRange(sensors.Where(x => x.No == info.No));
                            // センサ-アラーム等の文言は無視
                            line7.Add(info.SensorKind.Replace(CommunicationEngine.Mnet.yu.guj(), "").Replace(CommunicationEngine.Mnet.yu.guk(), ""));
                            line7.Add(info.No);
                            if (sv.IsFreonGasAlarm && sensorGroups.Count <= 1)
                            {
                                line7.Add(info.Info);
                                line7.Add(info.Status);
                            }
                            else
                            {
                                foreach (var g in sensorGroups)
                                {
                                    line7.Add(g.Info);
                                    line7.Add(g.Status);
                                }
                            }
                            written.Add(info.No);

                            // SV情報にセンサ情報を付加して出力する
                            line6.AddRange(line7);
                            // After writing, the sensor cells are removed again so that line6
                            // holds only the kit columns for the next No.
                            sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line6));
                            // SV情報のみ残す
                            line6.RemoveRange(line6.Count - line7.Count, line7.Count);
                        }
                    }
                    sw.WriteLine("");
                }


                // Eight leading cells fill the kit columns (address, attribute, model, serial,
                // status, interlock, alarm count, sensor count). English drops the interlock
                // column and uses seven.
                List<string> line8 = new List<string>()
                {
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                    CommunicationEngine.Mnet.yu.drf(),
                };
                if (isEnglish)
                {
                    line8.RemoveAt(line8.Count - 1);
                }
                var unitNo = "";
                // Every cell past this offset belongs to the current IC group and is cut back
                // before the next one.
                var listOffset = line8.Count;
                // SV配下に無いIC
                foreach (var sensor in this._sensorInfoList.Where(x => x.Address == -1))
                {
                    // No別、リークセンサと寿命情報
                    if (sensor.No != unitNo)
                    {
                        if (unitNo != "")
                        {
                            sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line8));
                            line8.RemoveRange(listOffset, line8.Count - listOffset);
                        }
                        // センサ-アラーム等の文言は無し
                        line8.Add(sensor.SensorKind.Replace(CommunicationEngine.Mnet.yu.guj(), "").Replace(CommunicationEngine.Mnet.yu.guk(), ""));
                        line8.Add(sensor.No);
                        unitNo = sensor.No;
                    }
                    line8.Add(sensor.Info);
                    line8.Add(sensor.Status);
                }
                // Writes the last group, if any rows outside SVs existed.
                if (unitNo != "")
                {
                    sw.WriteLine(string.Join(CommunicationEngine.Mnet.yu.dsa(), line8));
                }
                #endregion シャットオフバルブ情報

            }
        }

        /// <summary>
        /// 弁情報取得処理 SV弁情報取得
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool MonitorLevData(int svAdr)
        {
            // Needs a kit row for svAdr. The valve rows are first rebuilt from whatever valve data
            // the SV already holds, before any communication.
            var dispInfo = this._shutOffValveKitInfoList.First(x => x.Address == svAdr);
            var svData = this._lib.UnitAttributeInfo[svAdr].ExtendedData as UnitExtendedSVDataSV;
            var sender = new CommandSender.CommandSender(this._lib);
            this.addLevInfo(svData, dispInfo);
            var ret = sender.MonitorUnitAttribute(svAdr, out var atrInfo);
            if (ret != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            // キット以外存在しない
            if (atrInfo.AttributeCode != WeekConditionData.UnitAttribute.SVU.Int() &&
                atrInfo.AttributeCode != WeekConditionData.UnitAttribute.BCU.Int() &&
                atrInfo.AttributeCode != WeekConditionData.UnitAttribute.BS.Int()) return false;
            // SV弁レベル機能
            if (!this.startMonitorSvLev(svAdr, svData, dispInfo)) return false;
            // SV弁Lev制御状態機能
            if (svData.HasLev)
            {
                if (!svData.IsBcBs && !this.monitorLevState(svAdr, svData, dispInfo)) return false;
                if (!this.monitorLevOpenLevel(svAdr, svData, dispInfo)) return false;
            }

            return true;
        }

        /// <summary>
        /// 弁レベル情報再取得処理
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool ReMonitorLevState(int svAdr)
        {
            var dispInfo = this._shutOffValveKitInfoList.First(x => x.Address == svAdr);
            var svData = this._lib.UnitAttributeInfo[svAdr].ExtendedData as UnitExtendedSVDataSV;
            // With no valves there is nothing to refresh, so it returns true without
            // communicating.
            if (!svData.HasLev) return true;

            this.addLevInfo(svData, dispInfo);
            // Unlike MonitorLevData, the valve existence and the unit attribute are not queried
            // again.
            if (!svData.IsBcBs && !this.monitorLevState(svAdr, svData, dispInfo)) return false;
            // SV弁Lev制御状態機能(下3桁)
            if (!this.monitorLevOpenLevel(svAdr, svData, dispInfo)) return false;

            return true;
        }

        private void addLevInfo(UnitExtendedSVDataSV svData, ShutOffValveKitInfo dispInfo)
        {
            // New LevInfo objects replace the old ones, which resets their open, fixed and error
            // values.
            dispInfo.LevinfoList.Clear();

            // 該当SV弁を保持
            if (svData.HasLev)
            {
                foreach (var item in svData.LevInfoDict)
                {
                    dispInfo.LevinfoList.Add(new LevInfo(dispInfo.Address, svData.IsBcBs, item.Key));
                }
            }
            else if (!svData.IsBcBs)
            {
                // 弁が無い場合は空の弁情報を1件表示する
                dispInfo.LevinfoList.Add(new LevInfo(dispInfo.Address, svData.IsBcBs));
            }
        }

        /// <summary>
        /// 弁情報取得処理 SV弁レベル機能
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        private bool startMonitorSvLev(int adr, UnitExtendedSVDataSV sv, ShutOffValveKitInfo info)
        {
            MnetCommandAnalyzerResult res;
            if (sv.IsBcBs)
            {
                // BC/BS valves are queried through the BC address and the BcBsNo that
                // GetConnectInfo assigned.
                res = sv.MonitorLevExistForBcBs(sv.BcAddress, sv.BcBsNo);
            }
            else
            {
                res = sv.MonitorLevExist(adr);
            }
            if (res != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            // The rows are rebuilt only after a successful query, so they match the refreshed
            // LevInfoDict.
            this.addLevInfo(sv, info);

            return true;
        }

        /// <summary>
        /// 弁情報取得処理 SV弁Lev制御状態機能(上3桁)
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        private bool monitorLevState(int adr, UnitExtendedSVDataSV sv, ShutOffValveKitInfo info)
        {
            var dispInfo = info;

            // 弁の固定状態を表示情報に設定する
            void setLevValveState(string levNo)
            {
                var lev = dispInfo.LevinfoList.FirstOrDefault(x => x.LevNo == levNo);
                // Rows or dictionary entries missing for the key are skipped silently.
                if (lev != null && sv.LevInfoDict.TryGetValue(levNo, out var levData))
                {
                    lev.LevFix = getLevFixedStateExplan(levData.State);
                }
            }

            // SV弁Lev制御状態機能(上3桁)
            if (sv.MonitorLevState(adr) != MnetCommandAnalyzerResult.OK)
            {
                // A failed state query leaves the fixed-state column untouched.
                return false;
            }
            // 全閉
            setLevValveState(CommunicationEngine.Mnet.yu.dqv());
            // 全開
            setLevValveState(CommunicationEngine.Mnet.yu.gdd());

            return true;
        }

        /// <summary>
        /// SV弁Lev制御状態機能(上3桁)説明表示変換
        /// </summary>
        /// <param name="state">LevFixedState</param>
        /// <returns>説明文字列</returns>
        private string getLevFixedStateExplan(UnitExtendedSVDataSV.LevFixedState state)
        {
            // Any state outside these cases maps to the blank text.
            switch (state)
            {
                case UnitExtendedSVDataSV.LevFixedState.AllClosed:
                    return Resources.ShutOffValveTool_LevState_AllClosed;
                case UnitExtendedSVDataSV.LevFixedState.AllOpen:
                    return Resources.ShutOffValveTool_LevState_AllOpen;
                case UnitExtendedSVDataSV.LevFixedState.Other:
                    return Resources.ShutOffValveTool_LevState_Other;
                case UnitExtendedSVDataSV.LevFixedState.Unknown:
                    return Resources.ShutOffValveTool_LevState_Unknown;
                case UnitExtendedSVDataSV.LevFixedState.None:
                    return Resources.ShutOffValveTool_LevState_None;
                default:
                    return Resources.ShutOffValveTool_LevState_Blank;
            }
        }

        /// <summary>
        /// 弁情報取得処理 SV弁Lev制御状態機能(下3桁)
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        private bool monitorLevOpenLevel(int adr, UnitExtendedSVDataSV sv, ShutOffValveKitInfo info)
        {
            var dispInfo = info;

            // 弁の開度を表示情報に設定する
            void setLevValveOpen(string levNo)
            {
                var lev = dispInfo.LevinfoList.FirstOrDefault(x => x.LevNo == levNo);
                if (lev != null && sv.LevInfoDict.TryGetValue(levNo, out var levData))
                {
                    // Rows are updated only when the device reported a level. BC/BS rows also take
                    // their fixed state here, because monitorLevState is not run for them.
                    if (levData.OpenLevel.HasValue)
                    {
                        lev.LevOpen = levData.OpenLevel.Value.ToString();
                        if (lev.IsBcBs)
                        {
                            lev.LevFix = getLevFixedStateExplan(levData.State);
                        }
                    }
                }
            }

            var ret = false;
            var errorNos = new List<int>();
            if (sv.IsBcBs)
            {
                // SV弁Lev制御状態機能(下3桁) BC管理弁 統合送信コマンド
                ret = sv.MonitorLevOpenLevelForBcBs(adr, out errorNos);
                // BC管理弁の開度を設定する
                for (var i = 32; i <= 79; i++)
                {
                    setLevValveOpen(UnitExtendedSVDataSV.ConvValveNoToLevNo(i));
                }
            }
            else
            {
                // SV弁Lev制御状態機能(下3桁) 単独コマンド
                ret = sv.MonitorLevOpenLevel(adr);
                // Levels are written only when the single command succeeded.
                if (ret)
                {
                    // 全閉
                    setLevValveOpen(CommunicationEngine.Mnet.yu.dqv());
                    // 全開
                    setLevValveOpen(CommunicationEngine.Mnet.yu.gdd());
                }
            }

            // 指定枝番通信異常
            foreach (var item in dispInfo.LevinfoList)
            {
                if (item.IsBcBs)
                {
                    // 通信異常なら指定枝番を異常にする
                    if (errorNos.Contains(item.BranchNo))
                    {
                        item.IsComError = true;
                    }
                }
                else
                {
                    // 通信失敗したら全異常
                    if (!ret)
                    {
                        // For non-BC/BS kits a failed command flags every valve row, including a
                        // placeholder row.
                        item.IsComError = true;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// IC機器情報を解析する
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool MonitorIcData(IcInfo dispInfo)
        {
            // Needs an IC object from GetConnectInfo in ExtendedData. The unit attribute is read
            // first to confirm the address is still an IC.
            var adr = dispInfo.AddressInt;
            var icData = this._lib.UnitAttributeInfo[adr].ExtendedData as UnitExtendedSVDataIC;
            var sender = new CommandSender.CommandSender(this._lib);
            var ret = sender.MonitorUnitAttribute(adr, out var atrInfo);
            if (ret != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            // IC以外は考慮しない
            if (atrInfo.AttributeCode != WeekConditionData.UnitAttribute.ICU.Int())
            {
                return false;
            }

            // 冷媒回路温度情報取得処理
            if (!this.addRefriInfo(adr, icData, dispInfo)) return false;

            return true;
        }

        /// <summary>
        /// 冷媒回路温度情報取得処理
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        private bool addRefriInfo(int adr, UnitExtendedSVDataIC ic, IcInfo info)
        {
            // Both values are reset first, so a failed read leaves the disabled text instead of
            // old temperatures.
            info.RefrigerantTempGas = DISABLED_DISP_STRING;
            info.RefrigerantTempLiquid = DISABLED_DISP_STRING;

            // ガス側
            if (ic.RefrigerantTempMonitor(adr, eParts.IcHexGas) != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            // 液側
            if (ic.RefrigerantTempMonitor(adr, eParts.IcHexLiq) != MnetCommandAnalyzerResult.OK)
            {
                return false;
            }
            // Values are converted only when both sides were read, so the two columns come from
            // the same pass.
            info.RefrigerantTempGas = ConvDispTemp(ic.ExchangerGas);
            info.RefrigerantTempLiquid = ConvDispTemp(ic.ExchangerLiquid);

            return true;
        }

        /// <summary>
        /// 温度を表示用文字列に変換
        /// </summary>
        /// <param name="temp">温度</param>
        /// <returns>表示用文字列</returns>
        private string ConvDispTemp(double? temp)
        {
            // Converts using the argument 1 and the library's current temperature display type.
            return TrsDispDataMethod.ConvTemp(temp.Value, 1, _lib.ValueDispType.TempDispType).ToString();
        }

        /// <summary>
        /// 弁開閉状態を設定する
        /// </summary>
        /// <param name="adr">アドレス</param>
        /// <param name="valveNo">SV弁番号</param>
        /// <param name="ctrlState">設定する弁開閉状態</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool SendSettingLev(int adr, int valveNo, LevCtrlStateList ctrlState, out bool isBadAnswer)
        {
            // Needs a kit row for the address, and uses the SV data attached by GetConnectInfo.
            var svInfo = this._shutOffValveKitInfoList.First(x => x.Address == adr);
            var svData = this._lib.UnitAttributeInfo[adr].ExtendedData as UnitExtendedSVDataSV;
            // OpenFix is sent with an open time of 6000. Close and Release are sent with 0.
            var openTime = ctrlState == LevCtrlStateList.OpenFix ? 6000 : 0;
            var res = svData.SetSvLevLevel(adr, valveNo, openTime, (int)ctrlState);
            // Only NG_BadAnswer sets the flag. Every other non-OK result just returns false.
            isBadAnswer = res == MnetCommandAnalyzerResult.NG_BadAnswer;
            return res == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// SvKit機器情報を取得する
        /// </summary>
        /// <param name="noWriteAdrList">書込み非対応のSvKitアドレスリスト</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetSvDeviceInfoAll(out List<int> noWriteAdrList)
        {
            // Covers every SV address in the map, including BC/BS units that have no kit row.
            bool result = true;
            _svKitDeviceInfoList.Clear();
            noWriteAdrList = new List<int>();
            foreach (var svAdr in SvAdrList)
            {
                var kitInfo = new SvKitDeviceInfo(svAdr);
                // The row is added before GetSvDeviceInfo runs, because that method finds it with
                // First.
                _svKitDeviceInfoList.Add(kitInfo);
                // A failure is recorded but does not stop the loop, so every SV gets a row.
                result &= GetSvDeviceInfo(svAdr);
                // Non-writable SVs are reported whether or not their read succeeded.
                if (!kitInfo.CanWrite)
                {
                    noWriteAdrList.Add(svAdr);
                }
            }
            return result;
        }

        /// <summary>
        /// SvKit機器情報を取得する
        /// </summary>
        /// <param name="svAdr">SVアドレス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetSvDeviceInfo(int svAdr)
        {
            // SV情報取得
            var unit = this._lib.UnitAttributeInfo[svAdr];
            var sv = (UnitExtendedSVDataSV)unit.ExtendedData;
            // SvKit機器情報を取得
            var kitInfo = _svKitDeviceInfoList.First(x => x.Address == svAdr);
            // Type name and serial stay empty unless the read succeeded and the SV accepts writes.
            var ret = sv.GetDeviceInfo(svAdr);
            var typeName = "";
            var serialNo = "";
            // 書込み可能な場合のみ表示する
            if (ret && sv.CanWriteDeviceInfo)
            {
                // 正規表現に合う場合のみ表示する
                if (!string.IsNullOrEmpty(unit.ProductBrandUnitTypeName) && Regex.IsMatch(unit.ProductBrandUnitTypeName.ToUpper(), CommunicationEngine.Mnet.yu.guh()))
                {
                    typeName = unit.ProductBrandUnitTypeName.ToUpper();
                }
                if (!string.IsNullOrEmpty(unit.SerialNumber) && Regex.IsMatch(unit.SerialNumber.ToUpper(), CommunicationEngine.Mnet.yu.gui()))
                {
                    serialNo = unit.SerialNumber.ToUpper();
                }
            }
            // Attribute and the write and error flags are updated even when the read failed.
            kitInfo.Attribute = unit.AttributeName;
            kitInfo.TypeName = typeName;
            kitInfo.SerialNo = serialNo;
            kitInfo.CanWrite = sv.CanWriteDeviceInfo;
            kitInfo.IsComError = !ret;
            return ret;
        }

        /// <summary>
        /// 機器情報を書込み処理を行う
        /// </summary>
        /// <param name="svAdr"></param>
        /// <param name="typeName"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public DeviceInfoProcStatus WriteDeviceInfo(int svAdr, string typeName, string serialNo)
        {
            var sv = (UnitExtendedSVDataSV)this._lib.UnitAttributeInfo[svAdr].ExtendedData;
            // Writes through the SV data, then refreshes the kit row from the unit attributes
            // whatever the outcome.
            var ret = sv.WriteDeviceInfo(svAdr, typeName, serialNo);
            // 表示情報を更新
            var kitInfo = _shutOffValveKitInfoList.First(x => x.Address == svAdr);
            kitInfo.TypeName = this._lib.UnitAttributeInfo[svAdr].ProductBrandUnitTypeName;
            kitInfo.SerialNo = this._lib.UnitAttributeInfo[svAdr].SerialNumber;
            // The raw write status is cast to DeviceInfoProcStatus, so its numbering has to match
            // that enum.
            return (DeviceInfoProcStatus)ret;
        }

        /// <summary>
        /// GASアラーム ペアリング設定 監視
        /// </summary>
        /// <returns></returns>
        public IEnumerable<bool> MonitorPairingData(int svAdr, int icAdr, PairingInfo pairingData)
        {
            // Polls the SV for one IC's pairing data. The analyzer fills the paired-alarm flags
            // and the setting status, which is written to the given row.
            var session = MnetCommandsGenerator.PairingSettingMonReq(svAdr, icAdr);
            var ret = this._lib.MonManager.Polling(session.RequestCommand, svAdr, "");
            List<bool> pairedAlarms;
            eDataSettingStatus settingStatus;
            // The analyzer's own result is not checked, so the caller receives whatever flags it
            // produced.
            MnetCommandsAnalyzer.PairingSettingMonRes(ret, icAdr, out pairedAlarms, out settingStatus);
            pairingData.DataSettingStatus = settingStatus;
            return pairedAlarms;
        }

        /// <summary>
        /// GASアラーム ペアリング設定ステータス情報 監視
        /// </summary>
        /// <returns></returns>
        public bool MonitorpairingStatus(int svAdr, int frameNo, out int totalFrame, out List<bool> pairedAlarms, out SortedSet<int> targetIcs)
        {
            var session = MnetCommandsGenerator.PairingStatusMonReq(svAdr, frameNo);
            var ret = this._lib.MonManager.Polling(session.RequestCommand, svAdr, "");
            // Reads one frame of the pairing status. totalFrame tells the caller how many frames
            // to request, and only an OK analysis returns true.
            return MnetCommandsAnalyzer.PairingStatusMonRes(ret, frameNo, out totalFrame, out pairedAlarms, out targetIcs) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// ペアリング中のセンサ有無を監視する
        /// </summary>
        /// <param name="svAdr"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool IsHasPairingMonitor(int svAdr, out bool result)
        {
            result = false;
            // Uses a temporary SV object, so the attached SV data is not changed.
            var svData = new UnitExtendedSVDataSV(this._lib);
            result = svData.SvGeneralPurposeMonitor(svAdr);
            // result reports whether the monitor succeeded. The return value says whether any
            // sensor is currently pairing, and it is evaluated even after a failed monitor.
            return svData.SensorStatus.Any(x => x == UnitExtendedSVDataBase.SensorStatusList.Pairing);
        }

        /// <summary>
        /// GASアラームペアリング設定を実行する
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool GasAlarmPairingSetting(int svAdr, ePairingSettingType settingType, IEnumerable<int> icAdrs, IEnumerable<bool[]> alarms)
        {
            // The IC addresses are turned into an array for the request, and the alarm flags are
            // passed on as given. Only an OK analysis counts as success.
            var session = MnetCommandsGenerator.GasAlarmPairingSettingReq(svAdr, settingType, icAdrs.ToArray(), alarms);
            var res = this._lib.MonManager.Polling(session.RequestCommand, svAdr, "");
            return MnetCommandsAnalyzer.GasAlarmPairingSettingRes(res) == MnetCommandAnalyzerResult.OK;
        }

        /// <summary>
        /// 機器側ペアリング情報設定開始終了
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool GasAlarmPairingFromDevice(int svAdr, eDevicePairingSequence sequence, int icAdr)
        {
            // Sends the start or end request for device-side pairing of one IC. Success requires
            // an OK analysis of the reply.
            var session = MnetCommandsGenerator.GasAlarmPairingReq(svAdr, sequence, icAdr);
            var res = this._lib.MonManager.Polling(session.RequestCommand, svAdr, "");
            return MnetCommandsAnalyzer.GasAlarmPairingRes(res) == MnetCommandAnalyzerResult.OK;
        }
    }
}
