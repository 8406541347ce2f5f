/*
 * Reads a unit's model identification by polling the type monitor request and keeping only the
 * type code from the parsed reply.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandSender
{
    public partial class CommandSender
    {
        /// <summary>機種IDを監視し、型式応答から品種を読む</summary>
        public MnetCommandAnalyzerResult MonitorUnitIdentify(int address, out UnitIdentifyMonResModel model)
        {
            // Returns an empty string when no reply comes.
            string res = this.Polling(MnetCommandsGenerator.KisyuIdMonReq(address), address);
            int typeCode, capacity, mSpec;
            string swVer, subSwVer, unitType;
            // Parsing runs before the header check, so on an empty or foreign reply the model
            // still gets whatever type code the parser returns.
            MnetCommandsAnalyzer.TypeMonRes(res, 0, out typeCode, out swVer, out subSwVer, out capacity, out mSpec, out unitType, false);
            model = new UnitIdentifyMonResModel { TypeCode = typeCode };
            // The result depends only on the reply header, not on the parser.
            return IsResponse(res, MnetRecieveCommands.TypeMonRes) ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_NoAnswer;
        }
    }
}
