/*
 * Defines the abstract bases for each edition's feature classes, one base per screen or area, all
 * holding the same activation options. Each virtual method returns the default answer for a
 * feature switch or a resource, and an edition class overrides only the ones it changes. Callers
 * reach these objects through the members of FunctionBehavior that the factory fills.
 */
using System.Drawing;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>エディション機能クラスの基底（オプション設定を保持する）</summary>
    internal abstract class FunctionBase
    {
        /// <summary>オプション設定</summary>
        protected readonly ActivateOptions _options;

        /// <param name="a">アクティベーションオプションクラス</param>
        protected FunctionBase(ActivateOptions a)
        {
            // The options are stored as given; the bases never read them, so only subclasses use
            // them to vary their answers.
            _options = a;
        }
    }

    /// <summary>モード選択の共通機能</summary>
    internal abstract class FunctionBaseModeSelect : FunctionBase
    {
        /// <summary>
        /// By default, USB-serial conversion and the main DB check and restore are on. Property
        /// management, relay communication, edition authentication and the unlimited expiry are
        /// off.
        /// </summary>
        protected FunctionBaseModeSelect(ActivateOptions a) : base(a) { }

        /// <summary>USB-シリアル変換設定の使用可否</summary>
        public virtual bool CanSelectUsbSerialConversion() { return true; }

        /// <summary>顧客仕様（設定内容の保存／リストア）の使用可否</summary>
        public virtual bool CanSelectPropertyManagement() { return false; }

        /// <summary>中継器通信（ValteFen）の使用可否</summary>
        public virtual bool CanSelectValteFen() { return false; }

        /// <summary>機能使用の可否取得（機能認証コードを入力する機能）</summary>
        public virtual bool IsEditionAuthentication() { return false; }

        /// <summary>MainDBのチェックと自動復元の使用可否</summary>
        public virtual bool GetCanCheckAndRestoreMainDb() { return true; }

        /// <summary>有効期限の上限なし</summary>
        public virtual bool IsNoLimit() { return false; }

        /// <summary>タイトル画面・バージョン情報の会社名表示</summary>
        public virtual string TitleBackCompanyName() { return Resources.ModeSelectFormTitle; }
    }

    /// <summary>運転モニタの共通機能</summary>
    internal abstract class FunctionBaseDriveMonitor : FunctionBase
    {
        /// <summary>
        /// The drive-monitor and drive-operation bases add no members; they only carry the options.
        /// </summary>
        protected FunctionBaseDriveMonitor(ActivateOptions a) : base(a) { }
    }

    /// <summary>運転操作の共通機能</summary>
    internal abstract class FunctionBaseDriveOperation : FunctionBase
    {
        protected FunctionBaseDriveOperation(ActivateOptions a) : base(a) { }
    }

    /// <summary>オプション設定の共通機能</summary>
    internal abstract class FunctionBaseOptionalConfiguration : FunctionBase
    {
        /// <summary>
        /// Both optional-configuration switches default to off, so an edition must override them to
        /// offer individual time setting or forced OC start-up.
        /// </summary>
        protected FunctionBaseOptionalConfiguration(ActivateOptions a) : base(a) { }

        /// <summary>個別時間設定の可否</summary>
        public virtual bool CanIndividualTimeSetting() { return false; }

        /// <summary>OC起動モード強制運転の可否</summary>
        public virtual bool CanForcedOperateOCStartupMode() { return false; }
    }

    /// <summary>オンラインメイン画面の共通機能</summary>
    internal abstract class FunctionBaseOnlineMain : FunctionBase
    {
        /// <summary>
        /// OC time setting, IC-level diagnosis, branch-port check, leak measures and test-run
        /// support default to off. The diagram, interlock, refrigerant pipe and model-select
        /// switches default to on.
        /// </summary>
        protected FunctionBaseOnlineMain(ActivateOptions a) : base(a) { }

        /// <summary>OCの強制起動時間設定の使用の可否</summary>
        public virtual bool CanOCTimeSetting() { return false; }

        /// <summary>ICレベル故障診断の可否</summary>
        public virtual bool CanICLEVFaultDiagnose() { return false; }

        /// <summary>枝管接続不良自動診断可否取得</summary>
        public virtual bool CanBranchPortConnectionCheck() { return false; }

        /// <summary>現調冷媒リーク対策動作ボタンの使用の可否</summary>
        public virtual bool CanRefLeakMeasures() { return false; }

        /// <summary>系統図表示の可否</summary>
        public virtual bool CanDisplaySystemDiagram() { return true; }

        /// <summary>インターロック回路+SC回路接続状態の可否</summary>
        public virtual bool CanDisplayInterlockAndSCConnectionInfo() { return true; }

        /// <summary>冷媒配管図表示の可否</summary>
        public virtual bool CanDisplayRcDiagram() { return true; }

        /// <summary>機種選択の可否</summary>
        public virtual bool CanModelSelect() { return true; }

        /// <summary>試運転サポート機能（サポートパッケージ）の可否</summary>
        public virtual bool CanTestRunSupport() { return false; }

        /// <summary>ヘルプ用LANアセンブリ接続方法 画像１～４</summary>
        public virtual Bitmap GetLanConnectionMessageImage1() { return Resources.LanMsg_JM_01; }

        /// <summary>
        /// Images 2 to 4 default to the matching LAN help resources, in the same way as image 1.
        /// </summary>
        public virtual Bitmap GetLanConnectionMessageImage2() { return Resources.LanMsg_JM_02; }

        public virtual Bitmap GetLanConnectionMessageImage3() { return Resources.LanMsg_JM_03; }

        public virtual Bitmap GetLanConnectionMessageImage4() { return Resources.LanMsg_JM_04; }
    }

    /// <summary>オフラインメイン画面の共通機能</summary>
    internal abstract class FunctionBaseOfflineMain : FunctionBase
    {
        /// <summary>
        /// By default, activation-code entry is off and the refrigerant diagram display is on.
        /// </summary>
        protected FunctionBaseOfflineMain(ActivateOptions a) : base(a) { }

        /// <summary>機能使用の可否取得（機能起動コードを入力する機能）</summary>
        public virtual bool CanEnterFunctionActivationCode() { return false; }

        /// <summary>冷媒配管図表示の可否</summary>
        public virtual bool CanDisplayRcDiagram() { return true; }
    }

    /// <summary>ヘルプの共通機能</summary>
    internal abstract class FunctionBaseHelp : FunctionBase
    {
        /// <summary>
        /// The defaults pair "no manual" with an empty path, so an edition that enables the manual
        /// supplies the path through the other override.
        /// </summary>
        protected FunctionBaseHelp(ActivateOptions a) : base(a) { }

        /// <summary>取扱説明書ファイルの可否（配置先の取扱説明書はエディションが持つ）</summary>
        public virtual bool CanInstructionManualFile() { return false; }

        /// <summary>取扱説明書ファイルのパス（実行ファイルのフォルダからの相対）</summary>
        public virtual string GetInstructionManualFilePath() { return string.Empty; }
    }
}
