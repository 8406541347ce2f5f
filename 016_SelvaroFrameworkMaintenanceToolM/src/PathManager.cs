using System.IO;
using Selvaro.MainteToolNetCommon;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 実行環境のパス
    /// </summary>
    public static class PathManager
    {
        /// <summary>実行ファイルのフォルダ</summary>
        public static readonly string BIN_FOLDER_PATH = Path.GetDirectoryName(MntToolNetCommon.GetApplicationExecutablePath());

        /// <summary>実行ファイルのフォルダの設定テキスト（名称はソースに含まれないため定数名から付けた）</summary>
        public static readonly string MW_EXE_TEXT_PATH = Path.Combine(BIN_FOLDER_PATH, "MW_EXE.txt");
    }
}
