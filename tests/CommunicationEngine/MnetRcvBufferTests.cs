/*
 * Checks that the M-NET receive buffer queues frames by address and request ID, and that
 * GetRcvBuffer gives the first one queued. After ClearRcvBuffer it returns -1 for that request,
 * while other requests keep their frames.
 */
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Xunit;

namespace MaintenanceTool.Tests.CommunicationEngine
{
    public class MnetRcvBufferTests
    {
        [Fact]
        public void FramesAreQueuedPerRequestIdAndAddress()
        {
            var buffer = new MnetRcvBuffer();
            buffer.SetRcvBuffer(new MnetRcvBufferElement { Address = 51, RequestID = "A", RcvFrame = "f1" });
            buffer.SetRcvBuffer(new MnetRcvBufferElement { Address = 51, RequestID = "A", RcvFrame = "f2" });
            buffer.SetRcvBuffer(new MnetRcvBufferElement { Address = 51, RequestID = "B", RcvFrame = "g1" });

            Assert.Equal(2, buffer.GetRcvBufferNum(51, "A"));
            // The request ID goes in through rx, which receives the frame.
            var rx = new MnetRcvBufferElement { RequestID = "A" };
            Assert.Equal(1, buffer.GetRcvBuffer(51, ref rx));
            Assert.Equal("f1", rx.RcvFrame);

            buffer.ClearRcvBuffer(51, "A");
            rx = new MnetRcvBufferElement { RequestID = "A" };
            Assert.Equal(-1, buffer.GetRcvBuffer(51, ref rx));
            Assert.Equal(1, buffer.GetRcvBufferNum(51, "B"));
        }
    }
}
