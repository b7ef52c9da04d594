/*
 * Code-behind for the A4 withholding page. It loads its XAML and exposes the controls named A4,
 * A4PageFormLayer_Gensen and A4PageStaticLayer_Submission through the base class's PrintPage,
 * FormLayer and StaticLayer overrides, so shared printing code can reach them.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Gensen
{
    /// <summary>
    /// A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        public override CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.A4; }
        }

        public override UserControl FormLayer
        {
            get { return this.A4PageFormLayer_Gensen; }
        }

        public override UserControl StaticLayer
        {
            get { return this.A4PageStaticLayer_Submission; }
        }

        public A4Page()
        {
            this.InitializeComponent();
        }
    }
}
