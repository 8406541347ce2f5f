/*
 * Attaches display text to enum members and reads it back by reflection, falling back to the
 * member name when no attribute is present.
 */
using System;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 列挙値に表示文字列を付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumStringAttribute : Attribute
    {
        private readonly string _text;

        public EnumStringAttribute(string text)
        {
            _text = text;
        }

        /// <summary>
        /// 列挙値の表示文字列を取得する。属性がなければ列挙値の名前を返す。
        /// </summary>
        public static string GetString(Enum value)
        {
            // The field is looked up by the ToString text. An undefined value or a flags
            // combination produces text that matches no field, so GetField returns null and that
            // text itself is returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            EnumStringAttribute attribute = field == null ? null : (EnumStringAttribute)GetCustomAttribute(field, typeof(EnumStringAttribute));
            return attribute == null ? value.ToString() : attribute._text;
        }
    }
}
