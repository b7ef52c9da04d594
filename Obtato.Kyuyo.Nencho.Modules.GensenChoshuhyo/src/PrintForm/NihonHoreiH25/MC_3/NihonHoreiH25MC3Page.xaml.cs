/*
 * Code-behind for the MC-3 print page. Its XAML declares the PrintPage and the form and static
 * layers that the three overrides return to GensenChosyuhyoPrintPageBase users.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH25.MC_3
{
    /// <summary>
    /// Interaction logic for NihonHoreiH25MC3Page.xaml
    /// </summary>
    public partial class NihonHoreiH25MC3Page : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
            // This named field is filled in by InitializeComponent, so it is valid only after
            // construction.
            get { return this.NihonHoreiH25MC3; }
        }

        public override UserControl FormLayer
        {
            get { return this.NihonHoreiH25MC3FormLayer; }
        }

        public override UserControl StaticLayer
        {
            get { return this.NihonHoreiH25MC3StaticLayer; }
        }

        public NihonHoreiH25MC3Page()
        {
            InitializeComponent();
        }
    }
}
