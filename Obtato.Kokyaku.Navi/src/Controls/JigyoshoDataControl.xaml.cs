/*
 * Hosts a WPF user control bound to a JigyoshoDataViewModel that stores the parent window handle.
 * Each navigation button click is passed on to that window as the clicked button's action message.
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
    public partial class JigyoshoDataControl : System.Windows.Controls.UserControl
    {
        JigyoshoDataViewModel _viewModel;

        public JigyoshoDataControl(IntPtr parent)
        {
            InitializeComponent();

            _viewModel = new JigyoshoDataViewModel();

            this.DataContext = _viewModel;
            _viewModel.parentWnd = parent;
        }

        void JigyoshoDataControl_Click(object sender, RoutedEventArgs e)
        {
            // Only a BaseNaviItemButton sender works, because the cast yields null for anything
            // else.
            var model = sender as BaseNaviItemButton;

            NaviAction.SendToParent(_viewModel.parentWnd, model.ActionMessage);
        }
    }
}
