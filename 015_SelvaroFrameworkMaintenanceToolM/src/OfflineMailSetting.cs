namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// There is no constructor. Strings start as null, and DefineIdx and MonitoringInterval start
    /// at 0 until the caller assigns them.
    /// </summary>
    class OfflineMailSetting
    {
        /// <summary>
        /// 定義IDX
        /// </summary>
        internal int DefineIdx;

        /// <summary>
        /// メール送信元
        /// </summary>
        internal string MailAdrFrom;

        /// <summary>
        /// メール送信先1
        /// </summary>
        internal string MailAdrTo1;

        /// <summary>
        /// メール送信先2
        /// </summary>
        internal string MailAdrTo2;

        /// <summary>
        /// メール送信先CC
        /// </summary>
        internal string MailAdrCc;

        /// <summary>
        /// 件名
        /// </summary>
        internal string MailTitle;

        /// <summary>
        /// 進捗フォルダ
        /// </summary>
        internal string ProgressFolderPath;

        /// <summary>
        /// 進捗フォルダ監視間隔
        /// </summary>
        internal int MonitoringInterval;

        // The members SettingManager stores under the offline-mail keys (timer interval, mail and server address, port,
        // authentication ID and password, comment, encrypted-connection type).
        internal int TimerInterval;
        internal string MailAddress;
        internal string ServerAddress;
        internal string PortNumber;
        internal string AuthenticationId;
        internal string AuthenticationPw;
        internal string MailComment;
        internal int EncryptConnectionType;
    }
}
