/*
 * NumericUpDown for temperatures whose Value holds Celsius while a shadow Fahrenheit value,
 * ftempvalue, is kept beside it. TempDisplayUnit picks which of the two the Text setter shows, and
 * TempChangeUnit picks which one the up and down buttons step. OnValueChanged refreshes ftempvalue
 * from Value through one of two MtNetLib lookup classes chosen by IsBuAuTempMode. Each button
 * press saves the old Value for CancelInputValue and then copies the new Value into every
 * interlocked TempUpDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using MtNetLib = Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 温度用UpDownコントロールのインターロック処理を実行するためのコントロール
    /// </summary>
    public class TempUpDown : NumericUpDown
    {
        /// <summary>
        /// 温度の単位
        /// </summary>
        public enum TempUnitMode
        {
            /// <summary>摂氏</summary>
            Calsius,
            /// <summary>華氏</summary>
            Fahrenheit
        }
        /// <summary>
        /// 操作状態列挙型
        /// </summary>
        public enum TempLastOperation
        {
            /// <summary>インターロック</summary>
            Interlock,
            /// <summary>インクリメント</summary>
            Up, 
            /// <summary>ディクリメント</summary>
            Down
        }

        //華氏摂氏切り替えの種類。
        private TempUnitMode disptempmode = TempUnitMode.Calsius; //摂氏表示で始まる。

        /// <summary>
        /// 表示温度モードの単位
        /// </summary>
        [Description("表示単位 摂氏/華氏")]
        [System.ComponentModel.Category("表示")]
        [System.ComponentModel.DefaultValue(TempUnitMode.Calsius)]
        public TempUnitMode TempDisplayUnit
        {
            get { return this.disptempmode; }
            set { this.disptempmode = value; }
        }

        /// <summary>
        /// Selects the stepping unit in IncrementMethod, independently of the display unit.
        /// </summary>
        private TempUnitMode changetempmode = TempUnitMode.Calsius;
        /// <summary>
        /// 温度変換モードの単位
        /// </summary>
        [Category("表示")]
        [Description("温度変換単位 摂氏/華氏")]
        [DefaultValue(TempUnitMode.Calsius)]
        public TempUnitMode TempChangeUnit
        {
            get { return changetempmode; }
            set { changetempmode = value; }
        }

        /// <summary>
        /// Up or Down after this control's own buttons; Interlock when another control's button
        /// pushed a value into it.
        /// </summary>
        private TempLastOperation lastoperation = TempLastOperation.Interlock;

        /// <summary>
        /// 最後に行われた動作
        /// </summary>
        [Category("動作")]
        [Description("最後に行われた操作を示します。")]
        [DefaultValue(TempLastOperation.Interlock)]
        public TempLastOperation LastOperation
        {
            get { return lastoperation; }
            set { lastoperation = value; }
        }

        /// <summary>
        /// Fahrenheit counterpart of Value; kept in step by OnValueChanged and, when stepping in
        /// Fahrenheit, set to the exact stepped value.
        /// </summary>
        private decimal ftempvalue; //華氏温度保存用
        /// <summary>
        /// Chooses SearchTempMethodHW over SearchFTempMethod for the conversions in OnValueChanged
        /// and in both step paths.
        /// </summary>
        private bool isbuautempmode;
        /// <summary>
        /// Write-only; it takes effect at the next Value change, when the conversion is chosen.
        /// </summary>
        public bool IsBuAuTempMode
        {
            set { isbuautempmode = value; }
        }

        /// <summary>
        /// Controls that receive this control's Value after each button press; filled by
        /// AddInterlockControl.
        /// </summary>
        private List<TempUpDown> interlocks;
        /// <summary>
        /// Value before the last button press, restored by CancelInputValue; it is 0 until a button
        /// has been pressed.
        /// </summary>
        private decimal backupvalue;

        /// <summary>
        /// 表示するテキスト。
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            // The incoming text is ignored; the shown text is rebuilt from Value or ftempvalue, so
            // the control always displays the formatted temperature.
            set
            {
                //Text変更時のイベント。
                CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                string str;
                // Japanese UI cultures use single-character unit symbols; others use character 176
                // followed by C or F.
                if (ci.Name == "ja" || ci.Name == "ja-JP")
                {
                    //日本語。
                    if (disptempmode == TempUnitMode.Calsius)
                    {
                        // Celsius is shown with the "#0" format, as a whole number, while
                        // Fahrenheit shows ftempvalue with its default formatting.
                        str = Value.ToString("#0") + "℃"; //リモコン温度はそのままで…
                    }
                    else
                    {
                        str = ftempvalue.ToString() + "°F"; //記録温度の方を…。
                    }
                }
                else
                {
                    if (disptempmode == TempUnitMode.Calsius)
                    {
                        str = Value.ToString("#0") + Convert.ToChar(176) + "C";
                        //リモコン温度はそのままで…
                    }
                    else
                    {
                        str = ftempvalue.ToString() + Convert.ToChar(176) + "F";
                    } //記録温度の方を…。
                }
                base.Text = str;
            }
        }

        /// <summary>
        /// 温度用UpDownコントロールのインターロック処理を実行するためのコントロールの
        /// インスタンスを初期化する
        /// </summary>
        public TempUpDown()
        {
            interlocks = new List<TempUpDown>();
        }

        /// <summary>
        /// 入力を取り消す。
        /// </summary>
        public void CancelInputValue()
        {
            // Assigning Value fires OnValueChanged, so ftempvalue is re-derived; interlocked
            // controls are not updated here.
            Value = backupvalue;
        }

        /// <summary>
        /// UpDownコントロールの上ボタンを押したときに実行されるメソッド
        /// </summary>
        public override void UpButton()
        {
            this.LastOperation = TempUpDown.TempLastOperation.Up;
            // Saved before stepping so CancelInputValue can undo exactly this press.
            backupvalue = Value;
            this.IncrementMethod(Increment);
            this.UpdateEditText();
            // Pushes the new Value to each linked control; assigning Value does not call their
            // UpButton, so mutually linked controls do not loop, and each recomputes its own
            // ftempvalue in OnValueChanged.
            foreach (var op in this.interlocks)
            {
                if (op != null)
                {
                    op.LastOperation = TempUpDown.TempLastOperation.Interlock;
                    op.Value = this.Value;
                }
            }
        }

        /// <summary>
        /// UpDownコントロールの下ボタンを押したときに実行されるメソッド
        /// </summary>
        public override void DownButton()
        {
            this.LastOperation = TempUpDown.TempLastOperation.Down;
            backupvalue = Value;
            this.IncrementMethod(Increment * (-1));
            this.UpdateEditText();
            foreach (var op in this.interlocks)
            {
                if (op != null)
                {
                    op.LastOperation = TempUpDown.TempLastOperation.Interlock;
                    op.Value = this.Value;
                }
            }
        }

        /// <summary>
        /// 増減時のメソッド
        /// </summary>
        private void IncrementMethod(decimal value)
        {
            // Celsius stepping moves Value and derives ftempvalue; Fahrenheit stepping moves
            // ftempvalue and derives Value. Either way a step that would leave Minimum..Maximum is
            // not applied.
            if (this.TempChangeUnit == TempUnitMode.Calsius)
            {
                decimal temp = this.Value + value;
                if (temp >= this.Minimum && temp <= this.Maximum)
                {
                    if (this.disptempmode == TempUnitMode.Fahrenheit)
                    {
                        // While Fahrenheit is displayed, some Celsius values are skipped by
                        // stepping twice. A second step that would leave Minimum..Maximum is
                        // dropped too.
                        bool result = MtNetLib.SearchFTempMethod.IsSkipCelciusValue(Convert.ToDouble(temp));
                        // Example: from 20 with step 0.5, temp is 20.5; if 20.5 is a skipped
                        // value, temp becomes 21.0 and is range-checked again below.
                        if (result)
                        {
                            //華氏表示で飛ばす摂氏値の場合はもう一段進める
                            temp += value;
                        }
                    }
                    if (temp >= this.Minimum && temp <= this.Maximum)
                    {
                        this.Value = temp;
                        // Value is assigned first, which already updates ftempvalue in
                        // OnValueChanged; this line sets it again with the same rule.
                        this.ftempvalue = isbuautempmode
                            ? (decimal)MtNetLib.SearchTempMethodHW.SearchFTemp(Convert.ToDouble(this.Value))
                            : (decimal)MtNetLib.SearchFTempMethod.SearchFTemp(Convert.ToDouble(this.Value), 1);
                    }
                }
            }
            else
            {
                // Here value is in Fahrenheit units: it is added to the shadow Fahrenheit value,
                // then mapped to Celsius for the range check against the Celsius Minimum and
                // Maximum.
                decimal temp = this.ftempvalue + value;
                decimal temp2;
                if (!isbuautempmode)
                {
                    temp2 = (decimal)MtNetLib.SearchFTempMethod.SearchCTemp(Convert.ToDouble(temp));
                }
                else
                {
                    temp2 = (decimal)MtNetLib.SearchTempMethodHW.SearchCTemp(Convert.ToDouble(temp));
                }
                if (temp2 >= this.Minimum && temp2 <= this.Maximum)
                {
                    this.Value = temp2;
                    // Must come after the Value assignment: OnValueChanged overwrites ftempvalue
                    // with the converted value, and this line restores the exact stepped
                    // Fahrenheit figure.
                    this.ftempvalue = temp;
                }
            }
        }

        /// <summary>
        /// プロパティ Value の値が変更されたときに発生するイベント。
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            // Runs for Value changes from stepping, interlocking, CancelInputValue or the caller,
            // so ftempvalue follows Value before ValueChanged handlers run.
            if (!isbuautempmode)
            {
                this.ftempvalue = (decimal)MtNetLib.SearchFTempMethod.SearchFTemp(Convert.ToDouble(this.Value), 1);
            }
            else
            {
                this.ftempvalue = (decimal)MtNetLib.SearchTempMethodHW.SearchFTemp(Convert.ToDouble(this.Value));
            }
            base.OnValueChanged(e);
        }
        #region インターロックの処理系

        public void AddInterlockControl(TempUpDown addControl)
        {
            // Ignores a control that is already linked, so it is not updated twice per press.
            if (!this.interlocks.Contains(addControl))
            {
                this.interlocks.Add(addControl);
            }
        }

        /// <summary>
        /// Removes all links; this control's own values are left unchanged.
        /// </summary>
        public void ClearInterlockControls()
        {
            this.interlocks.Clear();
        }
        #endregion
    }
}
