using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System.Linq;
using System.Reflection;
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
            Assert.Equal(3, reply.OP.OpCount);
            Assert.Equal(0x12F5, reply.OP.AsHex(2, 3));
            Assert.Equal(1, reply.OP.GetBit(1, 7));
            Assert.Equal(0, reply.OP.GetBit(1, 6));
            Assert.Null(reply.OP.AsHex(4));
            Assert.Equal("4C0A8012F5", reply.ToCommand(true));
        }

        /// <summary>
        /// SW1 of a MAIN05 board is characters 9-12 of its first DIP switch reply: a reply one character short leaves
        /// the row as it was, where its first three characters were once read as the whole field.
        /// </summary>
        [Fact]
        public void DipSwitchReplyTooShortForSw1LeavesItsRowAsItWas()
        {
            // The analyzer is internal. The DIP switch monitor can't be used: its reply check rejects every reply
            // here, as the prefix it refuses holds no text.
            MethodInfo parse = typeof(MnetCommand).Assembly.GetType("Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer").GetMethod("DipSwitch1MonRes");
            var switches = new bool[15, 10];
            switches[3, 0] = switches[3, 9] = true;

            // The field's number prefix holds no text either, so it is read as decimal: 102 would be switches 2, 3, 6 and 7.
            parse.Invoke(null, new object[] { "00000000102", BoardKind.MAIN05, switches });
            Assert.Equal(new[] { 1, 10 }, Enumerable.Range(0, 10).Where(i => switches[3, i]).Select(i => i + 1));
            // 1020 is switches 3 to 10.
            parse.Invoke(null, new object[] { "000000001020", BoardKind.MAIN05, switches });
            Assert.Equal(Enumerable.Range(3, 8), Enumerable.Range(0, 10).Where(i => switches[3, i]).Select(i => i + 1));
        }
    }
}
