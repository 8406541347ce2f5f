/*
 * Defines the shapes exchanged with the ValteFen service: a result enum, a generic wrapper pairing
 * the HTTP status with the decoded body, request and response classes with public fields, the
 * per-unit operation data upload, and a UTC timestamp formatter.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API
{
    /// <summary>
    /// ValteFenサービスの処理結果
    /// </summary>
    public enum eAPIResult
    {
        /// <summary>
        /// No member has an explicit value, so each takes its position from 0; inserting or
        /// reordering members changes the number each name maps to.
        /// </summary>
        Sucess,
        LoginId_PasswordNG,
        UserNoEffective,
        GetPropertyInfo_NoData,
        GetEquipmentInfo_SystemNotFound,
        notExistPropertyId,
    }

    /// <summary>
    /// ValteFenサービスの応答（HTTPステータスと応答データ）
    /// </summary>
    public class ValteFenAPIResponse<T>
    {
        public HttpStatusCode HttpStatus { get; set; }
        /// <summary>
        /// Left at default(T) unless the status was OK, so callers must check HttpStatus first.
        /// </summary>
        public T ResponseData { get; set; }
    }

    /// <summary>ログイン要求</summary>
    public class LoginReq
    {
        public string loginId;
        public string password;
    }

    /// <summary>ログイン応答</summary>
    public class LoginRes
    {
        public eAPIResult result;
        public string userId;
    }

    /// <summary>物件一覧応答</summary>
    public class PropertyInfo
    {
        public class Property
        {
            public string propertyId;
            public string name;
        }

        public eAPIResult result;
        public Property[] properties;
    }

    /// <summary>機器一覧応答</summary>
    public class EquipmentInfo
    {
        public class Equipment
        {
            public string equipmentId;
            public string systemName;
            public string mnetAddress;
        }

        public eAPIResult result;
        public Equipment[] equipments;
    }

    /// <summary>運転データ登録応答</summary>
    public class MaintenanceDataRes
    {
        public eAPIResult result;
    }

    /// <summary>
    /// 運転データ（ユニット1台分）
    /// </summary>
    public class MaintenanceData
    {
        public class Data
        {
            public class Item
            {
                public string name;
                public string value;
            }

            public string datetime;
            /// <summary>
            /// Starts as an empty list so items can be appended without a null check.
            /// </summary>
            public List<Item> items = new List<Item>();
        }

        public string userId;
        public string propertyId;
        public string equipmentId;
        public string systemName;
        public string mnetAddress;
        public string modelName;
        public string serialNo;
        public string mainSwVersion;
        public string invSwVersion;
        public string monitorFrequency;
        public string name;
        public string dateStart;
        /// <summary>
        /// Each Data entry carries its own datetime and its own list of named values.
        /// </summary>
        public List<Data> data = new List<Data>();
    }

    /// <summary>
    /// 日時の文字列化（UTCのISO 8601表記）
    /// </summary>
    public static class UtcDateTimeParser
    {
        public static string ToString(DateTimeOffset dateTime)
        {
            // Converts to UTC before formatting and drops fractional seconds; a time of 09:30:00.5
            // at offset +09:00 gives a string ending in T00:30:00Z, and the invariant culture
            // keeps the digits and separators fixed.
            return dateTime.UtcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
