/*
 * Two argument holders pass work to a background task: one pairs a per-unit setting action with
 * the units to apply it to, the other pairs the valid attribute codes with the unit list to
 * search.
 */
using System;
using System.Collections.Generic;
using MtNetLib = Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 設定処理をバックグラウンドで実行する際の引数
    /// </summary>
    internal class SettingDoWorkArgment
    {
        public Action<MtNetLib.UnitAttribute> SettingProc;
        public List<MtNetLib.UnitAttribute> UnitList;

        /// <summary>
        /// Stores the given delegate and list references as they are, so the list object is shared
        /// with the caller.
        /// </summary>
        public SettingDoWorkArgment(Action<MtNetLib.UnitAttribute> settingProc, List<MtNetLib.UnitAttribute> unitList)
        {
            SettingProc = settingProc;
            UnitList = unitList;
        }
    }

    /// <summary>
    /// 検索処理をバックグラウンドで実行する際の引数
    /// </summary>
    internal class SearchDoWorkArgment
    {
        public List<MtNetLib.AttributeCodes> ValidUnits;
        public List<MtNetLib.UnitAttribute> UnitList;

        public SearchDoWorkArgment(List<MtNetLib.AttributeCodes> validUnits, List<MtNetLib.UnitAttribute> unitList)
        {
            ValidUnits = validUnits;
            UnitList = unitList;
        }
    }
}
