using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// Fields are not initialised, so the strings start as null and StartDate starts as
    /// DateTime.MinValue.
    /// </summary>
    class RemoteMonitorSetting
    {
        /// <summary>
        /// 標準メール送信先
        /// </summary>
        internal string MailAdr1;

        /// <summary>
        /// CC送信先
        /// </summary>
        internal string MailAdr2;

        /// <summary>
        /// 件名
        /// </summary>
        internal string Title;

        /// <summary>
        /// 開始日時
        /// </summary>
        internal DateTime StartDate;

        /// <summary>
        /// 収集間隔
        /// </summary>
        internal int CollectionInterval;

        // The members SettingManager stores under the remote-monitor keys (error number, remote IP address, comment, sending date
        // and time, sending interval).
        internal string ErrorNumberValue;
        internal string RemoteIpAddressValue;
        internal string RemoteCommentValue;
        internal DateTime SendingDateTimeValue;
        internal int SendingIntervalTimerValue;
    }
}
