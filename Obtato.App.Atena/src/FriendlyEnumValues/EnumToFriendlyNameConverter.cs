/*
 * Turns an enum value into display text for a WPF binding. It finds the enum field named by the
 * value and reads its first LocalizableDescriptionAttribute, using that Description. It falls back
 * to the value's own name when there is no attribute or the description is empty.
 */
using System;
using System.Windows.Data;
using System.Reflection;
using System.Globalization;
using System.ComponentModel;

namespace Obtato.App.Atena.FriendlyEnumValues
{
    [ValueConversion(typeof(Object), typeof(String))]

    class EnumToFriendlyNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                Type enumType = value.GetType();
                // GetField finds nothing when ToString is not a single field name, such as a
                // non-enum value or combined flags, and then an empty string is returned.
                FieldInfo enumFieldValue = enumType.GetField(value.ToString());
                if (enumFieldValue != null)
                {
                    LocalizableDescriptionAttribute[] attributeList = (LocalizableDescriptionAttribute[])enumFieldValue.GetCustomAttributes(typeof(LocalizableDescriptionAttribute), false);

                    if (attributeList.Length == 0 || string.IsNullOrEmpty(attributeList[0].Description))
                    {
                        return value.ToString();
                    }

                    return attributeList[0].Description;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// One-way only: any attempt to convert back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("Cant convert back");
        }
    }
}
