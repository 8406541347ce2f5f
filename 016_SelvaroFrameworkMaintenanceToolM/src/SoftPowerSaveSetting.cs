/*
 * Queries and sets a unit's soft low-power function, one request/response exchange per call. Each
 * method builds a request with MnetCommandsGenerator, sends only its RequestCommand string through
 * MonManager.Polling to the given address, and hands the reply to MnetCommandsAnalyzer, which
 * produces the result. Two obsolete overloads work with a single PowerSavingState. Their
 * replacements carry a SoftPowerSaveSettingModel with separate ET and advanced power-save states
 * plus an OP2 byte. The class keeps no state beyond the library reference passed to its
 * constructor.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ソフト低消費電力機能
    /// </summary>
    public class SoftPowerSaveSetting
    {
        /// <summary>
        /// All polling goes through this library's MonManager, and IsEnableSoftPowerSaving also
        /// reads its UnitAttributeInfo.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// ソフト低消費電力機能の高低差
        /// </summary>
        public enum HeightDiffType
        {
            /// <summary>モニタしていない</summary>
            None = 0,
            High = 1,
            Low = 2
        }

        /// <summary>
        /// ソフト低消費電力機能の状態
        /// </summary>
        public enum PowerSavingState
        {
            /// <summary>モニタしていない</summary>
            None = 0,
            /// <summary>通常モード</summary>
            Normal = 1,
            /// <summary>無効設定</summary>
            Invalid = 2
        }

        public SoftPowerSaveSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// ソフト低消費電力機能対応かどうか
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>ソフト低消費電力機能対応かどうか</returns>
        public bool IsEnableSoftPowerSaving(int address)
        {
            // Stays false for any attribute code other than 131 or 155, and in that case no
            // request is sent.
            bool isEnableSoftPowerSaving = false;
            int unitAttrCode = _mtNetPack.UnitAttributeInfo[address].AttributeCode;
            if (unitAttrCode == 131 || unitAttrCode == 155)
            {
                // Only the request string of the generated set is used; the reply comes straight
                // back from Polling.
                var commandSet = MnetCommandsGenerator.IsSupportedPowerSaveMonReq(address);
                string cmd = commandSet.RequestCommand;
                isEnableSoftPowerSaving = MnetCommandsAnalyzer.IsSupportedPowerSaveMonRes(_mtNetPack.MonManager.Polling(cmd, address));
            }

            return isEnableSoftPowerSaving;
        }

        /// <summary>
        /// ソフト低消費電力機能のモニタ
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>ソフト低消費電力機能の状態</returns>
        [System.Obsolete("旧インタフェースを暫定的に残したもの。新しく使用する場合は同名の別メソッドを使用すること")]
        public PowerSavingState SendPowerSavingStateMonitor(int address)
        {
            var commandSet = MnetCommandsGenerator.PowerSavingStateMonReq(address);
            string cmd = commandSet.RequestCommand;

            // Returns the state parsed from the reply, with no separate success flag, unlike the
            // overload below.
            return MnetCommandsAnalyzer.PowerSavingStateMonRes(_mtNetPack.MonManager.Polling(cmd, address));
        }

        /// <summary>
        /// ソフト低消費電力機能のモニタ
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="monitorValue">モニタ結果（モニタしたETとハイエンドパワーセーブ制御情報）／モニタ失敗時は、全項目をNoneに設定する</param>
        /// <returns>モニタ成功かどうか</returns>
        public bool SendPowerSavingStateMonitor(int address, out SoftPowerSaveSettingModel monitorValue)
        {
            var commandSet = MnetCommandsGenerator.PowerSavingStateMonReq(address);
            string cmd = commandSet.RequestCommand;

            // The reply is parsed into monitorValue, and the analyzer's return value becomes this
            // method's success flag.
            return MnetCommandsAnalyzer.PowerSavingStateMonRes(_mtNetPack.MonManager.Polling(cmd, address), out monitorValue);
        }

        /// <summary>
        /// ソフト低消費電力機能の設定
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="powerSavingState">設定したいソフト低消費電力機能の状態</param>
        /// <returns>設定成功かどうか</returns>
        [System.Obsolete("旧インタフェースを暫定的に残したもの。新しく使用する場合は同名の別メソッドを使用すること")]
        public bool SendPowerSavingStateSetting(int address, PowerSavingState powerSavingState)
        {
            // The request is built from a single state; the overload below builds it from a whole
            // model.
            var commandSet = MnetCommandsGenerator.SetPowerSavingState(address, powerSavingState);
            string cmd = commandSet.RequestCommand;

            return MnetCommandsAnalyzer.PowerSavingStateSetRes(_mtNetPack.MonManager.Polling(cmd, address));
        }

        /// <summary>
        /// ソフト低消費電力機能の設定
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="settingValue">設定したいソフト低消費電力機能の状態</param>
        /// <returns>設定成功かどうか</returns>
        public bool SendPowerSavingStateSetting(int address, SoftPowerSaveSettingModel settingValue)
        {
            var commandSet = MnetCommandsGenerator.SetPowerSavingState(address, settingValue);
            string cmd = commandSet.RequestCommand;

            // Success is whatever PowerSavingStateSetRes reads from the unit's reply to the
            // setting request.
            return MnetCommandsAnalyzer.PowerSavingStateSetRes(_mtNetPack.MonManager.Polling(cmd, address));
        }
    }

    /// <summary>
    /// Holds the two power-saving states and the OP2 byte that the SendPowerSavingStateMonitor and
    /// SendPowerSavingStateSetting overloads exchange.
    /// </summary>
    public class SoftPowerSaveSettingModel
    {
        private SoftPowerSaveSetting.PowerSavingState _etControlState;
        private SoftPowerSaveSetting.PowerSavingState _advancedPowerSaveControlState;
        /// <summary>
        /// Neither constructor sets this, so it stays 0 until assigned.
        /// </summary>
        private byte _op2Value;

        public SoftPowerSaveSetting.PowerSavingState ETControlState
        {
            get { return _etControlState; }
            set { _etControlState = value; }
        }
        public SoftPowerSaveSetting.PowerSavingState AdvancedPowerSaveControlState
        {
            get { return _advancedPowerSaveControlState; }
            set { _advancedPowerSaveControlState = value; }
        }
        public byte OP2Value
        {
            get { return _op2Value; }
            set { _op2Value = value; }
        }

        /// <summary>
        /// Both states start as None.
        /// </summary>
        public SoftPowerSaveSettingModel()
            : this(SoftPowerSaveSetting.PowerSavingState.None, SoftPowerSaveSetting.PowerSavingState.None) { }

        public SoftPowerSaveSettingModel(SoftPowerSaveSetting.PowerSavingState etControlState,
                                         SoftPowerSaveSetting.PowerSavingState advancedPowerSaveControlState)
        {
            _etControlState = etControlState;
            _advancedPowerSaveControlState = advancedPowerSaveControlState;
        }
    }
}
