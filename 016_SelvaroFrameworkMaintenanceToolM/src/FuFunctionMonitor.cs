/*
 * Polls a unit's FU function settings in blocks, one block per setting number, and appends each
 * block's values in order. It also looks up a monitor model by the unit's KisyuCode. Each setting
 * in that model is stamped with the release level given at construction.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユーザーリモコン（FU）機能モニター。
    /// 機種毎のFU機能テーブルはツリーに無いので、モニター対象一覧は空（どの機種にもモデルが無い）。
    /// </summary>
    public class FuFunctionMonitor
    {
        /// <summary>FU機能設定モニター要求の設定情報番号の最大（0～5）</summary>
        private const int SETTING_NUMBER_MAX = 5;
        /// <summary>1応答で読む機能の数</summary>
        private const int FUNCTIONS_PER_RESPONSE = 12;

        /// <summary>
        /// Shared library object; it supplies UnitAttributeInfo and the poller.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;
        /// <summary>
        /// Fixed at construction and written onto every setting of a model on each GetFuFuncModel
        /// call.
        /// </summary>
        private FuFunctionSetting.FuFunctionReleaseLevel _releaseLevel;
        /// <summary>機種コード毎のモニター対象</summary>
        private Dictionary<int, FuFunctionModel> _fuFuncAllMonTable = new Dictionary<int, FuFunctionModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FuFunctionMonitor(MainteToolNetLibrary mtNetPack, FuFunctionSetting.FuFunctionReleaseLevel releaseLevel)
        {
            _mtNetPack = mtNetPack;
            _releaseLevel = releaseLevel;
        }

        /// <summary>
        /// FU機能モニター可能なユニットか
        /// </summary>
        public bool IsEnableFuFunctionMonitor(int address)
        {
            // The capability comes from the unit attribute entry for the address.
            return _mtNetPack.UnitAttributeInfo[address].IUnitEnables.CanFuFunctionMonitor();
        }

        /// <summary>
        /// モニター対象一覧を作り直す（機種別テーブルはツリーに無いので空）
        /// </summary>
        public void LoadfuFuncAllMontable()
        {
            // Only clears the table; nothing in this class adds entries to it.
            _fuFuncAllMonTable.Clear();
        }

        /// <summary>
        /// ユニットの機種のモニター設定（無い機種は null）
        /// </summary>
        public FuFunctionModel GetFuFuncModel(int address)
        {
            FuFunctionModel model;
            // The key is the unit's model code. A code not in the table gives null, and nothing is
            // stamped.
            if (!_fuFuncAllMonTable.TryGetValue(_mtNetPack.UnitAttributeInfo[address].KisyuCode, out model)) return null;
            // The stored model is changed in place, so anyone already holding it also sees the new
            // release level.
            model.FuFunctionSettingList.ForEach(setting => setting.ReleaseLevel = _releaseLevel);
            return model;
        }

        /// <summary>
        /// FU機能設定をモニターし、機能番号1からの値を順に monitorResult に足す
        /// </summary>
        public MnetCommandAnalyzerResult MoniterFuFunctionSetting(int address, ref List<int> monitorResult)
        {
            // Setting numbers 0 to 5 make six requests. If every reply holds 12 functions, that
            // covers functions 1 to 72.
            for (int settingNumber = 0; settingNumber <= SETTING_NUMBER_MAX; settingNumber++)
            {
                // Setting number 2, for example, asks for the block whose first function number is
                // 2 × 12 + 1 = 25.
                string request = MnetCommandsGenerator.FuFunctionSettingMonReq(address, settingNumber).RequestCommand;
                List<int> values;
                // 設定情報番号毎に12機能を読み、応答の先頭はその最初の機能番号
                MnetCommandAnalyzerResult result = Command.MnetCommandsAnalyzer.FuFunctionSettingMonRes(
                    _mtNetPack.MonManager.Polling(request, address), settingNumber * FUNCTIONS_PER_RESPONSE + 1, out values);
                // The first non-OK result is returned at once. monitorResult keeps the earlier
                // blocks, because it is never cleared here.
                if (result != MnetCommandAnalyzerResult.OK) return result;
                monitorResult.AddRange(values);
            }
            return MnetCommandAnalyzerResult.OK;
        }
    }
}
