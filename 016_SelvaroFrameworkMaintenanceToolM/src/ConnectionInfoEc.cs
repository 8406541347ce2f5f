/*
 * Reads a unit's connection information by polling it and gathering the replies into one
 * ConnectionInfoEcModel. GetEcConnectionInfo sends two monitor requests in a fixed order, and the
 * analyzer parses each reply into the same model passed by reference. If HasHigherRankController
 * accepts the unit's attribute, it then polls five more requests, each with its own index.
 * HasHigherRankController turns down seven unit kinds through the IsXxx checks on UnitAttributeTR
 * and accepts every other kind.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// EC通信先接続情報設定上の処理
    /// </summary>
    public class ConnectionInfoEc
    {
        /// <summary>
        /// 上位制御の対象機種数
        /// </summary>
        private const int HIGHER_RANK_CONTROLLER_COUNT = 5;

        /// <summary>
        /// メインテナンスツールフレームワーククラス
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionInfoEc(MainteToolNetLibrary mtNetPack)
        {
            this.MtNetPack = mtNetPack;
        }

        /// <summary>
        /// 通信先接続情報取得
        /// </summary>
        /// <param name="addr">ユニットアドレス</param>
        /// <returns>EC通信先接続情報</returns>
        public ConnectionInfoEcModel GetEcConnectionInfo(int addr)
        {
            ConnectionInfoEcModel ret = new ConnectionInfoEcModel();
            // The cast assumes the table entry at addr is a UnitAttributeTR; it is used only for
            // the check that decides whether the loop below runs.
            var atr = (UnitAttributeTR)this.MtNetPack.UnitAttributeInfo[addr];

            var commandSet = MnetCommandsGenerator.EcConnectInfo1MonReq(addr);
            // Each reply is parsed with ret passed by reference, so results from all requests
            // build up in one model.
            Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.EcConnectInfo1MonRes(this.MtNetPack.MonManager.Polling(commandSet.RequestCommand, addr), ref ret);

            commandSet = MnetCommandsGenerator.EcConnectInfo2MonReq(addr);
            Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.EcConnectInfo2MonRes(this.MtNetPack.MonManager.Polling(commandSet.RequestCommand, addr), ref ret);

            if (this.HasHigherRankController(atr)) {
                // HIGHER_RANK_CONTROLLER_COUNT and ConnectionInfoEcModel.EC_SCINFO_NUM are both 5,
                // matching the five SCInfo entries the model creates; i runs from 0 to 4 and goes
                // to both the request and the parser.
                for (int i = 0; i < HIGHER_RANK_CONTROLLER_COUNT; i++)
                {
                    commandSet = MnetCommandsGenerator.JouiMonReq(addr, i);
                    Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer.JouiMonRes(this.MtNetPack.MonManager.Polling(commandSet.RequestCommand, addr), i, ref ret);
                }
            }

            // When the unit kind has no higher-level destinations, only the two requests above are
            // sent.
            return ret;
        }

        /// <summary>
        /// 上位通信先の有無を確認する
        /// </summary>
        /// <param name="targetUnitAtr">対象ユニット</param>
        /// <returns>true：有り、false：無し</returns>
        public bool HasHigherRankController(UnitAttributeTR targetUnitAtr)
        {
            // Each listed kind returns false at once; every branch gives the same result, so their
            // order does not matter.
            if (targetUnitAtr.IsEB50()) {
                return false;
            }
            if (targetUnitAtr.IsAE200()) {
                return false;
            }
            if (targetUnitAtr.IsAE50()) {
                return false;
            }
            if (targetUnitAtr.IsEW50()) {
                return false;
            }
            if (targetUnitAtr.IsMCC50()) {
                return false;
            }
            if (targetUnitAtr.IsAEC400()) {
                return false;
            }
            if (targetUnitAtr.IsEWC50()) {
                return false;
            }
            // Any unit that none of the seven checks matches, including kinds not listed, counts
            // as having higher-level destinations.
            return true;
        }
    }
}
