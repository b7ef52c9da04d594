using System;
using System.Security.Cryptography;
using System.Text;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 利用者の資格情報(パスワード・トークン・認可コード)をログオンユーザーに結び付けて暗号化します。
    /// 同じユーザーの別プロセスは復号できます。
    /// </summary>
    public class CriptPassword
    {
        private static readonly CriptPassword instance = new CriptPassword();

        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("Obtato.CommonApp.CCProxy.Communication");

        public static CriptPassword Instance
        {
            get { return instance; }
        }

        private CriptPassword()
        {
        }

        /// <summary>
        /// 平文を暗号化し、Base64文字列で返します。
        /// </summary>
        public string EncryptCCPassword(string plainText)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText ?? string.Empty), Entropy, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// <see cref="EncryptCCPassword"/> の結果を平文に戻します。
        /// </summary>
        public string DecryptCCPassword(string cipherText)
        {
            var data = ProtectedData.Unprotect(Convert.FromBase64String(cipherText), Entropy, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
