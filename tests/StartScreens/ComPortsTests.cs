using System;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Xunit;

namespace MaintenanceTool.Tests.StartScreens
{
    public class ComPortsTests
    {
        [Fact]
        public void PortMappedToADeviceIsOfferedAsComN()
        {
            Environment.SetEnvironmentVariable("MNET_COM47", "/dev/ttyUSB3");
            try
            {
                var port = ComPorts.GetEnumrator().Single(p => p.Name == "COM47");
                Assert.True(port.IsUsbPort);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MNET_COM47", null);
            }
        }
    }
}
