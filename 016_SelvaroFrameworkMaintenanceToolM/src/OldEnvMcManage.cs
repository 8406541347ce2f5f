/*
 * Reads and writes the settings of an old environment measurement MC that has ten items, using one
 * request and response per call through Poll. OldEnvMcMonitor reads every item's I/O
 * classification into _ioTypes and then calls OldEnvMcRealtimeMonitor. That method reads the
 * general-purpose input bits, the interlock setting and the measured value of each enabled item
 * 1–5, and builds a new display model from them. The realtime pass relies on the classifications
 * cached by the last full pass. Setting, Boot and SendInterlockSetting write values back, and
 * Setting reuses the cached table and unit values. Any failed parse returns false at once, and
 * values already stored before the failure stay stored.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 旧環境計測MC(10項目)の監視。項目1から5は計測値(1温度、2湿度、3風量、4GA、5PMV)、
    /// 項目6から10は汎用入力のビット0から4(ON/OFF)です。入出力区分が0の項目は未使用です。
    /// </summary>
    public class OldEnvMcManage
    {
        /// <summary>項目の数</summary>
        private const int ItemCount = 10;
        /// <summary>計測値の項目の数(残りは汎用入力)</summary>
        private const int AnalogItemCount = 5;
        /// <summary>インターロックなしの項目番号</summary>
        private const int NoInterlockChNo = 0;

        /// <summary>起動状態: 機種未選択、計測なし、認識済み</summary>
        public enum eStartupState { UnitSelect, NoMeasurement, Recognized }
        /// <summary>インターロックの連動モード(応答のモード0から4)、それ以外は解除</summary>
        public enum eInterlockMode { Analog_One, Analog_Two, Analog_Three, Analog_One_Diag, Analog_Two_Diag, Release }
        /// <summary>機種(項目4のGAの種類と差圧設定の対象)</summary>
        public enum eMcType { UnitGroup, CoUnitGroup, Fan1, Fan2, Damper1, Damper2, TrigPa, TrigPaAverage }
        /// <summary>単位コード(応答の単位コードのまま、知らないコードは未定)</summary>
        public enum eUnitCode { UndecidedUnit, Fan_Damper, RPM, PaOnDecimal, Pa }

        /// <summary>項目の入出力区分の読み出し結果</summary>
        public class IoTypeMonResult
        {
            public int IoType;
            public int UnitTypeCode;
            public int TableNo;
            /// <summary>
            /// Set from the response's unit code, or UndecidedUnit when that code is not a declared
            /// member, so an undeclared code such as 9 becomes UndecidedUnit.
            /// </summary>
            public eUnitCode UnitCode;
        }

        /// <summary>インターロック設定の読み出し結果</summary>
        public class InterlockMonResult
        {
            public int ChNo;
            /// <summary>
            /// Starts as Release, so a result that was never read shows the release text;
            /// ToInterlockItem uses this value as an index, and Release (5) selects the sixth mode
            /// string.
            /// </summary>
            public eInterlockMode InterlockMode = eInterlockMode.Release;
            /// <summary>
            /// Null until an interlock read succeeds; GetInterlockLevel then returns five zeros and
            /// ToInterlockItem leaves the value, hysteresis, Hi/Lo and reserve-time texts unset.
            /// </summary>
            internal MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel Setting1;
            internal MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel Setting2;
        }

        /// <summary>画面表示用の監視結果</summary>
        public class OldEnvMcDisplayModel
        {
            public class Item
            {
                public bool Enabled;
                public string ItemName;
                public string MonitorValue;
                public string Table;
                public string IsInterlockValue;
            }

            public class InterlockItem
            {
                public int ChNo;
                public string ItemName;
                public string InterlockMode;
                public string Value1;
                public string Value2;
                public string Hysteresis1;
                public string Hysteresis2;
                public string ActiveHiLo;
                public string ReserveTime;
            }

            /// <summary>項目番号(1から10)ごとの表示</summary>
            public Dictionary<int, Item> Items = new Dictionary<int, Item>();
            public InterlockItem Interlock;
        }

        private MainteToolNetLibrary _mtNetPack;
        /// <summary>
        /// Keyed by item number 1–10 and filled only by OldEnvMcMonitor; the realtime read, the
        /// settings writes and the item 4 type all read from this cache.
        /// </summary>
        private readonly Dictionary<int, IoTypeMonResult> _ioTypes = new Dictionary<int, IoTypeMonResult>();
        /// <summary>
        /// Replaced as a whole by each successful realtime read, never changed field by field.
        /// </summary>
        private InterlockMonResult _interlock = new InterlockMonResult();
        /// <summary>
        /// Replaced only when a realtime read finishes; after a failed read GetModel still returns
        /// the previous result.
        /// </summary>
        private OldEnvMcDisplayModel _model = new OldEnvMcDisplayModel();

        public OldEnvMcManage(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// Stays at UnitSelect, the first enum value, until OldEnvMcMonitor has finished once.
        /// </summary>
        public eStartupState StartupState { get; private set; }

        /// <summary>最後に読んだ監視結果</summary>
        public OldEnvMcDisplayModel GetModel()
        {
            return _model;
        }

        /// <summary>最後に読んだインターロック設定</summary>
        public InterlockMonResult GetInterlockMonResult()
        {
            return _interlock;
        }

        /// <summary>最後に読んだ項目chNoの入出力区分(読んでいなければ未使用)</summary>
        public IoTypeMonResult GetIoTypeMonResult(int chNo)
        {
            // An item that was never read gets a fresh result with every field 0 and
            // UndecidedUnit, so it counts as unused; that result is not stored in the cache.
            return _ioTypes.TryGetValue(chNo, out IoTypeMonResult result) ? result : new IoTypeMonResult();
        }

        /// <summary>項目4(GA)の機種: 機種コード0はHP制御(UnitGroup)、それ以外はCO2取込(CoUnitGroup)</summary>
        public eMcType GetCh4Type()
        {
            // Before item 4 has been read its code defaults to 0, so this returns UnitGroup.
            return GetIoTypeMonResult(4).UnitTypeCode == 0 ? eMcType.UnitGroup : eMcType.CoUnitGroup;
        }

        /// <summary>入出力区分、計測値、インターロック設定を読み、起動状態と監視結果を更新します。</summary>
        public bool OldEnvMcMonitor(int address, ref OldEnvMcDisplayModel model)
        {
            // Reads items 1 to 10 in order; if item n fails, items 1 to n−1 already hold their new
            // values and the rest keep their old ones.
            for (int chNo = 1; chNo <= ItemCount; chNo++)
            {
                if (!MnetCommandsAnalyzer.OldEnvMcIOTypeMonRes(Poll(address, MnetCommandsGenerator.OldMcIOClassificationMonReq(address, chNo)), out int ioType, out int unitTypeCode, out int tableNo, out int unitCode))
                {
                    return false;
                }
                _ioTypes[chNo] = new IoTypeMonResult { IoType = ioType, UnitTypeCode = unitTypeCode, TableNo = tableNo, UnitCode = System.Enum.IsDefined(typeof(eUnitCode), unitCode) ? (eUnitCode)unitCode : eUnitCode.UndecidedUnit };
            }
            // The realtime pass runs only after all ten classifications are stored, so it builds
            // the model from the values just read.
            if (!OldEnvMcRealtimeMonitor(address, ref model))
            {
                return false;
            }
            // If all ten items have IoType 0 the state is UnitSelect. Otherwise it is Recognized
            // when any enabled item has non-empty text, and NoMeasurement when none does. An
            // enabled item 1–5 always has text, because its value starts with the measured number.
            StartupState = _ioTypes.Values.All(ioType => ioType.IoType == 0) ? eStartupState.UnitSelect
                : model.Items.Values.Any(item => item.Enabled && !string.IsNullOrEmpty(item.MonitorValue)) ? eStartupState.Recognized : eStartupState.NoMeasurement;
            return true;
        }

        /// <summary>計測値、汎用入力、インターロック設定を読み、監視結果を作ります(入出力区分は前回のもの)。</summary>
        public bool OldEnvMcRealtimeMonitor(int address, ref OldEnvMcDisplayModel model)
        {
            // The input bits are read first; because of the short-circuit, the interlock request
            // is not sent when the input read fails.
            if (!MnetCommandsAnalyzer.OldEnvMcGeneralPurposeInputMonRes(Poll(address, MnetCommandsGenerator.OldEnvMcGeneralPurposeInputMonReq(address)), out int bitData, out int bitDataOpt)
                || !MnetCommandsAnalyzer.OldEnvMcInterlockSettingMonRes(Poll(address, MnetCommandsGenerator.OldEnvMcInterlockSettingMonReq(address)), out int interlockChNo, out int mode, out var setting1, out var setting2))
            {
                return false;
            }
            // Response modes 0–4 map to the matching enum members, and any other mode, such as −1
            // or 6, becomes Release.
            _interlock = new InterlockMonResult { ChNo = interlockChNo, InterlockMode = mode >= 0 && mode < (int)eInterlockMode.Release ? (eInterlockMode)mode : eInterlockMode.Release, Setting1 = setting1, Setting2 = setting2 };
            // The caller's variable points at this new model from here on. A later failure
            // therefore leaves the caller with a partly filled model, while _model keeps the
            // previous one.
            model = new OldEnvMcDisplayModel();
            for (int chNo = 1; chNo <= ItemCount; chNo++)
            {
                IoTypeMonResult ioType = GetIoTypeMonResult(chNo);
                string value = string.Empty;
                // Only enabled items 1–5 cost an extra measurement request; disabled items send
                // nothing and show an empty value.
                if (ioType.IoType != 0 && chNo <= AnalogItemCount)
                {
                    if (!MnetCommandsAnalyzer.OldEnvMcMeasurementMonRes(Poll(address, MnetCommandsGenerator.OldEnvMcMeasurementMonReq(address, chNo)), out int measured, out int unitCode))
                    {
                        return false;
                    }
                    // For example, a reading of 25 on item 1 gives "25" followed by the
                    // temperature unit text; item 5 has no unit text.
                    value = measured + UnitString(chNo);
                }
                else if (ioType.IoType != 0)
                {
                    // Item 6 tests bit 0 and item 10 tests bit 4, so bitData 5 (binary 00101)
                    // shows items 6 and 8 as On and the others as Off.
                    value = (bitData & (1 << (chNo - AnalogItemCount - 1))) != 0 ? Properties.Resources.OldEnvMcManage_ItemValue_On : Properties.Resources.OldEnvMcManage_ItemValue_Off;
                }
                // Every item 1–10 gets an entry, disabled ones included; Table is the cached table
                // number, or "0" if the item was never read.
                model.Items[chNo] = new OldEnvMcDisplayModel.Item
                {
                    Enabled = ioType.IoType != 0,
                    ItemName = ItemName(chNo),
                    MonitorValue = value,
                    Table = ioType.TableNo.ToString(),
                    IsInterlockValue = chNo == interlockChNo ? Properties.Resources.OldEnvMcManage_InterlockItem_Check : string.Empty,
                };
            }
            // Built from the interlock result stored a few lines above, not from a new read.
            model.Interlock = ToInterlockItem(_interlock);
            _model = model;
            return true;
        }

        /// <summary>
        /// 項目ごとの使用/未使用を入出力区分として送ります(項目4の機種コードはch4Typeから、
        /// 表と単位は読み出したもののまま)。
        /// </summary>
        public bool Setting(int address, eMcType ch4Type, Dictionary<int, bool> displayState)
        {
            // Sends one request per dictionary entry in the dictionary's order and stops at the
            // first failure; items already sent stay written to the device.
            foreach (KeyValuePair<int, bool> item in displayState)
            {
                IoTypeMonResult ioType = GetIoTypeMonResult(item.Key);
                // For item 4, UnitGroup sends code 0 and every other eMcType sends 1. Other items
                // resend their cached code, and the table and unit also come from the cache, so
                // items never read are sent with zeros.
                int unitTypeCode = item.Key == 4 ? (ch4Type == eMcType.UnitGroup ? 0 : 1) : ioType.UnitTypeCode;
                if (!MnetCommandsAnalyzer.OldMcIOClassificationRes(Poll(address, MnetCommandsGenerator.SetOldEnvMcIOClassification(address, item.Key, item.Value ? 1 : 0, unitTypeCode, ioType.TableNo, (int)ioType.UnitCode))))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>起動: 選んだ項目の入出力区分を送ります(要求は設定と同じです)。</summary>
        public bool Boot(int address, eMcType mcType, Dictionary<int, bool> displayState)
        {
            // The type only changes the unit type code sent for item 4.
            return Setting(address, mcType, displayState);
        }

        /// <summary>
        /// インターロックを送ります。level1とlevel2は[値上昇, 値下降, 差上昇, 差下降, 単位コード]で、
        /// level2はモード3と4だけ送られます。
        /// </summary>
        public bool SendInterlockSetting(int address, int chNo, int mode, int[] level1, int[] level2)
        {
            // Both arrays are converted before sending, so each must hold at least five elements;
            // otherwise ToSetting throws.
            return MnetCommandsAnalyzer.OldEnvMcInterlockSettingRes(Poll(address, MnetCommandsGenerator.SetOldEnvMcInterlockSetting(address, chNo, mode, ToSetting(level1), ToSetting(level2))));
        }

        private static MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel ToSetting(int[] level)
        {
            // Element order is value up, value down, difference up, difference down, unit code;
            // GetInterlockLevel returns the same order, so its output can be passed back here
            // unchanged.
            return new MnetCommandsAnalyzer.OldEnvMcInterlockSettingModel { ValueUpper = level[0], ValueLower = level[1], DiffUpper = level[2], DiffLower = level[3], UnitCode = level[4] };
        }

        /// <summary>最後に読んだインターロックの段階(1か2)を[値上昇, 値下降, 差上昇, 差下降, 単位コード]で返します。</summary>
        public int[] GetInterlockLevel(int levelNo)
        {
            // Any levelNo other than 1 selects the second level.
            var setting = levelNo == 1 ? _interlock.Setting1 : _interlock.Setting2;
            // Returns {0,0,0,0,0} when that level has not been read.
            return setting == null ? new int[5] : new[] { setting.ValueUpper, setting.ValueLower, setting.DiffUpper, setting.DiffLower, setting.UnitCode };
        }

        private OldEnvMcDisplayModel.InterlockItem ToInterlockItem(InterlockMonResult interlock)
        {
            // Array order follows eInterlockMode, so casting the mode to int indexes the matching
            // text.
            string[] modes = { Properties.Resources.OldEnvMcManage_InterlockMode_Mode0, Properties.Resources.OldEnvMcManage_InterlockMode_Mode1, Properties.Resources.OldEnvMcManage_InterlockMode_Mode2,
                Properties.Resources.OldEnvMcManage_InterlockMode_Mode3, Properties.Resources.OldEnvMcManage_InterlockMode_Mode4, Properties.Resources.OldEnvMcManage_InterlockMode_Release };
            var item = new OldEnvMcDisplayModel.InterlockItem
            {
                ChNo = interlock.ChNo,
                ItemName = interlock.ChNo == NoInterlockChNo ? string.Empty : ItemName(interlock.ChNo),
                InterlockMode = modes[(int)interlock.InterlockMode],
            };
            if (interlock.Setting1 != null)
            {
                // For example, ValueUpper 30 and ValueLower 25 give "30/25", and ActiveHiLo is Hi
                // because 30 ≥ 25; equal values also count as Hi.
                item.Value1 = interlock.Setting1.ValueUpper + "/" + interlock.Setting1.ValueLower;
                item.Hysteresis1 = interlock.Setting1.DiffUpper + "/" + interlock.Setting1.DiffLower;
                item.ActiveHiLo = interlock.Setting1.ValueUpper >= interlock.Setting1.ValueLower ? Properties.Resources.OldEnvMcManage_Interlock_ActiveHi : Properties.Resources.OldEnvMcManage_Interlock_ActiveLo;
                // The difference fields are shown again as minutes and seconds: DiffUpper 5 and
                // DiffLower 30 give "5", the minute text, "30", then the second text.
                item.ReserveTime = interlock.Setting1.DiffUpper + Properties.Resources.OldEnvMcManage_Interlock_ReservationTimeMinute + interlock.Setting1.DiffLower + Properties.Resources.OldEnvMcManage_Interlock_ReservationTimeSecond;
            }
            // The second level fills only the value and hysteresis texts; Hi/Lo and reserve time
            // always come from the first level.
            if (interlock.Setting2 != null)
            {
                item.Value2 = interlock.Setting2.ValueUpper + "/" + interlock.Setting2.ValueLower;
                item.Hysteresis2 = interlock.Setting2.DiffUpper + "/" + interlock.Setting2.DiffLower;
            }
            return item;
        }

        /// <summary>項目の名前(項目4はGAの機種による)</summary>
        private string ItemName(int chNo)
        {
            switch (chNo)
            {
                case 1: return Properties.Resources.OldEnvMcManage_ItemName_Ch1;
                case 2: return Properties.Resources.OldEnvMcManage_ItemName_Ch2;
                case 3: return Properties.Resources.OldEnvMcManage_ItemName_Ch3;
                // The name of item 4 depends on the cached unit type code, so it can change after
                // the next full read.
                case 4: return GetCh4Type() == eMcType.UnitGroup ? Properties.Resources.OldEnvMcManage_ItemName_Ch4_1 : Properties.Resources.OldEnvMcManage_ItemName_Ch4_2;
                case 5: return Properties.Resources.OldEnvMcManage_ItemName_Ch5;
                case 6: return Properties.Resources.OldEnvMcManage_ItemName_Ch6;
                case 7: return Properties.Resources.OldEnvMcManage_ItemName_Ch7;
                case 8: return Properties.Resources.OldEnvMcManage_ItemName_Ch8;
                case 9: return Properties.Resources.OldEnvMcManage_ItemName_Ch9;
                case 10: return Properties.Resources.OldEnvMcManage_ItemName_Ch10;
                default: return string.Empty;
            }
        }

        /// <summary>計測値の単位(1温度、2湿度、3風速、4はCO2取込のときCO2)</summary>
        private string UnitString(int chNo)
        {
            switch (chNo)
            {
                case 1: return Properties.Resources.OldEnvMcManage_UnitString_Temperature;
                case 2: return Properties.Resources.OldEnvMcManage_UnitString_Humidity;
                case 3: return Properties.Resources.OldEnvMcManage_UnitString_WindSpeed;
                // Item 4 shows the CO2 unit only for CoUnitGroup; in UnitGroup mode, and for item
                // 5, the number is shown without a unit.
                case 4: return GetCh4Type() == eMcType.CoUnitGroup ? Properties.Resources.OldEnvMcManage_UnitString_CO2 : string.Empty;
                default: return string.Empty;
            }
        }

        private string Poll(int address, SessionInfo session)
        {
            // Sends the request's command string to the given address and returns the raw response
            // text, which the analyzer methods then parse.
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
