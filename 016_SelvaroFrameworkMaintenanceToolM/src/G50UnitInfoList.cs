/*
 * Returns the addresses of the units known to the library, filtered by attribute code: indoor
 * units (IC) for UnitIC, and outdoor units (OC and OS) for any other UnitAddressType.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// G50接続時に、ライブラリが把握しているユニットのアドレスを種別ごとに取り出す
    /// </summary>
    public class G50UnitInfoList
    {
        private readonly MainteToolNetLibrary _mtNetPack;

        public G50UnitInfoList(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 室内機（IC）または室外機（OC/OS）のアドレスを昇順で返す
        /// </summary>
        public List<int> GetAddressList(UnitAddressType type)
        {
            AttributeCodes[] codes = type == UnitAddressType.UnitIC
                ? new[] { AttributeCodes.IC }
                : new[] { AttributeCodes.OC, AttributeCodes.OS };
            // Null entries are skipped, and the addresses come back sorted in ascending order;
            // when nothing matches, the result is an empty list, not null.
            return _mtNetPack.UnitAttributeInfo
                .Where(u => u != null && codes.Contains((AttributeCodes)u.AttributeCode))
                .Select(u => u.Address).OrderBy(a => a).ToList();
        }
    }
}
