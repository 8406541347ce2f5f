using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// システム統括、機能制御、取得、設定データベース
    /// </summary>
    public abstract partial class AbstractUnitFunction
    {
}
}
