/*
 * RSA helpers. RSAEncript turns a UTF-8 string into Base64 ciphertext using a public key given as
 * Base64 modulus and exponent; RSADecrypt reverses this with a key supplied as a CSP blob. Both
 * work in chunks, because PKCS#1 v1.5 padding on a 2048-bit key fits at most 245 plaintext bytes
 * per block and yields 256-byte blocks. The blocks are concatenated before the Base64 or UTF-8
 * step. Errors are logged with a maintenance code and rethrown.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using Obtato.UserRegistration.Suggestion.Log;


namespace Obtato.UserRegistration.Suggestion.Communicate.Util
{
    public static class EncryptionUtility
    {
        /// <summary>
        /// RSA暗号化
        /// </summary>
        static public string RSAEncript(string target, string key1, string key2)
        {
            try
            {
                var baseData = Encoding.UTF8.GetBytes(target);
                var reslutList = new ArrayList();

                RSAParameters rsaParam = new RSAParameters();
                byte[] base64DecodedBytes;
                byte[] keyBytes;
                base64DecodedBytes = System.Convert.FromBase64String(key1);
                // The first decoded byte is always dropped, so a 257-byte decoded value becomes a
                // 256-byte modulus.
                keyBytes = new byte[base64DecodedBytes.Length - 1];
                Array.Copy(base64DecodedBytes, 1, keyBytes, 0, keyBytes.Length);
                rsaParam.Modulus = keyBytes;
                rsaParam.Exponent = System.Convert.FromBase64String(key2);

                using (var rsa = new RSACryptoServiceProvider(2048))
                {
                    // The imported modulus and exponent replace the key the constructor generated.
                    rsa.ImportParameters(rsaParam);
                    //慣例的にPKCS#１で暗号化する
                    for (int i = 0; i < baseData.Length; i += 245)
                    {
                        // Example: 600 bytes split into 245, 245 and 110, giving three 256-byte
                        // blocks, 768 bytes in all. An empty target produces no blocks. Splitting
                        // by bytes may cut a multi-byte character in two, which is harmless
                        // because RSADecrypt joins all pieces before decoding.
                        var blob = new byte[Math.Min(245, baseData.Length - i)];
                        Array.Copy(baseData, i, blob, 0, blob.Length);
                        // false selects PKCS#1 v1.5 padding rather than OAEP, and the decryption
                        // side must match it.
                        reslutList.AddRange(rsa.Encrypt(blob, false));
                    }
                }

                return System.Convert.ToBase64String(reslutList.ToArray(typeof(byte)) as byte[]);
            }
            catch (Exception e)
            {
                Logger.Instance.Warn(new MaintenanceCode(61900, 2003), "暗号化処理エラー", e);
                // RegisterObtatoIDBiz.Execute catches this rethrow and reports it as an UnKnown
                // error.
                throw e;
            }

        }
        /// <summary>
        /// RSA復号化
        /// </summary>
        static public string RSADecrypt(string target, byte[] key)
        {
            try
            {
                var baseData = System.Convert.FromBase64String(target);
                var reslutList = new ArrayList();

                using (var rsa = new RSACryptoServiceProvider(2048))
                {
                    // The blob must include the private key for Decrypt to succeed.
                    rsa.ImportCspBlob(key);
                    //慣例的にPKCS#１で復号化する
                    for (int i = 0; i < baseData.Length; i += 256)
                    {
                        // 256-byte input blocks match the ciphertext size RSAEncript produces for
                        // a 2048-bit key.
                        var blob = new byte[Math.Min(256, baseData.Length - i)];
                        Array.Copy(baseData, i, blob, 0, blob.Length);
                        reslutList.AddRange(rsa.Decrypt(blob, false));
                    }
                }

                return Encoding.UTF8.GetString(reslutList.ToArray(typeof(byte)) as byte[]);
            }
            catch (Exception e)
            {
                Logger.Instance.Warn(new MaintenanceCode(61900, 2004), "複合化化処理エラー", e);
                throw e;
            }
        }
    }
}
