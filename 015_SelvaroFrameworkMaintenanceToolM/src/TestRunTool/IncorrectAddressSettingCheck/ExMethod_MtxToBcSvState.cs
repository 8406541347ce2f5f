/*
 * Extension methods that turn one PatternGroup's per-port settings into a BcSvStates for a single
 * BC address. Only entries whose BC address matches are read. Each matching port's SvState is
 * looked up by PortNo in a fresh BcSvStates, set, and marked Enabled. Ports without a matching
 * entry keep whatever state the new BcSvStates gives them. One overload takes open/close patterns
 * and uses flag_ms to choose cool or heat for open ports. The other takes the cool/heat choice
 * straight from the pattern value.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    /// <summary>
    /// 拡張メソッド。パターン設定値をVRF向けに変換します。繰り返し使用する部分的な変換の一部を
    /// 切り出しているだけなので、汎用性はありません
    /// </summary>
    public static class ExMethod_MtxToBcSvState
    {
        /// <summary>
        /// 指定したBCアドレス部分の、パターン設定から、BCSV情報への変換
        /// </summary>
        public static BcSvStates ToBcSvStates(this PatternGroup<eMtxPtnOpenClose> mtxGroup, int bcAddress, Flag_ms_Values flag_ms)
        {
            BcSvStates ret = new BcSvStates();
            foreach (var kv in mtxGroup.Where(a => a.Key.BC.Address == bcAddress))
            {
                eMtxPtnOpenClose ptn = kv.Value;
                // Needs SVStates to already hold an entry for every PortNo in the group; the
                // SvState is changed in place inside ret.
                BcSvStates.SvState svState = ret.SVStates[kv.Key.PortNo];
                if (ptn == eMtxPtnOpenClose.Open)
                {
                    // An open port with a flag_ms other than _1_Cool or _2_Heat gets no state set,
                    // yet is still marked Enabled below.
                    switch (flag_ms) {
                        case Flag_ms_Values._1_Cool:
                            svState.SetCoolState();
                            break;
                        case Flag_ms_Values._2_Heat:
                            svState.SetHeatState();
                            break;
                    }
                }
                else
                {
                    // Every value other than Open is treated as closed.
                    svState.SetCloseState();
                }
                svState.Enabled = true;
            }
            return ret;
        }

        /// <summary>
        /// 指定したBCアドレス部分の、パターン設定から、BCSV情報への変換
        /// </summary>
        public static BcSvStates ToBcSvStates(this PatternGroup<eMtxPtnCoolHeat> mtxGroup, int bcAddress, Flag_ms_Values flag_ms)
        {
            BcSvStates ret = new BcSvStates();
            foreach (var kv in mtxGroup.Where(a => a.Key.BC.Address == bcAddress))
            {
                eMtxPtnCoolHeat ptn = kv.Value;
                BcSvStates.SvState svState = ret.SVStates[kv.Key.PortNo];
                // Pattern values other than Cool and Heat leave the port's state untouched, but
                // the port is still enabled.
                switch (ptn)
                {
                    case eMtxPtnCoolHeat.Cool:
                        svState.SetCoolState();
                        break;
                    case eMtxPtnCoolHeat.Heat:
                        svState.SetHeatState();
                        break;
                }
                svState.Enabled = true;
            }
            return ret;
        }
    }
}
