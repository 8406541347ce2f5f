/*
 * Describes, as JSON data contracts, the maintenance data taken from an operation monitor. The
 * root model holds a monitor section with one record per indoor or outdoor unit, plus timestamped
 * cycles that each list units and their measured items. The unit-record constructor copies its
 * fields from a UnitAttribute. A cycle can reorder its units to follow a given address list.
 * ContentToString serializes the whole tree into one JSON string with DataContractJsonSerializer,
 * where each DataMember Name sets the JSON key and each Order sets the field position.
 * ConvertUnitType turns the numeric unit codes into the eUnitType categories.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// データモデル
    /// </summary>
    [DataContract]
    public class MaintenanceDataModel
    {
        /// <summary>
        /// Unit categories used to interpret an item's value; String is the fallback category for
        /// any code ConvertUnitType does not know.
        /// </summary>
        public enum eUnitType
        {
            Number, Temperature, Temperature_Table, Temperature_Diff, Pressure_kgf, Pressure_MPa, String
        }

        /// <summary>
        /// Maps exact pattern codes only, with no ranges. For example, 1101 gives Temperature_Table
        /// and 1201 gives Pressure_MPa, while any unlisted code such as 0 or 1300 falls to the
        /// default and gives String.
        /// </summary>
        public static eUnitType ConvertUnitType(int pattern)
        {
            switch (pattern)
            {
                case 1000:
                    return eUnitType.Number;
                case 1100:
                    return eUnitType.Temperature; 
                case 1101:
                    return eUnitType.Temperature_Table;
                case 1110:
                    return eUnitType.Temperature_Diff;               
                case 1200:
                    return eUnitType.Pressure_kgf;                               
                case 1201:
                    return eUnitType.Pressure_MPa;                  
                default:
                    return eUnitType.String;
            }
        }

        /// <summary>
        /// オペレーションモニター取得データの保存構造
        /// </summary>
        [DataMember(Name = "operationMonitor")]
        public MaintenanceDataMonitorModel MonitorData { get; set; } = new MaintenanceDataMonitorModel();

        /// <summary>
        /// Holds the two lists of the monitor section: unit records for the unit tab and
        /// timestamped cycles for the cycle tab.
        /// </summary>
        [DataContract]
        public class MaintenanceDataMonitorModel
        {
            /// <summary>
            /// 室内外ユニットタブ
            /// </summary>
            [DataMember(Name = "units", Order = 1)]
            public List<MaintenanceDataUnitInfoModel> Units { get; set; } = new List<MaintenanceDataUnitInfoModel>();

            /// <summary>
            /// サイクルタブ
            /// </summary>
            [DataMember(Name = "cycles", Order = 2)]
            public List<MaintenanceDataCycleModel> Cycles { get; set; } = new List<MaintenanceDataCycleModel>();
        }

        /// <summary>
        /// One acquisition cycle: the time it was taken plus the item lists of each unit,
        /// serialized with date first and then units.
        /// </summary>
        [DataContract]
        public class MaintenanceDataCycleModel
        {
            /// <summary>
            /// Single backing value shared by DateStr and Date. It stays at DateTime.MinValue until
            /// set, so an unset cycle serializes its date as "1年1月1日0時0分0秒".
            /// </summary>
            private DateTime _date = DateTime.MinValue;

            /// <summary>
            /// The JSON date is this formatted string, not a DateTime, so serialization uses the
            /// Japanese year/month/day/hour/minute/second layout.
            /// </summary>
            [DataMember(Name = "date", Order = 1)]
            public string DateStr
            {
                // Fields are written without zero padding, so single-digit months, hours or
                // minutes produce variable-length text.
                get { return $"{_date.Year}年{_date.Month}月{_date.Day}日{_date.Hour}時{_date.Minute}分{_date.Second}秒"; }
                // Parses with DateTime.Parse under the current culture and throws FormatException
                // for text it cannot read; the parsed value replaces the shared backing field.
                set { _date = DateTime.Parse(value); }
            }

            /// <summary>
            /// サイクルの取得日時
            /// </summary>
            [IgnoreDataMember]
            public DateTime Date
            {
                // Reads the same field that DateStr formats, so the two views never disagree.
                get { return _date; }
                // Setting Date directly changes what DateStr will serialize next.
                set { _date = value; }
            }

            /// <summary>
            /// ユニットアドレスリストを使用してデータのソート
            /// </summary>
            /// <param name="addressList"></param>
            public void AddressSort(List<int> addressList)
            {
                // A null or empty address list leaves Units untouched instead of emptying it.
                if (addressList == null || !addressList.Any())
                {
                    return;
                }

                // Builds a new list in addressList order rather than sorting Units in place.
                List<UnitModel> tmpUnits = new List<UnitModel>();

                foreach (int adr in addressList)
                {
                    // Find returns the first unit with that address, or null. Units whose address
                    // is not in addressList are dropped, and a repeated address adds the same unit
                    // twice. For example, units [3,1,2] with addressList [1,3] become [1,3].
                    UnitModel targetUnit = Units.Find(a => a.Address == adr);
                    if (targetUnit != null)
                    {
                        tmpUnits.Add(targetUnit);
                    }
                }

                // Replaces the list reference, so any other holder of the old list still sees the
                // old order.
                Units = tmpUnits;
            }

            /// <summary>
            /// Per-unit item lists of this cycle, serialized after the date.
            /// </summary>
            [DataMember(Name = "units", Order = 2)]
            public List<UnitModel> Units { get; set; } = new List<UnitModel>();

            /// <summary>
            /// One unit inside a cycle: its address and the ordered items measured for it.
            /// </summary>
            [DataContract]
            public class UnitModel
            {
                /// <summary>
                /// Address that AddressSort matches against the caller's address list.
                /// </summary>
                [DataMember(Name = "address", Order = 1)]
                public int Address { get; set; }
                [DataMember(Name = "items", Order = 2)]
                public List<MaintenanceDataItemModel> Items { get; set; } = new List<MaintenanceDataItemModel>();
            }
        }

        /// <summary>
        /// 室内外ユニット
        /// </summary>
        [DataContract]
        public class MaintenanceDataUnitInfoModel
        {
            /// <summary>
            /// 接続情報
            /// </summary>
            [DataMember(Name = "connectingInformation", Order = 2)]
            public List<ConnectingInformationModel> ConnectingInformation { get; set; } = new List<ConnectingInformationModel>();

            /// <summary>
            /// 接続情報
            /// </summary>
            [DataContract]
            public class ConnectingInformationModel
            {
                /// <summary>
                /// ユニットアドレス
                /// </summary>
                [DataMember(Name = "address", Order = 1)]
                public int Address { get; set; }

                /// <summary>
                /// アトリビュートコード
                /// </summary>
                [DataMember(Name = "attributeCode", Order = 2)]
                public int AttributeCode { get; set; }
            }

            /// <summary>
            /// ①ユニットアドレス
            /// </summary>
            [DataMember(Name = "address", Order = 1)]
            public int Address { get; set; }

            /// <summary>
            /// ③アトリビュート名称
            /// </summary>
            [DataMember(Name = "attribute", Order = 3)]
            public string Attribute { get; set; } = "";

            /// <summary>
            /// ④アトリビュートコード
            /// </summary>
            [DataMember(Name = "attributeCode", Order = 4)]
            public int AttributeCode { get; set; }

            /// <summary>
            /// ⑤機種コード
            /// </summary>
            [DataMember(Name = "modelCode", Order = 5)]
            public int ModelCode { get; set; }

            /// <summary>
            /// ⑥概算形式コード
            /// </summary>
            [DataMember(Name = "typeCode", Order = 6)]
            public int TypeCode { get; set; }

            /// <summary>
            /// ⑦製造場所コード
            /// </summary>
            [DataMember(Name = "locationCode", Order = 7)]
            public int LocationCode { get; set; }

            /// <summary>
            /// ⑧M-NET Ver.
            /// </summary>
            [DataMember(Name = "mnetVersion", Order = 8)]
            public int MnetVersion { get; set; }

            /// <summary>
            /// ⑨メインROM Ver.
            /// </summary>
            [DataMember(Name = "romMain", Order = 9)]
            public string RomMain { get; set; } = "";

            /// <summary>
            /// ⑩サブROM Ver.
            /// </summary>
            [DataMember(Name = "romMSub", Order = 10)]
            public string RomMSub { get; set; } = "";

            /// <summary>
            /// ⑪【機器仕様】機種名称
            /// </summary>
            [DataMember(Name = "modelName", Order = 11)]
            public string ModelName { get; set; } = "";
            
            /// <summary>
            /// ⑫ 機種書き込み状態
            /// </summary>
            [DataMember(Name = "rewriteModelName", Order = 12)]
            public int RewriteModelName { get; set; }

            /// <summary>
            /// ⑬【機器仕様】機番
            /// </summary>
            [DataMember(Name = "serialNumber", Order = 13)]
            public string SerialNumber { get; set; } = "";

            /// <summary>
            /// ⑭機番書き込み状態
            /// </summary>
            [DataMember(Name = "rewriteSerialNumber", Order = 14)]
            public int RewriteSerialNumber { get; set; }

            /// <summary>
            /// ⑮グループ番号
            /// </summary>
            [DataMember(Name = "group", Order = 15, EmitDefaultValue = false)]
            public int? Group { get; set; }

            /// <summary>
            /// ⑯能力コード
            /// </summary>
            [DataMember(Name = "capacityCode", Order = 16, EmitDefaultValue = false)]
            public int? CapacityCode { get; set; }

            /// <summary>
            /// ⑰プアペアの枝番号
            /// </summary>
            [DataMember(Name = "branchPair", Order = 17, EmitDefaultValue = false)]
            public int? BranchPair { get; set; }

            /// <summary>
            /// Copies identification, version and naming fields straight from the attribute. The
            /// two write states are cast to int so that JSON holds their numeric values.
            /// </summary>
            public MaintenanceDataUnitInfoModel(UnitAttribute unitAtr)
            {
                Address = unitAtr.Address;
                Attribute = unitAtr.AttributeName;
                AttributeCode = unitAtr.AttributeCode;
                ModelCode = unitAtr.KisyuCode;
                TypeCode = unitAtr.TypeCode;
                LocationCode = unitAtr.FactoryPlaceCode;
                MnetVersion = unitAtr.MSpec;
                RomMain = unitAtr.SoftwareVersion;
                RomMSub = unitAtr.SubSoftwareVersion;
                ModelName = unitAtr.ProductBrandUnitTypeName;
                SerialNumber = unitAtr.SerialNumber;
                RewriteModelName = (int)unitAtr.WriteSts_TypeName;
                RewriteSerialNumber = (int)unitAtr.WriteSts_SerialNumber;

                // Adds one connection entry per entry of ConnectInfo.UnitList, in list order.
                // ConnectInfo and its UnitList must be non-null here, or the loop throws.
                foreach (Units u in unitAtr.ConnectInfo.UnitList)
                {
                    // Only the address and attribute code of each connected unit are kept.
                    ConnectingInformationModel model = new ConnectingInformationModel() { Address = u.Address, AttributeCode = u.AttributeCode };
                    ConnectingInformation.Add(model);
                }

                // Capacity is filled only for attributes implementing IOperationStatus. A value of
                // 999 becomes null, and because EmitDefaultValue is false, the key is then left
                // out of the JSON.
                if (unitAtr is IOperationStatus u2)
                {
                    CapacityCode = u2.Capacity == 999 ? null : u2.Capacity;
                }

                // Branch and group are filled only for attributes implementing IIndoorSeries, with
                // the same 999-to-null rule. For other units both stay null and are omitted from
                // the JSON.
                if (unitAtr is IIndoorSeries u3)
                {
                    BranchPair = u3.BranchNo == 999 ? null : u3.BranchNo;
                    Group = u3.GroupNo == 999 ? null : u3.GroupNo;
                }
            }
        }


        /// <summary>
        /// 取得データ項目
        /// </summary>
        [DataContract]
        public class MaintenanceDataItemModel
        {
            /// <summary>
            /// Public constant string for communication errors; it is not referenced anywhere else
            /// in this file.
            /// </summary>
            public const string COMMNICATION_ERROR = "-";

            /// <summary>
            /// 項目番号
            /// </summary>
            [DataMember(Name = "nameId2", Order = 2)]
            public int ItemNo { get; set; }

            /// <summary>
            /// 項目名（日本語）
            /// </summary>
            [DataMember(Name = "nameId1", Order = 1)]
            public string CommandId { get; set; } = "";

            /// <summary>
            /// 項目名（各国語）
            /// </summary>
            [DataMember(Name = "name", Order = 3)]
            public string Name { get; set; } = "";

            /// <summary>
            /// データ
            /// </summary>
            [DataMember(Name = "data1", Order = 4)]
            public string Value_Org { get; set; } = "";

            /// <summary>
            /// Serialized as data2, next to Value_Org as data1, so each item carries two value
            /// strings.
            /// </summary>
            [DataMember(Name = "data2", Order = 5)]
            public string Value { get; set; } = "";

            /// <summary>
            /// 単位
            /// </summary>
            [DataMember(Name = "unitId", Order = 6)]
            public int Unit { get; set; }


            /// <summary>
            /// 表示・記録欄(M:表示、D:記録)
            /// </summary>
            [DataMember(Name = "displayId", Order = 7)]
            public int Display { get; set; }

            /// <summary>
            /// Kept only in memory; IgnoreDataMember leaves it out of the JSON.
            /// </summary>
            [IgnoreDataMember]
            public int Trans { get; set; }
        };

        /// <summary>
        /// Serializes GetType() rather than the declared type, so a derived instance writes its own
        /// data contract. The JSON is written to a memory stream and then read back as UTF-8 text,
        /// the encoding the JSON serializer writes by default.
        /// </summary>
        public string ContentToString()
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(GetType());

            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this);
                // The stream must be rewound after writing; otherwise ReadToEnd starts at the end
                // and returns an empty string.
                stream.Seek(0, SeekOrigin.Begin);

                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
