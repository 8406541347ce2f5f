/*
 * Keeps a slot's current and next I/O setting and the assignment of its 24 contacts, plus range
 * checks for contact values. OldCdSlot formats either setting through one shared helper.
 * OldCdContactList fills itself with 24 new contacts when it is built and is indexed by contact
 * number from 1, so callers never use zero-based positions.
 */
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OldCdSlot
    {
        public IOSetting CurrentIOSetting { get; set; }
        public IOSetting NextIOSetting { get; set; }

        /// <summary>接点1～24の割付</summary>
        public OldCdContactList Contacts { get; } = new OldCdContactList();

        public string CurrentIOSettingToString()
        {
            return ToString(CurrentIOSetting);
        }

        public string NextIOSettingToString()
        {
            return ToString(NextIOSetting);
        }

        private static string ToString(IOSetting setting)
        {
            // None shows the resource text. Any other value prints through Enum.ToString, which
            // gives the number itself for a value with no enum name.
            return setting == IOSetting.None ? Resources.OldCdSlotIOSettingNone : setting.ToString();
        }
    }

    public partial class OldCdContact
    {
        /// <summary>仮想アドレスは1～100です(254は未接続)。</summary>
        public static bool IsValidVirtualAddress(int virtualAddress)
        {
            // Both ends are inclusive, so 1 and 100 pass while 0 and 101 fail.
            return virtualAddress >= 1 && virtualAddress <= 100;
        }

        /// <summary>入力スロットの機能番号は1～4です(0は未接続)。</summary>
        public static bool IsValidInputFunctionNumber(int functionNumber)
        {
            return functionNumber >= 1 && functionNumber <= 4;
        }

        /// <summary>出力スロットの機能番号は6～8です(0は未接続)。</summary>
        public static bool IsValidOutputFunctionNumber(int functionNumber)
        {
            // 5 falls between the input range and the output range, so it passes neither check.
            return functionNumber >= 6 && functionNumber <= 8;
        }
    }

    public partial class OldCdContactList
    {
        public const int ContactCount = 24;

        public OldCdContactList()
        {
            for (int i = 0; i < ContactCount; i++)
            {
                Add(new OldCdContact());
            }
        }

        /// <summary>接点番号(1～24)で引きます。</summary>
        public new OldCdContact this[int contactNumber]
        {
            // Number 1 maps to base index 0 and number 24 maps to index 23.
            get { return base[contactNumber - 1]; }
            set { base[contactNumber - 1] = value; }
        }

        public bool Contains(int virtualAddress, int functionNumber)
        {
            // Contacts that were never assigned take part in the search like any other.
            return this.Any(contact => contact.VirtualAddress == virtualAddress && contact.FunctionNumber == functionNumber);
        }
    }
}
