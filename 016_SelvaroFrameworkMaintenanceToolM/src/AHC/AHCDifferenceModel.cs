/*
 * Holds one setting that differs between the device and a loaded file: its settings tab, its item
 * name, and both values as text. The constructor sets all of them, and none can change afterwards.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// 機器の設定と読み込んだファイルの設定の違い1件
    /// </summary>
    public class AHCDifferenceModel
    {
        /// <summary>
        /// No argument is checked, so null names or values are stored exactly as given.
        /// </summary>
        public AHCDifferenceModel(Enum tabPage, string itemName, string machineValue, string fileValue)
        {
            TabPage = tabPage;
            ItemName = itemName;
            MachineValue = machineValue;
            FileValue = fileValue;
        }

        /// <summary>設定のタブ</summary>
        public Enum TabPage { get; }
        public string ItemName { get; }
        /// <summary>画面(機器)の値</summary>
        public string MachineValue { get; }
        /// <summary>ファイルの値</summary>
        public string FileValue { get; }
    }
}
