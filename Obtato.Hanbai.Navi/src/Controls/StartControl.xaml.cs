/*
 * Hosts a start-page WPF navigation panel inside a parent native window. The constructor binds a
 * StartControlViewModel that keeps the parent handle, and each button click forwards that button's
 * action message to the parent.
 */
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Obtato.Hanbai.Navi.ViewModels;
using Obtato.CommonApp.Navi;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// DLL公開用Control を定義します
    /// </summary>
    [ComVisible(false)]
    public partial class StartControl : UserControl
    {
        StartControlViewModel _viewModel;
        public StartControl(System.IntPtr parent)
        {
            InitializeComponent();

            this._viewModel = new StartControlViewModel();
            this.DataContext = this._viewModel;

            this._viewModel.parentWnd = parent;
        }

        private void StartControl_Click(object sender, RoutedEventArgs e)
        {
            // Shared by all buttons; only the sender's ActionMessage differs between them.
            var btn = sender as BaseNaviItemButton;
            Obtato.CommonApp.Navi.NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }
    }
}
