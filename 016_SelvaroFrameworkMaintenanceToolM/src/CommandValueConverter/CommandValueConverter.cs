using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.CommandValueConverter
{
    /// <summary>
    /// 運転モニタの表示値から列挙値への変換表。The monitor tables' display texts are not in the tree, so
    /// the display text of a value is its member name.
    /// </summary>
    public class ConvTable<T> : Dictionary<string, T> where T : struct
    {
        public ConvTable()
        {
            foreach (T value in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
            {
                this[value.ToString()] = value;
            }
        }

        /// <summary>表示値を列挙値にする（表にない値は KeyNotFoundException）</summary>
        public T ToValue(string text)
        {
            return this[text.Trim()];
        }
    }

    /// <summary>
    /// 運転モニタの表示値の変換表
    /// </summary>
    public static class CommandValueConverter
    {
        public static readonly ConvTable<eControlMode> ControlModeConvTable = new ConvTable<eControlMode>();
        public static readonly ConvTable<eDriveMode> DriveModeConvTable = new ConvTable<eDriveMode>();
        public static readonly ConvTable<eDriveState> DriveStateConvTable = new ConvTable<eDriveState>();
    }
}
