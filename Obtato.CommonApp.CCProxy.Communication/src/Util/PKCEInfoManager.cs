/*
 * Creates a PKCE pair: a random code verifier and the code challenge derived from it. GetInstance
 * builds a new object on every call, fills CodeVerifier first and then computes CodeChallenge from
 * it, and the private setters keep both values fixed afterwards.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// PKCE用情報管理クラス
    /// </summary>
    public class PKCEInfoManager
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private PKCEInfoManager() { }

        /// <summary>
        /// Code Verifier
        /// </summary>
        public String CodeVerifier { get; private set; }

        /// <summary>
        /// Code Challenge
        /// </summary>
        public String CodeChallenge { get; private set; }

        /// <summary>
        /// 現在のPKCE認可リクエスト情報を所持しているインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public static PKCEInfoManager GetInstance()
        {
            PKCEInfoManager pkceInfoManager = new PKCEInfoManager() { CodeVerifier = RandamValueGenerater.GenerateCodeVerifier(43) };
            // This must come after the verifier is set, because the challenge is computed from
            // that verifier.
            pkceInfoManager.CodeChallenge = pkceInfoManager.GenerateCodeChallenge(pkceInfoManager.CodeVerifier);
            return pkceInfoManager;
        }

        /// <summary>
        /// Code Challenge生成
        /// </summary>
        /// <param name="codeVerifier">Code Verifier</param>
        /// <returns>Code Challenge</returns>
        private String GenerateCodeChallenge(String codeVerifier)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                // SHA-256 gives 32 bytes, which Base64 turns into 44 characters ending in one "=";
                // swapping "+" and "/" for URL-safe characters and stripping "=" leaves 43.
                return System.Convert.ToBase64String(sha256.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)))
                    .Replace("+", "-")
                    .Replace("/", "_")
                    .Replace("=", "")
                    .Replace("+", "")
                    .Replace("$", "");
            }
        }
    }
}
