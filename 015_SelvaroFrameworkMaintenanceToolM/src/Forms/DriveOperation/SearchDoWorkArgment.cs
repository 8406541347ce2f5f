/*
 * Bundles the list of valid unit codes and the unit list into one object, so both can travel as a
 * single argument.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

    /// <summary>
    /// このクラスは設定を行うパネルで使用するユニットリストの情報と
    /// 有効なユニットのコード情報を格納します。
    /// <see langword="backgnureadworker"/>で使用されます。
    /// </summary>
    class SearchDoWorkArgment
    {
        /// <summary>
        /// 有効なユニットのコード情報。
        /// </summary>
        public List<AttributeCodes> ValidUnits;
        /// <summary>
        /// ユニットリストの情報
        /// </summary>
       public List<UnitAttribute> UnitList;
        /// <summary>
        /// Both lists are held by reference and are not copied, so later changes made through the
        /// caller's lists show up here.
        /// </summary>
        public SearchDoWorkArgment(List<AttributeCodes> validUnits, List<UnitAttribute> unitList)
        {
            this.ValidUnits = validUnits;
            this.UnitList = unitList;
        }
    }
}
