/*
 * Feeds two replies through MonitorCommandAnalyzer.Analyze with six display items, one per case.
 * The cases are text from a conversion table, a signed number, a value with no table text, a field
 * past the end of its reply, a reply whose head differs from the expected one, and a frame with no
 * reply at all. Each item names its reply by a 1-based frame number, its first byte by a 1-based
 * position within that reply, and its length in bytes. Results are written into the items array
 * itself.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class MonitorCommandAnalyzerTests
    {
        /// <summary>
        /// Two hex characters make one byte, so byte 3 of "01A3028125" is 02 and bytes 4-5 are
        /// 8125.
        /// </summary>
        static MonitorDispTbl Item(int frame, int bytePos, int length, int pattern, int dspTblNo)
        {
            return new MonitorDispTbl { RxPos1 = frame, RxPos2 = bytePos, DatLen = length, TrsPtn = pattern, DspTblNo = dspTblNo };
        }

        [Fact]
        public void ReplyOperandsBecomeDisplayValuesByPositionLengthAndPattern()
        {
            // The second reply starts 01A5 though 01A4 is expected, which is the case the fifth
            // item covers.
            string[] replies = { "01A3028125", "01A5FF" };
            string[] expectedHeads = { "01A3", "01A4" };
            string[][] monConv = { new[] { "Stop", "Cool", "Heat" } };
            MonitorDispTbl[] items =
            {
                Item(1, 3, 1, 0, 1),  // byte 3 = 02, display pattern 1 -> "Heat"
                Item(1, 4, 2, 1, 0),  // bytes 4-5 = 8125, signed pattern -> -125
                Item(1, 4, 2, 0, 1),  // 0x8125 has no text in pattern 1 -> the number
                Item(1, 5, 2, 0, 0),  // runs past the reply
                Item(2, 3, 1, 0, 0),  // reply does not start with its expected head
                Item(3, 3, 1, 0, 0),  // no such reply
            };

            MonitorCommandAnalyzer.Analyze(replies, expectedHeads, monConv, ref items, new ValueDisplayTypeModel(
                ValueDisplayTypeModel.TempDisplayType.Celius, ValueDisplayTypeModel.PressureDisplayType.KgfPerCm2,
                ValueDisplayTypeModel.CapacityDisplayType.CapacityCode, ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric));

            // ItemValue holds entry 2 of table 1, the only row of monConv, and ItemValue2 holds
            // the raw number.
            Assert.Equal(new[] { "Heat", "2" }, new[] { items[0].ItemValue, items[0].ItemValue2 });
            Assert.Equal("-125", items[1].ItemValue);
            // 0x8125 read unsigned is 33061. With no text at that index the item stays Normal and
            // shows the number.
            Assert.Equal("33061", items[2].ItemValue);
            Assert.Equal(MonitorDispTbl.DispTypes.Normal, items[2].DispType);
            // Each failing item is marked Error with an empty value, and Analyze still returns.
            for (int i = 3; i < items.Length; i++)
            {
                Assert.Equal(MonitorDispTbl.DispTypes.Error, items[i].DispType);
                Assert.Equal("", items[i].ItemValue);
            }
        }
    }
}
