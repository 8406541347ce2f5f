/*
 * Cycles a button through a list of caption texts on each click. State is the index into
 * StateText, and Text is updated to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// 状態をクリックのたびに切り替えて表示するボタンクラス
    /// </summary>
    public class StateButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// 状態Index
        /// </summary>
        private int state;
        public int State
        {
            get { return state; }
            set
            {
                // With an empty list the assignment is ignored and Text is left unchanged, while a
                // null list throws here. Out-of-range values are clamped, so 5 with two texts
                // becomes 1 and -3 becomes 0.
                if (StateText.Count <= 0)
                {
                    return;
                }

                int setState = value;
                if (setState < 0)
                {
                    setState = 0;
                }
                if (setState >= StateText.Count)
                {
                    setState = StateText.Count - 1;
                }

                state = setState;
                this.Text = StateText[state];
            }
        }

        /// <summary>
        /// 状態文字列
        /// </summary>
        private List<string> stateText;
        public List<string> StateText
        {
            get { return stateText; }
            set { stateText = value; }
        }

        /// <summary>
        /// StateButtonクラスのコンストラクタ
        /// </summary>
        public StateButton()
            : base()
        {
            StateText = new List<string>();
        }

        /// <summary>
        /// Buttonクリックイベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Wraps past the last text back to 0, so with two texts the state alternates 0, 1, 0.
            // State changes before base.OnClick, so Click handlers see the new index.
            int setState = State + 1;

            if (setState >= StateText.Count)
            {
                setState = 0;
            }

            State = setState;

            base.OnClick(e);
        }
    }
}
