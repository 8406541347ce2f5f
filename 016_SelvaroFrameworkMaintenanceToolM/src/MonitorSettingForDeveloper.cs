/*
 * Builds one display row per selected unit for the developer monitor-setting screen, reading unit
 * attributes and monitor tables through the MainteToolNetLibrary instance given to the
 * constructor. GetViewModel walks the result model's target addresses. For each address it looks
 * up the attribute and unit-type names, the monitor table name and that table's command count. The
 * table name drives the count: an address with no table file gets an empty name and a count of
 * zero.
 */
using System.IO;

using Size = System.Drawing.Size;

using Selvaro.Framework.MaintenanceTool.MtXmlDriver;
using Selvaro.Ether.Clock;
using Selvaro.Ether.Communication;
using Selvaro.Ether.Communication.MNetUtility;
using Selvaro.Ether.UnitManegement.Database;
using Selvaro.Ether.UnitManegement.Database.StandardQuery;
using Selvaro.Ether.UnitManegement.LogManager;
using Selvaro.Ether.UnitManagement.Database;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MainteToolNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// モニタ設定、デバッグのクラスです。
    /// </summary>
    public class MonitorSettingForDeveloper
    {
        #region メンバ変数
        /// <summary>
        /// Library instance that supplies unit attribute data and monitor-table access; every
        /// lookup in this class goes through it.
        /// </summary>
        MainteToolNetLibrary MtNetPac;
        MonitorCycleType _MonitorCycleType;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mtNetPac">通信系PACのインスタンス</param>
        public MonitorSettingForDeveloper(MainteToolNetLibrary mtNetPac)
        {
            MtNetPac = mtNetPac;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 結果を表すビューモデルの配列を生成して取得します。
        /// </summary>
        /// <returns>MonitorSettingForDeveloperFormViewModel型とした結果を表すビューモデルの配列</returns>
        public MonitorSettingForDeveloperFormViewModel[] GetViewModel(MonitorSettingForDeveloperFormResultModel result)
        {
            // One row per target address, in the same order; TargetUnitAddressList must be
            // non-null.
            var viewModel = new MonitorSettingForDeveloperFormViewModel[result.TargetUnitAddressList.Length];
            for (int i = 0; i < result.TargetUnitAddressList.Length; i++)
            {
                viewModel[i] = new MonitorSettingForDeveloperFormViewModel();
                // The address, not i, indexes UnitAttributeInfo and CanLumpMonitorList, so
                // CanLumpMonitorList must be longer than the largest target address.
                var offset = result.TargetUnitAddressList[i];
                viewModel[i].Address = offset;
                viewModel[i].Attrbute = MtNetPac.UnitAttributeInfo[offset].AttributeName;
                viewModel[i].UnitTypeName = MtNetPac.UnitAttributeInfo[offset].UnitTypeName;
                viewModel[i].MonitorTableName = GetMonitorTableName(offset);
                viewModel[i].CanLumpMonitor = result.CanLumpMonitorList[offset];
                // Must run after MonitorTableName is set, because the count is read from that
                // table.
                viewModel[i].CommandCountFromTable = GetCommandCount(viewModel[i].MonitorTableName);
            }
            // Clone is a shallow array copy: the returned array is new, but its row objects are
            // the ones built above.
            return (MonitorSettingForDeveloperFormViewModel[])viewModel.Clone();
        }

        /// <summary>
        /// アドレスからモニタテーブル名を取得します。
        /// </summary>
        /// <param name="offset">ユニットアドレス</param>
        /// <returns>モニタテーブル名</returns>
        private string GetMonitorTableName(int offset)
        {
            string result = "";
            string fn;
            UnitAttribute att = MtNetPac.UnitAttributeInfo[offset];
            // When no table file is found, the result stays an empty string, which GetCommandCount
            // treats as having no commands.
            var testOk = MtNetPac.MonitorTableAccessor.TryGetMonitorTableFileName(att, out fn);
            if (testOk)
            {
                // Keeps only the bare file name without folder or extension;
                // GetMonitorTableCommands is later called with this name.
                result = Path.GetFileNameWithoutExtension(fn);
            }
            return result;
        }

        /// <summary>
        /// モニタテーブルからコマンド数を取得します。
        /// </summary>
        /// <param name="tableName">モニタテーブル名</param>
        /// <returns>モニタテーブルに登録されているコマンド数。</returns>
        private int GetCommandCount(string tableName)
        {
            int result = 0;
            // An empty name skips the table lookup and yields 0; tableName must not be null
            // because Length is read first.
            if (tableName.Length > 0)
            {
                var allCmds = MtNetPac.MonitorTableAccessor.GetMonitorTableCommands(tableName);
                result = allCmds.Length;
            }
            return result;
        }
        #endregion
    }
}
