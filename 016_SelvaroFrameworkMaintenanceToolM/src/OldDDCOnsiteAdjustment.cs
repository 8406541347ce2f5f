/*
 * Runs single request-and-reply exchanges with an old DDC for its onsite adjustment screen and
 * turns the decoded values into display text. Each public method builds a request with
 * MnetCommandsGenerator, sends it through Polling, and passes the reply text to the matching
 * MnetCommandsAnalyzer method, whose success flag it returns. Results go back through ref
 * parameters. Apart from the library reference no state is kept, so the methods can be called in
 * any order.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 旧DDCの現地調整の通信(運転状態・デバッグデータ・異常コードのモニタ、異常リセット、運転/停止の制御)です。
    /// </summary>
    public class OldDDCOnsiteAdjustment
    {
        /// <summary>
        /// The shared library, whose MonManager carries every request. It is set once in the
        /// constructor.
        /// </summary>
        private readonly MainteToolNetLibrary _mtNetPack;

        public OldDDCOnsiteAdjustment(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>空調運転状態を読みます。text は停止/運転の表示です。</summary>
        public bool SendAirOperationStatusMonitor(int address, ref OldDCOnsiteAdjusetmentModel.RunOperationKind runOperation, ref string text)
        {
            bool result = MnetCommandsAnalyzer.AirOperationStatusMonRes(Polling(MnetCommandsGenerator.AirOperationStatusMonReq(address), address), out runOperation);
            // The text is set even when the reply could not be analysed, from whatever value the
            // analyzer left. Value 1 shows stop, values 2 to 4 show run, and anything else shows
            // the not-valid text.
            text = KindText(runOperation, Resources.OldDDCOAdjustStop, Resources.OldDDCOAdjustRun, Resources.OldDDCOAdjustRun, Resources.OldDDCOAdjustRun);
            return result;
        }

        public bool SendDebugDataMonitor(int address, ref DebugDataModel debugData)
        {
            return MnetCommandsAnalyzer.OldDebugDataMonRes(Polling(MnetCommandsGenerator.OldDebugDataMonReq(address), address), out debugData);
        }

        /// <summary>
        /// デバッグデータの各設定を表示文字列にします。入力2を異常2入力と汎用入力のどちらに使うかを示す値は
        /// 応答に無いため、画面の初期表示と同じ異常2入力です。
        /// </summary>
        public void GetDebugDataMonitor(DebugDataModel debugData, ref OldDCOnsiteAdjusetmentModel.DebugDataTextModel debugDataText)
        {
            // A new text model replaces the caller's object each time. In each KindText call,
            // value 1 picks the first text and value 2 the second. RunOrStop is true only for the
            // Normal and Abnormality states.
            debugDataText = new OldDCOnsiteAdjusetmentModel.DebugDataTextModel
            {
                PoweRecoveryText = KindText(debugData.PoweRecovery, Resources.OldDDCOAdjustResumeAfterStop, Resources.OldDDCOAdjustResumeAfterState),
                COSMonitoringTimeText = KindText(debugData.COSMonitoringTime, Resources.OldDDCOAdjustTenSecond, Resources.OldDDCOAdjustOneMinute, Resources.OldDDCOAdjustThreeMinute, Resources.OldDDCOAdjustTenMinute),
                ResetAbnormalityText = KindText(debugData.ResetAbnormality, Resources.OldDDCOAdjustStop, Resources.OldDDCOAdjustLevelInput),
                DispModeText = KindText(debugData.DispMode, Resources.OldDDCOAdjustUsual, Resources.OldDDCOAdjustDeliverCheckMode),
                SW35VText = KindText(debugData.SW35V, Resources.OldDDCOAdjustTestMode, Resources.OldDDCOAdjustCoseTimeSet),
                Abnormality2OrGeneralText = Resources.OldDDCOAdjustAbnormality2Input,
                RunOrStop = debugData.DebugDataState == DebugDataModel.DebugDataStateKind.Normal || debugData.DebugDataState == DebugDataModel.DebugDataStateKind.Abnormality,
            };
        }

        /// <summary>空調運転制御状態を読みます。text は停止/運転の表示です。</summary>
        public bool SendAirOperationControlMonitor(int address, ref OldDCOnsiteAdjusetmentModel.RunStateKind runState, ref string text)
        {
            bool result = MnetCommandsAnalyzer.AirOperationControlMonRes(Polling(MnetCommandsGenerator.AirOperationControlMonReq(address), address), out runState);
            // Value 1 shows stop and value 2 shows run. The text is filled whatever the analyzer
            // returned.
            text = KindText(runState, Resources.OldDDCOAdjustStop, Resources.OldDDCOAdjustRun);
            return result;
        }

        /// <summary>異常1/異常2の異常コードを読みます。異常中はError、復帰していればNormal、応答が無ければNoResponseです。</summary>
        public bool SendAbnormalityCodeMonitor(int address, OldDCOnsiteAdjusetmentModel.AbnormalityCodeKind abnormality, ref string text, ref OldDCOnsiteAdjusetmentModel.ResResultKind result)
        {
            AbnormalityCodeModel model;
            // The enum value, 1 or 2, is sent as the code number in the request.
            if (!MnetCommandsAnalyzer.AbnormalityCodeMonRes(Polling(MnetCommandsGenerator.AbnormalityCodeMonReq(address, (int)abnormality), address), out model))
            {
                // Without a usable reply, result and text both show no response and the method
                // returns false.
                result = OldDCOnsiteAdjusetmentModel.ResResultKind.NoResponse;
                text = Resources.OldDDCOAdjustNoResponse;
                return false;
            }
            // Only the Abnormality state counts as an error; every other decoded state reads as
            // normal.
            bool isAbnormality = model.AbnormalityState == AbnormalityCodeModel.AbnormalityStateKind.Abnormality;
            result = isAbnormality ? OldDCOnsiteAdjusetmentModel.ResResultKind.Error : OldDCOnsiteAdjusetmentModel.ResResultKind.Normal;
            text = isAbnormality ? Resources.OldDDCOAdjustError : Resources.OldDDCOAdjustNormal;
            return true;
        }

        public bool SendResetAbnormality(int address, ref OldDCOnsiteAdjusetmentModel.ReturnKind resetReturn)
        {
            // The same address fills both address arguments of the request.
            return MnetCommandsAnalyzer.ResetAbnormalityRes(Polling(MnetCommandsGenerator.ResetAbnormalityReq(address, address), address), out resetReturn);
        }

        /// <summary>汎用入力を読みます。text はON/OFFの表示です。</summary>
        public bool SendGeneralPurposeInputMonitor(int address, ref string text, ref OldDCOnsiteAdjusetmentModel.OptionKind optionValue)
        {
            bool result = MnetCommandsAnalyzer.GeneralPurposeInputMonRes(Polling(MnetCommandsGenerator.GeneralPurposeInputMonReq(address), address), out optionValue);
            // Value 1 shows OFF and value 2 shows ON, whatever the analyzer returned.
            text = KindText(optionValue, Resources.OldDDCOAdjustOFF, Resources.OldDDCOAdjustON);
            return result;
        }

        /// <summary>室外機運転制御(runMode 0:運転 1:停止)を送ります。</summary>
        public bool SendOcOperationControl(int address, int runMode, ref OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            return MnetCommandsAnalyzer.OcOperationControlRes(Polling(MnetCommandsGenerator.OcOperationControlReq(address, runMode), address), out controlReturn);
        }

        /// <summary>空調連動機器制御(runMode 0:運転 1:停止)を送ります。</summary>
        public bool SendAirInterlockingDeviceControl(int address, int runMode, ref OldDCOnsiteAdjusetmentModel.ReturnKind controlReturn)
        {
            return MnetCommandsAnalyzer.AirInterlockingDeviceControlRes(Polling(MnetCommandsGenerator.AirInterlockingDeviceControlReq(address, runMode), address), out controlReturn);
        }

        /// <summary>
        /// None(0)の次から順に並ぶ区分を、同じ順の文字列にします。None と範囲外は「無効」です。
        /// </summary>
        private static string KindText(Enum kind, params string[] texts)
        {
            // Example: a kind with value 3 and four texts gives index 2, the third text. Value 0
            // gives -1 and value 5 gives 4; both fall outside the range and show the not-valid
            // text.
            int index = Convert.ToInt32(kind) - 1;
            return index >= 0 && index < texts.Length ? texts[index] : Resources.OldDDCOAdjustNotValid;
        }

        private string Polling(Selvaro.Framework.CommunicationEngine.Mnet.SessionInfo session, int address)
        {
            // Only the session's request command is used. The reply string is whatever
            // MonManager.Polling returns for that address.
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
