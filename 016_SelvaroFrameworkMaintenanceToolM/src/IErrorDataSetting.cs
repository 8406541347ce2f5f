/*
 * Pre-error data count and error code, read through properties and written through setter methods.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public interface IErrorDataSetting
    {
        int PreErrorDataNum { get; }
        string ErrorCode { get; }
        void SetPreErrorDataNum(int preErrorDataNum);
        void SetErrorCode(string errorCode);
    }
}
