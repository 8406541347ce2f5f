/*
 * Extension methods that format a decimal or double with the format string from yu.har() and
 * left-pad it to width pad; the default 0 adds no padding.
 */
using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestRunSupport
{
    internal static class TestRunEx
    {
        public static string Str(this decimal val, int pad = 0) { return val.ToString(yu.har()).PadLeft(pad); }
        public static string Str(this double val, int pad = 0) { return val.ToString(yu.har()).PadLeft(pad); }
    }
}
