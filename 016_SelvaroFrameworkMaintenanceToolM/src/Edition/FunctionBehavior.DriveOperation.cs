namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    public partial interface IFunctionDriveOperation
    {
        /// <summary>一括操作の可否</summary>
        bool CanControlAll();
        /// <summary>系統操作の可否</summary>
        bool CanControlSeries();
        /// <summary>複数選択操作の可否</summary>
        bool CanControlMulti();
        /// <summary>個別操作の可否</summary>
        bool CanControlIndivisual();
        /// <summary>運転/停止操作の可否</summary>
        bool CanControlOnOffStatus();
        /// <summary>運転モード操作の可否</summary>
        bool CanControlModeStatus();
        /// <summary>設定温度操作の可否</summary>
        bool CanControlTempStatus();
        /// <summary>風速操作の可否</summary>
        bool CanControlFanStatus();
        /// <summary>ダンパ操作の可否</summary>
        bool CanControlDamperStatus();
        /// <summary>加湿操作の可否</summary>
        bool CanControlHumidifierStatus();
        /// <summary>LEV開度操作の可否</summary>
        bool CanControlLEVStatus();
        /// <summary>流量弁開度操作の可否</summary>
        bool CanControlValveOpenStatus();
        /// <summary>DOASモード操作の可否</summary>
        bool CanControlDOASModeStatus();
        /// <summary>DOAS設定温度操作の可否</summary>
        bool CanControlDOASTempSetStatus();
        /// <summary>DOASインターロック操作の可否</summary>
        bool CanControlDOASInterlockStatus();
        /// <summary>DOAS風量操作の可否</summary>
        bool CanControlDOASLevLevelStatus();
    }
}
