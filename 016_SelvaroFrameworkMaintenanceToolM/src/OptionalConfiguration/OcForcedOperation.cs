/*
 * Drives outdoor-unit service operations over Mnet: a monitor poll that reports a piping number, a
 * forced-rotation request that takes such a number, and an initialize-mode request. Each method
 * sends one request through MonManager.Polling and returns the analyzer's result. The two setting
 * methods return EOcForcedOperationSendErrorResponse flags, so a caller that runs both can merge
 * the outcomes with bitwise OR.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OptionalConfiguration
{
    public class OcForcedOperation
    {
        /// <summary>
        /// Each failure kind has its own bit, so results combine; e.g. ForcedRotationNotCompleted |
        /// InitializeModeNoResponse is 0x21. Completed is 0, so test it by equality, since
        /// HasFlag(Completed) is true for any value.
        /// </summary>
        [Flags]
        public enum EOcForcedOperationSendErrorResponse
        {
            /// <summary>
            /// 完了
            /// </summary>
            Completed = 0x00,
            /// <summary>
            /// 強制回転移行が完了していない
            /// </summary>
            ForcedRotationNotCompleted = 0x01,
            /// <summary>
            /// 強制回転移行に対応していない
            /// </summary>
            ForcedRotationNotSupported = 0x02,
            /// <summary>
            /// 強制回転移行の結果が不正
            /// (不明な結果を受信したか、送受信失敗)
            /// </summary>
            ForcedRotationNoResponse = 0x04,
            /// <summary>
            /// 初期化モードが完了していない
            /// </summary>
            InitializeModeNotCompleted = 0x08,
            /// <summary>
            /// 初期化モードに対応していない
            /// </summary>
            InitializeModeNotSupported = 0x10,
            /// <summary>
            /// 初期化モードの結果が不正
            /// (不明な結果を受信したか、送受信失敗)
            /// </summary>
            InitializeModeNoResponse = 0x20
        }

        /// <summary>
        /// The only state held; every method polls through its MonManager.
        /// </summary>
        MainteToolNetLibrary MTNetPack { get; set; }

        public OcForcedOperation(MainteToolNetLibrary mtNetPack)
        {
            MTNetPack = mtNetPack;
        }

        /// <summary> 
        /// 室外機運転状態監視送受信（ポーリング）
        /// </summary>
        /// <param name="address">室外機アドレス</param>
        /// <param name="unitNumber">配管No</param>
        /// <returns>送信成功判定フラグ（送信成功：True）</returns>
        public bool SendMonitor(int address, out int unitNumber)
        {
            // Returns true only when the analyzer reports OK; unitNumber is whatever the analyzer
            // writes, so use it only after a true result.
            string reqCmd = MnetCommandsGenerator.OperationStatusOCMonReq(address).RequestCommand;
            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            //OC監視Res判別
            return MnetCommandsAnalyzer.OCMonReqRes(resCmd, out unitNumber)
                == MnetCommandAnalyzerResult.OK;
        }

        /// <summary> 
        /// 強制回転移行設定
        /// </summary>
        /// <param name="address">室外機アドレス</param>
        /// <param name="unitNumber">配管No</param>
        /// <returns>送信結果</returns>
        public EOcForcedOperationSendErrorResponse SendForcedRotationSetting(int address, int unitNumber)
        {
            string reqCmd = MnetCommandsGenerator.SetForcedRotation(address, unitNumber).RequestCommand;
            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            return MnetCommandsAnalyzer.ForcedRotationSetRes(resCmd);
        }

        /// <summary> 
        /// 初期化モード設定
        /// </summary>
        /// <param name="address">室外機アドレス</param>
        /// <returns>送信結果</returns>
        public EOcForcedOperationSendErrorResponse SendInitailizeModeSetting(int address)
        {
            string reqCmd = MnetCommandsGenerator.SetInitailizeMode(address).RequestCommand;
            string resCmd = MTNetPack.MonManager.Polling(reqCmd, address);

            return MnetCommandsAnalyzer.InitailizeModeSetRes(resCmd);
        }

    }
}
