/*
 * Holds AHC I/O port lookup data in static tables shared by the whole process, together with the
 * target software version. It also turns raw hex response values into scaled decimal text. The
 * constructor fills nothing, so the tables hold only what is added to them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHCのI/Oポート機能表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    public class AHCIOSettingTable
    {
        /// <summary>入出力方向</summary>
        public enum IODA { Input, Output, DI, AI }

        /// <summary>使用設定(NotUse: AI/DI切替で使われない側)</summary>
        public enum IOUse { N, Y, NotUse }

        /// <summary>ポートの型</summary>
        public enum IOType { DI, DIAI, DO, AO, Output, ClickOutput, FixedOuput }

        /// <summary>ポート機能</summary>
        public class IOSettingModel
        {
            public IOType Type { get; set; }
            public int Code { get; set; }
            public string Name { get; set; }
        }

        /// <summary>ポート機能表</summary>
        public static List<IOSettingModel> IOSettingTable = new List<IOSettingModel>();

        /// <summary>対象AHCのソフトウェアバージョン</summary>
        public static string SoftwareVersion { get; private set; }

        /// <summary>単位コードごとの単位の表示(表データから読み込みます)</summary>
        public static Dictionary<int, string> UnitStringTable = new Dictionary<int, string>();

        public AHCIOSettingTable(MainteToolNetLibrary mtNetPack)
        {
        }

        public static void SetSoftwareVersion(string softwareVersion)
        {
            SoftwareVersion = softwareVersion;
        }

        /// <summary>
        /// 応答のデータ部(16進4桁、"&amp;H"付きも可)を符号付き16ビット値として読み、小数点以下 unitConvertType 桁の値にします。
        /// 読めなければ空文字です。
        /// </summary>
        public static string TransUnit(string opValue, int unitCode, int unitConvertType)
        {
            // Example: "&HFF38" parses to 65336. The short cast makes this -200, and with
            // unitConvertType 1 the result is "-20.0". Text that is not hex returns an empty
            // string.
            if (!int.TryParse((opValue ?? string.Empty).Replace("&H", string.Empty), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out int raw))
                return string.Empty;
            // The invariant culture keeps a period as the decimal point, whatever the machine's
            // locale.
            return ((short)raw / Math.Pow(10, unitConvertType)).ToString("F" + unitConvertType, CultureInfo.InvariantCulture);
        }

        public static string GetUnitString(int unitCode)
        {
            // An unknown unit code gives an empty string instead of throwing.
            return UnitStringTable.TryGetValue(unitCode, out string unit) ? unit : string.Empty;
        }
    }
}
