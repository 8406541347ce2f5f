/*
 * Constants shared by the compressor monitor: the request ID prefix, placeholder texts, the CSV,
 * encoding and file-name formats, and the response and operation codes it compares with.
 * DEF_ENCODING is the UTF-8 code page number (65001), not an Encoding object, so readers must turn
 * it back with Encoding.GetEncoding.
 */
using System.Text;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 圧縮機モニタ（通常・冷凍機）が使う値。操作コード・応答コードのうち値がこの版に無いものは、
    /// どの応答とも一致しないよう自身の名前を持つ（README「Conventions」）。
    /// </summary>
    public partial class MainteToolNetLibrary
    {
        /// <summary>モニタ依頼IDの接頭辞</summary>
        public const string MON_REQ_ID_IDENFIER = "CM";
        /// <summary>値を取得できなかった項目の表示</summary>
        public const string NOT_PARAMETER_STR = "-";
        /// <summary>未実行（応答なし）</summary>
        public const string NOT_EXECUTE_STR = nameof(NOT_EXECUTE_STR);
        /// <summary>積算値の書式</summary>
        public const string NUM_FORMAT = "0";
        /// <summary>CSV の区切り</summary>
        public static readonly string CSV_DELIMITER = ConstValueManager.CSV_DELIMITER;
        /// <summary>出力ファイルの文字コード</summary>
        public static readonly int DEF_ENCODING = Encoding.UTF8.CodePage;
        /// <summary>出力ファイル名の日時書式</summary>
        public const string DATE_FILENAME_FORMAT = "yyyyMMddHHmmss";
        /// <summary>設定応答の5,6文字目: 受理（IcOperationStateRestore と同じ "FC"）</summary>
        public const string HANEICHI_COMMAND_SUCCEEDED = "FC";
        /// <summary>
        /// Only a two-character slice of the reply is compared with these codes. This value is
        /// longer than two characters, so such a slice can never equal it, while the "FC" success
        /// code can match.
        /// </summary>
        public const string HANEICHI_COMMAND_FAILED = nameof(HANEICHI_COMMAND_FAILED);
        /// <summary>
        /// Operation types for the single request and the group request. Each value is its own
        /// name, so the two stay distinct from each other.
        /// </summary>
        public const string OPETYPE_MON_REQ_SET_INFO_COMP = nameof(OPETYPE_MON_REQ_SET_INFO_COMP);
        public const string OPETYPE_MON_GROUP_REQ_SET_INFO_COMP = nameof(OPETYPE_MON_GROUP_REQ_SET_INFO_COMP);
        /// <summary>
        /// Total-time setting codes for COMP and COMP2, kept separate in the same way.
        /// </summary>
        public const string OPECODE_COMP_CODE_REQ_SET_TOTAL_TIME = nameof(OPECODE_COMP_CODE_REQ_SET_TOTAL_TIME);
        public const string OPECODE_COMP2_CODE_REQ_SET_TOTAL_TIME = nameof(OPECODE_COMP2_CODE_REQ_SET_TOTAL_TIME);
    }

    /// <summary>
    /// 汎用部位の積算値設定の操作コード。この版に値が無いため負の値（どの応答とも一致しない）。
    /// </summary>
    public enum eOpeCodesComp
    {
        /// <summary>
        /// The values are distinct, so the four members can still be told apart in a switch or a
        /// dictionary key.
        /// </summary>
        TIME_REQ_SET_GENERAL_1 = -1,
        TIME_REQ_SET_GENERAL_2 = -2,
        CONT_REQ_SET_GENERAL_1 = -3,
        CONT_REQ_SET_GENERAL_2 = -4,
    }
}
