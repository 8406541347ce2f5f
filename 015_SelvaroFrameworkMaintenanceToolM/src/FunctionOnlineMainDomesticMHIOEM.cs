using System.Windows.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using RefrigerantCircuitDiagramLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 国内仕向け機能クラス
    /// </summary>
    internal class FunctionOnlineMainDomesticMHIOEM : FunctionBaseOnlineMain, IFunctionOnlineMain
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a">アクティベーションオプションクラス</param>
        internal FunctionOnlineMainDomesticMHIOEM(ActivateOptions a) : base(a)
        {
        }

        #region サーバー側でバンドして客先に渡すので無効化しない

        /// <summary>
        /// 状態値保存 と 復元 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内 海外共通使用可能判定がありませんでした。</returns>
        public bool CanSaveAndRestoreDriveStatus()
        {
            // Every switch in this class is a fixed constant except the five code-display switches
            // at the end. Those read _options from the base class.
            return false;
        }

        /// <summary>
        /// サ接制御 の操作を行えるかを返却する
        /// </summary>
        /// <returns>海外 使用可能判定がありませんでした。</returns>
        public bool CanICFreeContactControlStatus()
        {
            return false;
        }

        /// <summary>
        /// 一覧データ監視 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル一覧データ監視 使用可能判定がございました。</returns>
        public bool CanPreErrorDataMonitor()
        {
            return false;
        }

        /// <summary>
        /// [運転モニタ] OC ﾕﾆｯﾄ運転制御ﾓﾆﾀ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル OC ﾕﾆｯﾄ運転制御ﾓﾆﾀ使用可能判定制御がございました。</returns>
        public bool CanDriveOperateOC()
        {
            // Of the four drive-control monitors, only OC and IC return true. BC and CE stay false
            // for this edition.
            return true;
        }

        /// <summary>
        /// [運転モニタ] BC ﾕﾆｯﾄ運転制御ﾓﾆﾀ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル BC ﾕﾆｯﾄ運転制御ﾓﾆﾀ使用可能判定制御がございました。</returns>
        public bool CanDriveOperateBC()
        {
            return false;
        }

        /// <summary>
        /// [運転モニタ] IC ﾕﾆｯﾄ運転制御ﾓﾆﾀ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル IC ﾕﾆｯﾄ運転制御ﾓﾆﾀ使用可能判定制御がございました。</returns>
        public bool CanDriveOperateIC()
        {
            return true;
        }

        /// <summary>
        /// [運転モニタ] CE ﾕﾆｯﾄ運転制御ﾓﾆﾀ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル CE ﾕﾆｯﾄ運転制御ﾓﾆﾀ使用可能判定制御がございました。</returns>
        public bool CanDriveOperateCE()
        {
            return false;
        }

        /// <summary>
        /// 旧ビル用マルチＭｃ旧ＤＣファン設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 旧ビル用マルチＭｃ旧ＤＣファン設定使用可能判定がございました。</returns>
        public bool CanOldMcDcSetting()
        {
            // The old building-multi Mc DC fan setting is one of the few true results here, along
            // with Cd/Vd coefficient setting.
            return true;
        }

        /// <summary>
        /// IC機能設定・閲覧 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル IC機能設定・閲覧使用可能判定がございました。</returns>
        public bool CanIcFunctionSetting()
        {
            return false;
        }

        /// <summary>
        /// エラー履歴設定 と 確認 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル エラー履歴設定 と 確認使用可能判定がございました。</returns>
        public bool CanErrorReportExamination()
        {
            // Error-history examination and error-history setting share one summary. Both return
            // false, so neither half of the feature is offered here.
            return false;
        }

        /// <summary>
        /// エラー履歴設定 と 確認 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル エラー履歴設定 と 確認使用可能判定がございました。</returns>
        public bool CanErrorReportSetting()
        {
            return false;
        }

        /// <summary>
        /// Cd・Vd 係数選択 と 入力 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル Cd・Vd 係数選択 と 入力使用可能判定がございました。</returns>
        public bool CanCdVdSetting()
        {
            // Cd/Vd coefficient selection and input is enabled even though IC function setting and
            // confirmation nearby are not.
            return true;
        }

        /// <summary>
        /// IC機能設定確認 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル IC機能設定確認使用可能判定がございました。</returns>
        public bool CanSettingFunctionIC()
        {
            return false;
        }

        /// <summary>
        /// ソフトパワーセーブ設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル ソフトパワーセーブ設定使用可能判定がございました。</returns>
        public bool CanSoftPowerSaveSetting()
        {
            return false;
        }

        /// <summary>
        /// 機種バックアップ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機種バックアップ使用可能判定がございました。</returns>
        public bool CanFunctionBackUp()
        {
            return false;
        }

        /// <summary>
        /// [運転モニタ] HVRF の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル HVRF不可指令使用可能判定がございました。</returns>
        public bool CanDriveOperateHVRF()
        {
            // HVRF monitoring, soft power save, AHC, FX, demand IF monitoring and feature
            // expansion all return false for this edition.
            return false;
        }

        /// <summary>
        /// [運転モニタ] HU の操作を行えるかを返却する（HUはHVRFのライブラリで操作するため、HVRFと同じ）
        /// </summary>
        public bool CanDriveOperateHU()
        {
            return CanDriveOperateHVRF();
        }

        /// <summary>
        /// ソフトパワーセーブレベル設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル ソフトパワーセーブレベル設定使用可能判定がございました。</returns>
        public bool CanSettingSoftPowerSaveLevel()
        {
            return false;
        }

        /// <summary>
        /// AHC初期値設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル AHC初期値設定使用可能判定がございました。</returns>
        public bool CanAHCInitializeSetting()
        {
            return false;
        }

        /// <summary>
        /// AHC状態監視 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル AHC状態監視使用可能判定がございました。</returns>
        public bool CanAHCStateMonitor()
        {
            return false;
        }

        /// <summary>
        /// FX初期値設定 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル FX初期値設定使用可能判定がございました。</returns>
        public bool CanFXInitializeSetting()
        {
            return false;
        }

        /// <summary>
        /// 需要IF電力状態監視 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 需要IF電力状態監視使用可能判定がございました。</returns>
        public bool CanDemandIFLevelMonitor()
        {
            return false;
        }

        /// <summary>
        /// 機能拡張 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機能拡張使用可能判定がございました。</returns>
        public bool CanFeatureExpantion()
        {
            return false;
        }

        /// <summary>
        /// DiS⇔DSw変換機能 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル DiS⇔DSw変換機能可能判定がありませんでした。</returns>
        public bool CanChillerCompOperationStatusMonitor()
        {
            return false;
        }

        /// <summary>
        /// 系統図表示 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 系統図表示不可判定がありませんでした。</returns>
        public override bool CanDisplaySystemDiagram()
        {
            // These five overrides replace whatever FunctionBaseOnlineMain answers with false. The
            // diagram, interlock/SC, ICLEV diagnosis, refrigerant diagram and model selection
            // features are therefore off regardless of the base class.
            return false;
        }

        /// <summary>
        /// インターロック回路+SC回路接続状態 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル インターロック回路+SC回路接続状態不可判定がありませんでした。</returns>
        public override bool CanDisplayInterlockAndSCConnectionInfo()
        {
            return false;
        }

        /// <summary>
        /// ICLEV自動故障診断 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル ICLEV自動故障診断不可判定がありませんでした。</returns>
        public override bool CanICLEVFaultDiagnose()
        {
            return false;
        }

        /// <summary>
        /// 冷媒配管図表示 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 冷媒配管図表示不可判定がありませんでした。</returns>
        public override bool CanDisplayRcDiagram()
        {
            return false;
        }

        /// <summary>
        /// 機種選択 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機種選択不可判定がありませんでした。</returns>
        public override bool CanModelSelect()
        {
            return false;
        }

        /// <summary>
        /// 属性コード の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 属性コード不可判定がございました。</returns>
        public bool CanDispAttricuteCode()
        {
            // The attribute, model, place, extended-spec and type code displays follow
            // _options.IsDevelop only. They are available in a develop activation and unavailable
            // in every other one.
            return _options.IsDevelop;
        }

        /// <summary>
        /// 機器情報 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機器情報不可判定がありませんでした。</returns>
        public bool CanDispKisyuCode()
        {
            return _options.IsDevelop;
        }

        /// <summary>
        /// 設置場所ｺｰﾄﾞ の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 設置場所ｺｰﾄﾞ不可判定がありませんでした。</returns>
        public bool CanDispPlaceCode()
        {
            return _options.IsDevelop;
        }

        /// <summary>
        /// 拡張機種情報 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 拡張機種情報不可判定がありませんでした。</returns>
        public bool CanDispMspec()
        {
            return _options.IsDevelop;
        }

        /// <summary>
        /// 機種 の操作を行えるかを返却する
        /// </summary>
        /// <returns>国内仕向け列テーブル 機種不可判定がありませんでした。</returns>
        public bool CanDispTypeCode()
        {
            return _options.IsDevelop;
        }
        #endregion
        #endregion メソッド
    }
}
