using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 機種毎のユーザーリモコン（FU）機能モニター設定
    /// </summary>
    public class FuFunctionModel
    {
        /// <summary>機能設定の一覧</summary>
        public List<FuFunctionSetting> FuFunctionSettingList { get; } = new List<FuFunctionSetting>();
    }
}
