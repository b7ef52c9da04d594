/*
 * Code-behind for a print page whose XAML declares a PrintPage and two UserControl layers. The
 * three overrides hand those named elements to anyone using GensenChosyuhyoPrintPageBase.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoDot
{
    /// <summary>
    /// KalbasDotH24Page.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasDotH24Page : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
            // This returns the XAML-named element. WPF assigns that field during
            // InitializeComponent, so the constructor must have run first.
            get { return this.KalbasH24Dot; }
        }

        public override UserControl FormLayer
        {
            get { return this.KalbasH24DotFormLayer; }
        }

        public override UserControl StaticLayer
        {
            get { return this.KalbasH24DotStaticLayer; }
        }

        public KalbasDotH24Page()
        {
            InitializeComponent();
        }
    }
}
