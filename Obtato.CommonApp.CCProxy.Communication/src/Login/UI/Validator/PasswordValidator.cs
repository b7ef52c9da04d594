/*
 * WPF validation rule for the password box: empty input passes so no error shows before anything
 * is typed, and the static overload applies the minimum-length check that other code can call
 * directly.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Validator
{
    /// <summary>
    /// やよいパスワード バリデータ クラス
    /// </summary>
    public class PasswordValidator : ValidationRule
    {
        // パスワードの最小桁数
        private const int MinLen = 1;

        /// <summary>
        /// バリデート処理
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Empty text is accepted here, so the minimum-length check below only rejects an empty
            // string when Validate(string) is called directly.
            if ((value as string).Length == 0)
            {
                // 入力値がない時はorangeオブジェクトを有効にしない
                return new ValidationResult(true, null);
            }

            return Validate(value as string);
        }

        /// <summary>
        /// validateの中身実装、外部から呼び出し
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static ValidationResult Validate(string val)
        {
            if (val.Length < MinLen)
            {
                return new ValidationResult(false, null);
            }

            return new ValidationResult(true, null);
        }
    }
}
