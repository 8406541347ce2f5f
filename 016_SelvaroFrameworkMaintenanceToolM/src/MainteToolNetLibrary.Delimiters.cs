namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class MainteToolNetLibrary
    {
        /// <summary>接続情報の区切り（UnitAttribute.ToDBModelの書式：ユニットごとに空白）</summary>
        public const string DELIMITER_OF_ATTR_INFO = " ";

        /// <summary>接続情報のアドレスと属性コードの区切り</summary>
        public const string DELIMITER_OF_KEYVALUE = ",";
    }
}
