/*
 * Code-behind for a print page whose XAML declares the PrintPage and its form and static layers.
 * The overrides expose these named elements through GensenChosyuhyoPrintPageBase.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoDot
{
    /// <summary>
    /// Interaction logic for KalbasDotH25Page.xaml
    /// </summary>
    public partial class KalbasDotH25Page : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
            // These properties return fields that are only assigned once InitializeComponent has
            // run in the constructor.
            get { return this.KalbasH25Dot; }
        }

        public override UserControl FormLayer
        {
            get { return this.KalbasH25DotFormLayer; }
        }

        public override UserControl StaticLayer
        {
            get { return this.KalbasH25DotStaticLayer; }
        }

        public KalbasDotH25Page()
        {
            InitializeComponent();
        }
    }
}
