/*
 * Reads and writes one water-supply operation setting for the unit at a given address through the
 * shared maintenance-tool connection. Each call builds a request string with
 * MnetCommandsGenerator, sends it with MonManager.Polling, and judges the reply. The getter parses
 * the reply with MnetCommandsAnalyzer into a small model that holds only an on/off operation mode.
 * The setter only checks that some reply came back and does not parse its content.
 */
using System;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.DriveOperation
{
    /// <summary>
    /// GGIU 駆動操作
    /// </summary>
    public class DriveOperationCe
    {
        /// <summary>
        /// メインテナンスツール通信アクセス制御
        /// </summary>
        private MainteToolNetLibrary MtNetPack { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">メインテナンスツール通信アクセス制御</param>
        public DriveOperationCe(MainteToolNetLibrary mtNetPack)
        {
            MtNetPack = mtNetPack;
        }

        /// <summary>
        /// 給水系統運用情報取得リクエスト
        /// </summary>
        /// <param name="adr">送信先アドレス</param>
        /// <param name="model">WaterSupplySysOperationModel</param>
        /// <returns>取得結果</returns>
        public bool GetWaterSupplySysOperation(int adr, out WaterSupplySysOperationModel model)
        {
            // The analyzer's out parameter replaces this instance, so the caller gets whatever
            // model the analyzer produced, even when the method returns false.
            model = new WaterSupplySysOperationModel();
            string cmd = MnetCommandsGenerator.WaterSupplySysOpeMonReq(adr).RequestCommand;
            string res = MtNetPack.MonManager.Polling(cmd, adr);
            if (!MnetCommandsAnalyzer.WaterSupplySysOpeMonReqRes(res, out model))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 給水系統運用指示
        /// </summary>
        /// <param name="adr">送信先アドレス</param>
        /// <param name="model">WaterSupplySysOperationModel</param>
        /// <returns>制御結果</returns>
        public bool SetWaterSupplySysOperation(int adr, WaterSupplySysOperationModel model)
        {
            string cmd = MnetCommandsGenerator.SetWaterSupplySysOpeSet(adr, model).RequestCommand;
            // Success means only that the reply is not null or empty; an error reply with any
            // content still counts as success here.
            if (String.IsNullOrEmpty(MtNetPack.MonManager.Polling(cmd, adr)))
            {
                //制御失敗
                return false;
            }
            return true;
        }

        /// <summary>
        /// GGUI用 給水系統運用情報モデル
        /// </summary>
        public class WaterSupplySysOperationModel
        {
            /// <summary>
            /// 自動/手動
            /// </summary>
            public DriveOperationDisplayModel.OnOff OperationMode { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public WaterSupplySysOperationModel()
            {
                // None stands for "not yet known" until a reply fills the mode in.
                OperationMode = DriveOperationDisplayModel.OnOff.None;
            }
        }
    }
}
