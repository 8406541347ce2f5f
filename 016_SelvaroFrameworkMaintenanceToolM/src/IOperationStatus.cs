/*
 * Contract for units holding an operation status and error data: identity codes, error history
 * count, capacity and pre-error count, with setter methods for the writable parts. It repeats the
 * PreErrorDataNum and ErrorCode members of IErrorDataSetting without deriving from it, so a class
 * meeting both can share one implementation.
 */
using System;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 運転停止状態、故障コードなど保持
    /// </summary>
    public interface IOperationStatus
    {
        int Address { get; }
        int AttributeCode { get; }
        int KisyuCode { get; }
        int TypeCode { get; }
        int FactoryPlaceCode { get; }
        string SoftwareVersion { get; }
        string SubSoftwareVersion { get; }
        int MSpec { get; }
        int ErrorHistoryNum { get; }
        int Capacity { get; }
        int PreErrorDataNum { get; }
        UpdateOperationStatus.OperationStatus OperationStatus { get; }
        string ErrorCode { get; }
        void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus);
        void SetCapacity(int capacity);
        void SetPreErrorDataNum(int preErrorDataNum);
        void SetErrorCode(string errorCode);
    }
}
