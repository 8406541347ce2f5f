/*
 * Declares a type with no members; OperateMode creates and exposes one instance.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class DataStorageInfomation
    {
    }
}
