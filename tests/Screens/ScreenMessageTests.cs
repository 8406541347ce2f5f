/*
 * Checks that the text for message code M00303 includes both arguments, 12 and 345, without
 * checking where they appear.
 */
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common;
using Xunit;

namespace MaintenanceTool.Tests.Screens
{
    public class ScreenMessageTests
    {
        [Fact]
        public void MessageTextOfACodeTakesTheCallersArguments()
        {
            string text = MessageManager.GetMessage(MessageManager.MessageCode.M00303, 12, 345);

            Assert.Contains("12", text);
            Assert.Contains("345", text);
        }
    }
}
