/*
 * Sends single commands to a unit at a given address to read how many units are running, set a
 * forced-operation unit count, or switch to initial setting mode. Each method builds the request
 * with MnetCommandsGenerator, sends it through the library's MonManager.Polling and leaves reading
 * the raw reply string to MnetCommandsAnalyzer. Apart from the library reference, the class keeps
 * no state between calls, so the methods can run in any order.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// OC強制運転を行います。
    /// </summary>
    public class OcForcedOperation
    {
        /// <summary>
        /// 送信結果の状態。
        /// </summary>
        [Flags]
        public enum eSendResponse
        {
            /// <summary>
            /// 初期値。
            /// </summary>
            None = 0,

            /// <summary>
            /// 処理完了。
            /// </summary>
            Completed = 0x01,

            /// <summary>
            /// 処理未完了。
            /// </summary>
            NotCompleted = 0x02,

            /// <summary>
            /// 未サポート。
            /// </summary>
            NotSupported = 0x04,
        }

        #region Field

        /// <summary>
        /// Every method sends through this reference; the constructor stores it without a null
        /// check, so a null here only fails on the first send.
        /// </summary>
        private MainteToolNetLibrary _mtNetPack;

        #endregion

        #region Constructor

        /// <summary>
        /// 強制運転インスタンスを生成します。
        /// </summary>
        /// <param name="mtNetPack">メンテIF。</param>
        public OcForcedOperation(MainteToolNetLibrary mtNetPack)
        {
            _mtNetPack = mtNetPack;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// OC強制運転を行い、台数情報をレスポンスにて返します。
        /// </summary>
        /// <param name="address">アドレス。</param>
        /// <param name="unitNumber">台数。</param>
        /// <returns>正否。</returns>
        public bool SendMonitor(int address, out int unitNumber)
        {
            // The status request targets the same address it is polled at, and only its request
            // string is sent.
            string response = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.OperationStatusOCMonReq(address).RequestCommand, address);
            // The analyzer sets the unit count and returns whether the reply could be read.
            return MnetCommandsAnalyzer.OCMonReqRes(response, out unitNumber);
        }

        /// <summary>
        /// 強制運転の台数設定を行い、ステータスを返します。
        /// </summary>
        /// <param name="address">アドレス。</param>
        /// <param name="unitNumber">運転台数。</param>
        /// <returns>ステータス。</returns>
        public eSendResponse SendForcedRotationSetting(int address, int unitNumber)
        {
            // unitNumber is placed in the request as given, with no range check in this class.
            string response = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.SetForcedRotation(address, unitNumber).RequestCommand, address);
            // The status comes straight from the analyzer's reading of the reply text.
            return MnetCommandsAnalyzer.ForcedRotationSetRes(response);
        }

        /// <summary>
        /// 初期設定モード移行を行い、ステータスを返します。
        /// </summary>
        /// <param name="address">アドレス。</param>
        /// <returns>ステータス。</returns>
        public eSendResponse SendInitailizeModeSetting(int address)
        {
            // Same send-and-analyze path as the forced count setting, with no extra parameters.
            string response = _mtNetPack.MonManager.Polling(MnetCommandsGenerator.SetInitailizeMode(address).RequestCommand, address);
            return MnetCommandsAnalyzer.InitailizeModeSetRes(response);
        }        

        #endregion
    }
}
