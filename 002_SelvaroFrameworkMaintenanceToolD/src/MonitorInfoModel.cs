/*
 * Flat record of one monitoring request, holding connection, mail, interval and status values as
 * public fields, plus two read-only properties derived from them.
 */
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using System;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    public class MonitorInfoModel
    {
        public string RequestID;
        public string MonitorName;
        public string G50_ProductNo;
        public string G50_Name;
        public string G50_LocationID;
        public byte Finished;
        public string DataType;
        public string MoniType;
        public string DialUpName;
        public string G50_IpAddress;
        public string G50_MailFrom;
        public string SMTP_IpAddress;
        public string G50_MailTo1;
        public string G50_MailTo2;
        public string G50_MailTo3;
        public string G50_MailTo4;
        public string G50_MailTo5;
        public string Comment;
        public DateTime StartDateTime;
        public int SendInterval;
        public int CommandInterval;
        public int NotifyInterval;
        public short PopAccessInterval;
        public DateTime EndDateTime;
        public DateTime CurTxDateTime;
        public int CurMoniRecordNo;
        public DateTime Updated;
        public string CustomerName;
        public string DatabaseName;
        public string TableName;
        public string AreaName;
        public string AcSystemName;
        public short OperateMode;
        public string AccessNo;
        public int SeriesNo;
        public string SeriesName;
        public string LoginPassword;
        public byte IsFlexibleCycle;
        public string MntToolVersion;
        public string OSVersion;
        public string OSLocalizeInfo;
        public string ConnectStatus;
        public string SupportComment;
        public string AnotherInfo1;

        /// <summary>
        /// Treats a CurTxDateTime exactly equal to 1899-12-30 00:00:00 as unset and falls back to
        /// Updated; any other value, even 1899-12-30 with a time part, is returned as is.
        /// </summary>
        public DateTime CurTxDateTimeOrUpdateTime
        {
            get
            {
                // CurTxDateTimeが1899/12/30ならUpdatedを選択
                if (this.CurTxDateTime == new DateTime(1899, 12, 30))
                {
                    return this.Updated;
                }
                else
                {
                    return this.CurTxDateTime;
                }
            }
        }

        /// <summary>
        /// Returns ConnectStatus only when it begins with
        /// MainteToolNetCommon.MNConverter.DeviceModel, so the result is either empty or the full
        /// status string; null, empty or any other value gives an empty string.
        /// </summary>
        public string MNConverterModel
        {
            get
            {
                // nullもしくは空の場合、空を返却する
                // MNConverterにダウンロードされていない場合としてハンドリングする
                if (string.IsNullOrEmpty(this.ConnectStatus))
                {
                    return "";
                }

                // MNConverterのダウンロード履歴が記録されている場合、MN-LTEConverter-x               という形式で記録されている
                // 本プロパティでは、モデルが特定できる文字列のみを返却することとする
                // つまり、MN-LTEConverter-で始まらない場合は、空文字を返却する
                if (!this.ConnectStatus.StartsWith(MainteToolNetCommon.MNConverter.DeviceModel))
                {
                    return "";
                }

                // The whole status is returned, prefix included, not just the part after it.
                return this.ConnectStatus;
            }
        }
    }
}
