/*
 * Sends one capacity-save value to one unit and returns the exchange: MnetCommandsGenerator builds
 * the request text, which is wrapped with the target address and this tool's own M-NET address and
 * sent by a single SendManualCommand.DebugPoll.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 能力セーブ（容量抑制）設定
    /// </summary>
    public class CapacitySave
    {
        private MainteToolNetLibrary _mtNetPack;

        public CapacitySave(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 容量抑制値（0～100）を送り、その送受信を返す
        /// </summary>
        public void SendSetting(int address, int capacitySaveValue, out ManualCommandModel trxModel)
        {
            string reqCmd = MnetCommandsGenerator.SetCapacitySave(address, capacitySaveValue).RequestCommand;
            trxModel = new SendManualCommand(_mtNetPack).DebugPoll(new ManualCommandModel(address, _mtNetPack.MonManager.SelfMnetAddress, reqCmd));
        }
    }
}
