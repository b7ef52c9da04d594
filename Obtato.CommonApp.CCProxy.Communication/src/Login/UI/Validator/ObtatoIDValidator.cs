/*
 * Validates a sign-in ID that must look like an e-mail address, and reports the same failure
 * message for every rule.
 */
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Validator
{
    public class ObtatoIDValidator : ValidationRule
    {
        private const int MaxLen = 128;

        /// <summary>
        /// Empty input passes this binding rule, although the static overload rejects it.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if ((value as string).Length == 0)
            {
                return new ValidationResult(true, null);
            }
            return Validate(value as string);
        }

        public static ValidationResult Validate(string val)
        {
            if (val.Length == 0)
            {
                return new ValidationResult(false, Resources.ToolTip_InvalidMailAddress);
            }
            // Rejects the value only when no character is ASCII; "あ@" passes because '@' is ASCII.
            if (!val.Any(c => c.IsAscii()))
            {
                return new ValidationResult(false, Resources.ToolTip_InvalidMailAddress);
            }
            // The ID may be at most 128 characters.
            if (val.Length > MaxLen)
            {
                return new ValidationResult(false, Resources.ToolTip_InvalidMailAddress);
            }
            if (!val.Contains('@'))
            {
                return new ValidationResult(false, Resources.ToolTip_InvalidMailAddress);
            }
            // Any character listed by Path.GetInvalidPathChars is also refused.
            if (Path.GetInvalidPathChars().Any(c => val.Contains(c)))
            {
                return new ValidationResult(false, Resources.ToolTip_InvalidMailAddress);
            }
            return new ValidationResult(true, null);
        }
    }

    public static class CharExt
    {
        public static bool IsAscii(this char c)
        {
            // Char values from 0 to 127 count as ASCII.
            return c < 128;
        }
    }
}
