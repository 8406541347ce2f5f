/*
 * Declares the capability contract that each edition supplies. IFunctionBehavior hands out one
 * object per screen area, and callers ask those objects yes/no questions before enabling a
 * feature. Callers also fetch edition-specific values from them, such as file names, images,
 * levels and supported MN models. The partial interfaces here merge with the FunctionBehavior.*.cs
 * declarations, so an implementing class must provide every member from all of them.
 * IFunctionOptionalConfiguration and IFunctionOfflineMain are fully declared here, and
 * IFunctionDriveOperation declares nothing here, taking all its members from
 * FunctionBehavior.DriveOperation.cs.
 */
using System.Collections.Generic;
using System.Drawing;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    /// <summary>
    /// エディションごとの機能の組。プログラムが自エディションの機能を実装して FunctionManager.Behavior に渡す。
    /// </summary>
    public interface IFunctionBehavior
    {
        /// <summary>
        /// A caller reaches a check through its area, e.g.
        /// behavior.IFunctionHelp.CanOpenHelpFile().
        /// </summary>
        IFunctionModeSelect IFunctionModeSelect { get; }
        IFunctionDriveMonitor IFunctionDriveMonitor { get; }
        IFunctionDriveOperation IFunctionDriveOperation { get; }
        IFunctionOptionalConfiguration IFunctionOptionalConfiguration { get; }
        IFunctionOnlineMain IFunctionOnlineMain { get; }
        IFunctionOfflineMain IFunctionOfflineMain { get; }
        IFunctionHelp IFunctionHelp { get; }
    }

    /// <summary>モード選択の機能</summary>
    public partial interface IFunctionModeSelect
    {
        bool CanSelectDispType();
        bool GetCanCheckAndRestoreMainDb();
        string GetEditionForLicense();
        string GetLimitDateFileName();
        string GetReleaseVersionString();
        bool IsNoLimit();
        IEnumerable<MNConverterModel> SupportMnModels();
        string TitleBackCompanyName();
    }

    /// <summary>運転モニタの機能</summary>
    public partial interface IFunctionDriveMonitor
    {
        int GetOperationalMode();
        bool CanEstimateSpurtTemperature();
        bool CanMonitorSetting();
    }

    /// <summary>運転操作の機能</summary>
    public partial interface IFunctionDriveOperation
    {
    }

    /// <summary>オプション設定の機能</summary>
    public interface IFunctionOptionalConfiguration
    {
        bool CanChangeConnectInfo();
        bool CanForcedOperateIC();
        bool CanForcedOperateOC();
        bool CanForcedOperateOCStartupMode();
        bool CanFuFunctionMonitor();
        bool CanHWHPInitializeSetting();
        bool CanICFunctionItemSetting();
        bool CanMemoryMonitor();
        bool CanRMIMonitorDataDownload();
        bool CanSaveCapacity();
        /// <summary>
        /// This member is distinct from IFunctionDriveMonitor.CanSendManualCommand, so the two
        /// answers can differ.
        /// </summary>
        bool CanSendManualCommand();
        bool CanSettingStep25();
        int GetStep25FunctionReleaseLevel();
    }

    /// <summary>オンラインメイン画面の機能</summary>
    public partial interface IFunctionOnlineMain
    {
        bool CanAHCInitializeSetting();
        bool CanAHCStateMonitor();
        bool CanDemandIFLevelMonitor();
        bool CanDisplaySystemDiagram();
        bool CanFunctionBackUp();
        bool CanIcFunctionSetting();
        bool CanModelSelect();
        bool CanPreErrorDataMonitor();
        bool CanSettingFunctionIC();
        bool CanSettingSoftPowerSaveLevel();
        bool CanSoftPowerSaveSetting();
        bool CanTestRunSupport();
        Bitmap GetLanConnectionMessageImage1();
        Bitmap GetLanConnectionMessageImage2();
        Bitmap GetLanConnectionMessageImage3();
        Bitmap GetLanConnectionMessageImage4();
    }

    /// <summary>オフラインメイン画面の機能</summary>
    public interface IFunctionOfflineMain
    {
        /// <summary>
        /// CanAHCInitializeSetting and CanPreErrorDataMonitor here are distinct from the same-named
        /// IFunctionOnlineMain members, so the offline and online answers can differ.
        /// </summary>
        bool CanAHCInitializeSetting();
        bool CanCheckMail();
        bool CanChillerCompOperationStatusMonitor();
        bool CanFXInitializeSetting();
        bool CanGraph();
        bool CanIMDS();
        bool CanPasswordMode();
        bool CanPreErrorDataMonitor();
        bool CanTextConvert();
        int GetTextConvertMode();
    }

    /// <summary>ヘルプの機能</summary>
    public partial interface IFunctionHelp
    {
        bool CanInstructionManualFile();
        bool CanOpenHelpFile();
        string GetInstructionManualFilePath();
    }
}
