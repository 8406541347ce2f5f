/*
 * Converts temperature, temperature-difference and pressure readings to the chosen display unit
 * and rounds them. Each method scales first and rounds last.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class TrsDispDataMethod
    {
        /// <summary>
        /// 摂氏の温度を表示単位に換算し、digits桁に丸める。
        /// </summary>
        public static double ConvTemp(double celsius, int digits, ValueDisplayTypeModel.TempDisplayType dispType)
        {
            double value = dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? celsius * 9.0 / 5.0 + 32.0 : celsius;
            // Midpoints round away from zero: 2.5 rounded to 0 digits gives 3, where the default
            // midpoint mode would give 2.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 摂氏の温度差を表示単位に換算し（華氏は9/5倍）、digits桁に丸める。
        /// </summary>
        public static double ConvTempDif(double celsiusDiff, int digits, ValueDisplayTypeModel.TempDisplayType dispType)
        {
            double value = dispType == ValueDisplayTypeModel.TempDisplayType.Fahrenheit ? celsiusDiff * 9.0 / 5.0 : celsiusDiff;
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// kgf/cm2の圧力を表示単位に換算し（1kgf/cm2＝0.098MPa＝14.223psi）、digits桁に丸める。
        /// </summary>
        public static double ConvPres(double kgfPerCm2, int digits, ValueDisplayTypeModel.PressureDisplayType dispType)
        {
            double value = kgfPerCm2;
            if (dispType == ValueDisplayTypeModel.PressureDisplayType.MPA)
            {
                value = kgfPerCm2 * 0.098;
            }
            else if (dispType == ValueDisplayTypeModel.PressureDisplayType.PSI)
            {
                // Any pressure type other than MPA and PSI keeps kgf/cm2. For example, 5.0 becomes
                // 0.49 MPa or 71.115 psi before rounding.
                value = kgfPerCm2 * 14.223;
            }
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
    }
}
