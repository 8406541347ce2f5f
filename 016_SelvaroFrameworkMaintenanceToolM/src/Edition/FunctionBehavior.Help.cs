/*
 * Adds the help file name to IFunctionHelp, alongside its other help members.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Edition.FunctionManager.Behavior
{
    /// <summary>ヘルプの機能（ヘルプファイル名）</summary>
    public partial interface IFunctionHelp
    {
        string GetHelpFileName();
    }
}
