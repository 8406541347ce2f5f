/*
 * A Button that cycles its caption through a list of texts: State is the index into StateText,
 * setting either property refreshes Text, and each click advances State, wrapping back to 0 after
 * the last entry.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet 
{
    public class StateButton : Button 
    {
        [Category("ユーザー定義プロパティ")]
        public int StateMax 
        {
            // The highest valid index; it is -1 when no texts are set.
            get { return this.stateTextList.Count - 1; }
        }

        private List<string> stateTextList = new List<string>();

        [Localizable(true), Category("ユーザー定義プロパティ")]
        public string[] StateText
        {
            get { return this.stateTextList.ToArray(); }
            set
            {
                this.stateTextList = new List<string>(value);
                // Reassigning State reapplies the clamping and refreshes Text for the new list, so
                // State 3 with a new two-entry list becomes 1.
                this.State = this.State;
            }
        }

        private int state = 0;

        [Category("ユーザー定義プロパティ")]
        public int State 
        {
            get { return this.state; }
            set
            {
                int min = value;
                // Values past the end clamp to the last index. Negative values are stored as given
                // and show an empty caption.
                if (min >= this.stateTextList.Count)
                {
                    min = this.stateTextList.Count - 1;
                }

                this.state = min;
                if (min >= 0 && min < this.stateTextList.Count)
                {
                    this.Text = this.stateTextList[min];
                }
                else
                {
                    this.Text = "";
                }
            }
        }

        protected override void OnClick(System.EventArgs e) 
        {
            // With three texts, clicks go 0, 1, 2, 0. State changes before base.OnClick, so Click
            // handlers see the new value.
            if (this.State >= this.StateMax)
            {
                this.State = 0;
            }
            else
            {
                this.State += 1;
            }

            base.OnClick(e);
        }
    }
}
