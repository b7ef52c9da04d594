/*
 * Code-behind that only loads its XAML in the constructor, so the markup defines everything shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// LandingPageDescriptionNencho.xaml の相互作用ロジック
    /// </summary>
    public partial class LandingPageDescriptionNencho : UserControl
    {
        public LandingPageDescriptionNencho()
        {
            InitializeComponent();
        }
    }
}
