/*
 * Shared helpers that turn communication outcomes into user-facing messages, each written to the
 * file log and then shown in a modal MessageBox. CheckHttpStatus judges a response status code and
 * CheckCommException judges a caught exception, and both return true only on success. A 503 status
 * does not return but throws ExitException, whose Status defaults to ModeSelect.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.ValteFenLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    class common
    {
        /// <summary>
        /// MBメッセージとログ出力
        /// </summary>
        public static DialogResult MsgAndLog(string msg, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // Logging comes first, so the message is recorded before the blocking dialog appears.
            // The return value is the button the user clicked.
            LogManager.GetLogOutputInstance(LogType.File).OutputLog(msg);
            return MessageBox.Show(msg, caption, buttons);
        }

        /// <summary>
        /// 通信結果チェック
        /// </summary>
        /// <param name="httpStatus"></param>
        public static bool CheckHttpStatus(System.Net.HttpStatusCode httpStatus)
        {
            // 通信結果判定
            switch (httpStatus)
            {
                // OK
                case System.Net.HttpStatusCode.OK:
                    return true;
                // 503エラーはサービス停止の為メッセージを表示し終了
                case System.Net.HttpStatusCode.ServiceUnavailable:
                    MsgAndLog(ValteFenResource.CommunicationServiceUnavailable, "", MessageBoxButtons.OK);
                    // The method leaves by exception instead of returning false, so a caller that
                    // only tests the bool never carries on after a 503.
                    throw new ExitException();
                default:
                    // その他はエラーメッセージを表示して通信エラー
                    MsgAndLog(GetCommunicationErrorMessage(httpStatus), "", MessageBoxButtons.OK);
                    break;
            }
            // Reached only from the default branch. For example, 404 NotFound shows a message
            // whose code line reads 404 and returns false.
            return false;
        }

        /// <summary>
        /// 通信例外エラーをチェック
        /// </summary>
        public static bool CheckCommException(Exception ex, string current)
        {
            if (ex == null)
            {
                return true;
            }
            // A CommunicationErrorException gets a generic message and its details are not logged.
            // LoginCancelException and ExitException pass silently; an ExitException from
            // CheckHttpStatus has already shown its own message.
            if (ex is CommunicationErrorException)
            {
                MsgAndLog(ValteFenResource.CommunicationErrorMessage, "", MessageBoxButtons.OK);
            }
            else if (!(ex is LoginCancelException) && !(ex is ExitException))
            {
                MsgAndLog(GetUnknownErrorMessage(current), "", MessageBoxButtons.OK);
                // 不明なエラーはログ
                LogManager.GetLogOutputInstance(LogType.File).OutputLog(ex.ToString());
            }
            // Any non-null exception yields false, whether or not a message was shown.
            return false;
        }

        /// <summary>
        /// 不明なエラー時のエラーメッセージを取得
        /// </summary>
        public static string GetUnknownErrorMessage(string current)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ValteFenResource.UnknownErrorMessage);
            // The time stamp is when the message is built, in local time, not when the failure
            // happened.
            sb.AppendLine(ValteFenResource.AcquisitionTime + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            sb.AppendLine(ValteFenResource.BeingProcessed + current);
            return sb.ToString();
        }
        /// <summary>
        /// 通信失敗時の戻りエラーメッセージを取得
        /// </summary>
        public static string GetCommunicationErrorMessage(System.Net.HttpStatusCode httpStatus)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ValteFenResource.CommunicationErrorMessage);
            sb.AppendLine(ValteFenResource.AcquisitionTime + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            // The status is written as its number, so ServiceUnavailable appears as 503 and not as
            // its enum name.
            sb.AppendLine(ValteFenResource.Contents + ((int)httpStatus).ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// 終了例外
    /// </summary>
    class ExitException : Exception
    {
        /// <summary>
        /// 終了区分
        /// </summary>
        public enum eStatus
        {
            /// <summary> モード選択へ </summary>
            ModeSelect,
            /// <summary> 終了 </summary>
            Exit
        }
        private eStatus _Status = eStatus.ModeSelect;
        /// <summary>終了区分</summary>
        public eStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

    }
}
