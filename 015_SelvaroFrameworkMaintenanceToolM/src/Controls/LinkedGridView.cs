/*
 * Extends the troubleshooting grid so a cell can carry a LinkTag whose link state is set
 * explicitly rather than derived from a help path. UpdateIndirectUnitsCell makes a cell linkable
 * when the unit's indirect-unit status is Checked. updateCellInfo stores the tag and applies the
 * link styling. A click on such a cell raises LinkClicked instead of opening help, while cells
 * holding a plain TroubleShootingTag keep the base help behaviour.
 */
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// リンク付きのDataGridView
    /// </summary>
    public class LinkedGridView : TroubleShootingGridView
    {
        /// <summary>
        /// リンクタグ
        /// </summary>
        public class LinkTag : TroubleShootingTag
        {
            #region フィールド
            /// <summary>
            /// Backs the IsLinked override, so linkage comes from this flag instead of HelpPath,
            /// which updateCellInfo leaves empty.
            /// </summary>
            private bool _isLink = false;

            private object _object;
            #endregion フィールド

            #region プロパティ

            /// <summary>
            /// リンクが設定しているかどうか
            /// </summary>
            public override bool IsLinked
            {
                get { return _isLink; }
            }

            /// <summary>
            /// オブジェクト
            /// </summary>
            public object Obj
            {
                get { return _object; }
                set { _object = value; }
            }

            public bool setIsLinked(bool value)
            {
                return _isLink = value;
            }
            #endregion プロパティ
        }

        /// <summary>
        /// リンククリック時に呼ばれるデリゲートの定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="tag"></param>
        public delegate void LinkClickCallback(object sender, LinkTag tag);

        /// <summary>
        /// リンククリック時に呼ばれる定義
        /// </summary>
        public event LinkClickCallback LinkClicked;

        public void UpdateIndirectUnitsCell(object obj, MtNetLibrary.UnitAttribute unitAtr, DataGridViewCell cell)
        {
            // ユニットの存在状態をチェック
            bool isIndirectUnitStateIdentified = (unitAtr.IndirectUnits.Status ==
                MtNetLibrary.UnitInformationManagement.IndirectUnitInfo.eStatus.Checked);

            // Tagの設定 リンク状態に応じたカーソル制御、色変更
            updateCellInfo(obj, unitAtr, cell, isIndirectUnitStateIdentified);
        }

        protected void updateCellInfo(object obj, MtNetLibrary.UnitAttribute unitAtr, 
            DataGridViewCell cell, bool enableLink)
        {
            if (cell == null)
            {
                return;
            }

            // Tagの設定 リンク状態に応じたカーソル制御、色変更
            var value = new LinkTag { Obj = obj, Address = unitAtr.Address };
            // A disabled grid still stores the tag, but with IsLinked false, so the cell is drawn
            // plain and clicks on it are ignored.
            value.setIsLinked(enableLink && !_isDisabled);
            cell.Tag = value;
            SetLink(value.IsLinked, cell);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            TroubleShootingTag tag;
            // Returning here skips every base handler, so CellContentClick subscribers get no
            // event for unlinked cells or while the grid is disabled.
            if (!IsLinkedCellEvent(this, e, out tag))
            {
                // リンクが期待されているものか判断
                return;
            }

           // GridViewの種類が違うため、ここでキャスト
           if (tag is LinkTag v)
            {
                // BaseのOnCellContentClickをコールする
                BaseCellContentClick(e);

                // 登録されている場合のみコール
                LinkClicked?.Invoke(this, v);
            }
            else
            {
                // 通常のヘルプ表示処理
                base.OnCellContentClick(e);
            }
        }
    }
}
