/*
 * Bundles one display choice each for temperature, pressure, capacity and product brand, fixed at
 * construction because every property's setter is private and only the constructor uses it.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 表示単位モデル（温度・圧力・能力・製品ブランド）。
    /// 呼出し元ごとに綴りの異なる同じ単位は、同じ値の別名として持つ。
    /// </summary>
    public class ValueDisplayTypeModel
    {
        /// <summary>温度の表示単位</summary>
        public enum TempDisplayType
        {
            Celsius = 0,
            /// <summary>
            /// Aliases share the value 0, so Enum.ToString may return any of these names for it,
            /// and a switch can list only one name per value.
            /// </summary>
            Celius = Celsius,
            Celcius = Celsius,
            CELSIUS = Celsius,
            Centigrade = Celsius,
            C = Celsius,
            Normal = Celsius,
            /// <summary>
            /// The conversions test only for Fahrenheit, so every other value is treated as Celsius
            /// there.
            /// </summary>
            Fahrenheit = 1,
            FAHRENHEIT = Fahrenheit,
            F = Fahrenheit,
        }

        /// <summary>圧力の表示単位（システム既定は kgf/cm2）</summary>
        public enum PressureDisplayType
        {
            KgfPerCm2 = 0,
            KGF = KgfPerCm2,
            Normal = KgfPerCm2,
            OfSystem = KgfPerCm2,
            /// <summary>
            /// Explicit values keep these numbers stable if members are reordered.
            /// </summary>
            MPA = 1,
            PSI = 2,
        }

        /// <summary>能力の表示単位（システム既定は能力コード）</summary>
        public enum CapacityDisplayType
        {
            CapacityCode = 0,
            Capa = CapacityCode,
            Normal = CapacityCode,
            OfSystem = CapacityCode,
            KCAL = 1,
            KW = 2,
            Unit_kW = KW,
            Nominal = KW,
            /// <summary>
            /// ConvertCapaToULModelIfNeeded checks for this value.
            /// </summary>
            UL = 3,
            UL_ModelNumber = UL,
            Ton = 4,
        }

        /// <summary>製品ブランド</summary>
        public enum ProductBrandDisplayType
        {
            MelvirixElectric = 0,
            MELVIRIXELECTRIC = MelvirixElectric,
            M = MelvirixElectric,
            OSA04071 = 1,
        }

        /// <summary>
        /// Arguments are not validated; an integer cast to an enum outside its declared members is
        /// stored as is.
        /// </summary>
        public ValueDisplayTypeModel(TempDisplayType tempDispType, PressureDisplayType pressureDispType,
            CapacityDisplayType capacityDispType, ProductBrandDisplayType productBrandDispType)
        {
            TempDispType = tempDispType;
            PressureDispType = pressureDispType;
            CapacityDispType = capacityDispType;
            ProductBrandDispType = productBrandDispType;
        }

        /// <summary>温度の表示単位</summary>
        public TempDisplayType TempDispType { get; private set; }

        /// <summary>圧力の表示単位</summary>
        public PressureDisplayType PressureDispType { get; private set; }

        /// <summary>能力の表示単位</summary>
        public CapacityDisplayType CapacityDispType { get; private set; }

        /// <summary>製品ブランド</summary>
        public ProductBrandDisplayType ProductBrandDispType { get; private set; }
    }
}
