using System.Globalization;
using System.Windows.Controls;

namespace Obtato.Drive.Client.Presentation.View.ValidationRules
{
    /// <summary>
    /// 空、または空白だけではないか
    /// </summary>
    public class IsEmptyOrWhitespaceValidationRules : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrWhiteSpace(value as string))
            {
                return new ValidationResult(false, "名前を入力してください。");
            }
            return ValidationResult.ValidResult;
        }
    }
}
