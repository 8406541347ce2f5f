using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class CommandTests
    {
        [Fact]
        public void ReplyIsCheckedAndItsOperandsRead()
        {
            // HD CM then two characters per operand, as the analyzers read a reply.
            var reply = new MnetCommand("4c0a8012F5");

            Assert.Equal(MnetCommandAnalyzerResult.OK, reply.CheckResponse("4C0A"));
            Assert.Equal(MnetCommandAnalyzerResult.NG_NoAnswer, reply.CheckResponse("4C0A", false));
            Assert.Equal(MnetCommandAnalyzerResult.NG_NoAnswer, reply.CheckResponse("4C0B"));
            Assert.Equal(MnetCommandAnalyzerResult.NG_NoAnswer, new MnetCommand("").CheckResponse("4C0A"));
            // "8012F5" holds three operands: 80, 12 and F5. Operands are numbered from 1, so
            // AsHex(2, 3) joins 12 and F5.
            Assert.Equal(3, reply.OP.OpCount);
            Assert.Equal(0x12F5, reply.OP.AsHex(2, 3));
            // Bit 7 of 0x80 is set and bit 6 is not. Asking for operand 4 of 3 gives null.
            Assert.Equal(1, reply.OP.GetBit(1, 7));
            Assert.Equal(0, reply.OP.GetBit(1, 6));
            Assert.Null(reply.OP.AsHex(4));
            // ToCommand(true) gives the reply in upper case.
            Assert.Equal("4C0A8012F5", reply.ToCommand(true));
        }
    }
}
