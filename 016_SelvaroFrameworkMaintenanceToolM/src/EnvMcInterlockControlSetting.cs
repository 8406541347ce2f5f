/*
 * Reads and writes an environment-measurement MC's interlock settings at one address. Each request
 * string is sent through MonManager.Polling, and each response goes to a matching
 * MnetCommandsAnalyzer parser. Display-unit, attribute and configuration queries are passed to a
 * DcInterlockControlSetting built on the same library. Interlock numbers 1 to
 * DcInterlockControlSetting.InterlockCount are handled in turn. Reading fetches a number's
 * condition and then its command, while writing sends either a reset or the condition followed by
 * the command sessions. Every loop stops at the first failed response.
 */
using System.Collections.Generic;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 環境計測MCのインターロック制御設定(運転モード、確認動作間隔、インターロック1から24)の読み出しと設定。
    /// </summary>
    public class EnvMcInterlockControlSetting
    {
        private MainteToolNetLibrary _mtNetPack;
        private DcInterlockControlSetting _common;

        public EnvMcInterlockControlSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
            _common = new DcInterlockControlSetting(mtNetPack);
        }

        /// <summary>現在の温度表示単位</summary>
        public ValueDisplayTypeModel.TempDisplayType GetTempDispType()
        {
            return _common.GetTempDispType();
        }

        /// <summary>ユニットの属性コード。ユニットがなければNONE_UNITです。</summary>
        public AttributeCodes GetUnitAttributeCodes(int address)
        {
            return _common.GetUnitAttributeCodes(address);
        }

        /// <summary>MNET優先監視が設定されている(監視応答がOK)か</summary>
        public bool IsEnvMcConfigured(int address)
        {
            return _common.IsEnvMcConfigured(address);
        }

        /// <summary>インターロック設定のCSVを書いた場所(作業フォルダ)</summary>
        public string GetFilePath(int address)
        {
            // The process's current working directory is returned for every address, so the result
            // follows any change of that directory.
            return System.IO.Directory.GetCurrentDirectory();
        }

        public bool SendInterlockOperationModeMonitor(int address, out InterlockOperationModeModel operationMode)
        {
            return MnetCommandsAnalyzer.InterlockOperationModeMonRes(Poll(address, MnetCommandsGenerator.InterlockOperationModeMonReq(address)), out operationMode);
        }

        public bool SendInterlockIntervalMonitor(int address, out int? interval)
        {
            return MnetCommandsAnalyzer.InterlockIntervalMonRes(Poll(address, MnetCommandsGenerator.InterlockIntervalMonReq(address)), out interval);
        }

        /// <summary>インターロックの条件と指令を読み、設定のある番号をinterlockListに入れます。</summary>
        public bool SendInterlockControlMonitor(int address, out Dictionary<int, InterlockControlModel> interlockList)
        {
            interlockList = new Dictionary<int, InterlockControlModel>();
            for (int number = 1; number <= DcInterlockControlSetting.InterlockCount; number++)
            {
                // A failed parse ends the read with false, and interlockList keeps the numbers
                // read so far.
                if (!MnetCommandsAnalyzer.MNetInterlockOperationMonRes(Poll(address, MnetCommandsGenerator.MNetInterlockOperationMonReq(address, number)), GetTempDispType(), out InterlockOperationModel operation))
                {
                    return false;
                }
                // A parsed but null operation marks an unused number. That number is left out of
                // the list and its command is not requested.
                if (operation == null)
                {
                    continue;
                }
                if (!MnetCommandsAnalyzer.InterlockOperationCmdMonRes(Poll(address, MnetCommandsGenerator.InterlockOperationCmdMonReq(address, number)), out InterlockOperationCmdModel command))
                {
                    return false;
                }
                interlockList[number] = new InterlockControlModel { InterlockOperation = operation, InterlockOperationCmd = command };
            }
            return true;
        }

        /// <summary>CH1と2の計測区分・レンジ・警報レベルを読みます。</summary>
        public bool SendEnvMCSettingMonitor(int address, out EnvMcSettingModel mcSetting)
        {
            mcSetting = new EnvMcSettingModel();
            // A new EnvMcMonitor fills the freshly created instance by ref on each call.
            return new EnvMcMonitor(_mtNetPack).SendSettingMonitor(address, ref mcSetting);
        }

        public bool SendInterlockOperationModeSetting(int address, InterlockOperationModeModel operationMode)
        {
            return MnetCommandsAnalyzer.InterlockOperationModeRes(Poll(address, MnetCommandsGenerator.SetInterlockOperationMode(address, operationMode)));
        }

        public bool SendInterlockIntervalSetting(int address, int interval)
        {
            return MnetCommandsAnalyzer.InterlockIntervalRes(Poll(address, MnetCommandsGenerator.SetInterlockInterval(address, interval)));
        }

        /// <summary>インターロック1から24を送ります。リストにない番号は解除します。</summary>
        public bool SendInterlockControlSetting(int address, Dictionary<int, InterlockControlModel> interlockList, EnvMcSettingModel mcSetting)
        {
            for (int number = 1; number <= DcInterlockControlSetting.InterlockCount; number++)
            {
                // Numbers that are absent or mapped to null are reset, so an empty dictionary
                // resets every number.
                if (!interlockList.TryGetValue(number, out InterlockControlModel control) || control == null)
                {
                    if (!MnetCommandsAnalyzer.InterlockMNetOperationRes(Poll(address, MnetCommandsGenerator.ResetInterlockMNetOperation(address, number))))
                    {
                        return false;
                    }
                    continue;
                }
                // The condition is sent before its command, together with the channel settings and
                // the current temperature unit. If it fails, later numbers are not sent, while
                // earlier numbers keep what was already written.
                if (!MnetCommandsAnalyzer.InterlockMNetOperationRes(Poll(address, MnetCommandsGenerator.SetInterlockMNetOperation(address, number, control.InterlockOperation, mcSetting, GetTempDispType()))))
                {
                    return false;
                }
                // The generator can return several sessions for one command. They are sent in
                // order, and the first rejected one stops the whole write.
                foreach (SessionInfo session in MnetCommandsGenerator.SetInterlockOperationCmd(address, number, control.InterlockOperationCmd))
                {
                    if (!MnetCommandsAnalyzer.InterlockOperationCmdRes(Poll(address, session)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The raw response text is returned, and success is decided only by the analyzer that
        /// receives it.
        /// </summary>
        private string Poll(int address, SessionInfo session)
        {
            return _mtNetPack.MonManager.Polling(session.RequestCommand, address);
        }
    }
}
