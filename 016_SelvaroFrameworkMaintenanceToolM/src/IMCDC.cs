/*
 * Tells whether an MC/DC unit is of the new type.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public interface IMCDC
    {
        bool IsNewType { get; }
    }
}
