/*
 * Keeps the ValteFen connection setting and the last login ID in the "ValteFen" section of
 * ValteFen.ini, in the executable's folder. Both readers return an empty string when the key is
 * missing.
 */
using System.IO;
using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    /// <summary>
    /// ValteFenの設定（接続先、前回のログインID）。実行ファイルと同じフォルダの ValteFen.ini に保存する。
    /// </summary>
    internal class SettingManager
    {
        /// <summary>接続先設定 "プロトコル://ホスト" の区切り</summary>
        public const string ConnectionSettingSplitter = "://";

        private const string Section = "ValteFen";

        /// <summary>
        /// The path is fixed when the object is built, so each SettingManager always works on the
        /// one file beside the running executable.
        /// </summary>
        private readonly IniFileAccessManager iniManager = new IniFileAccessManager(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ValteFen.ini"));

        public string LoadConnectionSetting()
        {
            return iniManager.GetString(Section, "ConnectionSetting", "");
        }

        public string getPastLoginID()
        {
            return iniManager.GetString(Section, "PastLoginID", "");
        }

        public void savePastLoginID(string loginId)
        {
            iniManager.SetString(Section, "PastLoginID", loginId);
        }
    }
}
