using System.Xml;

using Selvaro.Framework.TG_2000.Xml;

#if NET20
#else
#endif

namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// 属性のEnum.
    /// </summary>
    public enum IncidentCodeListAttr
    {
        /// <summary>
        /// インシデントコード.
        /// </summary>
        IncidentCode,
    }
}
