/*
 * A WPF value converter that turns an integer product code into a logo Canvas, chosen from
 * canvases held as dependency properties that XAML assigns on the converter's declaration. Convert
 * first matches seven exact negative codes, -8000 to -8060 in steps of 10, each to its own
 * online-product canvas. Otherwise it applies the same rule as ProductButtonImageConverter: the
 * thousands group (value / 1000) picks the product family, and in groups 1 and 3 a last digit of 0
 * picks the alternate canvas. Non-int input, unmatched codes and canvases never assigned all give
 * null. ConvertBack returns null.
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
    /// ロゴイメージキャンバスを返すコンバータです
    /// </summary>
    [ValueConversion(typeof(int), typeof(System.Windows.Controls.Canvas))]
    class ProductLogoImageConverter : DependencyObject, IValueConverter
    {
        #region カンバスプロパティ

        /// <summary>
        /// 会計ロゴキャンバス
        /// </summary>
        public Canvas KaikeiLogoCanvas
        {
            get { return (Canvas)GetValue( KaikeiLogoCanvasProperty ); }
            set
            {
                SetValue( KaikeiLogoCanvasProperty, value );
            }
        }
        /// <summary>
        /// Each canvas property is registered under its CLR wrapper's name with a null default, so
        /// Convert returns null for the codes of any canvas left unassigned.
        /// </summary>
        public static readonly DependencyProperty KaikeiLogoCanvasProperty =
                    DependencyProperty.Register( "KaikeiLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 給与ロゴキャンバス
        /// </summary>
        public Canvas KyuyoLogoCanvas
        {
            get { return (Canvas)GetValue( KyuyoLogoCanvasProperty ); }
            set
            {
                SetValue( KyuyoLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KyuyoLogoCanvasProperty =
                    DependencyProperty.Register( "KyuyoLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 販売ロゴキャンバス
        /// </summary>
        public Canvas HanbaiLogoCanvas
        {
            get { return (Canvas)GetValue( HanbaiLogoCanvasProperty ); }
            set
            {
                SetValue( HanbaiLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty HanbaiLogoCanvasProperty =
                    DependencyProperty.Register( "HanbaiLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 青色申告ロゴキャンバス
        /// </summary>
        public Canvas AoiroLogoCanvas
        {
            get { return (Canvas)GetValue( AoiroLogoCanvasProperty ); }
            set
            {
                SetValue( AoiroLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty AoiroLogoCanvasProperty =
                    DependencyProperty.Register( "AoiroLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 計算ロゴキャンバス
        /// </summary>
        public Canvas KeisanLogoCanvas
        {
            get { return (Canvas)GetValue( KeisanLogoCanvasProperty ); }
            set
            {
                SetValue( KeisanLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KeisanLogoCanvasProperty =
                    DependencyProperty.Register( "KeisanLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 請求ロゴキャンバス
        /// </summary>
        public Canvas SeikyuLogoCanvas
        {
            get { return (Canvas)GetValue( SeikyuLogoCanvasProperty ); }
            set
            {
                SetValue( SeikyuLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty SeikyuLogoCanvasProperty =
                    DependencyProperty.Register( "SeikyuLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// 顧客ロゴキャンバス
        /// </summary>
        public Canvas KokyakuLogoCanvas
        {
            get { return (Canvas)GetValue( KokyakuLogoCanvasProperty ); }
            set
            {
                SetValue( KokyakuLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty KokyakuLogoCanvasProperty =
                    DependencyProperty.Register( "KokyakuLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンライン会計ロゴキャンバス
        /// </summary>
        public Canvas KaikeiOLLogoCanvas
        {
            get { return (Canvas)GetValue( KaikeiOLLogoCanvasProperty ); }
            set
            {
                SetValue( KaikeiOLLogoCanvasProperty, value );
            }
        }
        /// <summary>
        /// Returned for the exact code -8000, before any group check.
        /// </summary>
        public static readonly DependencyProperty KaikeiOLLogoCanvasProperty =
                    DependencyProperty.Register( "KaikeiOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンラインシロイロロゴキャンバス
        /// </summary>
        public Canvas SiroiroLogoCanvas
        {
            get { return (Canvas)GetValue( SiroiroLogoCanvasProperty ); }
            set
            {
                SetValue( SiroiroLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty SiroiroLogoCanvasProperty =
                    DependencyProperty.Register( "SiroiroLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンライン青色申告ロゴキャンバス
        /// </summary>
        public Canvas AoiroOLLogoCanvas
        {
            get { return (Canvas)GetValue( AoiroOLLogoCanvasProperty ); }
            set
            {
                SetValue( AoiroOLLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty AoiroOLLogoCanvasProperty =
                    DependencyProperty.Register( "AoiroOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンラインマイナンバー源泉徴収ロゴキャンバス
        /// </summary>
        public Canvas MyNumberOLLogoCanvas
        {
            get { return (Canvas)GetValue( MyNumberOLLogoCanvasProperty ); }
            set
            {
                SetValue( MyNumberOLLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty MyNumberOLLogoCanvasProperty =
                    DependencyProperty.Register( "MyNumberOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンラインNX-Meisaiロゴキャンバス
        /// </summary>
        public Canvas MeisaiOLLogoCanvas
        {
            get { return (Canvas)GetValue( MeisaiOLLogoCanvasProperty ); }
            set
            {
                SetValue( MeisaiOLLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty MeisaiOLLogoCanvasProperty =
                    DependencyProperty.Register( "MeisaiOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        /// <summary>
        /// オンラインNX-給与NEOロゴキャンバス
        /// </summary>
        public Canvas NxPayrollOLLogoCanvas
        {
            get { return (Canvas)GetValue( NxPayrollOLLogoCanvasProperty ); }
            set
            {
                SetValue( NxPayrollOLLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty NxPayrollOLLogoCanvasProperty =
                    DependencyProperty.Register( "NxPayrollOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// Returned for the exact code -8050, the only value that selects it.
        /// </summary>
        public Canvas MisocaLogoCanvas
        {
            get { return (Canvas)GetValue( MisocaLogoCanvasProperty ); }
            set
            {
                SetValue( MisocaLogoCanvasProperty, value );
            }
        }
        public static readonly DependencyProperty MisocaLogoCanvasProperty =
                    DependencyProperty.Register( "MisocaLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );

        /// <summary>
        /// オンライン給与
        /// </summary>
        public Canvas EmployeeOLLogoCanvas
        {
            get { return (Canvas)GetValue( EmployeeOLLogoCanvasProperty ); }
            set
            {
                SetValue( EmployeeOLLogoCanvasProperty, value );
            }
       }
        /// <summary>
        /// Returned for the exact code -8060.
        /// </summary>
        public static readonly DependencyProperty EmployeeOLLogoCanvasProperty =
                    DependencyProperty.Register( "EmployeeOLLogoCanvas", typeof( Canvas ), typeof( ProductLogoImageConverter ), new PropertyMetadata( null ) );
        #endregion

        #region コンバータ

        /// <summary>
        /// 製品コードに対応する、ロゴイメージキャンバスを返します
        /// </summary>
        /// <param name="value">製品コード</param>
        /// <returns>製品コードに対応するキャンバス</returns>
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // A boxed int is required; null and other types skip both switches and return null
            // rather than throwing, unlike ProductCodeToBrush.
            if ( value is Int32 )
            {
                // Integer division gives the product group: 2500 gives 2, 5999 gives 5, 6000 gives
                // 6 (no case) and -8010 gives -8 (no case).
                int ne3 = ( (int)value / 1000 );
                // The last decimal digit, used only in groups 1 and 3: 3040 gives 0 and 3041 gives
                // 1.
                int su4 = ( (int)value % 10 );
                int nesu5la = ( (int)value % 100 );
                // Exact negative codes are matched first. -8030 and -8040 give different canvases
                // here, although ProductCodeToBrush gives both the same brush. The button
                // converter returns null for all seven codes, since their group is -8.
                switch ( (int)value )
                {
                    case -8000 :
                        return this.KaikeiOLLogoCanvas;
                    case -8010 :
                        return this.AoiroOLLogoCanvas;
                    case -8020 :
                        return this.SiroiroLogoCanvas;
                    case -8030 :
                        return this.MeisaiOLLogoCanvas;
                    case -8040 :
                        return this.NxPayrollOLLogoCanvas;
                    case -8050 :
                        return this.MisocaLogoCanvas;
                    case -8060 :
                        return this.EmployeeOLLogoCanvas;
                }
                // Reached only for codes that matched no exact case; the families here line up
                // with the button converter, so one code selects a logo and a button from the same
                // family.
                switch ( ne3 )
                {
                    case 1:
                        // Group 1: 1020 ends in 0 and gives the Aoiro logo, while 1025 gives the
                        // Kaikei logo.
                        if ( su4 == 0 )
                        {
                            return this.AoiroLogoCanvas;
                        }
                        else
                        {
                            return this.KaikeiLogoCanvas;
                        }
                    case 2:
                        return this.HanbaiLogoCanvas;
                    case 3:
                        // Group 3: 3100 gives the Keisan logo and 3101 gives the Kyuyo logo.
                        if ( su4 == 0 )
                        {
                            return this.KeisanLogoCanvas;
                        }
                        else
                        {
                            return this.KyuyoLogoCanvas;
                        }
                    case 4:
                        return this.KokyakuLogoCanvas;
                    case 5:
                        return this.SeikyuLogoCanvas;
                }
            }
            // Reached for non-int input and for any group outside 1 to 5 that is not one of the
            // exact negative codes, e.g. 0, 999 or 7000.
            return null;
        }

        /// <summary>
        /// 逆変換は行いません
        /// </summary>
        /// <returns>常に null</returns>
        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // Returns null instead of throwing, matching ProductButtonImageConverter.
            return null;
        }
        #endregion
    }

}
