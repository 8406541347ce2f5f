/*
 * Provides string constants that equal their own identifiers, for matching a table's attribute
 * name, plus AttrInfo, whose private constructor leaves INV as its only instance.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Import
{
    /// <summary>
    /// ドライブレコーダファイルのテーブル属性名(UnitAttribute.TableAttributeName と比べる)。
    /// 名前はツリーに無いため定数の名前
    /// </summary>
    public static class AttrCategory
    {
        /// <summary>
        /// INV holds the string "INV", so renaming a constant also changes the text it matches.
        /// </summary>
        public const string INV = nameof(INV);
        public const string FIC = nameof(FIC);
        public const string OPBOX = nameof(OPBOX);
        public const string CONF = nameof(CONF);
        /// <summary>HVRのFICがあるときの CONF</summary>
        public const string CONF_HVR = nameof(CONF_HVR);
        public const string CENTRAL_ADP = nameof(CENTRAL_ADP);
        public const string CENTRAL_EXT = nameof(CENTRAL_EXT);
    }

    /// <summary>
    /// ドライブレコーダファイルの属性情報(表示名)
    /// </summary>
    public class AttrInfo
    {
        /// <summary>インバータ</summary>
        public static readonly AttrInfo INV = new AttrInfo(nameof(INV));

        /// <summary>表示名</summary>
        public string Name { get; private set; }

        private AttrInfo(string name)
        {
            Name = name;
        }
    }
}
