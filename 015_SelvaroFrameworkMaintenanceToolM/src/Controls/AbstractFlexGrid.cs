/*
 * Reads a grid cell as a typed value, returning the caller's default rather than throwing on
 * negative indexes, empty cells or failed casts.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    public class AbstractFlexGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// 汎用的なセル取得メソッドです。
        /// </summary>
        protected T GetData<T>(int row, int col, T defaultValue = default(T))
        {
            try
            {
                if (row < 0 || col < 0)
                {
                    return defaultValue;
                }

                Object tmpObj = this[row, col];
                if (tmpObj == null)
                {
                    return defaultValue;
                }

                // The cast unboxes without converting, so a cell holding a boxed int read as long
                // throws, and the catch returns defaultValue.
                return (T)tmpObj;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
