namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 暗号化されたiniファイルの読み書き（API は IniFileAccessManager と同じ）。
    /// ファイルの暗号方式と鍵はソースに含まれないため、暗号化・復号の段は
    /// 持たず、ファイルは IniFileAccessManager と同じ形式で読み書きされる。
    /// </summary>
    public class EncryptIniFileAccessManager : IniFileAccessManager
    {
        public EncryptIniFileAccessManager(string filePath)
            : base(filePath)
        {
        }
    }
}
