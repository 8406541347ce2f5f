using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FXの入出力データ表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    public class FXIODataTable
    {
        /// <summary>表の1行</summary>
        [Serializable]
        public class Model
        {
            public enum MoniOpeEnum { None, MonitoringOnly, WriteInP1, Monitor, Operation }

            public int FXPortTargetNumber { get; set; }
            public int ModbusInputPortNumber { get; set; }
            public int IONo { get; set; }
            public MoniOpeEnum MonitorOperation { get; set; }
            public int SettingModbusCount { get; set; }
            public List<int> ModbusAddressList { get; set; } = new List<int>();
            public bool IsRequiredMNet { get; set; }
            public List<int> MNetAddressList { get; set; } = new List<int>();
            public bool IsRequiredRegisterNo { get; set; }
            public List<int> RegisterNoList { get; set; } = new List<int>();
        }

        public static List<Model> TableData = new List<Model>();
    }
}
