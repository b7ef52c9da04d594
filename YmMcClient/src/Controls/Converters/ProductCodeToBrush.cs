/*
 * A WPF value converter that maps an integer product code to a background Brush taken from a
 * static dictionary of solid colour brushes with string keys. Convert first checks a set of exact
 * negative codes from -8000 to -8060 in steps of 10. Otherwise it uses the same thousands group
 * and last digit split as the canvas converters. Codes that match nothing give null. The value
 * must be a boxed int, and ConvertBack throws, so the converter only supports one-way bindings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Obtato.MessageCenter.Client.Controls.Converters
{
    /// <summary>
    /// 背景色種別を返すコンバータです
    /// </summary>
    [ValueConversion( typeof( int ), typeof( System.Windows.Media.Brush ) )]
    public class ProductCodeToBrush : IValueConverter
    {
        /// <summary>
        /// Shared by every instance, filled once by the static constructor and only read
        /// afterwards; every key must be distinct, because Dictionary.Add throws on a duplicate and
        /// type initialization would then fail.
        /// </summary>
        private static Dictionary<string, Brush> ObtatoBrushes;

        static ProductCodeToBrush()
        {
            ObtatoBrushes = new Dictionary<string, Brush>();
            ObtatoBrushes.Add( "F43", new SolidColorBrush( Color.FromArgb( 255, 0, 134, 205 ) ) );
            ObtatoBrushes.Add( "180", new SolidColorBrush( Color.FromArgb( 255, 0, 134, 205 ) ) );
            ObtatoBrushes.Add( "435", new SolidColorBrush( Color.FromArgb( 255, 6, 134, 205 ) ) );
            ObtatoBrushes.Add( "2561", new SolidColorBrush( Color.FromArgb( 255, 0, 151, 64 ) ) );
            ObtatoBrushes.Add( "2490", new SolidColorBrush( Color.FromArgb( 255, 234, 97, 124 ) ) );
            ObtatoBrushes.Add( "274", new SolidColorBrush( Color.FromArgb( 255, 234, 97, 124 ) ) );
            ObtatoBrushes.Add( "F131", new SolidColorBrush( Color.FromArgb( 255, 234, 97, 124 ) ) );
            ObtatoBrushes.Add( "178", new SolidColorBrush( Color.FromArgb( 255, 0, 185, 239 ) ) );
            ObtatoBrushes.Add( "572", new SolidColorBrush( Color.FromArgb( 255, 34, 172, 56 ) ) );
            ObtatoBrushes.Add( "76", new SolidColorBrush( Color.FromArgb( 255, 235, 109, 142 ) ) );
            ObtatoBrushes.Add( "161", new SolidColorBrush( Color.FromArgb( 255, 240, 131, 0 ) ) );

            // Color.FromRgb gives alpha 255, the same opacity as the FromArgb entries above.
            ObtatoBrushes.Add( "800", new SolidColorBrush( Color.FromRgb( 0, 134, 205 ) ) );
            ObtatoBrushes.Add( "810", new SolidColorBrush( Color.FromRgb( 0, 185, 239 ) ) );
            ObtatoBrushes.Add( "820", new SolidColorBrush( Color.FromRgb( 126, 206, 244 ) ) );
            ObtatoBrushes.Add( "830", new SolidColorBrush( Color.FromRgb( 111, 186, 44 ) ) );
            ObtatoBrushes.Add( "850", new SolidColorBrush( Color.FromRgb( 0, 172, 193 ) ) );
            ObtatoBrushes.Add( "860", new SolidColorBrush( Color.FromRgb( 0, 151, 64 ) ) );
        }

        /// <summary>
        /// 製品コードに対応する、背景色種別を返します
        /// </summary>
        /// <param name="value">製品コード</param>
        /// <returns>製品コードに対応する背景色種別</returns>
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // There is no type check: the unboxing cast throws InvalidCastException for a non-int
            // value and NullReferenceException for null, so callers must bind only int codes.
            int ne3 = ( (int)value / 1000 );
            int su4 = ( (int)value % 10 );
            int nesu5la = ( (int)value % 100 );

            Brush NyuryokuKbn = null;
            // The exact negative codes are checked first and return directly; -8030 and -8040
            // share the same brush, and none of these codes would match the group switch, since
            // -8000 / 1000 is -8.
            switch ( (int)value )
            {
                case -8000 :
                    return ObtatoBrushes[ "800" ];
                case -8010 :
                    return ObtatoBrushes[ "810" ];
                case -8020 :
                    return ObtatoBrushes[ "820" ];
                case -8030 :
                    return ObtatoBrushes[ "830" ];
                case -8040 :
                    return ObtatoBrushes[ "830" ];
                case -8050 :
                    return ObtatoBrushes[ "850" ];
                case -8060 :
                    return ObtatoBrushes[ "860" ];
            }
            // The same split as the canvas converters: 1010 gets the brush under key 178, 1011 the
            // one under F43, and 3020 the one under 572. Any group outside 1 to 5 leaves
            // NyuryokuKbn null.
            switch ( ne3 )
            {
                case 1:
                    if ( su4 == 0 )
                    {
                        NyuryokuKbn = ObtatoBrushes[ "178" ];
                    }
                    else
                    {
                        NyuryokuKbn = ObtatoBrushes[ "F43" ];
                    }
                    break;
                case 2:
                    NyuryokuKbn = ObtatoBrushes[ "2490" ];
                    break;
                case 3:
                    if ( su4 == 0 )
                    {
                        NyuryokuKbn = ObtatoBrushes[ "572" ];
                    }
                    else
                    {
                        NyuryokuKbn = ObtatoBrushes[ "2561" ];
                    }
                    break;
                case 4:
                    NyuryokuKbn = ObtatoBrushes[ "161" ];
                    break;
                case 5:
                    NyuryokuKbn = ObtatoBrushes[ "76" ];
                    break;
            }

            // A null result gives the bound property no brush.
            return NyuryokuKbn;

        }

        /// <summary>
        /// 逆変換はサポートしません
        /// </summary>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Throws rather than returning a value, so a two-way binding through this converter
            // fails when it writes back.
            throw new NotSupportedException();
        }
    }
}
