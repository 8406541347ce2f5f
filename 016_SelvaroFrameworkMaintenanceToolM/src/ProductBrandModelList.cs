using System.Collections.Generic;
using System.IO;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 製品ブランド毎の機種名対応表（機種名 → 製品ブランドの機種名）
    /// </summary>
    /// <remarks>
    /// The own brand keeps the unit type names, so its list is empty. Another brand's list is read
    /// from "&lt;brand&gt;.csv" in the table folder, one "type name,brand type name" pair a line;
    /// no such file ships, so a missing file gives an empty list.
    /// </remarks>
    public class ProductBrandModelList : Dictionary<string, string>
    {
        /// <summary>
        /// 製品ブランドの対応表を読み込む
        /// </summary>
        public static ProductBrandModelList LoadFromFile(ValueDisplayTypeModel.ProductBrandDisplayType brand)
        {
            var list = new ProductBrandModelList();
            if (brand == ValueDisplayTypeModel.ProductBrandDisplayType.MelvirixElectric || MntFile.TableDirectory == null)
            {
                return list;
            }
            string path = Path.Combine(MntFile.TableDirectory, brand + ".csv");
            if (!File.Exists(path))
            {
                return list;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] fields = line.Split(',');
                if (fields.Length >= 2 && fields[0].Trim().Length > 0)
                {
                    list[fields[0].Trim()] = fields[1].Trim();
                }
            }
            return list;
        }

        /// <summary>
        /// 機種名を製品ブランドの機種名に変換する（対応がなければそのまま）
        /// </summary>
        public string ConvertUnitTypeName(string unitTypeName)
        {
            string brandName;
            return unitTypeName != null && TryGetValue(unitTypeName, out brandName) ? brandName : unitTypeName;
        }

        /// <summary>
        /// 運転モニタに表示する機種名（容量・アドレス等を含む）の中のユニット種別名を製品ブランドの機種名に置き換える
        /// </summary>
        public string ConvertOperationMonitorUnitTypeName(UnitAttribute unitAtr, string unitTypeName)
        {
            string brandName;
            string typeName = unitAtr.UnitTypeName;
            if (unitTypeName == null || string.IsNullOrEmpty(typeName) || !TryGetValue(typeName, out brandName))
            {
                return unitTypeName;
            }
            return unitTypeName.Replace(typeName, brandName);
        }
    }
}
