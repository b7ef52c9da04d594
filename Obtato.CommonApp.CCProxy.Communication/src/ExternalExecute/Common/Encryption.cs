/*
 * Encrypts a string with an RSA public key given as two Base64 parts, and fetches that key from a
 * web service. GetPublicKey sends a GET request to the address ServiceURL reads from the registry
 * and maps the JSON reply onto GetPublicKeyResponseDto. RSAEncript takes a modulus string and an
 * exponent string, splits the UTF-8 bytes of its input into blocks small enough for PKCS#1 v1.5,
 * encrypts each block, and returns the joined ciphertext as one Base64 string.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// The registry member read in ServiceURL comes from WebHttpComBase.
    /// </summary>
    public class Encryption : WebHttpComBase
    {
        /// <summary>
        /// RSA暗号化処理
        /// </summary>
        /// <param name="target">暗号（文字列）　※節毎の圧縮文字列の暗号化</param>
        /// <param name="key1">主キー　※Base64エンコード</param>
        /// <param name="key2">副キー　※Base64エンコード</param>
        /// <returns>暗号化された文字列</returns>
        public string RSAEncript(string target, string key1, string key2)
        {
            // Any exception in this block ends in an empty string instead of an exception, such as
            // invalid Base64 in a key or a key that ImportParameters rejects. Callers must treat
            // an empty result as failure.
            try
            {                
                // 暗号文字列をバイト配列に変換
                Byte[] bufferTarget = Encoding.UTF8.GetBytes(target);

                // 受け取り用のバイト配列
                ArrayList ListTargetEnc = new ArrayList();

                // 書くバイト配列の大きさは 245バイト（PKCS#1）
                int bytesProc = 245;

                // RSAパラメータのストア
                RSAParameters RParam;
                RParam = new RSAParameters();

                // RSAパラメータを初期化して暗号作成準備
                byte[] bufferModulus = Convert.FromBase64String(key1);
                // The first decoded byte of key1 is dropped, so key1 must carry one extra byte
                // ahead of the modulus. A key1 that decodes to zero bytes makes the array length
                // negative, which falls into the catch.
                byte[] byteModulus = new byte[bufferModulus.Length - 1];
                Array.Copy(bufferModulus, 1, byteModulus, 0, byteModulus.Length);
                RParam.Modulus = byteModulus;
                RParam.Exponent = Convert.FromBase64String(key2);

                // The 2048 passed here is replaced by the imported key, but the 245-byte block
                // size assumes a 256-byte modulus.
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))//ちゃんと鍵長に合わせる
                {
                    rsa.ImportParameters(RParam);

                    // 245 is the PKCS#1 v1.5 limit for a 2048-bit key: 256 modulus bytes minus 11
                    // padding bytes. For example, 500 input bytes become blocks of 245, 245 and
                    // 10, and each gives 256 ciphertext bytes, so 768 bytes go to Base64. An empty
                    // target skips the loop and returns the Base64 of an empty array, which is an
                    // empty string.
                    for (int i = 0; i < bufferTarget.Length; i = bytesProc + i) {

                        byte[] tmpBuf = new byte[Math.Min(bytesProc, bufferTarget.Length - i)];
                        Array.Copy(bufferTarget, i, tmpBuf, 0, tmpBuf.Length);

                        // Passing false selects PKCS#1 v1.5 padding instead of OAEP. The padding
                        // is random, so the same input gives different output on each call.
                        ListTargetEnc.AddRange(rsa.Encrypt(tmpBuf, false));
                    }
                }

                // The ArrayList holds boxed bytes; ToArray(typeof(byte)) unboxes them into a
                // byte[] for Base64 encoding.
                return Convert.ToBase64String(ListTargetEnc.ToArray(typeof(byte)) as byte[]);
            }
            catch (Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// 暗号化公開鍵取得
        /// </summary>
        public GetPublicKeyResponseDto GetPublicKey()
        {
            try
            {
                GetPublicKeyResponseDto result = new GetPublicKeyResponseDto();

                using (CallJBossOnWorkerDomain aPI = new CallJBossOnWorkerDomain())
                {
                    // Sends a GET with the form content type and an empty body, then deserializes
                    // the JSON reply. The using block disposes the API object even when Execute
                    // throws.
                    result = JsonUtility.ToClassData<GetPublicKeyResponseDto>(aPI.Execute(ServiceURL , Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, string.Empty));
                }

                return result;
            }
            catch (CDWebException)
            {
                // CDWebException and every other exception are rethrown unchanged, so callers see
                // the original stack trace.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override string ServiceURL
        {
            get
            {
                // Looks the address up in the machine registry through the inherited registry
                // helper, passing the three resource names as arguments.
                return this.registry.GetFromHKLM<string>(
                    Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_GetMyportalWebPublicKeyURL,
                    Resources.Registry_ServiceURLRoot_MyportalWeb);
            }
        }

        #region APIレスポンス
        /// <summary>
        /// 公開鍵取得レスポンス
        /// </summary>
        [DataContract]
        public class GetPublicKeyResponseDto
        {
            /// <summary>
            /// 公開鍵Modulus
            /// </summary>
            [DataMember(Name = "modules", Order = 3, EmitDefaultValue = false)]
            public string Modules { get; set; }

            /// <summary>
            /// 公開鍵Exponent
            /// </summary>
            [DataMember(Name = "exponent", Order = 4, EmitDefaultValue = false)]
            public string Exponent { get; set; }
        }
        #endregion
    }
}
