/*
 * Hosts a support-service navigation panel and binds it to a SupportServiceViewModel that carries
 * the parent window handle given at construction. Click handlers on BaseNaviItemButton items pass
 * each button's ActionMessage either to the parent window through NaviAction.SendToParent or to
 * NaviAction.ShowURL.
 */
namespace Obtato.Kyuyo.Navi.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Obtato.CommonApp.Navi;
    using Obtato.Kyuyo.Navi.ViewModels;

    /// <summary>
    /// SupportServiceControl.xaml の相互作用ロジック
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class SupportServiceControl : UserControl
    {
        private SupportServiceViewModel _viewModel;

        public SupportServiceControl(IntPtr parent)
        {
            this.InitializeComponent();
            this._viewModel = new SupportServiceViewModel();
            this.DataContext = this._viewModel;
            // The handle is set after DataContext is assigned, so the change notification reaches
            // bindings that are already attached.
            this._viewModel.parentWnd = parent;
        }

        private void SupportServiceControl_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as BaseNaviItemButton;
            // The target handle is read from the view model on each click, so a later change to
            // parentWnd redirects subsequent messages.
            NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }

        private void SupportServiceControlURL_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as BaseNaviItemButton;
            NaviAction.ShowURL(btn.ActionMessage);
        }
    }
}
