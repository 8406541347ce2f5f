/*
 * Reads and writes OC initial-setting items on the M-NET unit at a given address by building
 * parameter monitor or setting requests, polling them through the shared MonManager, and checking
 * the reply with MnetCommandsAnalyzer. Item codes become command numbers through the base class's
 * monitor and setting lookup tables. getFirstMonCmd picks one command so IsOcInitializeSetting can
 * probe whether the unit answers it; MonitorOCSetting and SetOCSetting walk the flagged items two
 * per request and report false if any request fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    public class OcInitializeSetting : HWHPInitializeSetting
    {
        protected override int VALUE_LENGTH { get { return 8; } }

        public OcInitializeSetting(MainteToolNetLibrary mtNetPack)
            : base(mtNetPack)
        {
        }

        /// <summary>
        /// Groups are tried in Enum.GetValues order (ascending underlying value); the first whose
        /// item-code list is non-null supplies its first code, which is mapped to a monitor command
        /// number. Returns false with monCmdNo 0 when no group has a list.
        /// </summary>
        public bool getFirstMonCmd(out int monCmdNo)
        {
            // 何か項目を持つグループの中で、最初のものを採用する
            monCmdNo = 0;
            var oprGroup = Enum.GetValues(typeof(HWHPInitialSettingGroups)).OfType<HWHPInitialSettingGroups>()
                .FirstOrDefault(a => GetItemCodesInGroup(a) != null);
            var codes = GetItemCodesInGroup(oprGroup);
            if (codes != null)
            {
                var code = codes.First();
                // The mapped value is formatted with the invariant culture and parsed back, so it
                // must print as a plain integer; an unmapped code throws.
                monCmdNo = int.Parse(_monItemCode2CmdNo[code].ToString(CultureInfo.InvariantCulture));
                return true;
            }

            return false;
        }

        public bool IsOcInitializeSetting(int address)
        {
            var monCmdNo = 0;
            if (!getFirstMonCmd(out monCmdNo)) return false;

            // Only one command is requested (the second slot is null), and the returned values are
            // discarded; only an OK analyzer result counts.
            var ses = MnetCommandsGenerator.ParameterMonReq(address, monCmdNo, null);

            string _;
            string __;
            return MnetCommandsAnalyzer.ParameterSettingMonRes(_mtNetPack.MonManager.Polling(ses.RequestCommand, address), monCmdNo, null, out _, out __) == MnetCommandAnalyzerResult.OK;
        }

        public bool MonitorOCSetting(int address, ref HWHPInitializeSettingDataModel hwhpSetting)
        {
            // OC初期化設定項目を全部モニタする。一部でも失敗したらfalseを返す
            var result = true;
            var targets = new Queue<HWHPInitializeSettingDataItemModel>(hwhpSetting.ItemCodeModels.Where(a => a.IsMonitorTarget));

            while (targets.Any())
            {
                var model1 = targets.Dequeue();
                // Items are sent in pairs: with five targets the requests are (1,2), (3,4) and (5,
                // none).
                var model2 = targets.Any() ? targets.Dequeue() : null;

                var monCmdNo1 = int.Parse(_monItemCode2CmdNo[model1.ItemCode].ToString(CultureInfo.InvariantCulture));
                var monCmdNo2 = model2 != null ? int.Parse(_monItemCode2CmdNo[model2.ItemCode].ToString(CultureInfo.InvariantCulture)) : new Nullable<int>();

                var session = MnetCommandsGenerator.ParameterMonReq(address, monCmdNo1, monCmdNo2);
                string retVal1, retVal2;
                var isOk = MnetCommandsAnalyzer.ParameterSettingMonRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address), monCmdNo1, monCmdNo2, out retVal1, out retVal2) == MnetCommandAnalyzerResult.OK;
                // A failed pair clears the overall result but the loop goes on, and that pair's
                // MonValue entries keep their earlier values.
                result &= isOk;
                if (isOk)
                {
                    hwhpSetting[model1.ItemCode].MonValue = retVal1;
                    if (model2 != null)
                    {
                        hwhpSetting[model2.ItemCode].MonValue = retVal2;
                    }
                }
            }

            return result;
        }

        public bool SetOCSetting(int address, HWHPInitializeSettingDataModel hwhpSetting)
        {
            // OC初期化設定項目を全部設定する。一部でも失敗したらfalseを返す
            var result = true;
            var targets = new Queue<HWHPInitializeSettingDataItemModel>(hwhpSetting.ItemCodeModels.Where(a => a.IsSettingTarget));

            while (targets.Any())
            {
                var model1 = targets.Dequeue();
                var model2 = targets.Any() ? targets.Dequeue() : null;

                var settingCmdNo1 = int.Parse(_setItemCode2CmdNo[model1.ItemCode].ToString(CultureInfo.InvariantCulture));
                var settingCmdNo2 = model2 != null ? int.Parse(_setItemCode2CmdNo[model2.ItemCode].ToString(CultureInfo.InvariantCulture)) : new Nullable<int>();
                // SetValue is parsed as hexadecimal, so "1A" sends 26; text that is not hex throws
                // FormatException.
                var val1 = Convert.ToInt32(model1.SetValue, 16);
                var val2 = model2 != null ? Convert.ToInt32(model2.SetValue, 16) : new Nullable<int>();

                // 2個ずつ送る仕様はVB資産を踏襲したものでしかない
                // 拡張性を考慮するならHWHPInitializeSettingDataModel等に複数項目を突っ込んで
                // 一度に上書き要求を行えるなど工夫したほうがよい
                var session = MnetCommandsGenerator.SetParameterSetting(address, settingCmdNo1, settingCmdNo2, val1, val2);
                var isOk = MnetCommandsAnalyzer.ParameterSettingSetRes(_mtNetPack.MonManager.Polling(session.RequestCommand, address)) == MnetCommandAnalyzerResult.OK;
                result &= isOk;
            }

            return result;
        }

        protected override string makeFileName(int address)
        {
            // OC初期化設定は個体差がない
            return "OCInitSetting";
        }
    }
}
