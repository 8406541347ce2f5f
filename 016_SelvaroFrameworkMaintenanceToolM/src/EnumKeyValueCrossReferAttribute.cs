/*
 * Marks an enum with the enum type that its values are looked up in, and turns a raw value into
 * that type's display text through EnumStringAttribute.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 値（キー）から列挙値の表示文字列（EnumString）を引く列挙型を示す属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class EnumKeyValueCrossReferAttribute : Attribute
    {
        public EnumKeyValueCrossReferAttribute(Type enumType)
        {
            EnumType = enumType;
        }

        /// <summary>参照する列挙型</summary>
        public Type EnumType { get; private set; }

        /// <summary>
        /// 値に当たる列挙値の表示文字列を取得する
        /// </summary>
        public static string GetString(Type enumType, object value)
        {
            // Enum.ToObject also accepts values that have no named member. Such values format as
            // the number, and that number text is returned.
            return EnumStringAttribute.GetString((Enum)Enum.ToObject(enumType, value));
        }
    }
}
