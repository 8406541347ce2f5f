using System;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.Tools
{
    /// <summary>
    /// 解析ツール許可パスワードの判定と作成。
    /// パスワードの規則は手元に無いため、どのパスワードも許可せず、パスワードも作らない。
    /// </summary>
    public static class PasswordManager
    {
        /// <summary>
        /// 作成したパスワード（通常用・BRINOBEX用）
        /// </summary>
        public class PasswordInfo
        {
            public string Password { get; set; }
            public string BrinobexPassword { get; set; }
        }

        /// <summary>
        /// 解析ツール許可パスワードか判定する（規則が無いため常に不許可、区分は変えない）
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="category">許可された区分</param>
        /// <returns>false：不許可</returns>
        public static bool IsAvailableAnalysisToolPassword(string password, ref int category)
        {
            return false;
        }

        /// <summary>
        /// IDに合わせた解析ツール許可パスワードか判定する（規則が無いため常に不許可、区分は変えない）
        /// </summary>
        /// <param name="id">このPCのID</param>
        /// <param name="password">パスワード</param>
        /// <param name="category">許可された区分</param>
        /// <returns>false：不許可</returns>
        public static bool IsAvailableAnalysisToolPasswordFromID(string id, string password, ref int category)
        {
            return false;
        }

        /// <summary>
        /// IDに合わせたパスワードを作る（規則が無いため作らない）
        /// </summary>
        /// <param name="id">このPCのID</param>
        public static PasswordInfo GetMakePassword(string id)
        {
            throw new NotSupportedException("The analysis-tool password rule is not available; no password is made.");
        }
    }
}
