/*
 * Sends one connection-information change request to a unit and reports whether the unit accepted
 * it. SendSetting reads the attribute codes of the destination and source addresses from the
 * shared library's unit table and builds the request with MnetCommandsGenerator. It then polls the
 * destination through the monitor manager and passes the reply to the analyzer for the success
 * flag. The request and reply are also handed back in a ManualCommandModel, so the caller has the
 * exchange even when the result is false.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    using static Command.MnetCommandsAnalyzer;
    using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator;

    /// <summary>
    /// 通信先接続情報変更
    /// </summary>
    public partial class ConnectionInfoChange
    {
        #region 【列挙型】
        /// <summary>
        /// 設定対象項目
        /// </summary>
        public enum eChangeTargetItem
        {
            /// <summary>全体削除</summary>
            AllDeletion = 0,
            /// <summary>冷媒削除</summary>
            RefrigerantDeletion,
            /// <summary>制御削除</summary>
            ControlDeletion,
            /// <summary>個別設定</summary>
            IndividualSetting,
            /// <summary>個別削除</summary>
            IndividualDeletion,
            // 以下は別版の接続情報変更画面の項目。指令符号の値はツリーに無く、この版のコードは値を作らない
            /// <summary>設備変更</summary>
            Equipment = -1,
            /// <summary>グループ変更</summary>
            Group = -2,
            /// <summary>ブランチ変更</summary>
            Branch = -3,
            /// <summary>アドレス接続</summary>
            RelationalAddress = -4,
            /// <summary>自動接続</summary>
            AutoConnection = -5,
        }
        #endregion

        /// <summary>
        /// Shared library object, set once by the constructor, that supplies the unit attribute
        /// table and the monitor manager used for polling.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack"></param>
        public ConnectionInfoChange(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }
        /// <summary>
        /// 通信先接続情報変更
        /// </summary>
        /// <param name="tgt"></param>
        /// <param name="dstAddr"></param>
        /// <param name="srcAddr"></param>
        /// <param name="trxModel"></param>
        /// <returns></returns>
        public bool SendSetting(eChangeTargetItem tgt, int dstAddr, int srcAddr, out ManualCommandModel trxModel)
        {
            // 設定先と設定元のユニット情報（アドレス、属性コード）
            var dst = new Units(dstAddr, _mtNetPack.UnitAttributeInfo[dstAddr].AttributeCode);
            // Attribute codes are read by address from UnitAttributeInfo, so both addresses need
            // entries there before any command is built.
            var src = new Units(srcAddr, _mtNetPack.UnitAttributeInfo[srcAddr].AttributeCode);
            // 個別接続情報変更
            var reqCmd = MnetCommandsGenerator.SetConnectionInfoChange(tgt, dst, src).RequestCommand;
            // 設定
            var resCmd = _mtNetPack.MonManager.Polling(reqCmd, dstAddr);
            // The record is built from the destination address, the monitor manager's
            // SelfMnetAddress and the request text.
            trxModel = new ManualCommandModel(dstAddr, _mtNetPack.MonManager.SelfMnetAddress, reqCmd);
            // The single polled reply is stored as a one-element array.
            trxModel.RxCommands = new string[] { resCmd };
            // The return value comes only from parsing the reply, and trxModel is filled on both
            // outcomes.
            return Command.MnetCommandsAnalyzer.ConnectionInfoChangeSetRes(resCmd);
        }
    }
}
