/*
 * Extension that turns a hexadecimal string into bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common
{
    /// <summary>
    /// 文字列拡張クラス
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Base16文字列 ⇒ バイト配列
        /// </summary>
        /// <param name="val">変換元文字列</param>
        public static byte[] To16Bytes(this string val)
        {
            // For example, "0aFf" gives {0x0A, 0xFF}. An odd final character is ignored, and
            // non-hex pairs throw FormatException.
            var bytes = new List<byte>();

            //変換元の文字列の半分だけ繰り返す
            for (int i = 0; i < val.Length / 2; i++)
            {
                //1バイト文字列を値に変換
                bytes.Add(Convert.ToByte(val.Substring(i * 2, 2), 16));
            }

            return bytes.ToArray();
        }
    }
}
