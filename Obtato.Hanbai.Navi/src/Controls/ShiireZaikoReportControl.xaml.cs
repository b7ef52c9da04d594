/*
 * Hosts a WPF panel of purchase, payment, stock and related report buttons inside a parent native
 * window given by handle. It uses UriageViewModel as its binding source and as the holder of that
 * handle. Every click forwards the clicked button's action message to the parent through
 * NaviAction.SendToParent. The host drives the panel by name: CollapseImage and ShowImage change
 * the visibility of a few elements, and EnableUpdate turns single report buttons on or off. Names
 * are fixed upper-case strings matched exactly, and all these calls rely on the elements that
 * InitializeComponent creates.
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
    public partial class ShiireZaikoReportControl : UserControl
    {
        /// <summary>
        /// Binding source for the XAML, and the holder of the parent window handle that every click
        /// reads.
        /// </summary>
        UriageViewModel _viewModel;
        public ShiireZaikoReportControl(System.IntPtr parent)
        {
            // Creates the named elements, such as ShiireReport_HeaderProject, that the public
            // methods set directly, so it has to come before anything else.
            InitializeComponent();

            this._viewModel = new UriageViewModel();
            this.DataContext = this._viewModel;

            // Stored on the view model so that ShiireZaikoReportControl_Click sends every button's
            // message to this same window.
            this._viewModel.parentWnd = parent;
        }

        private void ShiireZaikoReportControl_Click(object sender, RoutedEventArgs e)
        {
            // Shared by all report buttons; only the sender's ActionMessage differs between them.
            var btn = sender as BaseNaviItemButton;
            Obtato.CommonApp.Navi.NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }
        /// <summary>
        /// 画像表示
        /// </summary>
        /// <param name="ControlName">画像管理名</param>
        /// <param name="Visible">表示状況</param>
        public void CollapseImage(string controlname, bool Collapsed)
        {
            // Collapsed, unlike the Hidden used in ShowImage, takes the element out of layout so
            // that neighbouring items close the gap. A false flag gives Collapsed and a true flag
            // gives Visible.
            Visibility vis;
            if (Collapsed == true)
            {
                vis = Visibility.Visible;
            }
            else
            {
                vis = Visibility.Collapsed;
            }
            // Two names are recognised here, and any other leaves the panel unchanged.
            // "PROJECTJISSEKIICHIRAN" also names a button in EnableUpdate, so the host can both
            // collapse and disable that same element.
            if (controlname == "HEADER_PROJECT")
            {
                this.ShiireReport_HeaderProject.Visibility = vis;
                return;
            }
            else if (controlname == "PROJECTJISSEKIICHIRAN")
            {
                this.ShiireReport_ProjectJissekiIchiran.Visibility = vis;
                return;
            }
        }
        /// <summary>
        /// 画像表示
        /// </summary>
        /// <param name="ControlName">画像管理名</param>
        /// <param name="Visible">表示状況</param>
        public void ShowImage(string controlname, bool visible)
        {
            Visibility vis;
            if (visible == true)
            {
                vis = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the element's layout slot, so hiding one of these leaves a blank
                // space where it was.
                vis = Visibility.Hidden;
            }
            // Both names also appear in EnableUpdate on the same elements. Visibility and
            // IsEnabled are set separately, so a hidden element can still be enabled.
            if (controlname == "SOKOIDOMEISAI")
            {
                this.ShiireReport_SokoidoMeisai.Visibility = vis;
                return;
            }
            else if (controlname == "ZAIKOICHIRAN")
            {
                this.ShiireReport_ZaikoIchiran.Visibility = vis;
                return;
            }
        }
        public void EnableUpdate(string controlName, bool enable)
        {
            // Exact, case-sensitive lookup in which the first match sets IsEnabled and returns.
            // For example, "ZAIKOJUNI" with false disables ShiireReport_ZaikoJuni and nothing
            // else, while "zaikojuni" or null matches no branch and changes nothing.
            if (controlName == "HACCHUMEISAI")
            {
                this.ShiireReport_HacchuMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIREMEISAI")
            {
                this.ShiireReport_ShiireMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIRENIPPO")
            {
                this.ShiireReport_ShiireNippo.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIREGEPPO")
            {
                this.ShiireReport_ShiireGeppo.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIESUII")
            {
                this.ShiireReport_ShiieSuii.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIREJUNI")
            {
                this.ShiireReport_ShiireJuni.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIIREBUNSEKI")
            {
                this.ShiireReport_ShiireBunseki.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAIYOTEI")
            {
                this.ShiireReport_ShiharaiYotei.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKINYOTEI")
            {
                this.ShiireReport_ShukkinYotei.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAIJOKYO")
            {
                this.ShiireReport_ShiharaiJokyo.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAITEGATA")
            {
                this.ShiireReport_ShiharaiTegata.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIHARAIDENSAI")
            {
                this.ShiireReport_ShiharaiDensai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKINMEISAI")
            {
                this.ShiireReport_ShukkinMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKINNIPPO")
            {
                this.ShiireReport_ShukkinNippo.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKINGEPPO")
            {
                this.ShiireReport_ShukkinGeppo.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHUKKOMEISAI")
            {
                this.ShiireReport_ShukkoMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SOKOIDOMEISAI")
            {
                this.ShiireReport_SokoidoMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUSHUKKOMEISAI")
            {
                this.ShiireReport_NyushukkoMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "ZAIKOSUII")
            {
                this.ShiireReport_ZaikoSuii.IsEnabled = enable;
                return;
            }
            else if (controlName == "ZAIKOJUNI")
            {
                this.ShiireReport_ZaikoJuni.IsEnabled = enable;
                return;
            }
            else if (controlName == "ZAIKOICHIRAN")
            {
                this.ShiireReport_ZaikoIchiran.IsEnabled = enable;
                return;
            }
            else if (controlName == "TAIRYUSHOHIN")
            {
                this.ShiireReport_Tairyushohin.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEISANMEISAI")
            {
                this.ShiireReport_SeisanMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEISANNIPPO")
            {
                this.ShiireReport_SeisanNippo.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGESHIIRE")
            {
                this.ShiireReport_UriageShiire.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHIZEI")
            {
                this.ShiireReport_Shohizei.IsEnabled = enable;
                return;
            }
            else if (controlName == "PROJECTJISSEKIICHIRAN")
            {
                this.ShiireReport_ProjectJissekiIchiran.IsEnabled = enable;
                return;
            }
        }
    }
}
