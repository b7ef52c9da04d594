/*
 * Code-behind for a print page that exposes three named elements from its XAML through the base
 * class's overridden properties: the printable page, the form layer and the static layer. Callers
 * holding the base type can reach these elements without knowing this page's names.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoPage
{
    /// <summary>
    /// KalbasPageH25Page.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasPageH25Page : GensenChosyuhyoPrintPageBase
    {
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.KalbasH25Page; }
        }

        public override UserControl FormLayer
        {
            get { return this.KalbasH25PageFormLayer; }
        }

        public override UserControl StaticLayer
        {
            get { return this.KalbasH25PageStaticLayer; }
        }

        public KalbasPageH25Page()
        {
            InitializeComponent();
        }
    }
}
