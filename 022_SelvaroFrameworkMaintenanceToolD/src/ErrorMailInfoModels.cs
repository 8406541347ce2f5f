/*
 * Plain row models for the maintenance database: error-code names and error-status names per
 * language, which ErrorMailInfo deletes and inserts, plus the start and end period read from an
 * operation-monitor database. All fields are public and mutable, and the parameterless
 * constructors leave them at their defaults.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.Database
{
    /// <summary>
    /// エラーコード名称(言語ごと)
    /// </summary>
    public class ErrorNameInfoModel
    {
        public string ErrorCode;
        public string ErrorName;
        public string Language;

        public ErrorNameInfoModel()
        {
        }

        public ErrorNameInfoModel(string errorCode, string errorName, string language)
        {
            ErrorCode = errorCode;
            ErrorName = errorName;
            Language = language;
        }
    }

    /// <summary>
    /// エラーステータス名称(0:発生 1:復旧、言語ごと)
    /// </summary>
    public class ErrorStatusNameInfoModel
    {
        public int Status;
        public string StatusName;
        public string Language;

        public ErrorStatusNameInfoModel()
        {
        }

        public ErrorStatusNameInfoModel(int status, string statusName, string language)
        {
            Status = status;
            StatusName = statusName;
            Language = language;
        }
    }

    /// <summary>
    /// 運転状態モニタのデータベースの期間
    /// </summary>
    public class OperationMonitorDataInfoModel
    {
        /// <summary>
        /// Both fields stay at default(DateTime) when GetOperationMonitorDataInfo finds no row and
        /// returns a fresh model.
        /// </summary>
        public DateTime StartDateTime;
        public DateTime EndDateTime;
    }
}
