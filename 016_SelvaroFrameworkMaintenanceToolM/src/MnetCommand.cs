/*
 * Splits an M-NET command string into a two-character HD part, a two-character CM part and a list
 * of two-character operands, and can rebuild the string from those parts. The nested Operand class
 * keeps an empty slot at index 0, so callers address operands from 1. It can read a single
 * operand, or a run of operands, as a hexadecimal number or as bits. The string constructor parses
 * received text, while the (hd, cm, opCount) constructor builds a blank frame whose operands are
 * all empty. CheckResponse compares a parsed reply against an expected header, and
 * CreateResponseFromRequest turns a request into its reply header by adding 0x80 to HD+CM.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// M-NETコマンド文字列をHD、CM、オペランドに分解して保持するクラスです。
    /// </summary>
    public class MnetCommand
    {
        #region メンバ変数
        /// <summary>
        /// _HD and _CM each hold at most two characters cut from the start of the command text, and
        /// both stay null when the string constructor receives null.
        /// </summary>
        private string _HD;
        private string _CM;
        /// <summary>
        /// Both constructors put an empty string in slot 0 of this list, so operand numbers and
        /// list indexes match and start at 1.
        /// </summary>
        private MnetCommand.Operand _Operand;
        #endregion

        /// <summary>VBのVal関数で16進として読ませる接頭辞</summary>
        public const string TO_HEX_ADDVALUE = "&H";
        /// <summary>VBのVal関数で16進として読ませる接頭辞</summary>
        public const string table1 = TO_HEX_ADDVALUE;

        /// <summary>
        /// 応答OPの値(コードはツリーにないため空の文字列)
        /// </summary>
        public static class Response
        {
            public static readonly string OK = string.Empty;
            public static readonly string MultiAddress = string.Empty;
        }

        /// <summary>接点信号の種別コード(コードはツリーにないため空の文字列)</summary>
        public static readonly string apulse = string.Empty;
        public static readonly string cpulse = string.Empty;
        public static readonly string noConnect = string.Empty;

        #region プロパティ
        /// <summary>
        /// HD部を取得します。
        /// </summary>
        public string HD { get => this._HD; }
        /// <summary>
        /// CM部を取得します。
        /// </summary>
        public string CM { get => this._CM; }
        /// <summary>
        /// オペランドを取得します。
        /// </summary>
        public MnetCommand.Operand OP { get => this._Operand; }
        /// <summary>
        /// コマンド文字列(ToStringと同じ組み立て)を取得します。
        /// </summary>
        public string OPString { get => this.ToString(); }
        #endregion

        #region メソッド
        /// <summary>
        /// コマンド文字列に組み立てて取得します。
        /// </summary>
        /// <returns>コマンド文字列</returns>
        public new string ToString()
        {
            // Rebuilds the command as HD+CM followed by each operand from number 1 upward. Each
            // operand is left-padded with '0' to two characters and then cut to two, so "5"
            // becomes "05" and "ABC" becomes "AB". HD and CM are padded but never cut. Because the
            // method is declared with new, it runs only through a MnetCommand-typed reference, and
            // a call through object uses the inherited ToString.
            StringBuilder operands = new StringBuilder();
            // Starts at 1 to skip the empty slot 0; an empty operand is padded to "00".
            for (int i = 1; i < this._Operand.Count; i++)
            {
                string op = this._Operand[i];
                operands.Append(op.PadLeft(2, '0').Substring(0, 2));
            }
            return this._HD.PadLeft(2, '0') + this._CM.PadLeft(2, '0') + operands.ToString();
        }

        /// <summary>
        /// コマンド文字列に組み立てて取得します。
        /// </summary>
        /// <param name="toUpper">大文字にするか</param>
        /// <returns>コマンド文字列</returns>
        public string ToCommand(bool toUpper)
        {
            string cmd = this.ToString();
            return toUpper ? cmd.ToUpper() : cmd;
        }

        /// <summary>
        /// 期待する応答(HD+CM)かを調べます。
        /// </summary>
        /// <param name="rcvHeader">期待する応答のHD+CM</param>
        /// <param name="ignoreCase">大文字小文字を区別しないか</param>
        /// <param name="onlyHeader">HD+CMだけを比べるか(falseならコマンド全体がrcvHeaderで始まるかを見ます)</param>
        /// <returns>応答がなければNG_NoAnswer、別の応答ならNG_NoAnswer、期待する応答ならOK</returns>
        public MnetCommandAnalyzerResult CheckResponse(string rcvHeader, bool ignoreCase = true, bool onlyHeader = true)
        {
            // A command built from null or from an empty string has no HD and is reported as no
            // answer.
            if (string.IsNullOrEmpty(this._HD))
            {
                return MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // With onlyHeader false, the whole rebuilt (padded) string must begin with rcvHeader,
            // so the expected value may also cover leading operands.
            if (!onlyHeader)
            {
                return this.ToString().StartsWith(rcvHeader, comparison) ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_NoAnswer;
            }
            // Exact match on the raw HD and CM text with operands ignored; an expected value
            // longer than four characters can never match.
            return string.Equals(this._HD + this._CM, rcvHeader, comparison) ? MnetCommandAnalyzerResult.OK : MnetCommandAnalyzerResult.NG_NoAnswer;
        }

        /// <summary>
        /// 要求コマンドから応答コマンドを作ります(HD+CMに0x80を足し、残りはそのまま)。
        /// </summary>
        /// <param name="reqCommand">要求コマンド文字列(4文字以上)</param>
        /// <param name="reqMnetCommand">要求コマンドを分解したもの</param>
        /// <returns>応答コマンド文字列</returns>
        public static string CreateResponseFromRequest(string reqCommand, out MnetCommand reqMnetCommand)
        {
            // The request is parsed first so the caller also gets its split form through the out
            // parameter.
            reqMnetCommand = new MnetCommand(reqCommand);
            // Example: "0130AB" gives HD "01" and CM "30", and 0x0130 + 0x80 = 0x01B0, so the
            // reply is "01B0AB". int.Parse throws FormatException when HD+CM is not hexadecimal. A
            // sum above 0xFFFF prints five digits, so "FFC0" becomes "10040".
            int mnetCmdHeaderNum = int.Parse(reqMnetCommand.HD + reqMnetCommand.CM, NumberStyles.AllowHexSpecifier) + 0x80;
            // X4 prints uppercase, while the tail after the first four characters is copied
            // unchanged; a request shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            return mnetCmdHeaderNum.ToString("X4") + reqCommand.Substring(4, reqCommand.Length - 4);
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="cmd">コマンド文字列</param>
        public MnetCommand(string cmd)
        {
            // A null string leaves HD, CM and the operand list all null.
            if (cmd != null)
            {
                // Strings.Mid counts from 1 and returns fewer characters, or an empty string, when
                // the text is too short, so a one-character command gives a one-character HD and
                // an empty CM.
                this._HD = Strings.Mid(cmd, 1, 2);
                this._CM = Strings.Mid(cmd, 3, 2);
                List<string> operandList = new List<string>();
                // Placeholder for operand number 0.
                operandList.Add("");
                // Integer division drops an odd trailing character. "0130AB12" (8 characters)
                // gives 2 operands, "0130AB1" (7) gives 1, and text under 6 characters gives 0 or
                // a negative count that skips the loop.
                int operandCount = cmd.Length / 2 - 2;
                for (int i = 1; i <= operandCount; i++)
                {
                    // Operand i starts at 1-based position 2i+3, so operand 1 starts at 5 and
                    // operand 2 at 7.
                    operandList.Add(Strings.Mid(cmd, (2 + i) * 2 - 1, 2));
                }
                this._Operand = new MnetCommand.Operand(operandList);
            }
        }

        /// <summary>
        /// HD、CMと空のオペランドからコマンドを作ります。
        /// </summary>
        /// <param name="hd">HD部</param>
        /// <param name="cm">CM部</param>
        /// <param name="opCount">オペランドの数</param>
        public MnetCommand(string hd, string cm, int opCount)
        {
            // HD and CM are stored as given, with no padding or check; ToString pads them when the
            // command is rebuilt.
            this._HD = hd;
            this._CM = cm;
            List<string> operandList = new List<string>();
            operandList.Add("");
            // Adds opCount empty operands after slot 0, each rendered as "00" by ToString; a zero
            // or negative opCount leaves only slot 0.
            for (int i = 1; i <= opCount; i++)
            {
                operandList.Add("");
            }
            this._Operand = new MnetCommand.Operand(operandList);
        }
        #endregion

        /// <summary>
        /// 送信するコマンド文字列(HD+CM)を取得します。
        /// </summary>
        public string SendCommand { get => this._HD + this._CM; }

        /// <summary>
        /// オペランドを1始まりの番号で参照するクラスです。
        /// </summary>
        public class Operand
        {
            /// <summary>
            /// 先頭の空要素を含む要素数を取得します。
            /// </summary>
            public int Count { get => this._Data.Count; }

            /// <summary>
            /// オペランドの数(先頭の空要素を除く)を取得します。
            /// </summary>
            public int OpCount { get => this._Data.Count - 1; }

            /// <summary>
            /// オペランドを16進数として読みます。読めなければnullを返します。
            /// </summary>
            /// <param name="opNo">オペランド番号</param>
            public int? AsHex(int opNo)
            {
                // A single operand is read as the one-element range from opNo to opNo.
                return this.AsHex(opNo, opNo);
            }

            /// <summary>
            /// 連続するオペランド(先頭が上位)を一つの16進数として読みます。読めなければnullを返します。
            /// </summary>
            /// <param name="firstOpNo">先頭のオペランド番号</param>
            /// <param name="lastOpNo">末尾のオペランド番号</param>
            public int? AsHex(int firstOpNo, int lastOpNo)
            {
                // Operands are joined in order, so the first is the high-order byte: operand 3
                // "01" and operand 4 "2C" read as 0x012C = 300. Numbers outside the list add
                // nothing through the indexer, and a reversed range adds nothing at all.
                StringBuilder hex = new StringBuilder();
                for (int opNo = firstOpNo; opNo <= lastOpNo; opNo++)
                {
                    hex.Append(this[opNo]);
                }
                int value;
                // Returns null for empty text or text that is not hexadecimal. Up to eight hex
                // digits fit; eight digits with the top bit set, such as "FFFFFFFF", come back
                // negative (-1), and nine or more digits fail the parse and give null.
                if (hex.Length == 0 || !int.TryParse(hex.ToString(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                return value;
            }

            /// <summary>
            /// オペランドの指定ビット(0が最下位)を取得します。読めないオペランドは0とみなします。
            /// </summary>
            /// <param name="opNo">オペランド番号</param>
            /// <param name="bitNo">ビット番号</param>
            /// <returns>0または1</returns>
            public int GetBit(int opNo, int bitNo)
            {
                // Example: operand "A5" is 0xA5 = 10100101b, so bit 2 gives (0xA5 >> 2) & 1 = 1.
                // C# masks an int shift count to its low five bits, so bitNo 32 reads bit 0.
                return ((this.AsHex(opNo) ?? 0) >> bitNo) & 1;
            }

            /// <summary>
            /// 指定したオペランド番号の値を取得します。範囲外の場合は空文字を返します。
            /// </summary>
            /// <param name="opNo">オペランド番号</param>
            public string this[int opNo]
            {
                get
                {
                    // Slot 0, negative numbers and numbers past the end all read as an empty
                    // string, so callers can read optional operands without range checks.
                    if (opNo <= 0 || opNo >= this._Data.Count)
                    {
                        return "";
                    }
                    return this._Data[opNo];
                }
            }

            /// <summary>
            /// Replaced by the list passed to the constructor, which is kept by reference and not
            /// copied.
            /// </summary>
            private List<string> _Data = new List<string>();

            /// <summary>
            /// コンストラクタです。
            /// </summary>
            /// <param name="data">オペランドのリスト</param>
            public Operand(List<string> data)
            {
                this._Data = data;
            }
        }
    }
}
