/*
 * Code-behind for the A4 page that both A4 forms create. It returns the XAML-named print page,
 * form layer and static layer through the overridden properties, so a form can scale, bind and
 * color them.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4 {
    /// <summary>
    /// A4ColorPage.xaml の相互作用ロジック
    /// </summary>
    public partial class A4ColorPage {
        public override PrintPage PrintPage {
            get { return A4Color; }
        }

        public override UserControl FormLayer {
            get { return A4ColorFormLayer; }
        }

        public override UserControl StaticLayer {
            get { return A4ColorStaticLayer; }
        }

        /// <summary>
        /// InitializeComponent must run first, because until then the three properties above would
        /// return null.
        /// </summary>
        public A4ColorPage() {
            InitializeComponent();
        }
    }
}
