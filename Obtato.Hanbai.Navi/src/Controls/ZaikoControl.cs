/*
 * Embeds a WPF menu panel in a host window known only by a native handle. The constructor builds
 * the view model, makes it the data context and stores the parent handle on it. Each button click
 * then forwards that button's ActionMessage to the handle through NaviAction.SendToParent. The
 * host calls ShowImage and EnableUpdate with fixed upper-case keys to change the visibility or
 * enabled state of named elements, and any key that matches no branch leaves every element
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using Obtato.Hanbai.Navi.ViewModels;
using Obtato.CommonApp.Navi;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// ZaikoControl.xaml の相互作用ロジック
    /// </summary>
    [ComVisible(false)]
    public partial class ZaikoControl : UserControl
    {
        /// <summary>
        /// Holds the parent handle for the click handler, so it must be set before any click is
        /// handled.
        /// </summary>
        private UriageViewModel _viewModel;

        public ZaikoControl(IntPtr parent)
        {
            // 画面の起動
            InitializeComponent();
            // InitializeComponent must run first, because the named elements used by ShowImage and
            // EnableUpdate exist only after it.
            _viewModel = new UriageViewModel();

            // The parent handle is stored after DataContext is assigned, so bindings see the view
            // model before parentWnd is filled.
            this.DataContext = _viewModel;
            // 親WindowのHwndを保持
            _viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各種メニューCLick時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZaikoControl_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたボタンを判別
            BaseNaviItemButton button = sender as BaseNaviItemButton;

            // 親WindowにCallBackメッセージを送信
            NaviAction.SendToParent(_viewModel.parentWnd, button.ActionMessage);
        }

        /// <summary>
        /// SnapshotImage制御 WM_APP_COLLAPSE_CHANGE
        /// </summary>
        /// <param name="controlname"></param>
        /// <param name="visible"></param>
        public void ShowImage(string controlname, bool visible)
        {
            // Hidden rather than Collapsed keeps the element's layout space, so toggling an image
            // does not shift the surrounding buttons.
            System.Windows.Visibility visibility;

            if (visible)
            {
                visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                visibility = System.Windows.Visibility.Hidden;
            }

            // Only four keys are handled here, so a key such as SHUKKO, which EnableUpdate
            // accepts, is silently ignored by this method.
            if (controlname == "SOKOIDOU")
            {
                this.Zaiko_Sokoidou.Visibility = visibility;
            }
            else if (controlname == "GENKAKOUSHIN")
            {
                this.Zaiko_Genkakoushin.Visibility = visibility;
            }
            else if (controlname == "SOKO")
            {
                this.Zaiko_Soko.Visibility = visibility;
            }
            else if (controlname == "DONYUJIZAIKO")
            {
                this.Zaiko_Donyujizaiko.Visibility = visibility;
            }
        }

        /// <summary>
        /// ボタンの活性 WM_APP_FUNCTION_ONOFF
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="enable"></param>
        public void EnableUpdate(string controlName, bool enable)
        {
            // Keys are compared with case-sensitive string equality, so "shukko" matches nothing
            // and changes no button.
            if (controlName == "SHUKKO")
            {
                Zaiko_Shukko.IsEnabled = enable;
            }
            else if (controlName == "SOKOIDOU")
            {
                Zaiko_Sokoidou.IsEnabled = enable;
            }
            else if (controlName == "GENKAKOUSHIN")
            {
                Zaiko_Genkakoushin.IsEnabled = enable;
            }
            else if (controlName == "TANAOROSHI")
            {
                Zaiko_Tanaoroshi.IsEnabled = enable;
            }
            else if (controlName == "SEISAN")
            {
                Zaiko_Seisan.IsEnabled = enable;
            }
            else if (controlName == "ZAIKOICHIRAN")
            {
                Zaiko_ZaikoIchiran.IsEnabled = enable;
            }
            else if (controlName == "ZAIKOKAKUNIN")
            {
                Zaiko_ZaikoKakunin.IsEnabled = enable;
            }
            else if (controlName == "KOSEIZAIKOSHOKAI")
            {
                Zaiko_KoseiZaikoShokai.IsEnabled = enable;
            }
            else if (controlName == "SHOHIN")
            {
                Zaiko_Shohin.IsEnabled = enable;
            }
            else if (controlName == "SETSHOHIN")
            {
                Zaiko_SetShohin.IsEnabled = enable;
            }
            else if (controlName == "KOSEIBUHIN")
            {
                Zaiko_Koseibuhin.IsEnabled = enable;
            }
            else if (controlName == "TANTOSHA")
            {
                Zaiko_Tantosha.IsEnabled = enable;
            }
            else if (controlName == "SOKO")
            {
                Zaiko_Soko.IsEnabled = enable;
            }
            else if (controlName == "DONYUJIZAIKO")
            {
                Zaiko_Donyujizaiko.IsEnabled = enable;
            }
        }
    }
}
