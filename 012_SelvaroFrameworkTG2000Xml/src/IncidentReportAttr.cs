using System.Diagnostics.CodeAnalysis;
using System.Xml;

using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.TG_2000.Xml
{
    #region 定数, enum

    /// <summary>
    /// アトリビュートタイプ.
    /// </summary>
    public enum IncidentReportAttr
    {
        /// <summary>
        /// リクエストID.
        /// </summary>
        RequestID,

        /// <summary>
        /// ローカルアドレス.
        /// </summary>
        LocalAddress,

        /// <summary>
        /// SMTPサーバ.
        /// </summary>
        SmtpServer,

        /// <summary>
        /// 件名.
        /// </summary>
        Subject,

        /// <summary>
        /// 送信者アドレス.1
        /// </summary>
        SendAddress1,

        /// <summary>
        /// 送信者アドレス.2
        /// </summary>
        SendAddress2,

        /// <summary>
        /// 送信者アドレス.3
        /// </summary>
        SendAddress3,

        /// <summary>
        /// 送信者アドレス.4
        /// </summary>
        SendAddress4,

        /// <summary>
        /// 送信者アドレス.5
        /// </summary>
        SendAddress5,

        /// <summary>
        /// コマンド間隔.
        /// </summary>
        CommandInterval,
        
        /// <summary>
        /// 寿命.
        /// </summary>
        LifeDate,
    }

    #endregion
}
