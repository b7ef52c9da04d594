/*
 * One-way converter turning a 寡婦ひとり親控除区分 value into its display label. 寡婦 and ひとり親 map to their
 * own text. Any other member, a null, or a value of another type gives an empty string.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Obtato.Kaikei.Shotoku.Data;

    public class 寡婦ひとり親区分Converter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is 寡婦ひとり親控除区分) {
                switch ((寡婦ひとり親控除区分)value)
                {
                    case 寡婦ひとり親控除区分.寡婦:
                        return "寡婦";
                    case 寡婦ひとり親控除区分.ひとり親:
                        return "ひとり親";
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Converting back is unsupported, so bindings using this converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
