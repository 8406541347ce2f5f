/*
 * Saves an indoor unit's on/off state, operation mode and set temperatures for each address and
 * sends them back later. Each Save_ method reads one item through DriveOperationLibrary straight
 * into the address's DriveDataStore, which Store creates on first use. RestoreAll then sends the
 * mode, the pattern temperatures and the on/off state, in that order.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 室内機の運転状態（ON/OFF・運転モード・設定温度）
    /// </summary>
    public class DriveDataStore
    {
        public DriveOperationDisplayModel.OnOff OnOff;
        public DriveOperationDisplayModel.Mode Mode;
        public DriveOperationDisplayModel.ModeBuWh ModeBuWh;
        public double Temp;
        /// <summary>パターン別の設定温度（パターン番号1始まり）。未取得は null</summary>
        public double[] TempEachPtn;
        public int Fan;

        public double GetTempByPtnNo(int ptnNo)
        {
            // Pattern 1 reads index 0 and pattern 3 reads index 2; a null array throws.
            return TempEachPtn[ptnNo - 1];
        }
    }

    /// <summary>
    /// 室内機の運転状態を保存し、後で元に戻す
    /// </summary>
    public partial class DriveDataRestorer
    {
        private readonly DriveOperationLibrary _driveOperation;

        /// <summary>アドレスごとの保存領域</summary>
        public Dictionary<int, DriveDataStore> DriveDataSaveArea = new Dictionary<int, DriveDataStore>();

        public DriveDataRestorer(MainteToolNetLibrary mtNetLibrary)
        {
            _driveOperation = new DriveOperationLibrary(mtNetLibrary);
        }

        /// <summary>
        /// Store adds the entry before any read is made. Even a failed save therefore lets
        /// RestoreAll find the address and send the store's current field values.
        /// </summary>
        private DriveDataStore Store(int adr)
        {
            DriveDataStore store;
            if (!DriveDataSaveArea.TryGetValue(adr, out store))
            {
                store = new DriveDataStore();
                DriveDataSaveArea[adr] = store;
            }
            return store;
        }

        public bool Save_DriveOnOff(int adr)
        {
            int delay;
            return _driveOperation.GetDriveOnOff(adr, out delay, out Store(adr).OnOff);
        }

        public bool Save_DriveOperationMode(int adr)
        {
            return _driveOperation.GetDriveOperationMode(adr, out Store(adr).Mode);
        }

        public bool Save_Temp(int adr)
        {
            DriveDataStore store = Store(adr);
            // The non-short-circuit & makes both reads run even when the first fails; the result
            // is true only if both succeed.
            return _driveOperation.GetTemp(adr, out store.Temp) & _driveOperation.GetTemp(adr, out store.TempEachPtn);
        }

        /// <summary>
        /// 保存済みの項目を元に戻す。保存していないアドレスは false
        /// </summary>
        public bool RestoreAll(int adr)
        {
            DriveDataStore store;
            if (!DriveDataSaveArea.TryGetValue(adr, out store))
            {
                return false;
            }
            _driveOperation.SendModeSetting(adr, store.Mode);
            // When no pattern temperatures were saved, this step counts as success. The return
            // value reflects only this step.
            bool ret = store.TempEachPtn == null || _driveOperation.SendTempSetting(adr, store.TempEachPtn);
            _driveOperation.SendOnOffSetting(adr, store.OnOff, null);
            return ret;
        }
    }
}
