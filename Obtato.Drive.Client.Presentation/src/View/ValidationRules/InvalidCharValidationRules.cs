using System.Globalization;
using System.IO;
using System.Windows.Controls;

namespace Obtato.Drive.Client.Presentation.View.ValidationRules
{
    /// <summary>
    /// ファイル名・フォルダ名に使えない文字(\ / : * ? " &lt; &gt; | など)を含んでいないか
    /// </summary>
    public class InvalidCharValidationRules : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var text = value as string;
            if (text != null && text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return new ValidationResult(false, "ファイル名には次の文字は使えません：\\ / : * ? \" < > |");
            }
            return ValidationResult.ValidResult;
        }
    }
}
