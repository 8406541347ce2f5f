/*
 * Collects unit function settings for maintenance data collection by reusing the monitor classes
 * of the setting screens. The OC downloader checks support, loads the function-setting table,
 * reads the values and writes a text file. The freezer variant is the same downloader with no
 * release-level filter. The HWHP downloader loads the model's tables, makes every item code of
 * every group a monitor target, reads them and writes code,value lines as a Shift_JIS CSV. Both
 * downloaders return eResult codes so the caller can tell a communication error from an
 * unsupported unit or a missing table.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Download;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.UnitSetting
{
    /// <summary>
    /// 【メインテナンスデータ収集】ユニット機能設定情報（通常版OC）：機能設定画面と同じ手順で設定値を読み、テキストに出力する
    /// </summary>
    class UnitFunctionDownloader_OC
    {
        /// <summary>
        /// Holds the library and release level used by every Download call on this instance.
        /// </summary>
        private SettingStep25 _step25;

        public UnitFunctionDownloader_OC(MainteToolNetLibrary mtLib, FuncReleaseLevel funcReleaseLevel)
        {
            _step25 = new SettingStep25(mtLib, funcReleaseLevel);
        }

        /// <returns>Unsupported when the unit reports no function setting, NG without its table</returns>
        public eResult Download(string dir, DateTime startDateTime, UnitAttribute unitAttr)
        {
            int adr = unitAttr.Address;
            bool isSupportFuncSetting;
            // A failed monitor is a communication error; isSupportFuncSetting is only meaningful
            // once the call succeeds.
            if (!_step25.MonUnitFunc(adr, out isSupportFuncSetting))
            {
                return eResult.CommError;
            }
            if (!isSupportFuncSetting)
            {
                return eResult.Unsupported;
            }
            SettingStep25Model model = _step25.ReadFuncSetTable(_step25.GetFuncSetFileName(unitAttr));
            if (model == null)
            {
                return eResult.NG;
            }
            // unitInfo is passed by ref to the backup-extension check, which can update it, and
            // the updated value then steers the value read.
            var unitInfo = new SettingStep25.UnitInfo { _useNewCommand = _step25.CheckCanUseNewCommand(adr) };
            // If the extension check fails, the values are not read. MonFuncSetValueForNewOC fills
            // model.FuncSetValueList in place through ref.
            if (!_step25.CheckCanSettingBackUpExtension(adr, ref unitInfo) || !_step25.MonFuncSetValueForNewOC(adr, ref model.FuncSetValueList, unitInfo))
            {
                return eResult.CommError;
            }
            model.MonitorDateTime = DateTime.Now;
            // The name is the address padded to three digits plus the run's start time, e.g.
            // address 7 gives "007_" followed by the start time as yyyyMMdd_HHmmss and ".txt".
            _step25.OutputText(Path.Combine(dir, string.Format("{0:000}_{1:yyyyMMdd_HHmmss}.txt", adr, startDateTime)), adr, unitAttr, model, true);
            return eResult.OK;
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】ユニット機能設定情報（フリーザー）：冷凍機ユニットも室外機の機能設定コマンドで読み、
    /// 機能設定テーブルはユニットコードで選ばれる。通常版ライセンスの公開レベルは掛けない
    /// </summary>
    class UnitFunctionDownloader_Freezer : UnitFunctionDownloader_OC
    {
        public UnitFunctionDownloader_Freezer(MainteToolNetLibrary mtLib)
            : base(mtLib, FuncReleaseLevel.None)
        {
        }
    }

    /// <summary>
    /// 【メインテナンスデータ収集】ユニット機能設定情報（HWHP）：機種毎の初期設定テーブルの全項目をモニタしてCSVに出力する
    /// </summary>
    class UnitFunctionDownloader_HWHP
    {
        /// <summary>初期設定項目のモニタ（テーブルは機種名毎。HWHP初期設定画面と同じ）</summary>
        private class TableSetting : OcInitializeSetting
        {
            public TableSetting(MainteToolNetLibrary mtNetPack)
                : base(mtNetPack)
            {
            }

            protected override string makeFileName(int address)
            {
                // Tables are chosen by the unit's type name, looked up in the library's attribute
                // list by address.
                return _mtNetPack.UnitAttributeInfo[address].UnitTypeName;
            }
        }

        private TableSetting _setting;

        public UnitFunctionDownloader_HWHP(MainteToolNetLibrary mtLib)
        {
            _setting = new TableSetting(mtLib);
        }

        /// <returns>Unsupported without the unit's tables</returns>
        public eResult Download(string dir, DateTime startDateTime, UnitAttribute unitAttr)
        {
            int adr = unitAttr.Address;
            // Missing tables count as an unsupported unit, not as a communication error.
            if (!_setting.LoadHWHPInitializeSettingTableFile(adr))
            {
                return eResult.Unsupported;
            }
            var model = new HWHPInitializeSettingDataModel();
            // Every group in the enum adds its item codes. A group that returns null is treated as
            // empty. Each code serves as both the item code and the name, and is flagged as a
            // monitor target so MonitorOCSetting reads it.
            foreach (HWHPInitialSettingGroups group in Enum.GetValues(typeof(HWHPInitialSettingGroups)))
            {
                model.ItemCodeModels.AddRange((_setting.GetItemCodesInGroup(group) ?? Enumerable.Empty<string>())
                    .Select(code => new HWHPInitializeSettingDataItemModel(code, code, "", "", (int)group, 0, 0) { IsMonitorTarget = true }));
            }
            if (!_setting.MonitorOCSetting(adr, ref model))
            {
                return eResult.CommError;
            }
            // The name comes from the form's pattern with the padded address and formatted start
            // time, e.g. address 12 gives "012_" plus the time. Each line is the item code, a
            // comma, then the monitored value.
            File.WriteAllLines(Path.Combine(dir, string.Format(HWHPInitializeSettingForm.CSVFileName, adr.ToString("000") + "_" + startDateTime.ToString(HWHPInitializeSettingForm.timeStampPattern))),
                model.ItemCodeModels.Select(item => item.ItemCode + "," + item.MonValue), Encoding.GetEncoding("Shift_JIS"));
            return eResult.OK;
        }
    }
}
