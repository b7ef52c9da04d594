/*
 * Maps a bool to a Visibility for one-way bindings. The converter parameter selects the direction:
 * "True" shows the element when the value is true, and any other parameter shows it when the value
 * is false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuKingakuGoukeiSlidingBoard
{
  [ValueConversion( typeof( bool ), typeof( Visibility ) )]
  public class VisibilityConverter : IValueConverter
  {
    public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
    {
      // Example: a true value with parameter "True" gives Visible, and a false value gives Hidden.
      // Hidden keeps the element's layout space.
      if ( (bool)value )
      {
        return ( ( (string)parameter == "True" ) ? Visibility.Visible : Visibility.Hidden );
      }
      else
      {
        return ( ( (string)parameter == "True" ) ? Visibility.Hidden : Visibility.Visible );
      }
    }

    /// <summary>
    /// Throws, so the converter supports only one-way bindings.
    /// </summary>
    public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
    {
      throw new NotImplementedException();
    }
  }
}
