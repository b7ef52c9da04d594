/*
 * Builds random strings from a cryptographic random number generator, drawing each character from
 * a fixed alphabet of 66 URL-safe characters.
 */
using System;
using System.Security.Cryptography;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public class RandamValueGenerater
    {
        /// <summary>
        /// 指定された長さのランダム文字列を生成する
        /// </summary>
        public static string GenerateCodeVerifier(int length)
        {
            // The alphabet has 26 upper-case letters, 26 lower-case letters, 10 digits and 4
            // symbols, 66 in all; a length of 43 gives 43 characters.
            return GenerateRandamString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_.~", length);
        }

        /// <summary>
        /// 指定量のランダム文字列を生成する
        /// </summary>
        /// <param name="chars">ランダム文字規定文字列</param>
        /// <param name="length">生成する長さ</param>
        private static string GenerateRandamString(string chars, int length)
        {
            // A length of 0 gives an empty string; a negative length makes the array creation
            // throw.
            char[] randamChars = new char[length];

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int index = 0; index < randamChars.Length; index++)
                {
                    random.GetBytes(buffer);
                    uint value = BitConverter.ToUInt32(buffer, 0);
                    // Four fresh random bytes become a uint, and the remainder picks the index;
                    // for example, a value of 200 gives 200 % 66 = 2, which is 'C'.
                    randamChars[index] = chars[(int)(value % (uint)chars.Length)];
                }
            }

            return new string(randamChars);
        }
    }
}
