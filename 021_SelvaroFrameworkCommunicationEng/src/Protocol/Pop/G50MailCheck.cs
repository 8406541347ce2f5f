using System;
using System.Collections.Generic;
using System.ComponentModel;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Protocol.Pop
{
    /// <summary> メールチェックの進捗通知（ProgressPercentage = 受信済みの割合） </summary>
    public delegate void OnMailCheckProgressChanged(object sender, ProgressChangedEventArgs e);

    /// <summary>
    /// 受信メール
    /// </summary>
    public class PopMail
    {
        internal PopMail(MimeMessage message)
        {
            this.Message = message;
        }

        /// <summary> 受信したメール </summary>
        public MimeMessage Message { get; private set; }
    }

    /// <summary>
    /// G-50からのメールをPOP3サーバーから受信する
    /// </summary>
    /// <remarks>
    /// Same connection as the XML-by-mail receiver (Pop: port 110, TLS when offered). The mails are only read; they
    /// stay on the server.
    /// </remarks>
    public class G50MailCheck
    {
        private const int POP3_PORT = 110;

        public event OnMailCheckProgressChanged ProgressChanged;

        /// <summary>
        /// メールを受信する
        /// </summary>
        /// <param name="server">POPサーバー</param>
        /// <param name="user">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorMessage">エラーメッセージ（正常時は空）</param>
        /// <returns>受信メール一覧（エラー時はnull）</returns>
        public List<PopMail> GetMail(string server, string user, string password, out string errorMessage)
        {
            errorMessage = string.Empty;
            List<PopMail> mails = new List<PopMail>();
            try {
                using (Pop3Client client = new Pop3Client()) {
                    client.Connect(server, POP3_PORT, SecureSocketOptions.Auto);
                    client.Authenticate(user, password);
                    for (int i = 0; i < client.Count; i++) {
                        mails.Add(new PopMail(client.GetMessage(i)));
                        this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs((i + 1) * 100 / client.Count, null));
                    }
                    client.Disconnect(true);
                }
            }
            catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }
            return mails;
        }
    }
}
