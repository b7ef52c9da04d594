/*
 * Code-behind for a print preview page. It hands its XAML-defined print page and two layer
 * controls to the shared page base through three property overrides. The constructor builds those
 * elements.
 */
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintModel;
using KTModResource = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_KyuyoShiharai
{
    // MC_3_給与支払報告書_A4 NihonHoreiMC3A4_KyuyoShiharaiPage.xaml の相互作用ロジック
    public partial class NihonHoreiMC3A4_KyuyoShiharaiPage : GensenChosyuhyoPrintPageBase
    {
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage => NihonHoreiMC3A4KyuyoShiharai;
        public override System.Windows.Controls.UserControl FormLayer => NihonHoreiMC3A4KyuyoShiharaiFormLayer;
        public override System.Windows.Controls.UserControl StaticLayer => NihonHoreiMC3A4KyuyoShiharaiStaticLayer;

        public NihonHoreiMC3A4_KyuyoShiharaiPage()
        {
            // InitializeComponent creates the named elements that the three overrides return, so
            // they would read null before this call.
            this.InitializeComponent();
        }
    }
}
