/*
 * Temperature spin box whose Value is treated as Celsius, with a separate Fahrenheit figure kept
 * for display and for stepping in Fahrenheit. Every change of Value recomputes that figure through
 * one of two conversion classes chosen by IsBuAuTempMode. The up and down buttons save the current
 * value, step it in the unit named by TempChangeUnit, refresh the text, and then copy the new
 * Value to each linked interlock control. CancelInputValue restores the saved value.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.DriveOperation
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

    /// <summary>
    /// 温度パラメータ設定の入力コントロールです。<br/>
    /// このコントロールからの入力は<see cref="TempDisplayUnit"/> で指定した単位
    /// に反映され、単位を<see cref="TempChangeUnit"/> 指定した単位へと
    /// 変更することで温度単位の切り替えが行われる。
    /// インターロックの為<see cref="AddInterlockControl"/> で指定された
    /// <see cref="TempUpDown"/> が存在する。
    /// </summary>
    public class TempUpDown : NumericUpDown
    {
        #region 列挙型

        /// <summary>
        /// 温度単位
        /// </summary>
        public enum TempUnitMode
        {
            /// <summary>
            /// 摂氏
            /// </summary>
            Celsius,
            /// <summary>
            /// 華氏
            /// </summary>
            Fahrenheit
        }

        /// <summary>
        /// 最後に行われた動作
        /// </summary>
        public enum TempLastOperation
        {
            /// <summary>
            /// インターロック
            /// </summary>
            Interlock,
            /// <summary>
            /// +ボタンの押下
            /// </summary>
            Up,
            /// <summary>
            /// -ボタンの押下
            /// </summary>
            Down
        }

        #endregion


        #region 変数

        /// <summary>
        /// 表示する温度単位
        /// </summary>
        TempUnitMode viewSetTempDisplayUnit = TempUnitMode.Celsius;

        /// <summary>
        /// 温度単位変換時の単位
        /// </summary>
        TempUnitMode viewSetTempChangeUnit = TempUnitMode.Celsius;

        /// <summary>
        /// 最後に行われた操作
        /// </summary>
        TempLastOperation viewTempLastOperation = TempLastOperation.Interlock;

        

        /// <summary>
        /// 温度単位変換計算用
        /// </summary>
        decimal viewPaceFTemp = 0;

        /// <summary>
        /// 温度変換に<see cref="SearchTempMethodHW"/>を使用するかどうか
        /// </summary>
        bool viewIsBuAuTemp = false;

        /// <summary>
        /// インターロックコントロール
        /// </summary>
        List<TempUpDown> viewInterlock;

        /// <summary>
        /// インターロック用
        /// </summary>
        decimal viewLastValue;

        #endregion

        /// <summary>
        /// 表示する温度単位を取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [DefaultValue(TempUnitMode.Celsius)]
        [Description("表示単位 摂氏/華氏")]
        public TempUnitMode TempDisplayUnit
        {
            // Read by the Text setter and by PaceTemp; setting it does not refresh the text by
            // itself.
            get { return this.viewSetTempDisplayUnit; }
            set { this.viewSetTempDisplayUnit = value; }
        }


        /// <summary>
        /// 温度単位変換時の単位を取得、設定を行います。
        /// </summary>
        [Category("表示")]
        [DefaultValue(TempUnitMode.Celsius)]
        [Description("温度変換単位 摂氏/華氏")]
        public TempUnitMode TempChangeUnit
        {
            // This decides which branch of PaceTemp steps the value: Celsius adds to Value,
            // Fahrenheit adds to the stored Fahrenheit figure.
            get { return this.viewSetTempChangeUnit; }
            set { this.viewSetTempChangeUnit = value; }
        }

        /// <summary>
        /// 最後に行われた操作を取得、設定を行います。
        /// </summary>
        [Category("動作")]
        [DefaultValue(TempLastOperation.Interlock)]
        [Description("最後に行われた操作を示します。")]
        public TempLastOperation LastOperation
        {
            // The buttons set this to Up or Down, and a source control sets it to Interlock on
            // each linked target.
            get { return this.viewTempLastOperation; }
            set { this.viewTempLastOperation = value; }
        }

        /// <summary>
        /// 温度変換に<see cref="SearchTempMethodHW"/>を使用するかどうかを<see langword="true"/>で指示します。
        /// </summary>
        public bool IsBuAuTempMode
        {
            // Write-only. It is read only in OnValueChanged and in stepping, where it
            // picks the conversion tables.
            set { this.viewIsBuAuTemp = value; }
        }

        /// <summary>
        /// 表示するテキストを取得、設定します。<br/>
        /// 設定時は表示単位に合わせた温度表記に変換されます。
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // The incoming string is not used; the text is rebuilt from Value or from the
                // Fahrenheit figure.
                string text;
                // The culture check decides only whether a degree sign is appended; the display
                // unit decides which number is shown.
                if (Thread.CurrentThread.CurrentUICulture.Name == "")
                {
                    if (this.viewSetTempDisplayUnit == TempUnitMode.Celsius)
                    {
                        text = this.Value.ToString("") + "";
                    }
                    else
                    {
                        // The Fahrenheit display uses viewPaceFTemp, which OnValueChanged and
                        // PaceTemp keep in step with Value.
                        text = this.viewPaceFTemp.ToString() + "";
                    }
                }
                else if (this.viewSetTempDisplayUnit == TempUnitMode.Celsius)
                {
                    text = this.Value.ToString("") + "\u00B0" + "";
                }
                else
                {
                    text = this.viewPaceFTemp.ToString() + "\u00B0" + "";
                }

                base.Text = text;
            }
        }

        /// <summary>
        /// 温度パラメータ設定の入力コントロールを初期化します。<br/>
        /// </summary>
        public TempUpDown()
        {
            // The list is created here, so AddInterlockControl, ClearInterlockControls and the
            // button loops never meet a null list.
            this.viewInterlock = new List<TempUpDown>();
        }

        /// <summary>
        /// 入力途中の物を拒否し値を復元します。
        /// </summary>
        public void CancelInputValue()
        {
            // viewLastValue is set only by UpButton and DownButton; before either has run it holds
            // 0.
            this.Value = this.viewLastValue;
        }


        /// <summary>
        /// 値を増分だけ上げ、インターロック先のコントロールへ値を反映します。
        /// </summary>
        public override void UpButton()
        {
            this.viewTempLastOperation = TempLastOperation.Up;
            // The value before the step is saved here, so CancelInputValue can restore it.
            this.viewLastValue = this.Value;
            this.PaceTemp(this.Increment);
            // UpdateEditText goes through the Text setter, so the display shows the value that
            // PaceTemp has just set.
            this.UpdateEditText();

            // The copy goes through each target's Value, not its buttons, so it does not spread
            // further, and a target whose range excludes the value makes the NumericUpDown setter
            // throw.
            foreach (TempUpDown temp in this.viewInterlock)
            {
                if (temp != null)
                {
                    temp.LastOperation = TempLastOperation.Interlock;
                    temp.Value = this.Value;
                }
            }


        }

        /// <summary>
        /// 値を増分だけ下げ、インターロック先のコントロールへ値を反映します。
        /// </summary>
        public override void DownButton()
        {
            this.viewTempLastOperation = TempLastOperation.Down;
            this.viewLastValue = this.Value;
            // Stepping down is the same path as stepping up with the increment negated, e.g. an
            // increment of 0.5 becomes PaceTemp(-0.5).
            this.PaceTemp(this.Increment * -1);
            this.UpdateEditText();

            foreach (TempUpDown temp in this.viewInterlock)
            {
                if (temp != null)
                {
                    temp.LastOperation = TempLastOperation.Interlock;
                    temp.Value = this.Value;
                }
            }

        }

        /// <summary>
        /// 値を温度単位に考慮して増分だけ変更します。
        /// </summary>
        /// <param name="val">　加算する増分。</param>
        private void PaceTemp(decimal val)
        {
            if (this.viewSetTempChangeUnit == TempUnitMode.Celsius)
            {
                // The Celsius step is tried first and applied only if it stays within
                // Minimum..Maximum.
                decimal check = this.Value + val;
                if (check >= this.Minimum && check <= this.Maximum)
                {
                    // 例外対処 華氏表示 かつ スキップ対象の値の時には増分をもう一度加算する
                    if (this.viewSetTempDisplayUnit == TempUnitMode.Fahrenheit && SearchFTempMethod.IsSkipCelciusValue((double)check))
                    {
                        // Example: Value 25, increment 0.5 and Fahrenheit display give a check of
                        // 25.5; if 25.5 is a skip value, the check becomes 26.
                        check += val;
                    }

                    // The range is tested again because the extra increment can push the check
                    // past a limit.
                    if (check >= this.Minimum && check <= this.Maximum)
                    {
                        this.Value = check;
                        // The same table choice as OnValueChanged is used; that handler runs only
                        // when Value actually changes, so this keeps the figure set either way.
                        this.viewPaceFTemp = this.viewIsBuAuTemp
                            ? (decimal)SearchTempMethodHW.SearchFTemp((double)this.Value)
                            : (decimal)SearchFTempMethod.SearchFTemp((double)this.Value, 1);
                    }
                }
            }
            else
            {
                // Example: a Fahrenheit figure of 77 and an increment of 1 give 78, which the
                // selected table maps back to Celsius. If that Celsius value is out of range,
                // nothing changes.
                decimal paceVal = this.viewPaceFTemp + val;
                decimal paceValue;
                if (!this.viewIsBuAuTemp)
                {
                    paceValue = (decimal)SearchFTempMethod.SearchCTemp((double)paceVal);
                }
                else
                {
                    paceValue = (decimal)SearchTempMethodHW.SearchCTemp((double)paceVal);
                }

                if (paceValue >= this.Minimum && paceValue <= this.Maximum)
                {
                    this.Value = paceValue;
                    // This is stored after Value because setting Value runs OnValueChanged, which
                    // overwrites viewPaceFTemp from the Celsius value; doing it last keeps the
                    // stepped figure, 78 in the example.
                    this.viewPaceFTemp = paceVal;
                }
            }
        }

        /// <summary>
        /// 値の変更がされたタイミングで正確に値を保持する為の処理を行います。
        /// </summary>
        /// <param name="e">　イベント。</param>
        protected override void OnValueChanged(System.EventArgs e)
        {
            // The Fahrenheit figure is recomputed from Value on every change, so it follows values
            // set by code or by interlock as well as by the buttons.
            if (!this.viewIsBuAuTemp)
            {
                this.viewPaceFTemp = (decimal)SearchFTempMethod.SearchFTemp((double)this.Value, 1);
            }
            else
            {
                this.viewPaceFTemp = (decimal)SearchTempMethodHW.SearchFTemp((double)this.Value);
            }

            // The base call comes last, so ValueChanged handlers already see the updated
            // Fahrenheit figure.
            base.OnValueChanged(e);
        }


        #region インターロック設定

        /// <summary>
        /// インターロック通知を送信するコントロールを設定します。
        /// </summary>
        /// <param name="addControl">　通知先のコントロール。</param>
        public void AddInterlockControl(TempUpDown addControl)
        {
            // Contains stops a target from being added twice, so one step updates it only once.
            // Links run one way, so two controls that should follow each other each need this
            // call.
            if (!this.viewInterlock.Contains(addControl))
            {
                this.viewInterlock.Add(addControl);
            }
        }

        /// <summary>
        /// インターロック通知を送信するコントロールを全て削除します。
        /// </summary>
        public void ClearInterlockControls()
        {
            // After clearing, the buttons still step this control but no longer copy its value to
            // any other control.
            this.viewInterlock.Clear();
        }

        #endregion
    }
}
