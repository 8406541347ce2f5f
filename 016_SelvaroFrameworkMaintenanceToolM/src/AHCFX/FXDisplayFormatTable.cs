using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHCFX
{
    /// <summary>
    /// FXの表示形式表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    public class FXDisplayFormatTable
    {
        /// <summary>表の1行</summary>
        [Serializable]
        public class Model
        {
            public enum MoniOpeEnum { None, NotSet, MonitoringOnly, WriteInP1, Monitor, Operation, InputValue }
            public enum AnaDigiEnum { None, NotSet, Analog, Digital }

            /// <summary>表のFX単位コード</summary>
            public int FXUnitCode { get; set; }
            /// <summary>表の表示バイト種別(桁数)</summary>
            public int FXMntDispByteKind { get; set; }
            public int IONo { get; set; }
            public MoniOpeEnum MonitorOperation { get; set; }
            public AnaDigiEnum AnalogDigital { get; set; }
            public int UnitCode { get; set; }
            public int Digits { get; set; }
            public int SettingModbusCount { get; set; }
            public List<int> ModbusAddressList { get; set; } = new List<int>();
            public bool IsSigned { get; set; }
            /// <summary>小数点以下の桁数</summary>
            public int UpperPoint { get; set; }
            public string Upper { get; set; }
            public string Lower { get; set; }
        }

        public static List<Model> TableData = new List<Model>();
    }
}
