/*
 * Validates a personal number string by checking, in order, for empty input, exact length,
 * non-digit characters and finally the weighted mod-11 check digit. It returns the enum value of
 * the first failing check, or MNCR_Valid.
 */
namespace Obtato.CommonApp.Util
{
    public class MyNumberCheckTool
    {
        /// <summary>
        /// マイナンバーの最大桁数
        /// </summary>
        public const int Mynumber_MaxLen = 12;
        /// <summary>
        /// チェック結果
        /// </summary>
        public enum MyNumberCheckResult
        {
            MNCR_Valid           ,  // OK
            MNCR_Empty           ,  // 入力なし
            MNCR_InvalidCharactor,  // 不正な文字
            MNCR_LackOfDigits    ,  // 桁数不足
            MNCR_CDNotMatch      ,  // チェックデジットが一致しない
        }
        /// <summary>
        /// 個人番号のチェックサムを調べる
        /// </summary>
        /// <retval> チェック結果</retval>
        /// <param name="number">マイナンバー</param>
        public static MyNumberCheckResult CheckPersonalNumber(string number)
        {
            // Null and the empty string both count as empty.
            if (number == null || number.Length == 0)
            {
                return MyNumberCheckResult.MNCR_Empty;
            }

            // Any length other than 12 gives this result, including longer input. Because length
            // is checked first, "12ab" reports missing digits, not a bad character.
            if (number.Length != Mynumber_MaxLen)
            {
                return MyNumberCheckResult.MNCR_LackOfDigits;
            }

            // 文字列に半角数字以外の文字列を含んでいる場合には入力エラー
            foreach(char ch in number)
            {
                // Only ASCII '0' to '9' pass, so full-width digits are rejected and int.Parse
                // below always succeeds.
                if (ch < '0' || ch > '9') return MyNumberCheckResult.MNCR_InvalidCharactor;
            }

            // Index 0 holds the last character, which is the check digit.
            int[] numberSeriesByReverseOrder = new int[Mynumber_MaxLen];
            int addingCheckDigits = 0;

            // 入力した識別番号を行ごとに一つ配列に格納する
            for (int i = 0; i < Mynumber_MaxLen; ++i)
            {
                string strTmp = number.Substring(Mynumber_MaxLen - (i + 1), 1); // 後ろから1つづつ切り出し
                numberSeriesByReverseOrder[i] = int.Parse(strTmp);
            }

            // Starting at 1 leaves the check digit out of the sum. Positions 1 to 6 are weighted 2
            // to 7, and positions 7 to 11 are weighted 2 to 6.
            for (int i = 1; i < Mynumber_MaxLen; i++)
            {
                if (i >= 1 && i <= 6)
                {
                    numberSeriesByReverseOrder[i] *= (i + 1);
                }
                else
                {
                    numberSeriesByReverseOrder[i] *= (i - 5);
                }

                addingCheckDigits += numberSeriesByReverseOrder[i];
            }

            // 余りを１１で割る
            int checkDigit = 11 - (addingCheckDigits % 11);

            // チェック結果の判定
            if (checkDigit >= 10)
            {
                // A remainder of 0 or 1 gives 11 or 10, and both map to a check digit of 0.
                checkDigit = 0;
            }
            // For "123456789018" the weighted sum is 212 and the remainder is 3, so the check
            // digit is 11 - 3 = 8. That equals the last digit, so the number is valid.
            if (checkDigit == numberSeriesByReverseOrder[0])
            {
                return MyNumberCheckResult.MNCR_Valid;
            }
            else
            {
                return MyNumberCheckResult.MNCR_CDNotMatch;
            }
        }
    }
}
