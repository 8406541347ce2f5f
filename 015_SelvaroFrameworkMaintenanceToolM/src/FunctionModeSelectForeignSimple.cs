using System.Collections.Generic;

using MainteToolNetLibrary = Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary;
using MNConverterModel = Selvaro.Framework.CommunicationEngine.Kernel.Mnet.MNConverterModel;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    /// <summary>モード選択のカスタマイズ（Simple）クラスを定義</summary>
    internal class FunctionModeSelectForeignSimple : FunctionBaseModeSelect, IFunctionModeSelect {

        /// <summary>リミットデータファイル名</summary>
        private readonly string _limitDateFilePath = FileDefine.LimitDate_Us;

        /// <param name="a">FunctionActivation</param>
        internal FunctionModeSelectForeignSimple(ActivateOptions a)
            : base(a) {
        }

		/// <summary>
		/// リリースバージョン文字列を返す
		/// </summary>
		/// <returns>MaintenanceToolNetのバージョン</returns>
		public string GetReleaseVersionString() {

			return VersionDefine.ReleaseVersion_Us;
		}

        /// <summary>
        /// リミット日ファイル名を取得
        /// </summary>
        /// <returns>リミット日ファイル名</returns>
        public string GetLimitDateFileName() {
            // Fixed to FileDefine.LimitDate_Us when the object is built. The field is readonly.
            return _limitDateFilePath;
        }

        /// <summary>
        /// リミットキー算出用バージョン情報取得
        /// </summary>
        /// <returns></returns>
        public string GetEditionForLicense() {
            // Per the summary, this string feeds the limit-key calculation, so changing it changes
            // the edition that calculation sees.
            return VersionDefine.VersionStringForLicense_US;
        }

        /// <summary>
        /// リモートの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanRemoteConnect() {
            // Remote connection and the G-50 LAN, dial-up and mail modes all follow the same
            // administrator check.
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// G50リモートの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanG50Connect() {
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// G-50 LANの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanG50Lan() {
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// G-50 ダイアルアップの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanG50Dialup() {
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// G-50 メールの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanG50Mail() {
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// G-50 VPNの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanG50Vpn() {
            // Needs both the G50VPN activation option and administrator rights. If either is
            // false, the result is false.
            if (_options.IsG50VPN && MainteToolNetLibrary.IsAdmin()) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 保存データ演算機能の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanDataStorage() {
            return false;
        }

        /// <summary>
        /// MN機種選択コンボボックスの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanCelectMnType() {
            return true;
        }

        /// <summary>
        /// MN機種選択の選択項目取得
        /// </summary>
        /// <returns>ドライブの機種に応じた選択項目一覧</returns>
        public IEnumerable<MNConverterModel> SupportMnModels() {
            // 接続モードではMNConverterModelを用いる
            var apiApMode = new List<MNConverterModel>() {
                MNConverterModel.QE13,
                MNConverterModel.New,
                MNConverterModel.West,
            };

            // A new list is built on each call, so a caller that alters it does not change later
            // results. Items are returned in the order QE13, New, West.
            return apiApMode;
        }

        /// <summary>
        /// 表示機種選択コンボボックスの使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanSelectDispType() {

            return true;
        }

        /// <summary>
        /// USB-シリアル変換設定の使用可否
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public override bool CanSelectUsbSerialConversion() {

            // Overridden so USB-serial conversion settings are offered only to administrators.
            return MainteToolNetLibrary.IsAdmin();
        }

        /// <summary>
        /// 機能使用の可否取得（機能認証コードを入力する機能）
        /// </summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public override bool IsEditionAuthentication() {
            // Overridden to true, so this edition asks for edition authentication.
            return true;
        }
    }
}
