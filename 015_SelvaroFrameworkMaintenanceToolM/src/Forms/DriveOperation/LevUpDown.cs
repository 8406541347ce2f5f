namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using System.Windows.Forms;

    /// <summary>
    /// 空白行を保持出来る開度・レベル設定の入力コントロールです。<br/>
    /// この <c>Minimum</c> の値を下回る設定値は、機器
    /// に送られることはなく、表示上も空白として扱われます。<br/>
    /// <br/>
    /// プロパティとしての <c>Minimum</c>、<c>Increment</c> は、入力コントロールの開度としての数値。<br/>
    /// <br/>
    /// この物はパラメータ設定の入力コントロールです。
    /// </summary>
    public class LevUpDown : NumericUpDown
    {
        /// <summary>
        /// この設定値が入力可能な範囲の最小値を取得、設定します。<br/>
        /// 設定後、内部の最小値は、この値から <see cref="Increment"/> を引いた値になります。<br/>
        /// この <c>Minimum</c> の値を下回る設定値は、<br/>
        /// 機器に送られることはなく、<br/>
        /// 表示上も空白として扱われます。
        /// </summary>
        public decimal Minimum
        {
            // Hides NumericUpDown.Minimum rather than overriding it. Code holding this as a
            // NumericUpDown sees the internal minimum, which is one increment lower.
            get { return this.realMinimum; }
            set
            {
                this.realMinimum = value;
                // The internal minimum sits one increment below, and that extra slot stands for
                // blank. For example, Minimum 40 with Increment 10 gives an internal minimum of
                // 30.
                base.Minimum = this.realMinimum - this.Increment;
            }
        }

        private decimal realMinimum;

        /// <summary>
        /// <see cref="UpDownBase"/> コントロールでのアップまたはダウンボタンのクリック時の増分を取得、設定します。<br/>
        /// 設定後、内部の最小値は、元の <see cref="Minimum"/>の値からこの増分を引いた値になります。
        /// </summary>
        public new decimal Increment
        {
            get { return base.Increment; }
            set
            {
                base.Increment = value;
                // Recomputed so the blank slot stays exactly one step below Minimum, whichever of
                // the two is set first.
                base.Minimum = this.realMinimum - this.Increment;
            }
        }

        /// <summary>
        /// <see cref="Control.Text"/> プロパティを取得または設定します。<br/>
        /// 設定値が <see cref="Minimum"/>よりも小さい場合、<br/>
        /// 空文字 <c>""</c> を表示値として扱います。
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Reads the underlying value, so the blank slot is seen as its real sub-minimum number.
                if (base.Value < Minimum)
                {
                    base.Text = "";
                }
                else
                {
                    base.Text=value;
                }
            }
        }



        /// <summary>
        /// <see cref="Minimum"/> より小さい値の場合、<c>0</c> として取得します。<br/>
        /// <see cref="Minimum"/> より小さい値を設定した場合は空白表示になります。
        /// </summary>
        public new decimal Value
        {
            get
            {
                if (base.Value < this.Minimum)
                {
                    // The blank slot is read as 0, so callers never see the internal sub-minimum
                    // number.
                    return 0;
                }
                return base.Value;
            }

            set
            {
                if (value < this.Minimum)
                {
                    // Any value below Minimum snaps to the blank slot. For example, 5 with Minimum
                    // 40 and Increment 10 becomes 30 and shows blank. Values above Maximum still
                    // reach NumericUpDown, which rejects them with ArgumentOutOfRangeException.
                    base.Value= base.Minimum;
                    return;
                }
                base.Value=value;
            }
        }
    }
}
