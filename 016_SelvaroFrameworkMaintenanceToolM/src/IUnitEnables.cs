using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニット機能の有効無効判断使用的インターフェイス
    /// </summary>
    public interface IUnitEnables
    {
        /// <summary>
        /// ユニット情報の接続が可能
        /// </summary>
        /// <returns></returns>
        bool CanConnectInfo();
        /// <summary>
        /// ユニットの状態監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanStatusMonitor();
        /// <summary>
        /// ユニットの操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanOperate();
        /// <summary>
        /// ユニットの強制操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanForceOperate();
        /// <summary>
        /// ユニットのOC制御用強制操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanOCForceOperate();
        /// <summary>
        /// ユニットの個別部品操作が可能
        /// </summary>
        /// <returns></returns>
        /// 参考：[Bug2483]【V1.26】中継器のアクチュエータ操作を有効にしてほしい
        bool CanActuatorOperate();
        /// <summary>
        /// ユニットの事前故障監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanPreErrorMonitor();
        /// <summary>
        /// ユニットの複数事前故障監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanMultiplePreErrorMonitor();
        /// <summary>
        /// ユニットの故障履歴監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanErrorHistory();
        /// <summary>
        /// ユニットのシステム概略監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanDispSystemDiagram();
        /// <summary>
        /// システム概略監視画面トップに配置できる
        /// </summary>
        /// <returns></returns>
        bool CanSystemDiagramTop();
        /// <summary>
        /// ユニットの自己診断監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanSelfDiagnosisMonitor();
        /// <summary>
        /// ユニットのメモリ監視が可能
        /// </summary>
        /// <returns></returns>
        bool CanMemoryMonitor();
        /// <summary>
        /// ユニット情報と通信可能なアドレスの持ち替えが可能
        /// </summary>
        /// <returns></returns>
        bool CanChangeConnectInfo();
        /// <summary>
        /// 容量補正機能で容量値を保存できるか。
        /// </summary>
        /// <returns></returns>
        /// 参考：[Bug2362]【V1.10】ユニット情報が読み込めない場合の制限解除
        bool CanSaveCapacity();
        /// <summary>
        /// FU-SF用の機能が可能
        /// </summary>
        /// <returns></returns>
        bool CanFuFunctionMonitor();
        /// <summary>
        /// IC 機能設定操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanSettingFunctionIC();
        /// <summary>
        /// OC 機能設定操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanSettingFunctionOC();
        /// <summary>
        /// OC 機能設定参照が可能
        /// </summary>
        /// <returns></returns>
        bool CanSettingFunctionOCRef();
        /// <summary>
        /// Chiller 機能設定操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanSettingFunctionChiller();
        /// <summary>
        /// SV 機能設定操作が可能
        /// </summary>
        /// <returns></returns>
        bool CanSettingFunctionSV();
        /// <summary>
        /// 省エネ設定機能が可能
        /// </summary>
        /// <returns></returns>
        bool CanSoftPowerSaveSetting();
        /// <summary>
        /// 機能バックアップ機能が可能
        /// </summary>
        /// <returns></returns>
        bool CanFunctionBackUp();
        /// <summary>
        /// HVRF操作ボタンを有効化するか判定
        /// </summary>
        /// <returns></returns>
        bool CanDriveOperateHVRF();
        /// <summary>
        /// IC2制御機能アイテム設定が可能
        /// </summary>
        /// <returns></returns>
        bool CanICFunctionItemSetting();
        /// <returns></returns>
        bool CanMntDataIdentityCache();

        /// <summary>
        /// IC_PAC LEV問題有無検知に対応しているかの判定
        /// </summary>
        /// <returns>true:対応している false:非対応</returns>
        bool CanIcLEVProblemDetectionSupport();

        /// <summary>
        /// 接続ポミス判定に対応しているかの判定
        /// </summary>
        /// <returns>true:対応している false:非対応</returns>
        bool CanIncorrectPortConnectionSettingDetectionSupport();

    }
}
