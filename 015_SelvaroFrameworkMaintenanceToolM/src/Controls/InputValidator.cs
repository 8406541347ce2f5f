using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Properties;
using System;
using System.Windows.Forms;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
    /// <summary>
    /// ユーザ入力の妥当性チェックを行います。
    /// </summary>
    public class InputValidator
    {
        /// <summary>
        /// 検証基準違反時にメッセージを表示するか
        /// </summary>
        private bool hasMessage = true;

        /// <summary>
        /// 検証対象。
        /// </summary>
        private Control _control;

        /// <summary>
        /// ユーザの変更により不正な文字が入力された時に戻す値。
        /// </summary>
        private string _validText;    // 処理で sender.TextChanged イベントが発生して循環参照しないようにフィールドで指定する。

        /// <summary>
        /// _validText を設定するときのカーソル位置。
        /// </summary>
        private int _validCursor;     // Text を設定するとカーソル位置が勝手に変わるので保存しておく。

        /// <summary>
        /// テキストが変更された時に検証する場合は true。
        /// </summary>
        private bool _isChanging;     // テキストの変更処理での検証の有効フラグ。

        /// <summary>
        /// 目的のものか指定するメソッド。
        /// 戻り値はエラーの場合のメッセージ。
        /// </summary>
        private Func<string, string> _validateMethod;   // 検証に使用する処理

        /// <summary>
        /// ユーザー入力を保証する機能を初期化します。
        /// </summary>
        /// <param name="ctrl">ユーザー入力を検証するコントロールを指定します。</param>
        /// <param name="validate">検証処理を指定します。</param>
        public InputValidator(Control ctrl, Func<string, string> validate)
        {
            // 検証対象のコントロール
            _control = ctrl;

            // 検証処理
            _validateMethod = validate;

            // コントロールの検証イベント
            _control.TextChanged += OnControlValidating;    // 変更時検証
            // KeyDown and MouseDown save the text before an edit, so a rejected change returns to
            // the text from before that keystroke or click.
            _control.KeyDown += Control_KeyDown;            // キーボードは変更中にアンドウのためにリストア用の値を用意しておく
            _control.MouseDown += Control_KeyDown;          // マウスもキーボードと同様
        }

        /// <summary>
        /// コントロールのユーザー入力値を検証する機能を設定します。
        /// </summary>
        /// <param name="ctrl">ユーザー入力を検証するコントロールを指定します。</param>
        /// <param name="validator">検証処理を指定します。</param>
        public static void Register(Control ctrl, Func<string, string> validator)
        {
            // No reference is stored here. The control's event handlers hold the instance and keep
            // it alive as long as the control.
            new InputValidator(ctrl, validator);
        }

        /// <summary>
        /// コントロールのユーザー入力値を検証する機能を設定します。
        /// </summary>
        /// <param name="ctrl">ユーザー入力を検証するコントロールを指定します。</param>
        /// <param name="validator">検証処理を指定します。</param>
        public static void RegisterNoMsg(Control ctrl, Func<string, bool> validator)
        {
            var v = new InputValidator(ctrl, a => !validator(a) ? "" : null);
            v.hasMessage = false;
        }

        /// <summary>
        /// キャレットを今の位置に戻せるようにバックアップを取る。
        /// </summary>
        private void BackupCursor()
        {
            _validText = _control.Text;
            // The caret is kept only for TextBoxBase and ComboBox. Other controls get their text
            // back with no caret position.
            if (_control is TextBoxBase)
                _validCursor = ((TextBoxBase)_control).SelectionStart;
            if (_control is ComboBox)
                _validCursor = ((ComboBox)_control).SelectionStart;
        }

        /// <summary>
        /// バックアップしたキャレットの位置を戻す
        /// </summary>
        private void RestoreCursor()
        {
            // Setting Text raises TextChanged, and without this flag the restored text would be
            // validated again from inside that handler.
            _isChanging = true; // TextChanged に処理させないようにする。
            _control.Text = _validText;
            if (_control is TextBoxBase)
                ((TextBoxBase)_control).SelectionStart = _validCursor;
            if (_control is ComboBox)
                ((ComboBox)_control).SelectionStart = _validCursor;
            _isChanging = false;
        }

        /// <summary>
        /// 変更中検証
        /// </summary>
        /// <param name="sender">イベント ソースへの参照。</param>
        /// <param name="e">空のイベント引数。</param>
        private void OnControlValidating(object sender, EventArgs e)
        {
            // This flag is set only during RestoreCursor.
            if (_isChanging)
                return;

            string errMsg = _validateMethod(_control.Text);    // 相関を チェックするメソッドを呼ぶ。
            // Null or empty means valid, and any other string is the message to show. An accepted
            // change becomes the new restore point.
            if (string.IsNullOrEmpty(errMsg))
            {   // 妥当ならバックアップを取る
                BackupCursor();
                return;
            }

            // 検証結果が不正なので元の値に戻してメッセージを表示する
            RestoreCursor();
            // The text is restored before the modal message box opens, so the box appears over the
            // old value.
            ShowErrorMessage(errMsg);
        }

        /// <summary>
        /// 変更前のリストア用の値を保存しておく
        /// </summary>
        /// <param name="sender">イベント ソースへの参照。</param>
        /// <param name="e">空のイベント引数。</param>
        private void Control_KeyDown(object sender, EventArgs e)
        {
            BackupCursor();     // 変更中に元に戻すための値を取っておく
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        /// <param name="message">表示メッセージ内容</param>
        private void ShowErrorMessage(string message)
        {
            // hasMessage is cleared only by RegisterNoMsg.
            if (hasMessage)
            {
                MessageBox.Show(_control, message, Resources.Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
