/*
 * Pairs a list of units with an action that takes one unit, so both can travel together as a
 * single argument.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    /// <summary>
    /// このクラスは設定を行うパネルで使用するユニットリストの情報と
    /// ユニットに対して行う処理を保管します。<see langword="backgnureadworker"/>で使用されます。
    /// 
    /// </summary>
    class SettingDoWorkArgment
    {

        /// <summary>
        /// ユニットリストの情報
        /// </summary>
        public List<UnitAttribute> UnitList;
        /// <summary>
        /// ユニットに対して行う処理
        /// </summary>
       public Action<UnitAttribute> SettingProc;
        /// <summary>
        /// Neither argument is checked for null; the action and the list are held by reference as
        /// given.
        /// </summary>
        public SettingDoWorkArgment(Action<UnitAttribute> settingProc, List<UnitAttribute> unitList)
        {
            this.SettingProc = settingProc;
            this.UnitList = unitList;
        }
    }
}
