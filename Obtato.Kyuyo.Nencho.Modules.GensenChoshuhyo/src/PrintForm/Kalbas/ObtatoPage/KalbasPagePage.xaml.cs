/*
 * Code-behind for the Kalbas page. It maps the XAML-named print page, form layer and static layer
 * onto the overridden properties, which stay null until InitializeComponent runs.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage {
    /// <summary>
    /// KalbasPagePage.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasPagePage {
        public override PrintPage PrintPage {
            get { return KalbasPage; }
        }

        public override UserControl FormLayer {
            get { return KalbasPageFormLayer; }
        }

        public override UserControl StaticLayer {
            get { return KalbasPageStaticLayer; }
        }

        public KalbasPagePage()
            : base() {
            InitializeComponent();
        }
    }
}
