/*
 * Turns a monitored DIP switch result into outputs that need no open screen: a 0/1 model per knob
 * for DOAS boards, and a bitmap of this form filled with the result. Both read SwitchDispInfo and
 * SwitchValue, indexed by switch kind and knob number.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    partial class MonitorDipSwitchForm
    {
        /// <summary>
        /// DOAS基板のスイッチ（ノブ毎に OFF=0 / ON=1）。DOAS以外の基板はnull
        /// </summary>
        public static MonitorDOASDipSwitchModel GetDoasDipSwModel(MonitorDipSwitchModel dipSwitch)
        {
            if (dipSwitch.Board != BoardKind.IndoorUnitDOAS && dipSwitch.Board != BoardKind.IndoorUnitDOAS_STEP3)
            {
                return null;
            }
            // Each switch keeps its caption and maps knobs 0 to KnobCount-1 to 1 when on and 0
            // when off, so three knobs that are on, off, on give [1, 0, 1].
            System.Func<SwitchKind, MonitorDOASDipSwitchInfoModel> toDoas = kind => new MonitorDOASDipSwitchInfoModel
            {
                Name = dipSwitch.SwitchDispInfo[(int)kind].Caption,
                Values = Enumerable.Range(0, dipSwitch.SwitchDispInfo[(int)kind].KnobCount).Select(knob => dipSwitch.SwitchValue[(int)kind, knob] ? 1 : 0).ToList(),
                LabelDictionary = { { 0, "OFF" }, { 1, "ON" } },
            };
            return new MonitorDOASDipSwitchModel
            {
                SW1 = toDoas(SwitchKind.SW1), SW2 = toDoas(SwitchKind.SW2), SW3 = toDoas(SwitchKind.SW3), SW4 = toDoas(SwitchKind.SW4),
                SW5 = toDoas(SwitchKind.SW5), SWA = toDoas(SwitchKind.SWA), SWC = toDoas(SwitchKind.SWC),
            };
        }

        /// <summary>
        /// 監視結果をこの画面に表示した絵（モニタ完了時と同じ表示）
        /// </summary>
        public static Image GetImage(MonitorDipSwitchModel dipSwitch, UnitAttribute unitAttr)
        {
            using (var form = new MonitorDipSwitchForm())
            {
                form.MonitoredDipSwitch = dipSwitch;
                form.lblUnitAddressValue.Text = unitAttr.Address.ToString(NumberFormatInfo.InvariantInfo);
                form.lblUnitNameValue.Text = unitAttr.AttributeName;
                form.lblUnitTypeValue.Text = unitAttr.UnitTypeName;
                // Ten switch kinds are copied, and each inner loop stops at that switch's
                // KnobCount.
                for (int i = 0; i < 10; ++i)
                {
                    for (int j = 0; j < dipSwitch.SwitchDispInfo[i].KnobCount; ++j)
                    {
                        form.dipSwitches[i][j] = dipSwitch.SwitchValue[i, j];
                    }
                }
                // Visibility for the board is set before drawing, because DrawToBitmap draws the
                // controls as they stand.
                form.SetVisible(dipSwitch.Board);
                var image = new Bitmap(form.Width, form.Height);
                form.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                // The caller owns the returned bitmap; the form is disposed when the using block
                // ends.
                return image;
            }
        }
    }
}
