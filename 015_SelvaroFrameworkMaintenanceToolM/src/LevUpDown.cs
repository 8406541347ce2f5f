using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// LEV設定値用UpDownコントロール
    /// </summary>
    public class LevUpDown : NumericUpDown
    {
        /// <summary>
        /// Lowest value the user sees. base.Minimum sits one Increment lower, and that extra
        /// position stands for blank.
        /// </summary>
        private decimal levMin;

        #region プロパティ
        /// <summary>
        /// UpDownコントロールの最小値を取得、設定する。
        /// LEVの場合の最小値は負数だが、表示は0にしたいのでこのように実装します。
        /// </summary>
        public decimal Minimum
        {
            get { return this.levMin; }
            set
            {
                this.levMin = value;
                // Example: with levMin 0 and Increment 1, base.Minimum is -1. Stepping down from 0
                // reaches -1, which shows as blank.
                base.Minimum = this.levMin - this.Increment;
            }
        }

        /// <summary>
        /// NumericUpDownの設定値を取得または設定する。
        /// 上ボタンを押したときに増加し、
        /// 下ボタンを押したときに下降する値を取得または設定します。
        /// </summary>
        /// <returns>
        ///   増減値を表す値。 既定値は 1 です。
        /// </returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// 値が 0 より小さい。 </exception>
        public new decimal Increment
        {
            get
            {
                return base.Increment;
            }
            set
            {
                base.Increment = value;
                // Moves the hidden blank position one step below levMin whenever the increment
                // changes.
                base.Minimum = this.levMin - this.Increment;
            }
        }

        /// <summary>
        /// 表示するテキスト
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // 最小値未満の場合には、ブランクを表示する
                if (base.Value < this.levMin)
                { 
                    base.Text = "";
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        /// <returns>
        /// コントロールに表示する値を表す値。
        /// 既定値は 0 です。
        /// </returns>
        public new decimal Value
        {
            get
            {
                if (base.Value < this.levMin)
                {
                    // Blank position reads as 0, so callers never see the value below the minimum.
                    return 0;
                }
                else
                {
                    return base.Value;
                }
            }
            set
            {
                // Condition tests the incoming value. Any value below levMin sets the control
                // to base.Minimum, which shows as blank.
                if (value < this.levMin)
                {
                    base.Value = base.Minimum;
                }
                else
                {
                    base.Value = value;
                }
            }
        }
        #endregion
    }
}
