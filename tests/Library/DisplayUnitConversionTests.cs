/*
 * Checks the static display conversions against hand-worked figures: temperatures and temperature
 * differences into Fahrenheit, and kgf/cm² pressures into MPa and psi. The middle argument matches
 * the decimal places of each expected value.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class DisplayUnitConversionTests
    {
        [Fact]
        public void MonitorValuesFollowTheDisplayUnits()
        {
            var f = ValueDisplayTypeModel.TempDisplayType.Fahrenheit;
            // 25 × 1.8 + 32 = 77.
            Assert.Equal(77.0, TrsDispDataMethod.ConvTemp(25.0, 1, f));
            Assert.Equal(25.0, TrsDispDataMethod.ConvTemp(25.0, 1, ValueDisplayTypeModel.TempDisplayType.Celsius));
            // A difference has no 32 offset.
            Assert.Equal(9.0, TrsDispDataMethod.ConvTempDif(5.0, 1, f));
            // 25 × 0.0980665 = 2.4517, kept to two places as 2.45.
            Assert.Equal(2.45, TrsDispDataMethod.ConvPres(25.0, 2, ValueDisplayTypeModel.PressureDisplayType.MPA));
            // 25 × 14.2233 = 355.58, kept to one place as 355.6.
            Assert.Equal(355.6, TrsDispDataMethod.ConvPres(25.0, 1, ValueDisplayTypeModel.PressureDisplayType.PSI));
            Assert.Equal(25.0, TrsDispDataMethod.ConvPres(25.0, 1, ValueDisplayTypeModel.PressureDisplayType.KGF));
        }
    }
}
