/*
 * Each setting item is stored in the folder section of the ini data, with the enum member's name,
 * such as "Filepath", as the key. Reading an unset key gives empty text rather than null.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    internal partial class SettingManager
    {
        /// <summary>項目で読み書きする設定</summary>
        internal enum SettingItemEnum
        {
            /// <summary>設定ファイルのフォルダ</summary>
            Filepath,
        }

        /// <summary>項目の設定を読む(フォルダの節、キーは項目名)</summary>
        internal string GetSettingData(SettingItemEnum item)
        {
            return this.ini.GetString(Values.FOLDER_SECTION, item.ToString(), "");
        }

        /// <summary>項目の設定を書く</summary>
        internal void Save(SettingItemEnum item, string value)
        {
            // The key name comes from ToString, so renaming an enum member changes which key is
            // read and written.
            this.ini.SetString(Values.FOLDER_SECTION, item.ToString(), value);
        }
    }
}
