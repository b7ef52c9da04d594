/*
 * User control with a single string dependency property, 種類, registered without metadata so it
 * starts as null; the code-behind only loads the XAML and wraps the property.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// HaitoMaker.xaml の相互作用ロジック
    /// </summary>
    public partial class HaitoMaker : UserControl
    {
        public static readonly DependencyProperty 種類Property =
            DependencyProperty.Register("種類", typeof(string), typeof(HaitoMaker));


        public HaitoMaker()
        {
            this.InitializeComponent();
        }

        public string 種類
        {
            get { return (string)GetValue(種類Property); }
            set { SetValue(種類Property, value); }
        }
    }
}
