/*
 * Read view of a branch controller's identity and state; QjThreshold is its only settable
 * property, while BcVersion and Capacity change only through SetBcVersion and SetCapacity.
 */
using System;
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// BC_AttributeCode を規定
    /// </summary>
    public interface IBranchController
    {
        int Address { get; }
        int AttributeCode { get; }
        int KisyuCode { get; }
        int TypeCode { get; }
        int FactoryPlaceCode { get; }
        string SoftwareVersion { get; }
        string SubSoftwareVersion { get; }
        int MSpec { get; }
        int BcVersion { get; }
        int QjThreshold { get; set; }
        bool IsNewBC { get; }
        int NewBranchNumber { get; }
        int Capacity { get; }
        void SetBcVersion(int bcVer);
        void SetCapacity(int capa);
    }
}
