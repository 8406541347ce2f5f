/*
 * Judges whether refrigerant flows from two temperatures and the operating mode. In cooling, th2
 * must fall below th1 minus the cooling threshold. In heating, th2 must rise above th1 plus the
 * heating threshold. Any other mode gives false, and a null temperature makes the lifted
 * arithmetic null and the comparison false.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public static class IcFlowChecker
    {
        public static bool CheckFlowRefrigerant(Flag_ms_Values flag_ms, double? th1, double? th2)
        {
            switch (flag_ms)
            {
                case Flag_ms_Values._1_Cool:
                    return CheckFlowRefrigerant_Cool(th1, th2);
                case Flag_ms_Values._2_Heat:
                    return CheckFlowRefrigerant_Heat(th1, th2);
                default:
                    return false;
            }
        }

        public static bool CheckFlowRefrigerant_Cool(double? th1, double? th2)
        {
            var tempThreshold = th1 - TestToolParameter.IcFlowCheck_ThresholdTempCooling;

            // Example: th1 = 20 with a cooling threshold of 3 gives 17, so th2 = 16 counts as flow
            // and th2 = 17 does not.
            return th2 < tempThreshold;
        }

        public static bool CheckFlowRefrigerant_Heat(double? th1, double? th2)
        {
            var tempThreshold = th1 + TestToolParameter.IcFlowCheck_ThresholdTempHeating;

            return th2 > tempThreshold;
        }
    }
}
