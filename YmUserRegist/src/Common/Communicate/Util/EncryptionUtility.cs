/*
 * Encrypts and decrypts text with RSA in blocks sized for a 2048-bit key and PKCS#1 v1.5 padding.
 * RSAEncript builds a public key from two base64 strings, encrypts the UTF-8 bytes 245 at a time
 * and returns the joined 256-byte cipher blocks as base64. RSADecrypt splits such base64 into
 * 256-byte blocks, decrypts each with a key imported from a CSP blob and decodes the joined bytes
 * as UTF-8. Both log a warning and rethrow on failure.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common.Communicate.Util
{
    public static class EncryptionUtility
    {
        public static string RSAEncript(string target, string key1, string key2)
        {
            try
            {
                byte[] targetByte = Encoding.UTF8.GetBytes(target);
                ArrayList list = new ArrayList();
                RSAParameters RSAParam = new RSAParameters();
                byte[] key1Byte = Convert.FromBase64String(key1);
                // The first decoded byte of key1 is dropped, and the modulus is the remaining
                // bytes.
                byte[] modulus = new byte[key1Byte.Length - 1];
                Array.Copy(key1Byte, 1, modulus, 0, modulus.Length);
                RSAParam.Modulus = modulus;
                RSAParam.Exponent = Convert.FromBase64String(key2);
                // RSAオブジェクト作成 ここを変えると強度変更可能 
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048 /*強度変更*/ ))
                {
                    rsa.ImportParameters(RSAParam);
                    // 245 is the PKCS#1 v1.5 payload limit for a 256-byte modulus (256 − 11).
                    // Example: 600 bytes become blocks of 245, 245 and 110, giving 768 bytes of
                    // cipher text.
                    for (int i = 0; i < targetByte.Length; i += 245 /*変更したら直す必要あり 245を変えたら  */ )
                    {
                        byte[] data = new byte[Math.Min(245, targetByte.Length - i)];
                        Array.Copy(targetByte, i, data, 0, data.Length);
                        list.AddRange(rsa.Encrypt(data, false));
                    }
                }
                string retStr = Convert.ToBase64String(list.ToArray(typeof(byte)) as byte[]);
                //Convert.ToBase64Stringで文字列を出力 
                return retStr;
            }
            catch (Exception e)
            {
                Logger.Instance.Warn(new MaintenanceCode(61900, 2003), "暗号化処理エラー", e);
                throw e;
            }
        }

        public static string RSADecrypt(string target, byte[] key)
        {
            try
            {
                byte[] targetByte = Convert.FromBase64String(target);
                ArrayList list = new ArrayList();

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048 /*強度変更*/ ))
                {
                    rsa.ImportCspBlob(key);
                    // Blocks are joined before UTF-8 decoding, so a character split across a
                    // 245-byte plaintext boundary still decodes correctly.
                    for (int i = 0; i < targetByte.Length; i += 256 /*変更したら直す必要あり*/ )
                    {
                        byte[] data = new byte[Math.Min(256, targetByte.Length - i)];
                        Array.Copy(targetByte, i, data, 0, data.Length);
                        list.AddRange(rsa.Decrypt(data, false));
                    }
                }
                return Encoding.UTF8.GetString(list.ToArray(typeof(byte)) as byte[]);
            }
            catch (Exception e)
            {
                Logger.Instance.Warn(new MaintenanceCode(61900, 2004), "複合化化処理エラー", e);
                throw e;
            }
        }
    }
}
