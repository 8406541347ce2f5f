/*
 * A unit's group number, read-only and changed through SetGroupNo.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public interface IGroupUnit
    {
        int GroupNo { get; }
        void SetGroupNo(int groupNo);
    }
}
