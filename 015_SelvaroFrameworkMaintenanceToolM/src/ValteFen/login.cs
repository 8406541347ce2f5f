/*
 * Shows a modal authentication dialog over the parent form and answers each login request the
 * dialog raises by calling the library's Login. A per-call loginInfo object is shared between the
 * request handler and Start: Login writes the user ID into it, and Start reads it once the dialog
 * has closed. OK copies the dialog's login ID and the stored user ID out, Abort rethrows the
 * exception the dialog holds, and any other result gives Cancel.
 */
using System;
using System.Windows.Forms;
using Mtnet = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{

    /// <summary>
    /// ログイン
    /// </summary>
    class login
    {
        /// <summary>
        /// ログイン情報
        /// </summary>
        private class loginInfo
        {
            /// <summary>ユーザーID</summary>
            public string UserID { get; set; }
        }

        /// <summary>
        /// 結果種別
        /// </summary>
        public enum eResult
        {
            /// <summary>OK</summary>
            OK,
            /// <summary>キャンセル</summary>
            Cancel,
        }

        /// <summary>
        /// 開始メソッド
        /// </summary>
        /// <param name="mfLib">ValteFenライブラリ</param>
        /// <param name="currentForm">親フォーム</param>
        /// <param name="loginId">ログインID (in/out)</param>
        /// <param name="isFirstLogin">初回ログインか (in)</param>
        /// <param name="userId">ユーザーID (out)</param>
        /// <returns>結果種別</returns>
        public static eResult Start(Mtnet.ValteFenLibrary mfLib, Form currentForm, ref string loginId, out string userId, bool isFirstLogin)
        {
            // userId is cleared first so that it is null on every path that does not return OK,
            // including Cancel and the Abort throw.
            userId = null;

            using (var dlg = new Forms.AuthenticationForm(loginId, isFirstLogin))
            {
                // A fresh instance per call means a user ID from an earlier dialog can never leak
                // into this one; UserID starts as null.
                var info = new loginInfo();
                // The handler passes on Login's bool result, and every failure path inside Login
                // returns false instead of throwing, except ExitException.
                dlg.OnLoginRequest += (uid, pwd) => Login(mfLib, uid, pwd, info);
                dlg.ShowDialog(currentForm);

                switch (dlg.DialogResult)
                {
                    case DialogResult.OK:
                        // loginId is ref, so the caller receives the ID last held by the dialog on
                        // OK, while on Cancel the caller's value is left as it was.
                        loginId = dlg.LoginID;
                        // This is the value from the last call that reached the Sucess branch; if
                        // no such call happened it stays null.
                        userId = info.UserID;
                        return eResult.OK;

                    case DialogResult.Abort:
                        throw dlg.Exception;

                    default:
                        break;
                }
            }

            // Reached for any DialogResult other than OK or Abort.
            return eResult.Cancel;
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="mfLib">ValteFenライブラリ</param>
        /// <param name="loginId">ログインID</param>
        /// <param name="password">パスワード</param>
        /// <param name="info">ログイン情報</param>
        /// <returns>成否</returns>
        private static bool Login(Mtnet.ValteFenLibrary mfLib, string loginId, string password, loginInfo info)
        {
            Mtnet.API.ValteFenAPIResponse<Mtnet.API.LoginRes> loginResult;
            try
            {
                // ExitException is rethrown; every other exception is caught here and turned into false.
                loginResult = mfLib.Login(loginId, password);
            }
            catch (ExitException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The label names the operation for common.CheckCommException; false is then
                // returned to the dialog.
                common.CheckCommException(ex, @"ログイン");
                return false;
            }
            // The HTTP status is checked before ResponseData is read, so a failing status never
            // reaches the result switch below.
            if (!common.CheckHttpStatus(loginResult.HttpStatus))
            {
                return false;
            }
            switch (loginResult.ResponseData.result)
            {
                case Mtnet.API.eAPIResult.Sucess:
                    // Only this branch stores the user ID into the shared info object.
                    info.UserID = loginResult.ResponseData.userId;
                    return true;

                case Mtnet.API.eAPIResult.LoginId_PasswordNG:
                    common.MsgAndLog(@"ログインIDまたはパスワードが正しくありません。", @"", MessageBoxButtons.OK);
                    return false;

                case Mtnet.API.eAPIResult.UserNoEffective:
                    common.MsgAndLog(@"お問い合わせください。", @"", MessageBoxButtons.OK);
                    return false;

                default:
                    // Any result code not handled above falls here and gets a generic message
                    // built from the operation label.
                    common.MsgAndLog(common.GetUnknownErrorMessage(@"ログイン"), @"", MessageBoxButtons.OK);
                    return false;
            }
        }
    }
}
