/*
 * Contract for indoor-series units: identity codes, branch and group numbers, intake and set
 * temperatures, half-step and slim refrigerant type, on/off and mode, each writable value with its
 * own setter method.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public interface IIndoorSeries : IGroupUnit
    {
        int Address { get; }
        int AttributeCode { get; }
        int KisyuCode { get; }
        int TypeCode { get; }
        int FactoryPlaceCode { get; }
        string SoftwareVersion { get; }
        string SubSoftwareVersion { get; }
        int MSpec { get; }
        int BranchNo { get; }
        /// <summary>
        /// The new members hide IGroupUnit's GroupNo and SetGroupNo; a class with one public
        /// GroupNo property and one SetGroupNo method satisfies both interfaces, while explicit
        /// implementations could make calls through the two interfaces reach different code.
        /// </summary>
        new int GroupNo { get; }
        double TempAirIntake { get; }
        double TempAirSet { get; }
        bool IsHalfStepEnabled { get; }
        int SlimReibaiType { get; }
        int OnOff { get; }
        int Mode { get; }
        void SetBranchNo(int branchNo);
        new void SetGroupNo(int groupNo);
        void SetTempAirIntake(double tempAirIntake);
        void SetTempAirSet(double tempAirSet);
        void SetIsHalfStepEnabled(bool isHalfStepEnabled);
        void SetSlimReibaiType(int slimReibaiType);
        void SetOnOff(int onOff);
        void SetMode(int mode);
        bool HasBunkiNo();
        bool CanDispTempAirSet();
        double GetTempAirIntake();
        double GetTempAirSet();
        bool HasVentilationUnitFunctionModel();
    }
}
