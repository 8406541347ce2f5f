using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.MainteToolNetCommon;
using System.IO;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 設定ファイルのパス定義
    /// </summary>
    public static class DefineData
    {
        /// <summary>
        /// 環境設定iniファイルパス（SettingManager と同じファイル）
        /// </summary>
        public static readonly string iniFilePath = yu.ife();

        /// <summary>
        /// エラー情報iniファイルパス（実行ファイルのフォルダ）
        /// </summary>
        public static readonly string errinfoiniPath = MntToolNetCommon.PathCombine(Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath()), "errinfo.ini");
    }
}
