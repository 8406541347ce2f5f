/*
 * Fixes or releases the frequency of compressor No.1 on an outdoor unit with the OC or OS
 * attribute, and releases fixed OC-LEV openings. Every request goes to one address through
 * MonManager.Polling, and each reply is parsed by MnetCommandsAnalyzer. The LEV work runs in two
 * steps: MonitorLEV reads LEVs 0 to 4 and returns the numbers of the fixed ones.
 * SetFixedReleaseLev then takes those numbers, reads each opening again and resends it with the
 * fix cancelled. Both steps read through MonitorLevData, which polls and parses one LEV at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor
{
    /// <summary>
    /// 室外機（OC/OS）の圧縮機周波数の固定操作。周波数を固定する前に、固定中のOC-LEVを解除する。
    /// 設定要求のオペランドの並びはソースに無いため、圧縮機番号、固定の状態、周波数（モニタ応答と同じ10進4桁）の順。
    /// </summary>
    public class CompFrequencyOperation
    {
        /// <summary>対象の室外機が無いときの <see cref="GetTargetOcUnit"/> の値</summary>
        public const int NO_TARGET_UNIT = 999;

        /// <summary>周波数を操作する圧縮機（No.1）</summary>
        private const string COMP_NO_CODE = "01";

        private readonly MainteToolNetLibrary _mtNetPack;

        public CompFrequencyOperation(MainteToolNetLibrary mtNetPack)
        {
            this._mtNetPack = mtNetPack;
        }

        /// <summary>OC-LEV開度の個数（LEV番号 0～4、OcLevOperation.LEV_COUNT と同じ）</summary>
        public int LEV_COUNT
        {
            get { return 5; }
        }

        /// <summary>圧縮機周波数を操作できる室外機（OC/OS）か</summary>
        public bool CheckIsTargetOcUnit(int address)
        {
            int code = this._mtNetPack.UnitAttributeInfo[address].AttributeCode;
            return code == (int)AttributeCodes.OC || code == (int)AttributeCodes.OS;
        }

        /// <summary>アドレス一覧で最初の対象室外機（無ければ <see cref="NO_TARGET_UNIT"/>）</summary>
        public int GetTargetOcUnit(IEnumerable<int> addressList)
        {
            // Keeps list order and returns the first address that passes CheckIsTargetOcUnit. For
            // example, with [5, 51] where only 51 is OC, the result is 51; an empty list or no
            // match gives 999. Each address must be a valid index into UnitAttributeInfo.
            return addressList.Where(this.CheckIsTargetOcUnit).DefaultIfEmpty(NO_TARGET_UNIT).First();
        }

        /// <summary>圧縮機周波数の状態（固定中か、周波数）を取得する</summary>
        public bool MonitorCompFrequency(int address, out CompFrequencyOperationModel status)
        {
            status = new CompFrequencyOperationModel();
            string response = this._mtNetPack.MonManager.Polling(MnetSendCommands.CompFrequencyStatusMon + COMP_NO_CODE, address);
            return MnetCommandsAnalyzer.CompFrequencyStatusMonReqRes(response, COMP_NO_CODE, ref status);
        }

        /// <summary>圧縮機周波数を固定（IsFixed）または固定解除して送る</summary>
        public MnetCommandAnalyzerResult SendCompFrequency(int address, CompFrequencyOperationModel request)
        {
            // The request is the set code, then compressor code "01", then the fix or cancel flag,
            // then the frequency written with DIGIT_4. The frequency is sent even when cancelling.
            string command = MnetSendCommands.CompFrequencySet + COMP_NO_CODE
                + (request.IsFixed ? Communication.FIX_EFFECT : Communication.FIX_CANCEL)
                + request.Frequency.ToString(Communication.DIGIT_4);
            return MnetCommandsAnalyzer.CompFrequencyStatusSetRes(this._mtNetPack.MonManager.Polling(command, address));
        }

        /// <summary>
        /// OC-LEV（番号 0～LEV_COUNT-1）の開度と固定状態を読み、固定中のLEV番号を releasedLevNumbers に返す。
        /// 読めないLEVがあれば false。
        /// </summary>
        public bool MonitorLEV(int address, ref LevStatusModel[] latestLevStatus, ref int[] releasedLevNumbers)
        {
            var fixedLevNumbers = new List<int>();
            for (int levNo = 0; levNo < this.LEV_COUNT; levNo++)
            {
                // The first unreadable LEV stops the loop with false. latestLevStatus then holds
                // only the entries read so far, and releasedLevNumbers keeps its old value.
                // latestLevStatus needs at least LEV_COUNT slots.
                if (!this.MonitorLevData(address, levNo, out latestLevStatus[levNo]))
                {
                    return false;
                }
                if (latestLevStatus[levNo].IsFixed)
                {
                    fixedLevNumbers.Add(levNo);
                }
            }
            // For example, if only LEVs 1 and 3 read as fixed, this is [1, 3]; with none fixed it
            // is an empty array.
            releasedLevNumbers = fixedLevNumbers.ToArray();
            return true;
        }

        /// <summary>指定したOC-LEVの固定を、いまの開度のまま解除する。結果は各LEVの結果のビット和。</summary>
        public MnetCommandAnalyzerResult SetFixedReleaseLev(int address, int[] levNumbers)
        {
            MnetCommandAnalyzerResult result = MnetCommandAnalyzerResult.OK;
            foreach (int levNo in levNumbers)
            {
                LevStatusModel status;
                // Each LEV is read again so the cancel request carries its current opening. A
                // failed read adds NG_NoAnswer to the result, and the remaining LEVs are still
                // processed.
                if (!this.MonitorLevData(address, levNo, out status))
                {
                    result |= MnetCommandAnalyzerResult.NG_NoAnswer;
                    continue;
                }
                string response = this._mtNetPack.MonManager.Polling(
                    MnetCommandsGenerator.SetOcLev(address, levNo.ToString("X2"), status.LevLevel, Communication.FIX_CANCEL).RequestCommand, address);
                // Results are OR-ed together, so one failure shows in the combined value. An empty
                // levNumbers returns OK without sending anything.
                result |= MnetCommandsAnalyzer.OcLevSetRes(response);
            }
            return result;
        }

        private bool MonitorLevData(int address, int levNo, out LevStatusModel status)
        {
            // The LEV number is written as two hex digits (3 gives "03"). The same code builds the
            // request and matches the reply, and only an OK parse counts as read.
            string levNoCode = levNo.ToString("X2");
            string response = this._mtNetPack.MonManager.Polling(MnetCommandsGenerator.OcLevMonReq(address, levNoCode).RequestCommand, address);
            return MnetCommandsAnalyzer.OcLevMonReqRes(response, levNoCode, out status) == MnetCommandAnalyzerResult.OK;
        }
    }
}
