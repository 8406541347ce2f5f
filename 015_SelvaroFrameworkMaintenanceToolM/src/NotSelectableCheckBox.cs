/*
 * A check box that never takes focus and can blink its caption. Setting DoBlink true saves the
 * caption and bolds the font, and each blinkLabel call, shaped as an event handler so a timer can
 * drive it, alternates Text between empty and the saved caption. Setting DoBlink false restores
 * regular font, default color and the caption.
 */
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 選択することができないチェックボックスであります
    /// コントロールを点滅させることを目的としているので、Enterを抑止しています。
    /// </summary>
    internal class NotSelectableCheckBox : CheckBox
    {
        public NotSelectableCheckBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            _text = "";
            _doBlink = false;
            _turnOn = true;
        }

        private bool _doBlink;
        private bool _turnOn;
        private string _text;

        public bool DoBlink
        {
            get { return _doBlink; }
            set 
            {
                _doBlink = value;
                if (_doBlink.Equals(false))
                {
                    _turnOn = true;
                    Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
                    ForeColor = System.Drawing.SystemColors.ControlText;
                    // Restores the caption only if blinking stopped in the off phase, when Text is
                    // empty, and a caption was saved.
                    if (String.IsNullOrEmpty(this.Text) &&
                        (String.IsNullOrEmpty(_text) == false))
                    {
                        this.Text =_text;
                    }
                }
                else
                {
                    //点滅時の設定
                    if (_turnOn)
                    {
                        // Saves the caption only in the on phase, because in the off phase Text is
                        // empty and saving it would erase the caption.
                        _text = this.Text;
                    }
                    Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
                }
            }
        }

        public bool IsTurnOn
        {
            get { return _turnOn; }
            set { _turnOn = value; }
        }


        /// <summary>
        /// ラベルの点滅を行います。
        /// </summary>
        public void blinkLabel(object sender, EventArgs e)
        {
            if (_doBlink)
            {
                if (_turnOn.Equals(true))
                {
                    Text = "";
                    _turnOn = false;
                    Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    this.Text = _text;
                    _turnOn = true;
                }
                Refresh();
            }
        }
    }
}
