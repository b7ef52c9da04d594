/*
 * Provides static checks on text before output. UnusableCharCheck lists forbidden characters,
 * IsValidLength limits the character count, IsValidCharType tests full-width, half-width,
 * half-width kana or digits, and IsSameString compares a value before and after conversion. Each
 * check treats a null or empty value as passing, except IsSameString, where an empty value matches
 * only another empty value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// PCdesk検証結果クラス
    /// </summary>
    public class PCdeskValidationChecker
    {
        /// <summary>
        /// 使用不可文字の配列
        /// </summary>
        static readonly string[] InvalidCharArray = { "℃", "Å", "⌒", "★", "☆", "♀", "♂", "♪", "♭", "♯", ",","@"};

        /// <summary>
        /// 使用不可文字チェック
        /// </summary>
        /// <param name="value">チェック文字列</param>
        /// <returns>検出した使用不可文字</returns>
        public static List<string> UnusableCharCheck(string value)
        {
            List<string> invalidStrs = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                return invalidStrs;
            }
            // Results follow the array's order, not the text's, and each character appears once
            // however often it occurs, so "@a★@" gives ["★", "@"].
            for (int temp = 0; temp < InvalidCharArray.Length; temp++)
            {
                if (value.Contains(InvalidCharArray[temp]))
                {
                    invalidStrs.Add(InvalidCharArray[temp]);
                }
            }

            return invalidStrs;
        }

        /// <summary>
        /// 文字数チェック
        /// </summary>
        /// <param name="value">チェック文字列</param>
        /// <param name="length">制約</param>
        /// <returns>true->нет ошибки/false->есть ошибка</returns>
        public static bool IsValidLength(string value, int length)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            // Length counts UTF-16 characters, not bytes, so with length 5 the string "あいうえお"
            // passes although it takes 10 Shift_JIS bytes.
            if (value.Length <= length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 文字タイプチェック
        /// </summary>
        /// <param name="value">チェック文字列</param>
        /// <param name="charType">制約</param>
        /// <returns>true->нет ошибки/false->есть ошибка</returns>
        public static bool IsValidCharType(string value, CharType charType)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            // Zenkaku requires every character to be 2 Shift_JIS bytes. Hankaku requires 1 byte
            // each and no character in ｦ-ﾟ, so "A1" passes but "ｱ" fails. HankakuKana requires
            // only 1 byte each, so it accepts ASCII as well as kana. Number accepts only ASCII
            // digits, so full-width "１２" fails.
            switch (charType)
            {
                //  文字タイプが全角
                case CharType.Zenkaku:
                    //  ShiftJISの規格で全角チェックする
                    return ConfirmShiftJISCount(value, 2);
                //  文字タイプが半角
                case CharType.Hankaku:
                    // ShiftJISの規格で半角チェックし、半角カナが含まれていればfalseを返す
                    return ConfirmShiftJISCount(value, 1) && !Regex.IsMatch(value, ".*[ｦ-ﾟ]+.*");
                //  文字タイプが半角カナ
                case CharType.HankakuKana:
                    // ShiftJISの規格で半角チェックする
                    return ConfirmShiftJISCount(value, 1);
                //  文字タイプが数字
                case CharType.Number:
                    // 数字以外の文字が含まれているかチェックする
                    return Regex.IsMatch(value, "^[0-9]+$");
                // Any other CharType passes unchecked.
                default:
                    return true;
            }
        }

        /// <summary>
        /// ShiftJISの文字数チェック関数
        /// </summary>
        /// <param name="value">チェック文字列</param>
        /// <param name="byteLength">バイト制約</param>
        /// <returns>true->нет ошибки/false->есть ошибка</returns>
        private static bool ConfirmShiftJISCount(string value, int byteLength)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            Encoding shiftJisEncoding = Encoding.GetEncoding("Shift_JIS");

            // Each character must take exactly byteLength bytes, and the first mismatch ends the
            // loop; with byteLength 2, "あA" fails at "A".
            for (int i = 0; i < value.Length; i++)
            {
                int byteCount = shiftJisEncoding.GetByteCount(value[i].ToString());
                if (byteCount != byteLength)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// パース前/後の文字列が同じかどうか
        /// </summary>
        /// <param name="preParsedString">パース前の数字列</param>
        /// <param name="parsedString">パース後の数字列</param>
        /// <returns>true->нет ошибки/false->есть ошибка</returns>
        public static bool IsSameString(string preParsedString, string parsedString)
        {
            // Null and empty count as the same, so IsSameString(null, "") is true; with only one
            // side empty the result is false, and otherwise the strings must match exactly, case
            // included.
            if (string.IsNullOrEmpty(preParsedString) && string.IsNullOrEmpty(parsedString))
            {
                return true;
            }

            if (string.IsNullOrEmpty(preParsedString) && !string.IsNullOrEmpty(parsedString) || !string.IsNullOrEmpty(preParsedString) && string.IsNullOrEmpty(parsedString))
            {
                return false;
            }

            return preParsedString == parsedString;
        }
    }
}
