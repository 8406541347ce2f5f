/*
 * Plain data holders for a three-level tree: a PropertyInfo lists its SystemInfo entries, and each
 * SystemInfo lists its UnitInfo entries. The classes only store values. Nothing here builds,
 * checks or links the tree, and the collection properties stay null until a caller assigns them.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    /// <summary>
    /// 物件情報
    /// </summary>
    public class PropertyInfo
    {
        private string _Name;
        /// <summary> 物件名 </summary>
        public string Name { get { return _Name; } set { _Name = value; } }

        private string _ID;
        /// <summary> 物件ID </summary>
        public string ID { get { return _ID; } set { _ID = value; } }

        private IEnumerable<SystemInfo> _SystemInfos;

        public IEnumerable<SystemInfo> SystemInfos { get { return _SystemInfos; } set { _SystemInfos = value; } }
    }

    /// <summary>
    /// 系統情報
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// Back reference to the owning property, so a system reached on its own can find its
        /// property's Name and ID. It is not filled in when the system is placed in a
        /// PropertyInfo's SystemInfos.
        /// </summary>
        private PropertyInfo _Property;
        /// <summary> 物件情報 </summary>
        public PropertyInfo Property { get { return _Property; } set { _Property = value; } }

        private string _Name;
        /// <summary> 系統名 </summary>
        public string Name { get { return _Name; } set { _Name = value; } }

        private IEnumerable<UnitInfo> _Units;

        public IEnumerable<UnitInfo> Units { get { return _Units; } set { _Units = value; } }
    }

    /// <summary>
    /// ユニット情報
    /// </summary>
    public class UnitInfo
    {
        private int _Address;
        /// <summary> アドレス </summary>
        public int Address { get { return _Address; } set { _Address = value; } }

        private string _EquipmentID;
        /// <summary> ユニットID </summary>
        public string EquipmentID { get { return _EquipmentID; } set { _EquipmentID = value; } }

    }
}
