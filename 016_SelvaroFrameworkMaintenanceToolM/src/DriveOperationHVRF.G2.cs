/*
 * Reads and writes valve opening levels at one address through two lower-level calls:
 * SendMonitorSV_CVMV for reads and SendSettingSVMV for writes. LEV valves use the valve number
 * itself as the point number. SV slot j uses MV point 49+j and FCV point 33+j, and VB slot j uses
 * 49+j or the kind's value. Batch reads stop at the first failure, while batch writes send every
 * entry and collect the failed names into errMsg. Successful LEV writes with IsFixed are recorded
 * in fixedLev, keyed by address and valve, so that ReleaseFixedLev can resend each one unfixed; SV
 * and VB writes do not touch that record.
 */
using System.Collections.Generic;
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HVRF運転操作（弁番号ごとのLEV監視・設定と、この画面で固定したLEVの解除）。LEVの点番号は弁番号。
    /// </summary>
    public partial class DriveOperationHVRF
    {
        /// <summary>
        /// この画面で固定したLEV（アドレス, 点番号）と開度
        /// </summary>
        private readonly Dictionary<KeyValuePair<int, int>, int> fixedLev = new Dictionary<KeyValuePair<int, int>, int>();

        /// <summary>
        /// LEV設定値
        /// </summary>
        public class LEVSettingModel
        {
            public int Level { get; set; }
            public bool IsFixed { get; set; }
        }

        /// <summary>
        /// 弁番号 1～count のLEVを監視します。1つでも失敗したら false（levData はそのまま）。
        /// </summary>
        public bool SendMonitorLEV(int addr, int count, ref LEVSettingModel[] levData)
        {
            // Results go into a new array that is copied to levData only after every read
            // succeeds, so a failure leaves the caller's array as it was. A count of 0 gives an
            // empty array and true.
            LEVSettingModel[] result = new LEVSettingModel[count];
            for (int j = 0; j < count; j++)
            {
                // Slot j holds valve j+1. For count 3 the reads are valves 1, 2 and 3 in that
                // order, and the first null ends the loop.
                result[j] = this.MonitorLEV(addr, (eValveNo)(j + 1));
                if (result[j] == null)
                {
                    return false;
                }
            }
            levData = result;
            return true;
        }

        /// <summary>
        /// 弁番号のLEVを監視します。読めないときは null。
        /// </summary>
        public LEVSettingModel MonitorLEV(int addr, eValveNo levNo)
        {
            // A valve number of 0 or below gets null without any request being sent.
            SettingModel data = (int)levNo > 0 ? this.SendMonitorSV_CVMV(addr, (int)levNo) : null;
            return data == null ? null : new LEVSettingModel { Level = data.Level, IsFixed = data.IsLevelFixed };
        }

        /// <summary>
        /// 弁番号 1～の順にLEVを設定します。失敗した弁は errMsg に「V番号」で並べ、最後まで送信を続けます。
        /// </summary>
        public bool SendSettingLev(int addr, LEVSettingModel[] setData, ref string errMsg)
        {
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < setData.Length; j++)
            {
                if (!this.SendSettingLev(addr, (eValveNo)(j + 1), setData[j]))
                {
                    // Each failed valve is appended as "V<n> " with a trailing space, so failures
                    // on valves 1 and 3 give "V1 V3 ". Success is judged by errMsg being empty.
                    sb.Append(string.Format("V{0} ", j + 1));
                }
            }
            errMsg = sb.ToString();
            return errMsg.Length == 0;
        }

        /// <summary>
        /// 弁番号のLEVを設定し、固定したものを記録します。
        /// </summary>
        public bool SendSettingLev(int addr, eValveNo levNo, LEVSettingModel setting)
        {
            KeyValuePair<int, int> key = new KeyValuePair<int, int>(addr, (int)levNo);
            // The setting is sent first, and fixedLev changes only after the send succeeds, so a
            // failed send leaves the recorded state untouched.
            if ((int)levNo <= 0 || !this.SendSettingSVMV(addr, key.Value, setting.Level, setting.IsFixed))
            {
                return false;
            }
            // A fixed setting records or overwrites its level under (addr, valve). An unfixed one
            // removes the key, which does nothing if the key was absent.
            if (setting.IsFixed)
            {
                this.fixedLev[key] = setting.Level;
            }
            else
            {
                this.fixedLev.Remove(key);
            }
            return true;
        }

        /// <summary>
        /// この画面で固定したLEVをすべて解除します（開度はそのまま）。
        /// </summary>
        public void ReleaseFixedLev()
        {
            // The loop walks a copy because each successful SendSettingLev call removes its key
            // from fixedLev, and removing from a dictionary while enumerating it throws. Keys
            // whose release fails stay recorded.
            foreach (KeyValuePair<KeyValuePair<int, int>, int> lev in new List<KeyValuePair<KeyValuePair<int, int>, int>>(this.fixedLev))
            {
                // The recorded level is resent with IsFixed false, so the opening stays where it
                // was and only the fix is cleared.
                this.SendSettingLev(lev.Key.Key, (eValveNo)lev.Key.Value, new LEVSettingModel { Level = lev.Value, IsFixed = false });
            }
        }

        /// <summary>
        /// SV設定値（MV・FCVの出力と固定）
        /// </summary>
        public class SVSettingModel
        {
            public int MVLevel { get; set; }
            public int FCVLevel { get; set; }
            public bool IsFixed { get; set; }
        }

        /// <summary>
        /// SV 1～count のMV・FCVを監視します（固定はMVの値）。1つでも失敗したら false（svData はそのまま）。
        /// </summary>
        public bool SendMonitorSV(int addr, int count, ref SVSettingModel[] svData)
        {
            // As with the LEV read, svData is replaced only after every slot reads successfully.
            SVSettingModel[] result = new SVSettingModel[count];
            for (int j = 0; j < count; j++)
            {
                // Slot 0 reads MV at point 49 and FCV at point 33. FCV is read only after MV
                // succeeded, so the single null check on fcv covers both failures.
                SettingModel mv = this.SendMonitorSV_CVMV(addr, 49 + j);
                SettingModel fcv = mv == null ? null : this.SendMonitorSV_CVMV(addr, 33 + j);
                if (fcv == null)
                {
                    return false;
                }
                // IsFixed is taken from the MV point only.
                result[j] = new SVSettingModel { MVLevel = mv.Level, FCVLevel = fcv.Level, IsFixed = mv.IsLevelFixed };
            }
            svData = result;
            return true;
        }

        /// <summary>
        /// SV 1～の順にMV・FCVを設定します。失敗した点は errMsg にMVは「T」、FCVは「U」で並べ、最後まで送信を続けます。
        /// </summary>
        public bool SendSettingSv(int addr, SVSettingModel[] setData, ref string errMsg)
        {
            StringBuilder mvMsg = new StringBuilder();
            StringBuilder fcvMsg = new StringBuilder();
            for (int j = 0; j < setData.Length; j++)
            {
                if (!this.SendSettingSVMV(addr, 49 + j, setData[j].MVLevel, setData[j].IsFixed))
                {
                    // Slots are named by letter starting from 'a', so a failure in slot 2 appends
                    // "Tc ".
                    mvMsg.Append(string.Format("T{0} ", (char)('a' + j)));
                }
                // The FCV point is sent even when the MV send failed, and it uses the same IsFixed
                // flag.
                if (!this.SendSettingSVMV(addr, 33 + j, setData[j].FCVLevel, setData[j].IsFixed))
                {
                    fcvMsg.Append(string.Format("U{0} ", (char)('a' + j)));
                }
            }
            // MV failures form one line and FCV failures another, and each is left out when empty.
            // For example, MV slot 0 and FCV slot 1 failing give "Ta " and a newline, then "Ub "
            // and a newline.
            errMsg = (mvMsg.Length > 0 ? mvMsg + System.Environment.NewLine : "") + (fcvMsg.Length > 0 ? fcvMsg + System.Environment.NewLine : "");
            return errMsg.Length == 0;
        }

        /// <summary>
        /// VB設定値（出力と固定）。VBの点番号は並びの j 番目がMVと同じ 49+j、種別指定は種別の値。
        /// </summary>
        public class VBSettingModel
        {
            public int Level { get; set; }
            public bool IsFixed { get; set; }
        }

        /// <summary>
        /// VB 1～count を監視します。1つでも失敗したら false。
        /// </summary>
        public bool SendMonitorVB(int addr, int count, out VBSettingModel[] vbData)
        {
            // The array is allocated first so that each out element can be filled in place. On a
            // failed read vbData becomes null, unlike the LEV and SV reads, which keep the
            // caller's array.
            vbData = new VBSettingModel[count];
            for (int j = 0; j < count; j++)
            {
                // The int argument 49+j selects the private int overload, not the eVBKind one.
                if (!this.SendMonitorVB(addr, 49 + j, out vbData[j]))
                {
                    vbData = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 種別のVBを監視します。
        /// </summary>
        public bool SendMonitorVB(int addr, eVBKind kind, out VBSettingModel vbData)
        {
            return this.SendMonitorVB(addr, (int)kind, out vbData);
        }

        private bool SendMonitorVB(int addr, int point, out VBSettingModel vbData)
        {
            // A point of 0 or below gives null and false without any request being sent.
            SettingModel data = point > 0 ? this.SendMonitorSV_CVMV(addr, point) : null;
            vbData = data == null ? null : new VBSettingModel { Level = data.Level, IsFixed = data.IsLevelFixed };
            return vbData != null;
        }

        /// <summary>
        /// VB 1～の順に設定します。失敗したVBは errMsg に「VB番号」で並べ、最後まで送信を続けます。
        /// </summary>
        public bool SendSettingVB(int addr, VBSettingModel[] setData, out string errMsg)
        {
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < setData.Length; j++)
            {
                if (!this.SendSettingSVMV(addr, 49 + j, setData[j].Level, setData[j].IsFixed))
                {
                    // Each failed VB goes on its own line, e.g. "VB2" followed by a newline.
                    sb.AppendLine(string.Format("VB{0}", j + 1));
                }
            }
            errMsg = sb.ToString();
            return errMsg.Length == 0;
        }

        /// <summary>
        /// 種別のVBを設定します。
        /// </summary>
        public bool SendSettingVB(int addr, eVBKind kind, VBSettingModel setting)
        {
            // A kind value of 0 or below returns false, and && skips the send.
            return (int)kind > 0 && this.SendSettingSVMV(addr, (int)kind, setting.Level, setting.IsFixed);
        }
    }
}
