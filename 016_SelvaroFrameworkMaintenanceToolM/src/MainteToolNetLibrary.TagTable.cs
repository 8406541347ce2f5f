/*
 * Answers, by unit address, whether a unit exists but its individual data has not yet been read.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 個別情報を取得できていないユニットの表
    /// </summary>
    public partial class MainteToolNetLibrary
    {
        /// <summary>個別監視が完了していない（個別情報を取得できていない）ユニットの表</summary>
        public TagTable TagTable
        {
            // Each get builds a new table over the current array. The table keeps a reference to
            // that array, not a copy, so later changes to its elements show through.
            get { return new TagTable(this.UnitAttributeInfo); }
        }
    }

    /// <summary>
    /// 個別情報を取得できていないユニットの表（タグはユニットアドレス）
    /// </summary>
    public class TagTable
    {
        private readonly UnitAttribute[] _unitAttributeInfo;

        internal TagTable(UnitAttribute[] unitAttributeInfo)
        {
            this._unitAttributeInfo = unitAttributeInfo;
        }

        /// <summary>
        /// 存在するユニットで、個別監視が完了していなければ true
        /// </summary>
        public bool IsContainsTag(int tag)
        {
            // The tag is used directly as an array index, so a tag outside the array's bounds
            // throws IndexOutOfRangeException.
            return this._unitAttributeInfo[tag].ExistsUnit && !this._unitAttributeInfo[tag].IsSearchCompeleted;
        }
    }
}
