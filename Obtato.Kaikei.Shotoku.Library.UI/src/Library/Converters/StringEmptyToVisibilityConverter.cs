/*
 * Converter that maps a string's emptiness to a Visibility, with both results set per instance as
 * dependency properties. Null and empty strings take WhenEmpty (Collapsed by default), and other
 * strings take WhenNotEmpty (Visible by default). Anything that is not a string yields
 * DependencyProperty.UnsetValue.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.Library.Converters
{
    /// <summary>
    /// Deriving from DependencyObject is what allows WhenEmpty and WhenNotEmpty to be registered
    /// dependency properties, so they can be set or bound in markup.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class StringEmptyToVisibilityConverter :
        DependencyObject, IValueConverter
    {
        public static readonly DependencyProperty WhenEmptyProperty =
            DependencyProperty.Register("WhenEmpty",
            typeof(Visibility),
            typeof(StringEmptyToVisibilityConverter),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility WhenEmpty
        {
            get
            {
                return (Visibility)GetValue(WhenEmptyProperty);
            }
            set
            {
                SetValue(WhenEmptyProperty, value);
            }
        }

        public static readonly DependencyProperty WhenNotEmptyProperty =
            DependencyProperty.Register("WhenNotEmpty",
            typeof(Visibility),
            typeof(StringEmptyToVisibilityConverter),
            new PropertyMetadata(Visibility.Visible));

        public Visibility WhenNotEmpty
        {
            get
            {
                return (Visibility)GetValue(WhenNotEmptyProperty);
            }
            set
            {
                SetValue(WhenNotEmptyProperty, value);
            }
        }

        #region IValueConverter メンバ

        public object Convert(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is handled before the type test because it would fail the is-string check and
            // otherwise fall through to UnsetValue.
            if (value == null)
            {
                return WhenEmpty;
            }
            if (value is string)
            {
                // Only zero-length strings count as empty, so a string of spaces gives
                // WhenNotEmpty.
                return string.IsNullOrEmpty((string)value) ?
                        WhenEmpty :
                        WhenNotEmpty;
            }
            // UnsetValue tells the binding that no value was produced, so the target uses its
            // fallback or default value instead.
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter メンバ
    }
}
