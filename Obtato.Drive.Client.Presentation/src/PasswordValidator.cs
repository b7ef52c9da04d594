/*
 * Validates login input strings with two checks. The first is a length check that passes only
 * above a fixed limit. The second is chosen by a numeric type code and covers customer numbers,
 * passwords and mail addresses. The class keeps no per-instance state, and its regex is created
 * once and shared.
 */
using System.Text.RegularExpressions;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// チェッククラス
    /// </summary>
    public class PasswordValidator
    {
        #region 文字長定数

        /// <summary>
        /// 文字列長制限
        /// </summary>
        private const int passLength = 5;

        #endregion

        #region 顧客番号正規表現オブジェクト

        /// <summary>
        /// 顧客番号正規表現オブジェクト定義
        /// </summary>
        private static readonly Regex CustomerNumberRegex = new Regex("^[0-9]{7,8}$", RegexOptions.CultureInvariant);

        #endregion

        #region 指定文字データ取得

        /// <summary>
        /// 文字列長のチェック
        /// </summary>
        /// <param name="targetString">対象文字列</param>
        /// <returns>成功:true、失敗:false</returns>
        public bool IsLengthCheck(string targetString)
        {
            // 文字列長が制限値より長いかどうかチェック
            if (targetString.Length > passLength)
            {
                // The comparison is strictly greater than passLength, so with the limit 5 a
                // six-character string passes and a five-character one fails. A null string
                // throws.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="targetString">対象文字列</param>
        /// <param name="type">入力チェック分類</param>
        /// <returns>正常:true、異常:false</returns>
        public bool InputCheck(string targetString, int type)
        {
            switch (type)
            {
                //顧客番号チェック
                case 0:
                    // The pattern accepts exactly seven or eight ASCII digits, so "1234567" passes
                    // while "123456" and "12345a7" fail. Null and empty input are rejected before
                    // the match.
                    if (string.IsNullOrEmpty(targetString) || !CustomerNumberRegex.IsMatch(targetString))
                    {
                        return false;
                    }
                    break;
                //パスワード入力チェック
                case 1:
                    // Only the empty string is rejected here, and a null string throws
                    // NullReferenceException.
                    if (targetString.Length < 1)
                    {
                        return false;
                    }
                    break;
                //メールアドレスチェック
                case 2:
                    if (!AuthenticationInfo.MailAddressCheck(targetString))
                    {
                        return false;
                    }
                    break;
                // Any type code other than 0, 1 or 2 is treated as invalid.
                default:
                    return false;
            }

            return true;
        }

        #endregion
    }
}
