using System.Drawing;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
	/// <summary>接続機能のカスタマイズ（Simple）クラスを定義</summary>
	internal class FunctionOnlineMainForeignSimple : FunctionBaseOnlineMain, IFunctionOnlineMain {

		/// <param name="a">FunctionActivation</param>
		internal FunctionOnlineMainForeignSimple(ActivateOptions a)
			: base(a) {
		}

		/// <summary>
		/// ドライブ操作後元の状態を復帰させる機能(ドライブ操作の「開始前の状態を保持」ボタン)の使用可否
		/// </summary>
		/// <returns>true:使用可 false:使用不可</returns>
		public bool CanSaveAndRestoreDriveStatus() {
			// Off, so the button that keeps the pre-operation state is not offered.
			return false;
		}

		/// <summary>OCの強制起動時間設定の使用の可否 ※共通規約 5.1.1使用</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public override bool CanOCTimeSetting() {
			// Overrides the base class to allow the OC forced start time setting.
			return true;
		}

		/// <summary>IC強制冷却/加熱動作の使用の可否 ※共通規約 5.1.1使用</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanICFreeContactControlStatus() {
			return true;
		}

		/// <summary>エラーデータ監視使用の可否 </summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanPreErrorDataMonitor() {
			return true;
		}

		/// <summary>ドライブ操作機能(OCの運転/停止)使用の可否 ※共通規約 5.1.1使用</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateOC() {
			// OC and BC drive operation are off while CE and IC are on, matching the drive-monitor
			// Simple settings.
			return false;
		}

		/// <summary>ドライブ操作機能(BC運転/停止)使用の可否 ※共通規約 5.1.1使用</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateBC() {
			return false;
		}

		/// <summary>ドライブ操作機能(CE運転/停止)使用の可否</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateCE() {
			return true;
		}

		/// <summary>ドライブ操作機能(IC運転/停止)使用の可否</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateIC() {
			return true;
		}

		/// <summary>旧態機種のMC/DCの設定</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanOldMcDcSetting() {
			return false;
		}
		/// <summary>
		/// IC機能の設定機能(IC機能設定)使用の可否
		/// </summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanIcFunctionSetting() {
			// IC function setting and the IC function item setting below are both off.
			return false;
		}

		/// <summary>
		/// エラー履歴出力の使用可否
		/// </summary>
		/// <returns>TRUE：使用可 FALSE：使用不可</returns>
		public bool CanErrorReportExamination() {
			return false;
		}
		/// <summary>
		/// エラー履歴出力の設定使用可否
		/// </summary>
		/// <returns>TRUE：使用可 FALSE：使用不可</returns>
		public bool CanErrorReportSetting() {
			// Error history setting is on even though error history output above is off. The two
			// flags are read separately.
			return true;
		}

		/// <summary>
		/// CD/VD設定の使用の可否
		/// </summary>
		/// <returns>TRUE：使用可 FALSE：使用不可</returns>
		public bool CanCdVdSetting() {
			return false;
		}

		/// <summary>
		/// IC機能の項目設定機能(IC機能)使用の可否
		/// </summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanSettingFunctionIC() {
			return false;
		}

		/// <summary>ソフト省エネ設定(強制転動)の使用可否</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanSoftPowerSaveSetting() {
			// Soft power save setting and its level setting are both off.
			return false;
		}

		/// <summary>
		/// BACKUP設定の使用可否
		/// </summary>
		/// <returns>TRUE:使用可  FALSE:使用不可</returns>
		public bool CanFunctionBackUp() {
			return false;
		}
		/// <summary>
		/// ドライブ操作機能(HVRF_CAN)使用の可否
		/// </summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateHVRF() {
			return false;
		}
		/// <summary>ドライブ操作機能(HU)使用の可否（HUはHVRFのライブラリで操作するため、HVRFと同じ）</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanDriveOperateHU() {
			return CanDriveOperateHVRF();
		}
		/// <summary>
		/// ソフト省エネ設定可否取得
		/// 省エネレベルを設定できるかどうかの取得
		/// </summary>
		/// <returns>true：可 false：不可</returns>
		public bool CanSettingSoftPowerSaveLevel() {
			return false;
		}

		/// <summary>AHC初期化設定機能の使用の可否 ※共通規約 5.2.1使用</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanAHCInitializeSetting() {
			// AHC initial setting and the AHC state monitor are on. FX-HE/D initial setting is
			// off.
			return true;
		}

        /// <summary>AHC冷却回路・換気機器機能状態モニタの使用可否</summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanAHCStateMonitor()
        {
            return true;
        }

        /// <summary>FX-HE/D初期化設定機能の使用の可否</summary>
        /// <returns>true：使用可 false：使用不可</returns>
        public bool CanFXInitializeSetting() {
			return false;
		}

		/// <summary>電力需要IF監視機能の使用可否</summary>
		/// <returns>true:使用可 false:使用不可</returns>
		public bool CanDemandIFLevelMonitor() {
			// The demand IF level monitor and extension conversion are off.
			return false;
        }

		/// <summary>拡張変換機能の使用可否</summary>
		/// <returns>true：使用可 false：使用不可</returns>
		public bool CanFeatureExpantion() {
			return false;
		}

        /// <summary>
        /// 冷却回路機器運転状態監視機能の使用可否
        /// </summary>
        /// <returns>
        /// true：使用可 false：使用不可
        /// </returns>
        public bool CanChillerCompOperationStatusMonitor() {
            // Off here, while the offline-main Normal class returns true for its own method of the
            // same name.
            return false;
        }

        /// <summary>
        /// ICレベル故障診断の可否
        /// </summary>
        /// <returns>TRUE:可 FALSE:不可</returns>
        public override bool CanICLEVFaultDiagnose() {
            // Overridden to allow IC LEV fault diagnosis. The branch-port check and refrigerant
            // leak measures are also overridden to true.
            return true;
        }

        /// <summary>
        /// 枝管接続不良自動診断可否取得
        /// </summary>
        /// <returns>true：可 false：不可</returns>
        public override bool CanBranchPortConnectionCheck()
        {
            return true;
        }

        /// <summary>
        /// ヘルプ用LANアセンブリ接続方法 画像１
        /// </summary>
        /// <returns>画像ファイル</returns>
        public override Bitmap GetLanConnectionMessageImage1() {
            // The four LAN help images come from resources LanMsg_ED_01 to LanMsg_ED_04, in
            // matching order.
            var bitmap = Resources.LanMsg_ED_01;

            return bitmap;
        }

        /// <summary>
        /// ヘルプ用LANアセンブリ接続方法 画像２
        /// </summary>
        /// <returns>画像ファイル</returns>
        public override Bitmap GetLanConnectionMessageImage2() {
            var bitmap = Resources.LanMsg_ED_02;

            return bitmap;
        }

        /// <summary>
        /// ヘルプ用LANアセンブリ接続方法 画像３
        /// </summary>
        /// <returns>画像ファイル</returns>
        public override Bitmap GetLanConnectionMessageImage3() {
            var bitmap = Resources.LanMsg_ED_03;

            return bitmap;
        }

        /// <summary>
        /// ヘルプ用LANアセンブリ接続方法 画像４
        /// </summary>
        /// <returns>画像ファイル</returns>
        public override Bitmap GetLanConnectionMessageImage4() {
            var bitmap = Resources.LanMsg_ED_04;

            return bitmap;
        }

        /// <summary>
        /// 現調冷媒リーク対策動作ボタンの使用の可否
        /// </summary>
        /// <returns>true:使用可 false:使用不可</returns>
        public override bool CanRefLeakMeasures() {
            return true;
        }

        /// <summary>
        /// 属性コードの使用の可否取得
        /// </summary>
        /// <returns></returns>
        public bool CanDispAttricuteCode() {
            // All five code displays follow IsDevelop, so they turn on and off together with the
            // developer option.
            return _options.IsDevelop;
        }

        /// <summary>
        /// 機種コードの使用の可否取得
        /// </summary>
        /// <returns></returns>
        public bool CanDispKisyuCode() {
            return _options.IsDevelop;
        }

        /// <summary>
        /// 配置コードの使用の可否取得
        /// </summary>
        /// <returns></returns>
        public bool CanDispPlaceCode() {
            return _options.IsDevelop;
        }

        /// <summary>
        /// アプリケーション個別型式（M型式）の使用の可否取得
        /// </summary>
        /// <returns></returns>
        public bool CanDispMspec() {
            return _options.IsDevelop;
        }

        /// <summary>
        /// タイプコードの使用の可否取得
        /// </summary>
        /// <returns></returns>
        public bool CanDispTypeCode() {
            return _options.IsDevelop;
        }
    }
}
