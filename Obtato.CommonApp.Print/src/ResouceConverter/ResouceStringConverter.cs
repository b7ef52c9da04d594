using System;
using System.Globalization;

namespace Obtato.CommonApp.Print.ResouceConverter
{
    /// <summary>
    /// Turns number strings from form resources into numbers. "0x" or "0X" starts a hexadecimal
    /// value ("0x1F" is 31); anything else is read as a decimal number in the invariant culture.
    /// </summary>
    public static class ResouceStringConverter
    {
        public static T ToNumber<T>(string str) where T : struct
        {
            string text = (str ?? string.Empty).Trim();
            decimal value;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                value = long.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            else
            {
                value = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
