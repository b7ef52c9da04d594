/*
 * Chooses scroll bar visibility from a bool and a zoom mode. When the bool is false, bars are
 * hidden for the zero-valued mode, disabled for Drag and shown for other modes; when it is true
 * they are shown.
 */
using static Obtato.VoucherViewer.Common.Enumerated;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Obtato.VoucherViewer.UI.Converter
{
    public class ScrollBarVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                var result = (bool)values[0];

                // Parses the text of values[1] ignoring case, so both strings and enum values
                // work; unparsable text lands in the catch.
                var type = (ZoomModeType)Enum.Parse(typeof(ZoomModeType), values[1].ToString(), true);

                if (!result)
                {
                    if (type == default(ZoomModeType))
                    {
                        return ScrollBarVisibility.Hidden;
                    }
                    else if (type == ZoomModeType.Drag)
                    {
                        return ScrollBarVisibility.Disabled;
                    }

                }

                return ScrollBarVisibility.Visible;
            }
            catch (Exception)
            {
                // Missing, null or wrongly typed values disable the bars rather than failing the
                // binding.
                return ScrollBarVisibility.Disabled;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
