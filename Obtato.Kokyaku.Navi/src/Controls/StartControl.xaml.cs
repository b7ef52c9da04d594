/*
 * Hosts a WPF user control whose view model, a StartControlViewModel, stores the host window
 * handle. Navigation button clicks are relayed to that window as each button's action message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Obtato.Kokyaku.Navi.ViewModels;
using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;

namespace Obtato.Kokyaku.Navi.Controls
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class StartControl : System.Windows.Controls.UserControl
    {
        StartControlViewModel _viewModel;

        public StartControl(IntPtr parent)
        {
            InitializeComponent();

            _viewModel = new StartControlViewModel();

            this.DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

        void StartControl_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a BaseNaviItemButton, because otherwise the cast yields null.
            var model = sender as BaseNaviItemButton;

            NaviAction.SendToParent(_viewModel.parentWnd, model.ActionMessage);
        }
    }
}
