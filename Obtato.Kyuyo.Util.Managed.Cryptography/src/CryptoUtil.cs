/*
 * Encrypts and decrypts whole byte arrays with AES, and produces a 16-byte key either at random or
 * as the MD5 digest of an ASCII password. Encrypt and Decrypt must receive the same key and IV.
 * Both use AesManaged's default CBC mode and PKCS7 padding. Neither method throws. On failure each
 * logs at debug level, returns false and sets a one-byte placeholder, so callers must check the
 * bool before using the array.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Util.Managed.Cryptography
{
    /// <summary>
    /// CryptoUtil の概要の説明です
    /// </summary>
    [Guid("316E22CA-2CCE-4ebe-88D3-0D4D4617A4F6")]
    public class CryptoUtil : ICryptoUtil
    {
        /// <summary>
        /// 復号用の内部バッファサイズ
        /// </summary>
        private const int INTERNAL_BUF_SIZE = 65535;

        /// <summary>
        /// 暗号・復号用の鍵を生成する
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        public void GenerateKey(out byte[] key, byte[] iv)
        {
            using (AesManaged aes = new AesManaged())
            {
                // The IV plays no part in the generated key, but setting it throws unless it is 16
                // bytes long, and nothing here catches that.
                aes.IV = iv;
                // Setting the size before GenerateKey yields a 16-byte key, the same length as the
                // digest from GenerateKeyFromMD5, so either key fits Encrypt and Decrypt.
                aes.KeySize = 128;
                aes.GenerateKey();
                key = aes.Key;
            }
        }

        /// <summary>
        /// パスワードから暗号・復号用の鍵を生成する
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public byte[] GenerateKeyFromMD5(string password)
        {
            // MD5 always yields 16 bytes, so a 3-character and a 300-character password both give
            // a valid AES-128 key.
            byte[] pwdByteList = Encoding.ASCII.GetBytes(password);

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(pwdByteList);
        }

        /// <summary>
        /// データを、キーと IV を使用して、暗号化する
        /// </summary>
        /// <param name="cipherData"></param>
        /// <param name="plainData"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public bool Encrypt(out byte[] cipherData, byte[] plainData, byte[] key, byte[] iv)
        {
            // AesManaged クラスを使って暗号化
            using (AesManaged aes = new AesManaged())
            {
                try
                {
                    // A key or IV of the wrong size throws here and ends in the catch.
                    ICryptoTransform encryptor = aes.CreateEncryptor(key, iv);
                    using (MemoryStream outMS = new MemoryStream())
                    {
                        // 出力ストリームと関連させる
                        using (CryptoStream cs =
                            new CryptoStream(outMS, encryptor, CryptoStreamMode.Write))
                        {
                            // 平文を書き込むための .NET のストリームに CryptoStream を関連させる
                            using (BinaryWriter sw = new BinaryWriter(cs))
                            {
                                // CryptoStream に、暗号化するデータを書き込む
                                sw.Write(plainData);
                            }
                        }

                        // 暗号化されたデータを取得
                        cipherData = outMS.ToArray();
                        // Disposing the CryptoStream writes the final padded block before ToArray
                        // reads the MemoryStream, which ToArray allows even after disposal. PKCS7
                        // rounds up to the next multiple of 16, e.g. 20 plain bytes give 32 and 16
                        // give 32.
                        return true;
                    }
                }
                catch(Exception)
                {
                    Logger.Instance.Debug("暗号化処理でエラー発生");
                    // A one-byte array rather than null, so the out argument is always assigned.
                    cipherData = new byte[1];
                    return false;
                }
                finally
                {
                    // Runs on both success and failure, clearing the key material held by the AES
                    // object.
                    aes.Clear();
                }
            }
        }

        /// <summary>
        /// データを、キーと IV を使用して、復号する
        /// </summary>
        /// <param name="plainData"></param>
        /// <param name="cipherData"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public bool Decrypt(out byte[] plainData, byte[] cipherData, byte[] key, byte[] iv)
        {
            using (AesManaged aes = new AesManaged())
            {
                try
                {
                    ICryptoTransform decryptor = aes.CreateDecryptor(key, iv);

                    using (MemoryStream ms = new MemoryStream(cipherData))
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        // Reads plaintext in chunks of up to 65535 bytes until Read returns 0. A
                        // padding mismatch from a wrong key or damaged data throws during a read
                        // and ends in the catch.
                        byte[] decryptedData = new byte[INTERNAL_BUF_SIZE];

                        using (MemoryStream plainMs = new MemoryStream())
                        {
                            while (true)
                            {
                                int size = cs.Read(decryptedData, 0, decryptedData.Length);
                                if (size <= 0) break;
                                plainMs.Write(decryptedData, 0, size);
                            }

                            plainData = plainMs.ToArray();
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    Logger.Instance.Debug("復号処理でエラー発生");
                    plainData = new byte[1];
                    return false;
                }
                finally
                {
                    aes.Clear();
                }
            }
        }
    }
}
