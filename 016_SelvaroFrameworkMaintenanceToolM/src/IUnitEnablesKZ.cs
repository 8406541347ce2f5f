/*
 * Answers every capability query of IUnitEnables with a fixed value, independent of any state: all
 * of them return false except CanChangeConnectInfo, which returns true, so only connection-info
 * editing is enabled for this unit kind.
 */
using Selvaro.Framework.Package;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    class IUnitEnablesKZ : IUnitEnables
    {
        private UnitAttribute ci;

        /// <summary>
        /// Internal, so only code in this assembly constructs it; the given attribute is stored as
        /// is.
        /// </summary>
        internal IUnitEnablesKZ(UnitAttribute a) { ci = a; }

        //接続情報
        public bool CanConnectInfo() { return false ; }
        //状態監視
        public bool CanStatusMonitor() { return false ; }
        //運転操作
        public bool CanOperate() { return false; }
		//運転操作(ｱｸﾁｭｴｰﾀ)
		public bool CanActuatorOperate() { return false; }
		//故障予兆監視
        public bool CanPreErrorMonitor() { return false; }
        //故障履歴
        public bool CanErrorHistory() { return false; }
        //系統図表示
        public bool CanDispSystemDiagram() { return false; }
        //系統図Top
        public bool CanSystemDiagramTop() { return false; }
        //自己診断監視
        public bool CanSelfDiagnosisMonitor() { return false; }
        //メモリモニタ
        public bool CanMemoryMonitor()
        {
            return false;
        }
        //接続情報変更機能
        public bool CanChangeConnectInfo() { return true; }
        //能力初期値
        public bool CanSaveCapacity() { return false; }
        //機能構成監視メニュー
        public bool CanFuFunctionMonitor() { return false; }
        //IC設定機能
        public bool CanSettingFunctionIC() { return false; }
        //個別ソフト省エネ設定
        public bool CanSoftPowerSaveSetting() { return false; }
        //バックアップ・リストア機能
        public bool CanFunctionBackUp() { return false; }

        /// <summary>
        /// Reported as unavailable, like every capability except connection-info changes.
        /// </summary>
        public bool CanDriveOperateHVRF()
        {
            return false;
        }
    }
}
