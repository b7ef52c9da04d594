/*
 * Code-behind for the OP938 page. It maps the XAML-named print page, form layer and static layer
 * onto the overridden properties, which stay null until InitializeComponent runs.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP938 {
    /// <summary>
    /// HisagoOP938Page.xaml の相互作用ロジック
    /// </summary>
    public partial class HisagoOP938Page {
        public override PrintPage PrintPage {
            get { return HisagoOP938; }
        }

        public override UserControl FormLayer {
            get { return Hisago938FormLayer; }
        }

        public override UserControl StaticLayer {
            get { return Hisago938StaticLayer; }
        }

        public HisagoOP938Page()
            : base() {
            InitializeComponent();
        }
    }
}
