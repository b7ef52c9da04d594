/*
 * Code-behind whose constructor only loads the control's XAML, so all content and layout come from
 * that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using CommonApp.Resources;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// LandingPageDescriptionMajor.xaml の相互作用ロジック
    /// </summary>
    public partial class LandingPageDescriptionMajor : UserControl
    {
        public LandingPageDescriptionMajor()
        {
            InitializeComponent();
        }
    }
}
