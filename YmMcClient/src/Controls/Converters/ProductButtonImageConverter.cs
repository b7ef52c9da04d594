/*
 * A WPF value converter that turns an integer product code into one of seven Canvas objects held
 * as dependency properties, which XAML assigns when it declares the converter. Convert splits the
 * code into its thousands group (value / 1000) and its last decimal digit (value % 10). Groups 1
 * and 3 pick between two canvases by whether the last digit is 0, and groups 2, 4 and 5 each map
 * to a single canvas. Any other input gives null. Each canvas defaults to null, so a code whose
 * canvas was never assigned also yields null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.MessageCenter.Client.Model.Launcher;
using System.Globalization;

namespace Obtato.MessageCenter.Client.Controls.Converters
{
    /// <summary>
    /// ボタンイメージキャンバスを返すコンバータです
    /// </summary>
    [ValueConversion( typeof( int ), typeof( System.Windows.Controls.Canvas ) )]
    class ProductButtonImageConverter : DependencyObject, IValueConverter
    {
        /// <summary>
        /// 会計ボタンキャンバス
        /// </summary>
        public Canvas KaikeiButtonCanvas
        {
            get
            {
                return (Canvas)GetValue( KaikeiButtonCanvasProperty );
            }
            set
            {
                SetValue( KaikeiButtonCanvasProperty, value );
            }
        }
        /// <summary>
        /// Registered under the same name as its CLR wrapper with a null default; the other six
        /// canvas properties follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty KaikeiButtonCanvasProperty =
                DependencyProperty.Register( "KaikeiButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );


        /// <summary>
        /// 給与ボタンキャンバス
        /// </summary>
        public Canvas KyuyoButtonCanvas
        {
            get { return (Canvas)GetValue( KyuyoButtonCanvasProperty ); }
            set
            {
                SetValue( KyuyoButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KyuyoButtonCanvasProperty =
                    DependencyProperty.Register( "KyuyoButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );


        /// <summary>
        /// 販売ボタンキャンバス
        /// </summary>
        public Canvas HanbaiButtonCanvas
        {
            get { return (Canvas)GetValue( HanbaiButtonCanvasProperty ); }
            set
            {
                SetValue( HanbaiButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty HanbaiButtonCanvasProperty =
                    DependencyProperty.Register( "HanbaiButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 青色申告ボタンキャンバス
        /// </summary>
        public Canvas AoiroButtonCanvas
        {
            get { return (Canvas)GetValue( AoiroButtonCanvasProperty ); }
            set
            {
                SetValue( AoiroButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty AoiroButtonCanvasProperty =
                    DependencyProperty.Register( "AoiroButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );


        /// <summary>
        /// 計算ボタンキャンバス
        /// </summary>
        public Canvas KeisanButtonCanvas
        {
            get { return (Canvas)GetValue( KeisanButtonCanvasProperty ); }
            set
            {
                SetValue( KeisanButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KeisanButtonCanvasProperty =
                    DependencyProperty.Register( "KeisanButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );


        /// <summary>
        /// 請求ボタンキャンバス
        /// </summary>
        public Canvas SeikyuButtonCanvas
        {
            get { return (Canvas)GetValue( SeikyuButtonCanvasProperty ); }
            set
            {
                SetValue( SeikyuButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty SeikyuButtonCanvasProperty =
                    DependencyProperty.Register( "SeikyuButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );


        /// <summary>
        /// 顧客ボタンキャンバス
        /// </summary>
        public Canvas KokyakuButtonCanvas
        {
            get { return (Canvas)GetValue( KokyakuButtonCanvasProperty ); }
            set
            {
                SetValue( KokyakuButtonCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KokyakuButtonCanvasProperty =
                    DependencyProperty.Register( "KokyakuButtonCanvas", typeof( Canvas ), typeof( ProductButtonImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 製品コードに対応する、ボタンイメージキャンバスを返します
        /// </summary>
        /// <param name="value">製品コード</param>
        /// <returns>製品コードに対応するキャンバス</returns>
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Only a boxed int passes this check; null, strings and other numeric types skip both
            // switches and fall to the null return.
            if ( value is Int32 )
            {
                // Integer division gives the thousands group: 1234 gives 1, 999 gives 0, 12000
                // gives 12 and -8000 gives -8, so only codes 1000 to 5999 reach a case.
                int ne3 = ( (int)value / 1000 );
                // The last decimal digit: 1230 gives 0 and 1234 gives 4; the sign of a negative
                // remainder never matters here, since negative codes never reach cases 1 to 5.
                int su4 = ( (int)value % 10 );
                switch ( ne3 )
                {
                    // Group 1: 1000 ends in 0 and gets the Aoiro canvas, while 1001 gets the
                    // Kaikei canvas.
                    case 1:
                        if ( su4 == 0 )
                        {

                            return this.AoiroButtonCanvas;
                        }
                        else
                        {
                            return this.KaikeiButtonCanvas;
                        }
                    case 2:
                        return this.HanbaiButtonCanvas;
                    case 3:
                        // Group 3 splits the same way: 3010 gives the Keisan canvas and 3011 gives
                        // the Kyuyo canvas.
                        if ( su4 == 0 )
                        {
                            return this.KeisanButtonCanvas;
                        }
                        else
                        {
                            return this.KyuyoButtonCanvas;
                        }
                    case 4:
                        return this.KokyakuButtonCanvas;
                    case 5:
                        return this.SeikyuButtonCanvas;
                }
            }
            // Reached for non-int input and for any group outside 1 to 5, which includes the
            // negative -80xx codes that the logo converter handles.
            return null;
        }

        /// <summary>
        /// 逆変換は行いません
        /// </summary>
        /// <returns>常に null</returns>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Returns null instead of throwing, unlike ProductCodeToBrush.ConvertBack.
            return null;
        }
    }
}
