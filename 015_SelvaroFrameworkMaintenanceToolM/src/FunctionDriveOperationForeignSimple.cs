using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>ドライブ情報設定のカスタマイズ（Simple） </summary>
    internal class FunctionDriveOperationForeignSimple : FunctionBaseDriveOperation, IFunctionDriveOperation {

        /// <param name="a">FunctionActivation</param>
        internal FunctionDriveOperationForeignSimple(ActivateOptions a)
            : base(a) {
        }

        #region IFunctionDriveOperation メンバ

        /// <summary>
        /// 起動/停止設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlOnOffStatus() {
            // The start/stop, mode, temperature and fan combos are on in this edition. The damper,
            // humidifier, LEV, valve and all DOAS combos are off.
            return true;
        }

        /// <summary>
        /// 運転モード設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlModeStatus() {
            return true;
        }

        /// <summary>
        /// 温度設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlTempStatus() {
            return true;
        }

        /// <summary>
        /// 換気設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlFanStatus() {
            return true;

        }

        /// <summary>
        /// ダンパー設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlDamperStatus() {
            return false;
        }

        /// <summary>
        /// 加湿設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlHumidifierStatus() {
            return false;
        }

        /// <summary>
        /// レベル設定コンボの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlLEVStatus() {
            return false;
        }

        /// <summary>
        /// 弁開度のの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlValveOpenStatus() {
            return false;
        }

        /// <summary>
        /// DOAS運転モードの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlDOASModeStatus() {
            // All four DOAS flags are false. Each is a separate method, so enabling one does not
            // enable the others.
            return false;
        }

        /// <summary>
        /// DOAS運転温度の使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlDOASTempSetStatus() {
            return false;
        }

        /// <summary>
        /// DOASインターロックの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlDOASInterlockStatus() {
            return false;
        }

        /// <summary>
        /// DOASレベルコントロールの使用の可否 ※共通規約 5.1.7使用
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlDOASLevLevelStatus() {
            return false;
        }

        /// <summary>
        /// 系統操作の「全体操作」の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlAll() {

            // Whole-system and group operation are on. Series operation alone is off.
            return true;
        }

        /// <summary>
        /// 系統操作の「系統操作」の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlSeries() {

            return false;
        }

        /// <summary>
        /// 系統操作の「グループ操作」の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlMulti() {

            return true;
        }

        /// <summary>
        /// 個別操作の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanControlIndivisual() {

            // Individual operation stays on alongside whole-system and group operation.
            return true;
        }

        #endregion
    }
}
