using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation;
using Xunit;

namespace MaintenanceTool.Tests.DriveOperation
{
    public class TempUpDownTests
    {
        /// <summary>A set temperature shown in Fahrenheit and stepped in Celsius by 0.5, as the drive operation sets it up: one step
        /// below the maximum, whose Celsius value (28, as 27.5, shows 82 °F) is skipped, Up keeps the value.</summary>
        [Fact]
        public void FahrenheitUpBelowASkippedMaximumKeepsTheValue()
        {
            using (var temp = new TempUpDown { Maximum = 28, Minimum = 17, Increment = 0.5m })
            {
                temp.TempDisplayUnit = TempUpDown.TempUnitMode.Fahrenheit;
                temp.TempChangeUnit = TempUpDown.TempUnitMode.Celsius;
                temp.Value = 27.5m;

                temp.UpButton();

                Assert.Equal(27.5m, temp.Value);
            }
        }
    }
}
