/*
 * Builds an indoor-unit airflow forced-set command from the airflow value and the forced flag, and
 * sends it once to one address through SendManualCommand.DebugPoll, returning the request/response
 * model.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室内機の風量強制指示
    /// </summary>
    public class IcForcedOperation
    {
        private MainteToolNetLibrary _mtNetPack;

        public IcForcedOperation(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 風量値（40～3000、16進4桁）と強制指示フラグを送り、その送受信を返す
        /// </summary>
        public void SendSetting(int address, int windValue, bool forcedOperation, out ManualCommandModel trxModel)
        {
            // For windValue 1000 and forcedOperation true, the command prefix is followed by
            // 03E801.
            string reqCmd = MnetSendCommands.IcWindValueForcedSet + windValue.ToString("X4") + (forcedOperation ? "01" : "00");
            trxModel = new SendManualCommand(_mtNetPack).DebugPoll(new ManualCommandModel(address, _mtNetPack.MonManager.SelfMnetAddress, reqCmd));
        }
    }
}
