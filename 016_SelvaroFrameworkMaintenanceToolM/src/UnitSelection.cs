/*
 * Adds unit-comparison checks and the monitor-cycle calculation to HWHPInitializeSetting.
 * IsSameSettingTable and IsSameVersion compare two addresses by their table file names and by
 * software version. IsCl, IsChOrCl and IsPairedChSearched sort units by attribute codes 178 and
 * 176 and check whether a paired unit's search has finished. CalculateMonitorCycle chooses the MNC
 * or G50 formula from the connected device type and rounds the seconds through Ceiling. It raises
 * any nonzero result under 60 to 60. FormatTime writes a TimeSpan as minutes and seconds with
 * localized unit labels.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.OperationMonitor;
using System;
using System.Globalization;
using System.Windows;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// UnitSelection
    /// </summary>
    public class UnitSelection : HWHPInitializeSetting
    {

        #region >> -----定数
        /// <summary>
        /// ※注 0.9だと、MNC130+156の監視サイクル1分未満で切り上がらないパターンが出るため
        /// </summary>
        private readonly double MONITOR_CYCLE_MARGIN_MNC = 0.8;
        /// <summary>
        /// 1分未満を切り上げなければならないので0.9を設定する。
        /// </summary>
        private readonly double MONITOR_CYCLE_MARGIN_G50 = 0.9;
        /// <summary>
        /// Lowest nonzero monitor cycle in seconds; CalculateMonitorCycle raises smaller results to
        /// this value.
        /// </summary>
        private readonly int MONITOR_CYCLE_MIN = 60;

        /// <summary>
        /// 送信間隔[ms] (相手局からの応答監視時間)
        /// </summary>
        private readonly int COMMAND_INTERVAL_MNC = 200;

        /// <summary>
        /// 送信間隔[ms] (相手局からの応答監視時間) G50の場合は300
        /// </summary>
        private readonly int COMMAND_INTERVAL_G50 = 300;

        /// <summary>
        /// G50の監視サイクルを繰り上げる単位
        /// </summary>
        private readonly int MONITOR_CYCLE_RATE = 10;

        #endregion

        #region >> -----コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack"></param>
        public UnitSelection(MainteToolNetLibrary mtNetPack) :
            base(mtNetPack)
        {

        }

        #endregion

        #region >> -----メソッド

        /// <summary>
        /// 設定DB同一確認 AddDetails.IsSameSettingTableから移行
        /// </summary>
        /// <param name="baseAdr">ベースユニットアドレス</param>
        /// <param name="targetAdr">比較ユニットアドレス</param>
        /// <returns>同一 true:相違 false</returns>
        public bool IsSameSettingTable(int baseAdr, int targetAdr)
        {
            bool ret = false;

            // DB名取得
            string selUnitMainFileName = this.makeFileName(baseAdr) + EXTENSION_HWHPINIT_ITEMTABLE;
            // Names are made from each address through makeFileName plus the item-table and
            // command-number-table extensions; both pairs must match.
            string selUnitSubFileName = this.makeFileName(baseAdr) + EXTENSION_HWHPINIT_CMDNOTABLE;
            string newUnitMainFileName = this.makeFileName(targetAdr) + EXTENSION_HWHPINIT_ITEMTABLE;
            string newUnitSubFileName = this.makeFileName(targetAdr) + EXTENSION_HWHPINIT_CMDNOTABLE;

            // ベース機と同一のDB名の場合は、true
            // ベース機と異なるDB名の場合は、false
            if (selUnitMainFileName.ToUpper().Equals(newUnitMainFileName.ToUpper()) && selUnitSubFileName.ToUpper().Equals(newUnitSubFileName.ToUpper()))
            {
                // Both names are upper-cased before comparison, so names that differ only in
                // letter case count as the same table.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 同一バージョン確認 ver0.22
        /// </summary>
        /// <param name="baseAdr">ベースユニットアドレス</param>
        /// <param name="targetAdr">比較ユニットアドレス</param>
        /// <returns>同一 true:相違 false</returns>
        public bool IsSameVersion(int baseAdr, int targetAdr)
        {
            // When the base version is blank the result is also false, because the target must be
            // non-blank to reach the exact comparison, where the two then differ.
            string selectedVersion = _mtNetPack.UnitAttributeInfo[baseAdr].SoftwareVersion;
            string chkVersion = _mtNetPack.UnitAttributeInfo[targetAdr].SoftwareVersion;

            // 使用ユニットのソバ無し機器アドレスを選択した場合、
            // IsSameSettingTableメソッドで使われるselUnitFileNameがnullになるのでnullチェックを行う
            if (string.IsNullOrWhiteSpace(chkVersion))
            {
                return false;
            }

            // Plain string comparison, so "1.0" and "1.00" count as different versions.
            if (selectedVersion != chkVersion)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// CL判定
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns></returns>
        public bool IsCl(int address)
        {
            // Code 178 is taken as CL; the unit is looked up by address in the shared table, not
            // passed in as an object.
            return _mtNetPack.UnitAttributeInfo[address].AttributeCode == 178;
        }

        /// <summary>
        /// CL or CH 判定
        /// </summary>
        /// <param name="unit">クラス</param>
        /// <returns>true:CL or CH</returns>
        public bool IsChOrCl(UnitAttribute unit)
        {
            bool result = false;
            // Code 176 is taken as CH; for any other code the CL test reads the table again at
            // unit.Address, so it relies on that address having an entry.
            if (unit.AttributeCode == 176)
            {
                result = true;
            }
            else if (IsCl(unit.Address))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// CH判定
        /// </summary>
        /// <param name="paired"></param>
        /// <param name="adr"></param>
        /// <returns></returns>
        public bool IsPairedChSearched(UnitAttribute paired, int adr)
        {
            // Result is true only when a paired unit is given, adr is CL, the paired unit is CH or
            // CL, and the paired address has finished its search.
            if (paired == null)
            {
                return false;
            }
            else
            {
                if (!IsCl(adr))
                {
                    return false;
                }
                else if(!IsChOrCl(paired))
                {
                    return false;
                }
                else
                {
                    // The completion flag comes from the table entry at paired.Address, not from
                    // the paired object itself.
                    return _mtNetPack.UnitAttributeInfo[paired.Address].IsSearchCompeleted;
                }
            }
        }

        /// <summary>
        /// 1サイクル内の指定ユニットの最低周回数を求める
        /// </summary>
        /// <param name="itemCount">項目数</param>
        /// <param name="adrCount">アドレス数</param>
        public int CalculateMonitorCycle(int itemCount, int adrCount, bool isRounding = true)
        {
            double calculatedValue;
            double monitorMargin;

            // Every device type other than G50 uses the MNC formula with the 0.8 margin.
            if (_mtNetPack.OpeMode.ConnectDevice != OperateMode.ConnectDeviceType.G50)
            {
                monitorMargin = MONITOR_CYCLE_MARGIN_MNC;
                calculatedValue = this.CalculateMonitorCycleMNC(itemCount, adrCount);
            }
            else
            {
                monitorMargin = MONITOR_CYCLE_MARGIN_G50;
                calculatedValue = this.CalculateMonitorCycleG50(itemCount, adrCount);
            }

            // 1サイクル秒を繰り上げ
            int minute = (calculatedValue == 0)
                ? (int)calculatedValue : this.Ceiling(calculatedValue, monitorMargin, isRounding);
            // A zero cycle, e.g. no items or no addresses, skips rounding and stays 0. Any other
            // result under 60 is raised to 60. Example, MNC with 3 items, 2 addresses and a
            // coefficient of 1: 2 × 3 × 2 × 200 ms = 2.4 s, which Ceiling turns into 60.
            return (minute != 0 && minute < MONITOR_CYCLE_MIN)
                ? MONITOR_CYCLE_MIN : minute;
        }

        /// <summary>
        /// 時間情報を整形
        /// </summary>
        /// <param name="time">時間情報</param>
        /// <returns>整形後の結果</returns>
        public string FormatTime(TimeSpan time)
        {
            string min = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties.Resources.UnitSelection_LabelCaution_Minute;
            string sec = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties.Resources.UnitSelection_LabelCaution_Second;
            // Hours are folded into minutes, e.g. 1 h 5 min 30 s gives totalMin 65.
            int totalMin = time.Hours * 60 + time.Minutes;
            // Seconds appear next to minutes only when nonzero: 65 min 30 s shows both, while 65
            // min 0 s takes the minutes-only branch below.
            if (totalMin > 0 && time.Seconds > 0)
            {
                return string.Format(CultureInfo.CurrentCulture, @"{0}{1}{2}{3}", totalMin, min, time.Seconds, sec);
            }
            if (totalMin > 0)
            {
                return string.Format(CultureInfo.CurrentCulture, @"{0}{1}", totalMin, min);
            }
            // A span under one minute, zero included, is shown in seconds only.
            return string.Format(CultureInfo.CurrentCulture, @"{0}{1}", time.Seconds, sec);
        }
        #endregion

        #region >> -----内部メソッド
        #region 監視サイクルを計算（秒単位）
        /// <summary>
        /// MNCの監視サイクルを計算（秒単位）
        /// 監視サイクル[s] ＝ ＡＤ数 × ｱｲﾃﾑ数 × (通信間隔[ms] × 係数 × 2) ÷ 1000[ms]
        /// </summary>
        /// <param name="itemCount">項目数</param>
        /// <param name="adrCount">アドレス数</param>
        private double CalculateMonitorCycleMNC(int itemCount, int adrCount)
        {
            double cycle = 0;

            // The coefficient is looked up once from the total command count (addresses × items ×
            // 2) and the library's network mode.
            Int32 coefficient = OperationMonitorLibrary.MonitorCycleCoefficient((adrCount * itemCount * 2), _mtNetPack.MtNetMode);

            for (int i = 0; i < adrCount; i++)
            {
                // Each address adds the same amount, so the sum is adrCount × itemCount × 2 × 200
                // ms × coefficient. Example: 5 addresses, 10 items, coefficient 2 gives 40000 ms,
                // returned as 40 s.
                cycle += itemCount * 2 * COMMAND_INTERVAL_MNC * coefficient;
            }

            // ms→sに変換
            return cycle / 1000;
        }

        /// <summary>
        /// G50の監視サイクルを計算（秒単位）
        /// 監視サイクル[s] ＝ ＡＤ数 × ｱｲﾃﾑ数 × (通信間隔[ms] × 係数 × 2) ÷ 1000[ms]
        /// </summary>
        /// <param name="itemCount">項目数</param>
        /// <param name="adrCount">アドレス数</param>
        private double CalculateMonitorCycleG50(int itemCount, int adrCount)
        {
            double cycle = 0;
            // Family version of the connected G50 model; together with MfC mode, the value 11
            // chooses the fourfold rate below.
            int groupCpl = _mtNetPack.getG50FamilyVersion(_mtNetPack.G50SystemData.Model);
            Int32 tgtGrp = 1;

            // コマンド発行レートを計算 パシャルアサインは低速性能指定のため
            if (_mtNetPack.MtNetMode == MtNetModeKind.MfC && groupCpl == 11)
            {
                // Multiplies each command's 300 ms by 4, making the cycle four times longer.
                tgtGrp = 4;
            }
            else
            {
                tgtGrp = 1;
            }

            for (int i = 0; i < adrCount; i++)
            {
                // Example with tgtGrp 1, 3 addresses and 10 items: 3 × 10 × 2 × 300 = 18000 ms,
                // returned as 18 s.
                cycle += itemCount * 2 * COMMAND_INTERVAL_G50 * tgtGrp;
            }

            // ms→sに変換
            return cycle / 1000;
        }
        #endregion

        /// <summary>
        /// 監視サイクルの繰り上げ演算
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="criterion">基準</param>
        /// <param name="isRounding">切上げ切捨て</param>
        /// <returns>演算結果</returns>
        private int Ceiling(double value, double criterion, bool isRounding)
        {
            // Without rounding, the value is divided by the margin and 0.9 is added before
            // truncation, so fractions of 0.1 or more round up: 50 / 0.9 = 55.6, giving 56.
            if (!isRounding)
            {
                // 無条件に切り上げ
                return (int)(value / criterion + 0.9);
            }

            // 基準秒数を切り上げて割る
            int tempBase = 60;
            // Raises a 60-second base in steps of 10 until base × margin reaches the value, so the
            // result is a multiple of 10 and at least 60. Example with the G50 margin 0.9 and 70
            // s: 54 and 63 are below 70 and 72 is not, giving 80.
            while (value > tempBase * criterion)
            {
                tempBase += MONITOR_CYCLE_RATE;
            }

            return tempBase;
        }
        #endregion
    }
}
