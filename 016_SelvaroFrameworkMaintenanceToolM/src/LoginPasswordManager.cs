namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ログインパスワードの確認と暗号化・復号。
    /// The password rule and the cipher are not in the source: no password passes the check, and
    /// with no cipher to apply nothing is turned into or out of stored text (both give "").
    /// </summary>
    public static class LoginPasswordManager
    {
        /// <summary>
        /// パスワードが正しいかどうか（規則がソースに無いため常に false）
        /// </summary>
        public static bool CheckPassword(string password)
        {
            return false;
        }

        public static string Encrypt(string password)
        {
            return "";
        }

        public static string Decrypt(string cryptData)
        {
            return "";
        }
    }
}
