/*
 * Answers which maintenance functions apply to a TR unit, judging each case from the KisyuCode
 * held in UnitAtr and, in two places, its TypeCode or the current connection device. Each override
 * reads that state afresh on every call, so its answer changes once monitoring updates the codes.
 * A unit still at the starting code 999 gets false from the first three checks and true from
 * CanChangeConnectInfo.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユニットの機能の可否判定クラス（機種大分類：ＴＲ）
    /// </summary>
    sealed internal class IUnitEnablesTR : UnitEnablesBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="a"></param>
        internal IUnitEnablesTR(UnitAttribute a) : base(a) { }

        /// <summary>
        /// 伝送ユニット経由G50以外から接続の可否を返します。
        /// </summary>
        /// <returns></returns>
        public override bool CanConnectInfo()
        {
            // KisyuCode values outside 1–6, including the starting 999, leave the switch and reach
            // the final false.
            switch (this.UnitAtr.KisyuCode)
            {
                case 1:
                    // KisyuCode 1 passes only together with TypeCode 1; with TypeCode 999, for
                    // example, the result is false.
                    if (this.UnitAtr.TypeCode == 1)
                    {
                        return true;
                    }
                    return false;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// エラー履歴取得機能の可否を返します。
        /// </summary>
        /// <returns></returns>
        public override bool CanErrorHistory()
        {
            switch (this.UnitAtr.KisyuCode)
            {
                case 1:
                    // Each accepted KisyuCode is tied to one connection device: 1 needs G50 and 2
                    // needs PcLAN. Any other pairing returns false.
                    if (this.UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.G50)
                    {
                        return true;
                    }
                    return false;
                case 2:
                    if (this.UnitAtr.MainteToolNetLibrary.OpeMode.ConnectDevice == OperateMode.ConnectDeviceType.PcLAN )
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// セルフ過渡特性監視機能
        /// </summary>
        /// <returns></returns>
        public override bool CanSelfDiagnosisMonitor()
        {
            // 式機が低騒音SIなら
            if (this.UnitAtr.KisyuCode == 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 伝送ユニット経由G50以外から接続情報変更できるかどうかを返します。
        /// </summary>
        public override bool CanChangeConnectInfo()
        {
            // 式機が低騒音SIの場合
            if(this.UnitAtr.KisyuCode == 2)
            {
                // KisyuCode 2 is the only value refused here, and it is also the only value that
                // enables CanSelfDiagnosisMonitor.
                return false;
            }
            return true;
        }
    }
}
