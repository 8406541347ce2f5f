/*
 * Builds a display model with one piping series for each outdoor unit in the unit attribute table.
 */
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class SystemDiagram
    {
        /// <summary>
        /// 全冷媒系統の配管図モデルを取得する。室外機（OC）ごとに1系統を並べる。
        /// </summary>
        public SystemDiagramDispModel GetAllModel()
        {
            // This is refreshed before CreateSeries because its helpers index _unitAttributes by
            // address. With no OC entries, the model comes back with an empty SeriesList.
            _unitAttributes = _mtNetPackage.UnitAttributeInfo;
            var model = new SystemDiagramDispModel();
            foreach (var oc in _unitAttributes.Where(u => u.AttributeCode == (int)AttributeCodes.OC).ToList())
            {
                model.SeriesList.Add(CreateSeries(new Units(oc.Address, oc.AttributeCode)));
            }
            return model;
        }
    }
}
