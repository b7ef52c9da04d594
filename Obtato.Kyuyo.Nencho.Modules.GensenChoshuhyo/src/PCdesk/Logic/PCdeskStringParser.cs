/*
 * Converts a string between full-width and half-width forms with Visual Basic's Strings.StrConv,
 * using a fixed locale ID, and normalizes hyphens in the half-width direction.
 */
using System;
using Microsoft.VisualBasic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// PCdesk用の文字列パースを提供するクラス
    /// </summary>
    public class PCdeskStringParser
    {
        /// <summary>
        /// 全角変換につかうロケール
        /// </summary>
        private const int LocaleID = 1041;
        
        /// <summary>
        /// 全角ハイフンの文字生成
        /// </summary>
        public static readonly string ZenkakuHyphen = "－";
        
        /// <summary>
        /// 文字種変換
        /// </summary>
        /// <param name="value">変換したい文字列</param>
        /// <param name="charType">変換する文字種</param>
        /// <returns>文字種変換されたオブジェクト</returns>
        public static string ParseCharType(string value, CharType charType)
        {
            // Null or empty input returns an empty string for every character type, never null.
            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }

            if (charType == CharType.Zenkaku)
            {
                // Only a value that is exactly one ASCII hyphen gets the fixed full-width hyphen.
                // A longer string containing "-" goes through StrConv.
                if (value == "-")
                {
                    value = ZenkakuHyphen;
                }
                else
                {
                    value = Strings.StrConv(value, VbStrConv.Wide, LocaleID);
                }
            }
            else
            {
                // Every CharType other than Zenkaku takes this branch, including HankakuKana and
                // Number as used in the validation map.
                value = Strings.StrConv(value, VbStrConv.Narrow, LocaleID);
                // Example: "12‐34" with the U+2010 hyphen becomes "12-34". The next replace
                // catches any full-width hyphen still left after narrowing.
                value = value.Replace("‐", "-");
                value = value.Replace(ZenkakuHyphen, "-");
            }

            return value;
        }
    }
}
