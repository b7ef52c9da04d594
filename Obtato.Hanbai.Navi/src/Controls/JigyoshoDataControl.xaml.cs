/*
 * Code-behind for a WPF user control that relays navigation-item clicks to a parent window and
 * lets the host hide or disable individual items by key. The constructor creates a
 * UriageViewModel, makes it the DataContext and stores the parent handle in it. The click handler
 * forwards the clicked button's ActionMessage with that handle, while ShowImage and EnableUpdate
 * map exact upper-case keys to named elements.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Navi;
using Obtato.Hanbai.Navi.ViewModels;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// JigyoshoDataControl.xaml の相互作用ロジック
    /// </summary>
    [ComVisible(false)]
    public partial class JigyoshoDataControl : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// Assigned only in the constructor. Its parentWnd supplies the destination for every
        /// click.
        /// </summary>
        private UriageViewModel _viewModel;

        #endregion

        #region コンストラクタ
        public  JigyoshoDataControl(IntPtr parent)
        {
            // Runs before the view model is attached so that the named elements and bindings exist
            // first.
            this.InitializeComponent();
            this._viewModel = new UriageViewModel();

            this.DataContext = this._viewModel;
            // The handle is stored without any check.
            this._viewModel.parentWnd = parent;

        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Expects a BaseNaviItemButton as sender; any other sender leaves obj null, and reading
        /// ActionMessage then throws.
        /// </summary>
        private void JigyoshoDataControl_Click(object sender, RoutedEventArgs e)
        {
            var obj = sender as BaseNaviItemButton;
            NaviAction.SendToParent(this._viewModel.parentWnd, obj.ActionMessage);
        }
        public void ShowImage(string controlname, bool visible)
        {
            Visibility Visiblechange;
            if (visible)
            {
                Visiblechange = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the item's layout space, so the remaining items stay where they
                // are.
                Visiblechange = Visibility.Hidden;
            }
            // Handles five keys with exact, case-sensitive comparison. For example,
            // ShowImage("PROJECT", true) shows Jigyosho_Project, and an unknown or null key is
            // ignored.
            if (controlname == "FURIKOMIIRAIGINKO")
            {
                this.Jigyosho_Furikomiiraiginko.Visibility = Visiblechange;
            }
            else if (controlname == "PROJECT")
            {
                this.Jigyosho_Project.Visibility = Visiblechange;
            }
            else if (controlname == "TOKUISAKIYOSAN")
            {
                this.Jigyosho_TokuisakiYosan.Visibility = Visiblechange;
            }
            else if (controlname == "SHOHINYOSAN")
            {
                this.Jigyosho_ShohinYosan.Visibility = Visiblechange;
            }
            else if (controlname == "TANTOSHAYOSAN")
            {
                this.Jigyosho_TantoshaYosan.Visibility = Visiblechange;
            }
        }

        /// <summary>
        /// 各メニューの有効・無効を制御するメソッドです。
        /// </summary>
        public void EnableUpdate(string controlName, bool enable)
        {
            // Handles fourteen keys, which include all five accepted by ShowImage, and sets only
            // IsEnabled. A hidden item therefore stays hidden even when it is enabled, and
            // unmatched keys change nothing.
            if (controlName == "KIHONJYOHO")
            {
                this.Jigyosho_KihonJyoho.IsEnabled = enable;
            }
            else if (controlName == "JISHAMEISETTEI")
            {
                this.Jigyosho_JishameiSettei.IsEnabled = enable;
            }
            else if (controlName == "LAYOUTER")
            {
                this.Jigyosho_Layouter.IsEnabled = enable;
            }
            else if (controlName == "KANKYOSETTEI")
            {
                this.Jigyosho_KankyoSettei.IsEnabled = enable;
            }
            else if (controlName == "BACKUP")
            {
                this.Jigyosho_Backup.IsEnabled = enable;
            }
            else if (controlName == "SHIWAKETENSO")
            {
                this.Jigyosho_ShiwakeTenso.IsEnabled = enable;
            }
            else if (controlName == "SHINKI")
            {
                this.Jigyosho_Shinki.IsEnabled = enable;
            }
            else if (controlName == "DATASENTAKU")
            {
                this.Jigyosho_DataSentaku.IsEnabled = enable;
            }
            else if (controlName == "TANTOSHA")
            {
                this.Jigyosho_Tantosha.IsEnabled = enable;
            }
            else if (controlName == "FURIKOMIIRAIGINKO")
            {
                this.Jigyosho_Furikomiiraiginko.IsEnabled = enable;
            }
            else if (controlName == "PROJECT")
            {
                this.Jigyosho_Project.IsEnabled = enable;
            }
            else if (controlName == "TOKUISAKIYOSAN")
            {
                this.Jigyosho_TokuisakiYosan.IsEnabled = enable;
            }
            else if (controlName == "SHOHINYOSAN")
            {
                this.Jigyosho_ShohinYosan.IsEnabled = enable;
            }
            else if (controlName == "TANTOSHAYOSAN")
            {
                this.Jigyosho_TantoshaYosan.IsEnabled = enable;
            }
        }
        #endregion
    }
}
