/*
 * Lists every contact in all ten slots whose virtual address matches, including slots whose
 * setting is None. Each call returns a new list, which is empty when nothing matches.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class OldCdSlotList
    {
        /// <summary>
        /// 仮想アドレスを割り付けた接点を、スロット番号・接点番号の順に返します。
        /// </summary>
        public List<OldVdInputOutputModel> SelectVd(int virtualAddress)
        {
            List<OldVdInputOutputModel> models = new List<OldVdInputOutputModel>();
            for (int slotNumber = 1; slotNumber <= SlotCount; slotNumber++)
            {
                for (int contactNumber = 1; contactNumber <= OldCdContactList.ContactCount; contactNumber++)
                {
                    OldCdContact contact = this[slotNumber].Contacts[contactNumber];
                    // Only the virtual address is compared; unlike Find, the function number is
                    // ignored.
                    if (contact.VirtualAddress == virtualAddress)
                    {
                        models.Add(new OldVdInputOutputModel { SlotNumber = slotNumber, ContactNumber = contactNumber, Contact = contact });
                    }
                }
            }
            return models;
        }
    }
}
