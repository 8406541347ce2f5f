/*
 * A button that flips a boolean State on every click and shows TextOn when State is true and
 * TextOff when it is false. Setting either text assigns State to itself, which runs the State
 * setter again so the shown Text updates at once.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet {
    public class ToggleButton : Button {
        #region Field
        /// <summary>
        /// OnSelectText
        /// </summary>
        private string m_strOnSelectText;
        /// <summary>
        /// OffSelectText
        /// </summary>
        private string m_strOffSelectText;
        /// <summary>
        /// ボタン状態
        /// </summary>
        private bool m_bolState;
        #endregion

        #region プロパティ
        /// <summary>
        /// OnSelectText
        /// </summary>
        public string TextOn {
            get { return m_strOnSelectText; }
            set {
                m_strOnSelectText = value;
                // The self-assignment reruns the State setter, so changing the text of the active
                // state shows it right away.
                State = State;
            }
        }
        /// <summary>
        /// OffSelectText
        /// </summary>
        public string TextOff {
            get { return m_strOffSelectText; }
            set {
                m_strOffSelectText = value;
                State = State;
            }
        }
        /// <summary>
        /// ボタン状態
        /// </summary>
        public bool State {
            get { return m_bolState; }
            set {
                m_bolState = value;
                if (m_bolState) {
                    Text = m_strOnSelectText;
                } else {
                    Text = m_strOffSelectText;
                }
            }
        }

        #endregion

        #region イベント
        /// <summary>
        /// クリック時イベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(System.EventArgs e) {
            // State flips before base.OnClick raises Click, so Click handlers already see the new
            // state and text.
            State = !State;
            base.OnClick(e);
        }
        #endregion
    }
}
