/*
 * Button that cannot take focus unless told to: the constructor clears the Selectable control
 * style, and the Selectable property turns that style on or off at run time.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    public class NotSelectableButton : System.Windows.Forms.Button
    {
        private bool selectable;

        public NotSelectableButton()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }
        [Category("動作"), DefaultValue(false), Description("コントロールにフォーカスが設定されるかどうかを示す値を取得または設定します。")]
        public bool Selectable
        {
            get
            {
                return selectable;
            }
            set
            {
                // Skips SetStyle when nothing changes; the field starts false to match the style
                // the constructor already cleared.
                if (selectable == value) return;
                //フォーカスが設定できない時は、フォーカスを持たないように変更する
                selectable = value;
                this.SetStyle(ControlStyles.Selectable, value);
            }
        }
    }
}
