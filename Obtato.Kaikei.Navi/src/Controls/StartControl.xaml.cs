/*
 * Hosts the start navigation view: the constructor creates the view model, binds it as DataContext
 * and stores the parent window handle in it, and each button click sends that button's action
 * message to the stored handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// StartControl.xaml の相互作用ロジック
    /// </summary>
    [ComVisible(false)]
    public partial class StartControl : UserControl
    {
        private StartControlViewModel _viewModel;
        public StartControl(IntPtr parent)
        {
            InitializeComponent();

            this._viewModel = new StartControlViewModel();
            this.DataContext = this._viewModel;

            // The click handler reads the target window from this field, so it must be set before
            // any button can be clicked.
            _viewModel.parentWnd = parent;
        }

        #region イベントハンドラ

        /// <summary>
        /// クリック
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント</param>
        private void StartControl_Click(object sender, RoutedEventArgs e)
        {
            // This handler expects BaseNaviItemButton senders; their ActionMessage is the value
            // forwarded.
            BaseNaviItemButton button = sender as BaseNaviItemButton;
            NaviAction.SendToParent(this._viewModel.parentWnd, button.ActionMessage);
        }

        #endregion
    }
}
