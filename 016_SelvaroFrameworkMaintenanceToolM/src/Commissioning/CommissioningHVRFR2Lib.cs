using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.TestTool;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Commissioning
{
    /// <summary>
    /// HVRF(R2) のコミッショニング：HBC/HBS と室内機の情報収集と、仮想室外機(VOC)を介した HB の監視。
    /// The virtual outdoor unit is the vendor's native module, which is not in the tree: starting it
    /// throws FileNotFoundException, and the readings taken through it stay unknown.
    /// </summary>
    public class CommissioningHVRFR2Lib
    {
        /// <summary>ユニット情報</summary>
        public class UnitInfo
        {
            public int Address;
            public int AttributeCode;
            public int KisyuCode;
            public int Capacity;
        }

        /// <summary>HB の DipSW（SW2-1：ひずみ取り、SW2-3：エア抜き）</summary>
        public class DipSw
        {
            public bool SW2_1;
            public bool SW2_3;
        }

        /// <summary>室外機（HB/HS を含む）のアドレス範囲</summary>
        private const int OC_ADDRESS_MIN = 51;
        private const int OC_ADDRESS_MAX = 100;

        private readonly MainteToolNetLibrary _mtNetPack;
        private readonly CommandSender.CommandSender _sender;

        /// <summary>HBC/HBS のユニット情報（アドレス順、応答のないユニットは null）</summary>
        public Dictionary<int, UnitInfo> UnitInfoDict { get; } = new Dictionary<int, UnitInfo>();
        /// <summary>室内機のユニット情報</summary>
        private readonly Dictionary<int, UnitInfo> IcInfoDict = new Dictionary<int, UnitInfo>();

        /// <summary>仮想室外機が受信した異常コードの通知（仮想室外機なし：通知は来ない）</summary>
        public event Action<int?> OnErrorReceived { add { } remove { } }

        /// <summary>HB のコミッショニング制御中か（仮想室外機経由でのみ分かる）</summary>
        public bool CommissioningControlStatus { get; private set; }

        public CommissioningHVRFR2Lib(MainteToolNetLibrary lib)
        {
            _mtNetPack = lib;
            _sender = new CommandSender.CommandSender(lib);
        }

        /// <summary>室外機アドレス範囲の既知ユニット（室内機以外）の属性を読み直す。progress が false を返すと中止</summary>
        public void CreateUnitInfoHBC(Func<UnitInfo, double, bool> progress)
        {
            CreateUnitInfo(UnitInfoDict, u => u.Address >= OC_ADDRESS_MIN && u.Address <= OC_ADDRESS_MAX && u.AttributeCode != (int)AttributeCodes.IC, progress);
        }

        /// <summary>室内機の属性を読み直す</summary>
        public void CreateUnitInfoIC(Func<UnitInfo, double, bool> progress)
        {
            CreateUnitInfo(IcInfoDict, u => u.AttributeCode == (int)AttributeCodes.IC, progress);
        }

        private void CreateUnitInfo(Dictionary<int, UnitInfo> dict, Func<UnitAttribute, bool> filter, Func<UnitInfo, double, bool> progress)
        {
            dict.Clear();
            var units = _mtNetPack.UnitAttributeInfo.Where(u => u != null && u.AttributeCode != MnetConst.NullCode && filter(u)).ToArray();
            for (int i = 0; i < units.Length; i++)
            {
                UnitAtrInfo atr;
                UnitInfo info = _sender.MonitorUnitAttribute(units[i].Address, out atr) == MnetCommandAnalyzerResult.OK
                    ? new UnitInfo { Address = units[i].Address, AttributeCode = atr.AttributeCode, KisyuCode = atr.KisyuCode } : null;
                dict[units[i].Address] = info;
                if (!progress(info, (double)(i + 1) / units.Length)) return;
            }
        }

        public bool IsTargetHB(UnitInfo unit) => unit.AttributeCode == (int)AttributeCodes.HB;

        public bool IsTargetHS(UnitInfo unit) => unit.AttributeCode == (int)AttributeCodes.HS;

        /// <summary>HB/HS 以外（室外機を含む）のユニット</summary>
        public bool IsOtherUnit(UnitInfo unit) => !IsTargetHB(unit) && !IsTargetHS(unit);

        /// <summary>旧機種の HB か。The model list is not in the tree: no model is taken as old.</summary>
        public bool IsOldHB(UnitInfo unit) => false;

        /// <summary>旧機種の HS か。The model list is not in the tree: no model is taken as old.</summary>
        public bool IsOldHS(UnitInfo unit) => false;

        /// <summary>このツールの知らない新しい HB があるか（応答のないユニットがあれば null）。The model list is not in the tree: none is taken as new.</summary>
        public bool? CheckExistsNewHB(IEnumerable<UnitInfo> units)
        {
            return units.Any(u => u == null) ? null : false;
        }

        /// <summary>HB/HS の能力を読む。通信異常は null</summary>
        public bool? getCapacity(IEnumerable<UnitInfo> units)
        {
            var testTool = new TestToolLibrary(_mtNetPack);
            foreach (var unit in units)
            {
                if (unit == null || !testTool.MonitorCapacity(unit.Address, ref unit.Capacity)) return null;
            }
            return true;
        }

        /// <summary>どのユニットも使っていない最小の室外機アドレス</summary>
        public int? GetVacantOcAddress()
        {
            var used = new HashSet<int>(_mtNetPack.UnitAttributeInfo.Where(u => u != null && u.AttributeCode != MnetConst.NullCode).Select(u => u.Address));
            return Enumerable.Range(OC_ADDRESS_MIN, OC_ADDRESS_MAX - OC_ADDRESS_MIN + 1).Cast<int?>().FirstOrDefault(a => !used.Contains(a.Value));
        }

        /// <summary>仮想室外機を起動する（モジュールがツリーに無いので起動できない）</summary>
        public void StartVirtualOC(int address, Action receivedOK, Action receivedTimeout)
        {
            throw new FileNotFoundException("The virtual outdoor unit module is not in the tree.");
        }

        /// <summary>仮想室外機を止める（起動していなければ何もしない）</summary>
        public void DisposeVirtualOC()
        {
            CommissioningControlStatus = false;
        }

        /// <summary>仮想室外機が最後に受信した異常コード（仮想室外機なし：なし）</summary>
        public int? GetLastErrorCode() => null;

        public bool isErrorCodeReportRecieved() => GetLastErrorCode().HasValue;

        /// <summary>仮想室外機の7セグ表示（起動していなければ空）</summary>
        public string GetVirtualOC7SegDisplay() => "";

        /// <summary>仮想室外機経由の HBC/HBS の完了状態（仮想室外機なし：不明）</summary>
        public void MonitorCommissioningStatusHBViaVoc(out bool? hbcResult, out bool? hbsResult)
        {
            hbcResult = null;
            hbsResult = null;
        }

        /// <summary>仮想室外機経由の状態監視を始める（仮想室外機なし：監視するものがない）</summary>
        public void StartStatusMonitoring()
        {
        }

        /// <summary>仮想室外機経由の HB の DipSW（仮想室外機なし：どのスイッチも読めず OFF）</summary>
        public DipSw MonitorDipSwHBViaVoc() => new DipSw();

        /// <summary>HBS につながる室内機のポート数</summary>
        public int GetHbsToIcPortCount() => IcInfoDict.Values.Count(u => u != null);

        /// <summary>次のエア抜きまでの時間[分]。The formula is not in the tree: no time is added.</summary>
        public int GetScheduledTimeToAirBleed(int portCount) => 0;
    }
}
