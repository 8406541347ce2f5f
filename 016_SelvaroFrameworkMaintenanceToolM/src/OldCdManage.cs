/*
 * Reads and writes an old CD's slot input/output settings and contact assignments through
 * MonManager polling, and caches what it reads in Slots. SendSlotIOSettingMonitor should run
 * first, because the assignment read only visits slots whose current setting is not None. Every
 * method records the address it used, so C can repeat the assignment read on the same unit after a
 * setting is sent.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 旧CD(集中DDC)のスロット入出力設定と接点割付を読み書きします。
    /// 接点割付は1要求6接点ずつ、接点番号1・7・13・19から送ります。
    /// </summary>
    public class OldCdManage
    {
        /// <summary>
        /// Each loop steps its start contact by this count and handles contacts first through
        /// first+5, so ContactCount is expected to be a multiple of six.
        /// </summary>
        private const int ContactsPerRequest = 6;

        private readonly MainteToolNetLibrary _mtNetPack;

        /// <summary>最後にモニタ・設定した旧CDのアドレス</summary>
        private int _address;

        public OldCdManage(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>スロット1～10</summary>
        public OldCdSlotList Slots { get; } = new OldCdSlotList();

        /// <summary>接点割付モニタを終えたか</summary>
        public bool IsCompletedAssignmentMonitor { get; set; }

        /// <summary>
        /// 機器情報モニタで各スロットの現在・次回の入出力設定を読みます。
        /// </summary>
        public bool SendSlotIOSettingMonitor(int address)
        {
            _address = address;
            var session = MnetCommandsGenerator.HardWareMonReq(address);
            OldCdSlot.IOSetting[] current, next;
            // On a failed reply the method returns before touching Slots, so the cached settings
            // stay as they were.
            if (!MnetCommandsAnalyzer.HardWareMonRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address), out current, out next))
            {
                return false;
            }
            for (int slotNumber = 1; slotNumber <= OldCdSlotList.SlotCount; slotNumber++)
            {
                // Reply arrays are zero-based while slot numbers start at 1, so both arrays need
                // at least SlotCount entries.
                Slots[slotNumber].CurrentIOSetting = current[slotNumber - 1];
                Slots[slotNumber].NextIOSetting = next[slotNumber - 1];
            }
            return true;
        }

        /// <summary>
        /// 入出力設定のあるスロットの接点割付を全て読みます。全て読めたら完了フラグを立てます。
        /// </summary>
        public bool SendSlotContactAssignmentMonitor(int address)
        {
            _address = address;
            for (int slotNumber = 1; slotNumber <= OldCdSlotList.SlotCount; slotNumber++)
            {
                // Slots with no current setting are skipped and keep whatever contacts they held
                // before.
                if (Slots[slotNumber].CurrentIOSetting == OldCdSlot.IOSetting.None)
                {
                    continue;
                }
                for (int first = 1; first <= OldCdContactList.ContactCount; first += ContactsPerRequest)
                {
                    var session = MnetCommandsGenerator.ContactAssignmentMonReq(address, slotNumber, first);
                    OldCdContact[] contacts;
                    if (!MnetCommandsAnalyzer.ContactAssignmentMonRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address), out contacts))
                    {
                        // A failure part-way leaves earlier slots and groups already updated, and
                        // leaves IsCompletedAssignmentMonitor at its previous value.
                        return false;
                    }
                    for (int i = 0; i < ContactsPerRequest; i++)
                    {
                        // Reply entry i goes to contact first+i. For example, with first 7,
                        // entries 0 to 5 fill contacts 7 to 12.
                        Slots[slotNumber].Contacts[first + i] = contacts[i];
                    }
                }
            }
            IsCompletedAssignmentMonitor = true;
            return true;
        }

        /// <summary>
        /// スロットの接点割付(24接点)を設定します。
        /// </summary>
        public bool SendContactAssignmentSetting(int address, int slotNumber, OldCdContactList contactList)
        {
            _address = address;
            for (int first = 1; first <= OldCdContactList.ContactCount; first += ContactsPerRequest)
            {
                var session = MnetCommandsGenerator.SetContactAssignment(address, slotNumber, first, contactList);
                // Each request gets the whole list plus its start contact. Sending stops at the
                // first failed reply, and groups sent before it are not resent.
                if (!MnetCommandsAnalyzer.ContactAssignmentSetRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 設定後の接点割付を、最後に扱った旧CDから読み直します。
        /// </summary>
        public bool C()
        {
            // Before any other call _address holds 0, so this would read from address 0.
            return SendSlotContactAssignmentMonitor(_address);
        }
    }

    /// <summary>旧CDのスロット一覧(スロット番号1～10で引きます)</summary>
    public partial class OldCdSlotList
    {
        public const int SlotCount = 10;

        private readonly OldCdSlot[] _slots = new OldCdSlot[SlotCount];

        public OldCdSlotList()
        {
            // Every slot is created up front, so the indexer never returns null for slot numbers 1
            // to 10.
            for (int i = 0; i < SlotCount; i++)
            {
                _slots[i] = new OldCdSlot();
            }
        }

        public OldCdSlot this[int slotNumber]
        {
            // A slot number outside 1 to 10 makes the array index throw IndexOutOfRangeException.
            get { return _slots[slotNumber - 1]; }
        }

        /// <summary>
        /// 仮想アドレスと機能番号の組を割り付けたスロットを返します。無ければnullです。
        /// </summary>
        public OldCdSlot Find(int virtualAddress, int functionNumber)
        {
            // Returns the first matching slot in slot order.
            return System.Array.Find(_slots, slot => slot.Contacts.Contains(virtualAddress, functionNumber));
        }
    }
}
