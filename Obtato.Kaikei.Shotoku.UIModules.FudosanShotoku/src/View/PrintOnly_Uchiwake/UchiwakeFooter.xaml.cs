/*
 * Page footer for the printed breakdown. It binds to the static UchiwakePagePresenter.Parameter,
 * so every footer shares one settings object, and it hands itself to the print layer through
 * AsFrameworkElement.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Models.Print;
using Obtato.Kaikei.Shotoku.UIModules.Print.View;
using Obtato.Kaikei.Shotoku.Infrastructure.Controls;


namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake
{
    public partial class UchiwakeFooter : ContentControl, IPageHeaderFooter
    {

        public UchiwakeFooter()
        {
            InitializeComponent();
            this.DataContext = UchiwakePagePresenter.Parameter;
        }


        public FrameworkElement AsFrameworkElement()
        {
            return this;
        }
    }
}
