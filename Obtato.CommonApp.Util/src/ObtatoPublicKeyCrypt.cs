/*
 * Generates random passwords in two styles and RSA-encrypts strings with an embedded public key.
 * GenerateObtatoPassword picks how many character kinds are required from the length. It then
 * keeps drawing Membership.GeneratePassword output until VerifyPasswordStrength finds that many
 * kinds among capitals, small letters, digits and the listed symbols.
 * GenerateObtatoAlphanumericPassword maps cryptographic random bytes onto digits and letters
 * instead. Encrypt loads the key on each call and returns Base64 ciphertext. The only shared state
 * is the constants.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Linq;
using System.Web.Security;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Util
{
    [Guid("CCC62F2C-576D-4F78-BF8A-AC21E97EE227")]
    public class ObtatoPublicKeyCrypt: IObtatoPublicKeyCrypt
    {
        /// <summary>
        /// Holds only the modulus and exponent, so this class can encrypt but cannot decrypt.
        /// </summary>
        private static readonly string publicKey = "<RSAKeyValue>" +
            "<Modulus>poDZP35c0/zNpa6APDZ6mIFxoNshqri5YBsR3Ln0j+abd2qvhKz9YmlLorEwpdvgY5PLYAZQiJ0XHJ6s3YqNpaxrbnfASagkEl2dN4uJ/+7TxfY31iwFrAXvmW4IbVorwBgHklmv1vr1lsRdVelgtYWlNlFftRQAOLV24EId8lM=</Modulus>" +
            "<Exponent>AQAB</Exponent>" +
            "</RSAKeyValue>";
        /// <summary>
        /// These sets are used only by VerifyPasswordStrength to classify characters.
        /// </summary>
        private const string _capitalLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string _smallLetters = "abcdefghijklmnopqrstuvwxyz";
        private const string _digitLetters = "0123456789";
        private const string _symbolLetters = "!@#$%^&*()_-+=[{]};:<>|./?";
        /// <summary>
        /// 初期、弥生パスワードを作成する
        /// </summary>
        /// <param name="length" 作成するパスワードの長さ></param>
        public string GenerateObtatoPassword(int length = 8)
        {
            if (length <= 0)
            {
                return string.Empty;
            }

            if (length == 1)
            {
                // Zero kinds are requested, so the first generated character is accepted.
                return GenerateObtatoPasswordInternal(1, 0);
            }

            if (length == 2)
            {
                // Two characters can hold at most two kinds, so asking for three here would never
                // succeed.
                return GenerateObtatoPasswordInternal(2, 2);
            }

            // For example, length 8 needs at least three of the four kinds.
            return GenerateObtatoPasswordInternal(length, 3);
        }

        /// <summary>
        /// 英数字パスワードを作成する。(顧問先用)
        /// </summary>
        /// <param name="length" 作成するパスワードの長さ></param>
        public string GenerateObtatoAlphanumericPassword(int length = 8)
        {
            if (length <= 0)
            {
                return string.Empty;
            }

            byte[] bytes = new byte[length];
            char[] chars = new char[length];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }

            for (int i = 0; i < length; i++)
            {
                // A byte from 0 to 255 becomes 0 to 60. Values 0-9 become digits, 10-35 become
                // 'A'-'Z', and 36-60 become 'a'-'y'. For example, byte 200 gives 17, which becomes
                // 'H'.
                int value = bytes[i] % 61;
                if (value < 10)
                    chars[i] = (char)('0' + value);
                else if (value < 36)
                    chars[i] = (char)('A' + value - 10);
                else
                    chars[i] = (char)('a' + value - 36);
            }

            return new string(chars);
        }

        /// <summary>
        /// Obtato Password Crypt
        /// Generate the encrypted string by strPassword param.
        /// and than return the generated encrypted string.
        /// </summary>
        public string Encrypt(string strPassword)
        {
            using (var rsaProvider = new RSACryptoServiceProvider())
            { 
                // Each call creates and disposes its own provider, then loads the public key into
                // it.
                rsaProvider.FromXmlString(publicKey);
                var encryptedkeybyte = System.Text.Encoding.UTF8.GetBytes(strPassword);
                // Passing true selects OAEP padding. Input too long for the key size makes Encrypt
                // throw, and null strPassword throws in GetBytes.
                return Convert.ToBase64String(rsaProvider.Encrypt(encryptedkeybyte, true));
            }
        }

        /// <summary>
        /// The loop has no attempt limit and ends only when a random result meets the requirement.
        /// </summary>
        private string GenerateObtatoPasswordInternal(int length, int letterKindCountRequested)
        {
            string result;
            // 出力のランダム文字が上記の条件を満たすまで出力を続ける
            do
            {
                result = GenerateRandomPassword(length);
            } while (!VerifyPasswordStrength(result, letterKindCountRequested));

            return result;
        }

        private string GenerateRandomPassword(int length)
        {
            string retStr = string.Empty;
            int remainLen = length;
            // 制限の128文字よりを大きい場合は繰り返して出力
            while (remainLen > 128)
            {
                // GeneratePassword rejects lengths above 128, so longer passwords are built in
                // chunks. For example, 300 becomes 128 + 128 + 44.
                retStr = retStr + Membership.GeneratePassword(128, 0);
                remainLen = remainLen - 128;
            }
            // 端数のランダム文字列を出力
            if (remainLen > 0)
            {
                retStr = retStr + Membership.GeneratePassword(remainLen, 0);
            }
            return retStr;
        }

        private bool VerifyPasswordStrength(string passwordStr, int letterKindCountRequested)
        {
            // Requests of 0 or 1 kinds pass without looking at the string.
            if (letterKindCountRequested <= 1)
            {
                return true;
            }

            // 出力の文字列に以下の4種類が混合しているかチェック
            // ・半角英大文字
            bool ifHasCapitalLetter = false;
            // ・半角英小文字
            bool ifHasSmallLetter = false;
            // ・半角数字
            bool ifHasDigit = false;
            // ・記号
            bool ifHasSymbol = false;
            // 含まれている文字種の数
            int letterKindCount = 0;
            for (int i = 0; i < passwordStr.Length; ++i)
            {
                string charStr = passwordStr[i].ToString();
                // The else-if chain counts each character toward at most one kind, and a kind
                // already seen is not counted again. Characters outside all four sets count toward
                // nothing.
                if (!ifHasCapitalLetter && _capitalLetters.Contains(charStr))
                {
                    ifHasCapitalLetter = true;
                    ++letterKindCount;
                }
                else if (!ifHasSmallLetter && _smallLetters.Contains(charStr))
                {
                    ifHasSmallLetter = true;
                    ++letterKindCount;
                }
                else if (!ifHasDigit && _digitLetters.Contains(charStr))
                {
                    ifHasDigit = true;
                    ++letterKindCount;
                }
                else if (!ifHasSymbol && _symbolLetters.Contains(charStr))
                {
                    ifHasSymbol = true;
                    ++letterKindCount;
                }
                // Returns as soon as enough kinds are seen. For example, with 3 requested, "aB3"
                // succeeds at its third character.
                if (letterKindCount >= letterKindCountRequested)
                {
                    return true;
                }
            }
            // The string ended with too few kinds, so the caller generates another.
            return false;
        }

    }
}
