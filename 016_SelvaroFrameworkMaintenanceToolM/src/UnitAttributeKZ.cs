/*
 * Builds the attributes of a unit at a caller-given address, taking its display name from the unit
 * resource strings.
 */
using Selvaro.Framework.Package;
using UnitResource = Selvaro.Framework.UnitResource;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class UnitAttributeKZ : UnitAttribute
    {
        public override string AttributeName { get { return UnitResource.ドライバ名_KZ; } }

        public UnitAttributeKZ(int adr, MainteToolNetLibrary mtNetPackage)
        {

            _address = adr;
            // All codes and the spec get the same fixed 999 whatever the address; only _address
            // and _mtNetPackage come from the caller.
            _attributeCode = 999;
            _kisyuCode = 999;
            _typeCode = 999;
            _factoryPlaceCode = 999;
            _connectInfo = new ConnectInfo();
            _monitorCommGeneration = 0;
            _mSpec = 999;
            _softwareVersion = string.Empty;
            _subSoftwareVersion = string.Empty;
            _unitType = string.Empty;
            _unitTypeName = "";

            _mtNetPackage = mtNetPackage;
        }

    }
}
