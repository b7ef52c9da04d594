/*
 * Code-behind for a print page that exposes three named elements from its XAML through the base
 * class's overridden properties: the printable page, the form layer and the static layer. Callers
 * holding the base type can reach these elements without knowing this page's element names.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH25.OP938
{
    /// <summary>
    /// HisagoH25OP938Page.xaml の相互作用ロジック
    /// </summary>
    public partial class HisagoH25OP938Page : GensenChosyuhyoPrintPageBase
    {
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.HisagoH25OP938; }
        }

        public override UserControl FormLayer
        {
            get { return this.HisagoH25938FormLayer; }
        }

        public override UserControl StaticLayer
        {
            get { return this.HisagoH25938StaticLayer; }
        }

        public HisagoH25OP938Page()
        {
            InitializeComponent();
        }
    }


}
