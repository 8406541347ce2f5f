using Selvaro.Framework.CommunicationEngine.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public partial class SettingManager
    {
        /// <summary>露点温度チェックの待ち時間（停止判定の起動待時間、秒）取得処理</summary>
        /// <returns>待ち時間（秒）</returns>
        /// <remarks>A missing key gives 0, the same as a converter whose wait time is not set.</remarks>
        public int GetDewTempCheckWaitTime()
        {
            return _iniManager.GetNumber(yu.ifr(), yu.ifs(), 0);
        }
    }
}
