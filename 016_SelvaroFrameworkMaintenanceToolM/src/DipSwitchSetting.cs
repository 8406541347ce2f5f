/*
 * Reads DIP switch settings from one unit. A single monitor request is polled, and the reply is
 * checked for the expected command and a normal status code. Five option fields are then parsed
 * into the caller's dictionary, keyed by channel.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ＤＩＰスイッチ設定モニタ
    /// </summary>
    public class DipSwitchSetting
    {
        private MainteToolNetLibrary _mtNetPack;

        public DipSwitchSetting(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 正常応答のOP2～OP6をチャンネル1,2,3,8,9のＤＩＰスイッチとして読む。他の要素はそのまま
        /// </summary>
        public bool SendDipSwitchSettingMonitor(int address, ref Dictionary<int, DipSwitchSettingModel> data)
        {
            string res = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.DipSwitchMonReq(address).RequestCommand, address);
            if (string.IsNullOrEmpty(res))
            {
                return false;
            }
            // The reply is upper-cased before parsing, so the command and option comparisons do
            // not depend on letter case.
            MnetCommand rcvData = new MnetCommand(res.ToUpper());
            if (rcvData.HD + rcvData.CM != MnetRecieveCommands.DipSwitchMon || rcvData.OP[1] != MnetRecieveOPData.OPData00)
            {
                return false;
            }
            int[] channels = { 1, 2, 3, 8, 9 };
            for (int i = 0; i < channels.Length; i++)
            {
                // Existing entries for these keys are overwritten. On any earlier return, the
                // dictionary is left as it was.
                data[channels[i]] = DipSwitchSettingModel.Parse(rcvData.OP[i + 2]);
            }
            return true;
        }
    }
}
