/*
 * Extends the standard combo box with a ReadOnly switch that stops the text and selection from
 * being changed from the keyboard while still showing the current text. Turning ReadOnly on saves
 * the back color, puts in an empty context menu, makes the control self-painted and
 * non-selectable, and recreates the native handle; turning it off reverses each step. Key handling
 * works in two stages: OnKeyDown blocks navigation keys outright and flags Back, V and X, so that
 * the next OnKeyPress discards the character they produce. OnPaint then draws a flat border and
 * the text in place of the native look.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls.AHC
{
    /// <summary>
    /// コンボボックスクラス
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Back color to restore when ReadOnly is turned off; the constructor fills it, so turning
        /// ReadOnly off before ever turning it on restores the initial color.
        /// </summary>
        private Color m_callerBackColor;
        /// <summary>
        /// Set by OnKeyDown for Back, V and X while read-only and used up by the next OnKeyPress;
        /// it carries the decision across the two key events, because Ctrl+V (0x16), Ctrl+X (0x18)
        /// and Back (0x08) reach OnKeyPress as control characters, which would otherwise be passed
        /// through.
        /// </summary>
        private bool m_ignoreKeyInput;
        private bool m_readOnly;

        #region プロパティ

        /// <summary>
        /// ReadOnly プロパティの取得、設定を行います。
        /// </summary>
        /// <value>
        /// ReadOnly プロパティ
        /// </value>
        [Category("動作"),
        Description("エディット コントロールの中の文字列を変更できるかどうかを設定します。"),
        DefaultValue(false)]
        public bool ReadOnly
        {
            set
            {
                //--------------------------
                // プロパティを記憶します。
                //--------------------------
                m_readOnly = value;
                // The current color is saved just before it is replaced, so the false branch can
                // put it back.
                if (value)
                {
                    //------------------
                    // SCM-872対応
                    //------------------

                    m_callerBackColor = this.BackColor;
                    this.BackColor = SystemColors.Control;
                    // An empty context menu takes the place of the default one, so right-clicking
                    // offers no edit commands.
                    this.ContextMenu = new ContextMenu();
                    // Selectable false keeps the control from taking focus; UserMouse true makes
                    // the control do its own mouse processing instead of the native combo box, and
                    // UserPaint true lets OnPaint draw it.
                    this.SetStyle(ControlStyles.Selectable, false);
                    this.SetStyle(ControlStyles.UserMouse, true);
                    this.SetStyle(ControlStyles.UserPaint, true);

                    //-------------------------------
                    // コントロールの再描画を行います。
                    //-------------------------------
                    this.UpdateStyles();
                    // The handle is recreated after UpdateStyles so the native window is rebuilt
                    // with the new styles.
                    this.RecreateHandle();
                }
                else
                {
                    // Restores the color saved when ReadOnly was last turned on, or the
                    // constructor's color if it never was, and then undoes each style change of
                    // the true branch.
                    this.BackColor = m_callerBackColor;
                    this.ContextMenu = null;
                    this.SetStyle(ControlStyles.Selectable, true);
                    this.SetStyle(ControlStyles.UserMouse, false);
                    this.SetStyle(ControlStyles.UserPaint, false);

                    //-------------------------------
                    // コントロールの再描画を行います。
                    //-------------------------------
                    this.UpdateStyles();
                    this.RecreateHandle();
                }
            }
            get
            {
                //---------------------------
                // プロパティを返却します。
                //---------------------------
                return m_readOnly;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ＣｏｍｂｏＢｏｘクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ComboBoxEx()
        {
            components = new System.ComponentModel.Container();
            //-------------------------
            // 変数を初期化します。
            //-------------------------
            m_callerBackColor = this.BackColor;
        }

        #endregion

        #region Clean up

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not from a
            // finalizer; the base call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region readonly指定時の処理
        /// <summary>
        /// キー入力の制御
        /// </summary>
        /// <param name="e">
        /// KeyEventArgs オブジェクト
        /// </param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //-------------------
            // 読み取り専用の場合
            //--------------------
            if (this.ReadOnly == true)
            {
                //------------------
                // 押下されたキー 
                //------------------
                switch (e.KeyCode)
                {
                    // While read-only, the page, arrow, Delete and F4 keys are marked handled, so
                    // they cannot change the selection, delete text or open the list; marking them
                    // also skips base.OnKeyDown, so KeyDown subscribers never see them.
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Delete:
                    case Keys.F4:
                        //------------------
                        // コントロールの
                        // キー入力を無効に
                        // します。
                        //------------------
                        e.Handled = true;
                        break;
                    // These keys are not blocked here; the flag makes OnKeyPress drop the
                    // character they produce. Ctrl+V, for example, arrives as KeyCode V, sets the
                    // flag, and its 0x16 key press is then discarded.
                    case Keys.Back:
                    case Keys.V:
                    case Keys.X:
                        //------------------------
                        // キー押下による入力を
                        // 制御します。
                        //------------------------
                        m_ignoreKeyInput = true;
                        break;
                    // Any other key clears the flag, so a flag left by an earlier key that
                    // produced no key press cannot swallow this key's character.
                    default:
                        //------------------------
                        // キー押下による入力制御
                        // の解除します。
                        //-------------------------
                        m_ignoreKeyInput = false;
                        break;
                }
            }
            // Only keys left unhandled reach the base, which raises the KeyDown event.
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="e">
        /// KeyPressEventArgs オブジェクト
        /// </param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            //-------------------
            // 読み取り専用でない場合
            //--------------------
            if (this.ReadOnly == false)
            {
                //------------------------
                // キー押下による入力を
                // 無効にするフラグを解除。
                //------------------------
                m_ignoreKeyInput = false;
                // When the control is editable, every key press is passed on unchanged.
                base.OnKeyPress(e);
                return;
            }
            //---------------------------
            // キー押下による入力を無効
            //---------------------------
            if (m_ignoreKeyInput == true)
            {
                //---------------------- 
                // キー入力値を破棄します。
                //----------------------
                e.Handled = true;
                //------------------------
                // キー押下による入力を
                // 無効にするフラグを解除。
                //------------------------
                m_ignoreKeyInput = false;
                // The flag is one-shot: it discards exactly one key press and is then reset.
                return;
            }
            //------------------------
            // キー押下による入力制御
            // の解除します。
            //-------------------------
            if (!Char.IsControl(e.KeyChar))
            {
                //----------------------
                // キー入力値を破棄します。
                //----------------------
                e.Handled = true;
            }
            else
            {
                // Unflagged control characters reach the base, for example Enter (0x0D) or Ctrl+C
                // (0x03), whose KeyDown cleared the flag; printable characters were discarded
                // above, so the text cannot be typed over.
                base.OnKeyPress(e);
            }
            m_ignoreKeyInput = false;
        }

        /// <summary>
        /// 指定値を無効にするコントロールの描画
        /// </summary>
        /// <param name="e">
        /// PaintEventArgs オブジェクト
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //--------------------
            // クライアント領域を
            // 取得します。
            //--------------------
            Rectangle ClientRectangle = this.ClientRectangle;

            //--------------------------
            // 右がわ辺、下側辺を隠します。
            //--------------------------
            ClientRectangle.Width -= 1;
            // Cut from the right edge because DrawRectangle covers Width+1 pixels. Example: a
            // 100x24 client area becomes a 99x21 border rectangle.
            ClientRectangle.Height -= 3;

            //----------------
            // ボタンを作成
            //----------------
            // ドロップダウンボタンを描く
            // 座標（どこでもいい）
            Rectangle rect = new Rectangle(0, 0, 0, 0);
            if (ComboBoxRenderer.IsSupported)
            {
                //-----------------
                // OS = WindowsXP 
                //-----------------
                ComboBoxRenderer.DrawDropDownButton(e.Graphics, rect, System.Windows.Forms.VisualStyles.ComboBoxState.Disabled);
            }
            else
            {

                //-----------------
                // OS = WindowsXP
                //    以外
                //-----------------
                using (ComboBox comboBox = new ComboBox())
                {
                    comboBox.Enabled = false;
                    comboBox.Width = ClientRectangle.Width;
                    comboBox.Height = ClientRectangle.Height;
                    comboBox.DropDownStyle = ComboBoxStyle.Simple;

                    using (Bitmap bmp = new Bitmap(comboBox.Width, comboBox.Height))
                    {
                        comboBox.DrawToBitmap(bmp, new Rectangle(new Point(0, 0), comboBox.Size));
                    }
                }
            }
            //-------------
            // 外枠を作成
            //-------------
            using (Pen p = new Pen(SystemColors.ActiveBorder, 1))
            {
                // The border uses the reduced rectangle from above and is drawn one pixel wide in
                // the ActiveBorder color.
                e.Graphics.DrawRectangle(p, ClientRectangle);
            }
            //------------------------
            // 文字描画
            //------------------------
            if (Text != null)
            {
                // The text is drawn in the window text color, vertically centered and left-aligned
                // inside the same rectangle as the border.
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, ClientRectangle, SystemColors.WindowText, TextFormatFlags.VerticalCenter);
            }
        }
        #endregion
    }
}
