/*
 * Base class for extended monitor data that keeps a library reference, makes shallow copies of
 * itself, and picks its public instance properties by the codes on their MonitorItemAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public abstract class OperationMonitorExtendedData : System.ICloneable
    {
        protected MainteToolNetLibrary m_lib;

        protected OperationMonitorExtendedData(MainteToolNetLibrary lib) { m_lib = lib; }

        #region ICloneable members
        /// <summary>
        /// 複写して複製した値を作成する。
        /// </summary>
        public virtual object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares m_lib and every referenced object
            // with the original.
            return (OperationMonitorExtendedData)MemberwiseClone();
        }
        #endregion ICloneable members

        #region シリアライズ用
        public static IEnumerable<PropertyInfo> GetMonitorItemProperties(object obj, params AttributeCodes[] codes)
        {
            return obj.GetType()
                      .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                      .Where(e => Attribute.GetCustomAttributes(e, typeof(MonitorItemAttribute), true)
                                   .Any(x => CheckMonitorItemAttribute((MonitorItemAttribute)x, codes)));
        }

        private static bool CheckMonitorItemAttribute(MonitorItemAttribute atr, IEnumerable<AttributeCodes> codes)
        {
            var ac = codes as AttributeCodes[] ?? codes.ToArray();
            // An empty code list accepts every marked property; otherwise a property qualifies
            // when any requested code appears in the attribute's Codes, e.g. the request {A}
            // matches Codes {A, B}.
            return !ac.Any() || ac.Any(x => atr.Codes.Any(y => x == y));
        }
        #endregion

    }
}
