/*
 * Code-behind for a WPF print page that gives the base class three elements named in its XAML: a
 * static layer, a form layer and the print page itself. The A4H24 monochrome form builds this page
 * and binds its model to the form layer.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using YC = Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24
{
    /// <summary>
    /// A4H24ColorPage.xaml の相互作用ロジック
    /// </summary>
    public partial class A4H24ColorPage : GensenChosyuhyoPrintPageBase
    {
        #region Overrides GensenChosyuhyoPrintPageBase

        public override System.Windows.Controls.UserControl StaticLayer
        {
            // The monochrome form casts this value to this namespace's StaticLayer type, so the
            // element must stay that type.
            get { return A4H24ColorStaticLayer; }
        }

        public override System.Windows.Controls.UserControl FormLayer
        {
            get { return A4H24ColorFormLayer; }
        }

        public override YC.PrintPage PrintPage
        {
            get { return this.A4H24Color; }
        }

        #endregion

        public A4H24ColorPage()
        {
            InitializeComponent();
        }
    }
}
