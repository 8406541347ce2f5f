/*
 * Declares the building blocks of the remote I/O table: the AND/OR choice, the kinds of contents
 * and an immutable contents entry. It also declares the row fields that AHCMonitor reads from and
 * writes to the unit, and the static lists for the standard and flexible tables. The row's range
 * fields and checks are declared in the other part of AHCRemoteIOSettingTable.
 */
using System;
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHCのリモートIO設定表(表の行は表データから読み込みます。表データはツリーにありません)
    /// </summary>
    public partial class AHCRemoteIOSettingTable
    {
        public enum AndOr { AND, OR }

        /// <summary>内容の種類</summary>
        public enum PropertyKind { Unset, Custom, Analog, Digital, Both, AnalogOutDegreeOfOpening, ControlConnector, ControlOperation, CoolingHeatingSwitching, ExternalInput, ExternalOutput }

        /// <summary>内容</summary>
        [Serializable]
        public class ContentsModel
        {
            /// <summary>
            /// All three values are get-only, so an entry cannot change after construction.
            /// </summary>
            public ContentsModel(PropertyKind contentsKind, int contentsNo, string contentsNameDisp)
            {
                ContentsKind = contentsKind;
                ContentsNo = contentsNo;
                ContentsNameDisp = contentsNameDisp;
            }

            public PropertyKind ContentsKind { get; }
            public int ContentsNo { get; }
            public string ContentsNameDisp { get; }
        }

        /// <summary>表の1行</summary>
        [Serializable]
        public partial class RemoteIOTableModel
        {
            /// <summary>
            /// SettingIODataSetting splits this value, putting bits 0–3 in the last address byte
            /// and bits 4–7 in the AND/OR byte. Only its low 8 bits reach the unit.
            /// </summary>
            public int KeyNo { get; set; }
            /// <summary>
            /// IsAvailableCommandCount checks this count against the largest number in
            /// SettingCommandRange.
            /// </summary>
            public int SettingCount { get; set; }
            public int IONo { get; set; }
            public List<int> AddressList { get; set; } = new List<int>();
            public bool IsUseAndOr { get; set; }
            public bool IsAddressSettingSwitch { get; set; }
            public bool IsRC { get; set; }
            /// <summary>
            /// Defaults to an Unset entry with number 0, so Equals and the grouping that read
            /// Contents.ContentsNo also work on a new row.
            /// </summary>
            public ContentsModel Contents { get; set; } = new ContentsModel(PropertyKind.Unset, 0, string.Empty);
            public AndOr AndOr { get; set; }
        }

        public static List<RemoteIOTableModel> RemoteIOTable = new List<RemoteIOTableModel>();

        public static List<RemoteIOTableModel> FlexibleRemoteIOTable = new List<RemoteIOTableModel>();
    }
}
