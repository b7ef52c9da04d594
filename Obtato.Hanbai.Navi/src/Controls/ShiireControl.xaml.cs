/*
 * Hosts a WPF panel of purchasing navigation buttons inside a parent native window that is
 * identified by a handle. The constructor builds the XAML tree, makes a ShiireViewModel the
 * binding source and stores the parent handle on it. Each button click reads that handle back and
 * forwards the clicked button's action message to the parent. The host can also toggle the SOKO
 * image and enable or disable single buttons by passing fixed upper-case names.
 */
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Hanbai.Navi.ViewModels;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// DLL公開用Control を定義します
    /// </summary>
    [ComVisible(false)]
    public partial class ShiireControl : UserControl
    {
        /// <summary>
        /// Binding source for the XAML, and the holder of the parent window handle that click
        /// forwarding reads.
        /// </summary>
        ShiireViewModel _viewModel;
        public ShiireControl(System.IntPtr parent)
        {
            // Must run first, because it creates the named elements such as Shiire_Soko that
            // ShowImage and EnableUpdate set directly.
            InitializeComponent();

            this._viewModel = new ShiireViewModel();
            this.DataContext = this._viewModel;

            // Clicks read this handle when they fire, so it is the only route from a button back
            // to the hosting window.
            this._viewModel.parentWnd = parent;
        }

        private void ShiireControl_Click(object sender, RoutedEventArgs e)
        {
            // The sender is taken as a BaseNaviItemButton to read its ActionMessage; that message
            // is what differs between buttons, so one handler serves all of them.
            var btn = sender as BaseNaviItemButton;
            Obtato.CommonApp.Navi.NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }
        /// <summary>
        /// 画像表示
        /// </summary>
        /// <param name="ControlName">画像管理名</param>
        /// <param name="Visible">表示状況</param>
        public void ShowImage(string controlname, bool visible)
        {
            // A false flag gives Hidden rather than Collapsed, so the image keeps its layout space
            // and nearby buttons do not shift.
            Visibility vis;
            if (visible == true)
            {
                vis = Visibility.Visible;
            }
            else
            {
                vis = Visibility.Hidden;
            }
            // Only "SOKO" is recognised, by exact case-sensitive comparison; any other name,
            // including null or "soko", changes nothing.
            if (controlname == "SOKO")
            {
                this.Shiire_Soko.Visibility = vis;
            }
        }
        public void EnableUpdate(string controlName, bool enable)
        {
            // Each name maps to exactly one button, and the first match sets IsEnabled and
            // returns. For example, EnableUpdate("SHIHARAI", false) greys out Shiire_Shiharai
            // only, and an unmatched name passes every branch and leaves all buttons as they were.
            if (controlName == "HACCHU")
            {
                this.Shiire_Hacchu.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIRE")
            {
                this.Shiire_Shiire.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAISHIMEKIRI")
            {
                this.Shiire_ShiharaiShimekiri.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAISHOHAKKO")
            {
                this.Shiire_ShiharaishoHakko.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAI")
            {
                this.Shiire_Shiharai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAINAIYO")
            {
                this.Shiire_ShiharaiNaiyo.IsEnabled = enable;
                return;
            }
            else if (controlName == "IKKATSUSHIHARAI")
            {
                this.Shiire_IkkatsuShiharai.IsEnabled = enable;
                return;
            }
            else if (controlName == "FURIKOMIIRAI")
            {
                this.Shiire_FurikomiIrai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIWAKETENSO")
            {
                this.Shiire_ShiwakeTenso.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHYOKANRI")
            {
                this.Shiire_ShohyoKanri.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIRESAKI")
            {
                this.Shiire_Shiiresaki.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHIN")
            {
                this.Shiire_Shohin.IsEnabled = enable;
                return;
            }
            else if (controlName == "SETSHOHIN")
            {
                this.Shiire_SetShohin.IsEnabled = enable;
                return;
            }
            else if (controlName == "TANTOSHA")
            {
                this.Shiire_Tantosha.IsEnabled = enable;
                return;
            }
            else if (controlName == "KAIKAKEZAN")
            {
                this.Shiire_KaikakeZan.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAIZAN")
            {
                this.Shiire_ShiharaiZan.IsEnabled = enable;
                return;
            }
            else if (controlName == "SOKO")
            {
                this.Shiire_Soko.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIRESAKIMOTOCHO")
            {
                this.Shiire_ShiiresakiMotocho.IsEnabled = enable;
                return;
            }
        }
    }
}
