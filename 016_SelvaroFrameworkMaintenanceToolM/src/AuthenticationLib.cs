/*
 * Checks whether a password, read as a Base64 RSA signature over the bytes of an ID, verifies
 * against a public key built into every instance. A caller creates an instance with the ID, gets a
 * password from some other source, then asks CheckPassword for the result. The static helpers
 * create new IDs and read the ID file's XML into MntIdCrp.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// ユーザー認証ライブラリ
    /// </summary>
    /// <remarks>
    /// 認証フロー:
    /// １：このライブラリのインスタンスを初期化
    /// ２：任意の方法(P２PやMntID.xmlから)でパスワードを取得
    /// ３：取得したパスワードがセットされたときの認証結果を取得する
    /// </remarks>
    public class AuthenticationLib
    {
        public string MntID { get; private set; }
        private string publicKey;

        /// <summary>
        /// Mnet サーバーのMnetIDから認証用インスタンスを作成
        /// </summary>
        /// <param name="mntId">MnetサーバーのMnetID</param>
        public AuthenticationLib(string mntId)
        {
            // The XML holds only a modulus and an exponent, so this key can verify signatures but
            // cannot create them.
            publicKey = "<RSAKeyValue><Modulus>uM2U/7Q5PXHAVAesQratkj4RxbR54ZXDMa7OV3ebiYoy66Q9auuNbK/eho2St3JWgyvX6VKEiYUVkgpiImg8ai4CxQ/lYrODSumiuIgsLR7V4fzM2y9ujWA6mbS45JNyJFHj18brT+gwKprT2Adh6IypHVZFOWm+vktCMSNYuU5/Xq0otM094Y324cxYuFJN9CNLu1oKWPyqmO7q7hmsrAC8htf/Bz2iKHgFypVLJArawa6qETsexH8SLQKAM+U8HESuSCrep9Ts9CsGEWDGKb+LQ86QTMlcstkjOLR8SYzad8TqfkdpgXXYygWp0/t/yxXryVEfshG5D2lVGZ++sw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            MntID = mntId;
        }

        /// <summary>
        /// 指定したパスワードが認証に成功するかどうか
        /// </summary>
        public bool CheckPassword(string password)
        {
            // Any exception, such as a null ID, a non-Base64 password or a bad signature length,
            // is caught and reported as a failed check.
            try
            {
                // Each char keeps only its low 8 bits, so 'A' (0x41) becomes the byte 0x41, and a
                // 32-character ID gives 32 bytes.
                var source = MntID.ToCharArray().Select(c => (byte)c).ToArray(); // ２バイト文字のまま受け取ると別のハッシュ値になるので、ANSI文字列に直す
                var sign = System.Convert.FromBase64String(password);
                return Verify(source, sign, publicKey);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 認証に使用する新規IDを生成する
        /// </summary>
        public static string CreateNewID()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every character comes through
            // the byte cast in CheckPassword unchanged.
            return System.Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// MntID.xmlから情報を取得する
        /// </summary>
        public static MntIdCrp ReadMntId(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AuthenticationLib.MntIdCrp));
            // A stream that is not valid XML for this type makes Deserialize throw rather than
            // return null.
            return serializer.Deserialize(stream) as AuthenticationLib.MntIdCrp;
        }

        #region private methods
        private bool Verify(byte[] source, byte[] sign, string publicKey)
        {
            // The SHA1 object identifier passed to VerifyHash must match the hash that was signed,
            // or a genuine signature returns false.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);

            // まず署名対象のバイナリのハッシュ値を計算
            byte[] hashed = new SHA1Managed().ComputeHash(source);

            // ハッシュ値と、署名対象のハッシュ値に暗号化を施した署名を比較することで、
            // 改ざんされていないことを確認します。
            return rsa.VerifyHash(hashed, CryptoConfig.MapNameToOID("SHA1"), sign);
        }
        #endregion

        /// <summary>
        /// MntID.xml クラス
        /// </summary>
        [XmlRoot]
        public class MntIdCrp
        {
            [XmlElement(Order = 1)]
            public string Name { get; set; }
            [XmlElement(Order = 2)]
            public string Company { get; set; }
            [XmlElement(Order = 3)]
            public string ID { get; set; }
            [XmlElement(Order = 4)]
            public string Password { get; set; }
        }
    }
}
