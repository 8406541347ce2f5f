/*
 * Hosts a navigation control inside a C1FlexGrid and ties it to one cell, chosen by a row and a
 * column captured at construction. The constructor adds the control to the grid. UpdatePosition
 * then places it over that cell's rectangle, or hides it when the cell is not visible. The control
 * counts as paired when it is checked and its background is orange, and CancelPairing clears the
 * orange only if release was allowed at construction. The casts throughout require the hosted
 * control to be a CheckBox; any other control type throws InvalidCastException on first use.
 */
using System;
using System.Linq;
using
 System.Threading.Tasks;
using System.Drawing;
using
 System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// ホスト済みコントロールクラス<br/>
    /// </summary>
    public class HostedControl
    {
        /// <summary>
        /// This is the grid that receives the hosted control as a child and supplies the cell
        /// geometry used by UpdatePosition.
        /// </summary>
        private C1FlexGrid flexGrid;
        /// <summary>
        /// ナビゲーションボタン
        /// </summary>
        private Control navigationButton;
        /// <summary>
        /// グルーピング列
        /// </summary>
        private Row groupingRow;
        /// <summary>
        /// 色付け列
        /// </summary>
        private Column coloringColumn;
        /// <summary>
        /// ペアリング解除可否
        /// </summary>
        private bool canRelease;
        /// <summary>
        /// ナビゲーションボタンチェック状態
        /// </summary>
        /// <returns>ナビゲーションボタンチェック状態</returns>
        public bool IsChecked
        {
            // The cast throws if the hosted control is not a CheckBox.
            get { return ((
 CheckBox)
 navigationButton).Checked; }
        }

        /// <summary>
        /// ナビゲーションボタン
        /// </summary>
        /// <returns>ナビゲーションボタン</returns>
        public Control GetControl
        {
            get { return
 navigationButton; }
        }
        /// <summary>
        /// グルーピング列_インデクス
        /// </summary>
        /// <returns>グルーピング列_インデクス</returns>
        public int Row
        {
            // The index is read from the stored Row object on each call rather than saved as a
            // number at construction.
            get { return groupingRow.
Index; }
        }
        /// <summary>
        /// 色付け列_インデクス
        /// </summary>
        /// <returns>色付け列_インデクス</returns>
        public int Col
        {
            get { return coloringColumn.Index
; }
        }
        /// <summary>
        /// ペアリング解除可否
        /// </summary>
        /// <returns>ペアリング解除可否</returns>
        public bool CanReleasePairing
        {
            get { return
 canRelease; }
        }
        /// <summary>
        /// ペアリング状態（チェック済みかつ背景色がオレンジ）
        /// </summary>
        /// <returns>ペアリング状態</returns>
        public bool IsPaired
        {
            // Both conditions must hold, so a checked box with any background other than exactly
            // Color.Orange counts as not paired.
            get
 { return ((
 CheckBox)
 navigationButton).Checked && ((
 CheckBox)
 navigationButton).BackColor == Color.Orange; }
        }

        /// <summary>
        /// コンストラクタ<br/>
        /// 現行機能踏襲による仕様<br/>
        /// </summary>
        /// <param name="flex"><a>FlexGrid</a></param>
        /// <param name="hosted"><a>ナビゲーションボタン</a></param>
        /// <param name="row"><a>グルーピング行</a></param>
        /// <param name="col"><a>色付け列</a></param>
        /// <param name="canReleasePairing"><a>ペアリング解除可否</a></param>
        /// <example>
        /// <code>
        /// var ctl = new HostedControl(flex, ChkRedo, CFlex.Rows.FixedCount,（int）AttributeCheckItems.Action, false);
        /// </code>
        /// </example>
        public HostedControl(C1FlexGrid flex, Control hosted, int row, int col, bool canReleasePairing)
        {
            flexGrid = flex;
            
            navigationButton = hosted;
            // The Row and Column objects are looked up once here, so an out-of-range row or col
            // index fails at construction.
            groupingRow = flex.Rows[row];
            
            coloringColumn = flex.Cols[col];
            
            // Adding the control to the grid's Controls makes its Bounds relative to the grid's
            // client area, which matches the rectangle from GetCellRect.
            flexGrid.Controls.Add(navigationButton);
            canRelease = canReleasePairing;
        }

        /// <summary>
        /// ナビゲーションボタンの位置を対象セルの矩形に合わせて更新する<br/>
        /// セルが表示領域外の場合はボタンを非表示にする<br/>
        /// </summary>
        /// <returns>行または列が存在しない場合false</returns>
        public bool UpdatePosition()
        {
            // A negative index makes the method return false at once, without changing the
            // control's visibility.
            if (groupingRow.Index < 0 || coloringColumn.Index < 0)
            {
                return false;
            }
            Rectangle rect = flexGrid.GetCellRect(groupingRow.Index, coloringColumn.Index, false);
            // For example, a cell scrolled above the top gives a rectangle that misses
            // ClientRectangle, so the control is hidden and the method still returns true.
            if (rect.Width <= 0 || rect.Height <= 0 || !rect.IntersectsWith(flexGrid.ClientRectangle))
            {
                navigationButton.Visible = false;
                return true;
            }
            navigationButton.Bounds = rect;
            navigationButton.Visible = true;
            return
 true;
        }

        /// <summary>
        /// ペアリング表示を解除する
        /// </summary>
        /// <param name="col">列</param>
        public void CancelPairing(int col)
        {
            // When release was not allowed, an orange background is left as it is, and IsPaired
            // keeps reporting true.
            if (!canRelease)
            {
                return;
            }
            // Only the orange state is reset, to SystemColors.Control with visual-style colouring;
            // Checked is left unchanged, so IsPaired becomes false while IsChecked may stay true.
            if (((CheckBox)navigationButton).BackColor != Color.Orange)
            {
                return;
            }
            ((CheckBox)navigationButton).BackColor = SystemColors.Control;
            ((CheckBox)navigationButton).UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// ナビゲーションボタンの挙動有効無効
        /// </summary>
        /// <param name="enable">有効無効状態</param>
        public void SetControlEnabled(bool enable)
        {
            ((
 CheckBox)
 navigationButton).AutoCheck = enable;
            ((
 CheckBox)
 navigationButton).CausesValidation = enable;
        }
    }
}
