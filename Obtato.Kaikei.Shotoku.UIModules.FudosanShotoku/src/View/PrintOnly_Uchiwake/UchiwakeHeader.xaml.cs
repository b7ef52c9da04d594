/*
 * Page header for the printed breakdown. Like the footer, it binds to the static
 * UchiwakePagePresenter.Parameter, so header and footer read the same settings object that
 * UchiwakePagePresenter fills; AsFrameworkElement returns the control itself.
 */
using System.Windows;
using System.Windows.Controls;

using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Models.Print;
using Obtato.Kaikei.Shotoku.UIModules.Print.View;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.ViewModels;




namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake
{
    public partial class UchiwakeHeader : ContentControl, IPageHeaderFooter
    {
        #region Constructor
        public UchiwakeHeader()
        {
            InitializeComponent();
            this.DataContext = UchiwakePagePresenter.Parameter;
        }
        #endregion

        public FrameworkElement AsFrameworkElement()
        {
            return this;
        }
    }
}
