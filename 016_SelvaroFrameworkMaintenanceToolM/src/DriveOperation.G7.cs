/*
 * Reads a unit's wind value with one polling request. Success needs a non-empty reply that the
 * analyzer parses as OK.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    public partial class DriveOperationLibrary
    {
        /// <summary>風量値（風量監視の設定値）を取得します。</summary>
        public bool GetWindValue(int adr, out int windValue)
        {
            // The out value must be assigned first. It stays 0 when the reply is empty, because
            // the analyzer is then skipped.
            windValue = 0;
            string res = mMtNetPack.MonManager.Polling(MnetCommandsGenerator.WindValueMonReq(adr).RequestCommand, adr);
            return !string.IsNullOrEmpty(res) && MnetCommandsAnalyzer.WindValueMonRes(res, out windValue) == MnetCommandAnalyzerResult.OK;
        }
    }
}
