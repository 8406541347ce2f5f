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
    }
}
