/*
 * Code-behind for the guide panel that sets the view model as DataContext and turns each button
 * click into its own routed event defined on BaseNaviControl, raised from this control. The click
 * arguments are not passed on, so handlers tell the buttons apart only by the routed event.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi.Controls;
using Obtato.CommonApp.Navi.ViewModels;

namespace Obtato.CommonApp.Navi.Views
{
    /// <summary>
    /// GuidePanelControl.xaml の相互作用ロジック
    /// </summary>
    public partial class GuidePanelControl : UserControl
    {
        /// <summary>
        /// Leaves the DataContext unset, so the panel's bindings stay empty until one is assigned.
        /// </summary>
        public GuidePanelControl()
        {
            InitializeComponent();
        }

        internal GuidePanelControl(GuidePanelViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }

        private void MovieGuide_Click(object sender, RoutedEventArgs ev)
        {
            // The new arguments carry only the routed event; RaiseEvent fills in this control as
            // the source, and every handler below follows the same pattern.
            var e = new RoutedEventArgs(BaseNaviControl.SendMovieGuideEvent);

            RaiseEvent(e);
        }

        private void SmartRelationGuide_Click(object sender, RoutedEventArgs ev)
        {
            var e = new RoutedEventArgs(BaseNaviControl.SendSmartRelationGuideEvent);

            RaiseEvent(e);
        }

        private void SyohyoKanriGuide_Click(object sender, RoutedEventArgs ev)
        {
            var e = new RoutedEventArgs(BaseNaviControl.SendShohyoKanriGuideEvent);

            RaiseEvent(e);
        }

        private void StartInvoiceSeidoTaio_Click(object sender, RoutedEventArgs ev)
        {
            var e = new RoutedEventArgs(BaseNaviControl.SendInvoiceSeidoTaioEvent);

            RaiseEvent(e);
        }

        private void StartFactoringService_Click(object sender, RoutedEventArgs ev)
        {
            var e = new RoutedEventArgs(BaseNaviControl.SendFactoringServiceEvent);

            RaiseEvent(e);
        }

        private void StartYoshinKanriService_Click(object sender, RoutedEventArgs ev)
        {
            var e = new RoutedEventArgs(BaseNaviControl.SendYoshinKanriServiceEvent);

            RaiseEvent(e);
        }
    }
}
