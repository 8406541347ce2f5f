/*
 * Dictionary extension that finds a key by its value.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 共通拡張メソッド
    /// </summary>
    public static class MntCommonExMethods
    {
        /// <summary>
        /// 値からキーを逆引きする
        /// </summary>
        public static T1 ReverseLookup<T1,T2>(this Dictionary<T1,T2> dict, T2 value)
        {
            // Returns the first matching key in enumeration order, or default(T1) when no value
            // matches; a null stored value throws.
            return dict.FirstOrDefault(a => a.Value.Equals(value)).Key;
        }
    }
}
