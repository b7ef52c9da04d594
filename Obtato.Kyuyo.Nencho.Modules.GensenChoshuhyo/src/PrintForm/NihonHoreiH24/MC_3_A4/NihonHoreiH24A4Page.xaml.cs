/*
 * Adapts a XAML page to GensenChosyuhyoPrintPageBase by exposing its named elements as the
 * printable page, the form layer and the static layer. Shared form code can then scale, bind and
 * show these parts without knowing this particular layout.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH24.MC_3_A4
{
    /// <summary>
    /// NihonHoreiH24A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class NihonHoreiH24A4Page : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
            get
            {
                return this.NihonHoreiH24MC3A4;
            }
        }

        public override UserControl FormLayer
        {
            get
            {
                return this.NihonHoreiH24MC3A4FormLayer;
            }
        }

        public override UserControl StaticLayer
        {
            get
            {
                return this.NihonHoreiH24MC3A4StaticLayer;
            }
        }

        public NihonHoreiH24A4Page()
        {
            InitializeComponent();
        }
    }
}
