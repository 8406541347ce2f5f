namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class ValueDisplayType
    {
        /// <summary>
        /// 室内機（属性128）で容量表示がULのとき、容量コードをUL形名の値に換算する。それ以外はそのまま
        /// </summary>
        public int ConvertCapaToULModelIfNeeded(int attributeCode, int capacity)
        {
            return attributeCode == 128 && _mtNetPack.ValueDispType.CapacityDispType == ValueDisplayTypeModel.CapacityDisplayType.UL
                ? ConvertCapacityValueCapaToULModel(capacity)
                : capacity;
        }

        /// <summary>
        /// 容量コードをUL形名の値に換算する。The code-to-UL-model table is not in the source, so
        /// the capacity code is returned unconverted.
        /// </summary>
        public int ConvertCapacityValueCapaToULModel(int capacity)
        {
            return capacity;
        }
    }
}
