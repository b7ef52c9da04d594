/*
 * Maps the colour A4 page's named XAML elements onto the base class's PrintPage, FormLayer and
 * StaticLayer, so shared form code can scale, bind and colour this page without knowing its
 * markup.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H25 { 
    public partial class A4H25ColorPage : GensenChosyuhyoPrintPageBase {
        #region GensenChosyuhyoPrintPageBase抽象プロパティ実装
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage {
            get { return A4H25Color; }
        }

        public override System.Windows.Controls.UserControl FormLayer {
            get { return A4H25ColorFormLayer; }
        }

        public override System.Windows.Controls.UserControl StaticLayer {
            get { return A4H25ColorStaticLayer; }
        }
        #endregion
        public A4H25ColorPage() {
            this.InitializeComponent();

        }
    }
}
