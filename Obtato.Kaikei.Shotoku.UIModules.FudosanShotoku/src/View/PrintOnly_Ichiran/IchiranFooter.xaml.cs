/*
 * Footer control for the list-style print page; its bindings read the static print parameter
 * shared with the header and presenter, and it hands itself to the print engine.
 */
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    public partial class IchiranFooter : ContentControl, IPageHeaderFooter
    {
        public IchiranFooter()
        {
            this.InitializeComponent();
            this.DataContext = IchiranPagePresenter.Parameter;
        }

        #region IPageHeaderFooter メンバ

        public FrameworkElement AsFrameworkElement()
        {
            return this;
        }

        #endregion
    }
}
