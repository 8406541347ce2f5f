/*
 * Holds the ValteFen screens' fixed Japanese texts. Upload messages and a log text are constants
 * on Message, and communication-error and upload-status texts sit on ValteFenResource and
 * Resources_ja. A keyed table, read through Message.get, holds the login input patterns and two
 * button labels.
 */
using System.Collections.Generic;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{
    /// <summary>
    /// ValteFen画面のメッセージ
    /// </summary>
    internal static class Message
    {
        public const string LOG_UPLOAD_REQ = @"アップロード要求";
        public const string ERR_UPLOAD_NOTIDPROPERTY = @"物件が存在しません。";
        public const string MSG_UPLOAD_CONFTERMINALS_01 = @"物件の機器と運転データのアドレスが一致しません。";
        public const string MSG_UPLOAD_CONFTERMINALS_02 = @"このままアップロードしますか？";
        /// <summary>
        /// This template and the next take two placeholders, {0} and {1}, and are not usable as
        /// shown until both are filled.
        /// </summary>
        public const string MSG_UPLOAD_CONFTERMINALS_03 = @"{0}：運転データに無いアドレス {1}";
        public const string MSG_UPLOAD_CONFTERMINALS_04 = @"{0}：物件に無いアドレス {1}";
        public const string MSG_UPLOAD_NONETFORMATHKADPTR = @"1440周期を超える運転データはアップロードできません。";
        public const string MSG_UPLOAD_NONETFORMATHKADPTR2 = @"対象の運転データ：";
        public const string MSG_UPLOAD_UNSUPPORTEDDATA = @"アップロードできないユニットを含む運転データです。";

        /// <summary>
        /// The ID pattern's {0} is the text box's MaxLength; a match marks the input invalid
        /// (non-printable-ASCII or longer than MaxLength).
        /// </summary>
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "LoginIDTextBoxRegex", @"[^\x21-\x7E]|^.{{{0}}}." },
            { "PasswordRegex", @"[^\x21-\x7E]" },
            { "Label.Ok.Fist", @"戻る" },
            { "Label.Cancel", @"キャンセル" },
        };

        /// <summary>
        /// Keys are matched exactly, and a key not in the table throws KeyNotFoundException. In
        /// LoginIDTextBoxRegex the doubled braces survive string.Format as literal braces, so
        /// formatting it with MaxLength 20 gives [^\x21-\x7E]|^.{20}. and this matches any text of
        /// 21 or more characters.
        /// </summary>
        public static string get(string key)
        {
            return texts[key];
        }
    }

    /// <summary>
    /// ValteFen通信エラーの文言
    /// </summary>
    internal static class ValteFenResource
    {
        public const string CommunicationServiceUnavailable = @"サービスが停止中です。しばらくしてから再度実行してください。";
        public const string CommunicationErrorMessage = @"通信エラーが発生しました。";
        public const string UnknownErrorMessage = @"不明なエラーが発生しました。";
        /// <summary>
        /// These three labels end in a full-width colon, so the text after them needs no separator
        /// of its own.
        /// </summary>
        public const string AcquisitionTime = @"発生日時：";
        public const string BeingProcessed = @"処理：";
        public const string Contents = @"内容：";
    }

    /// <summary>
    /// アップロード画面の文言
    /// </summary>
    internal static class Resources_ja
    {
        public const string FStatus_Running = @"アップロード中です。";
        public const string FStatus_Completed = @"アップロードが完了しました。";
        public const string FStatus_Canceled = @"アップロードをキャンセルしました。";
        public const string FStatus_Failed = @"アップロードに失敗しました。";
        public const string FCaption_Close = @"閉じる";
        public const string FCaption_Abort = @"中止";
    }
}
