/*
 * Hosts a sales navigation menu whose buttons forward their action messages to a native parent
 * window, identified by the handle passed in at construction. The constructor builds the XAML
 * tree, binds a fresh UriageViewModel as data context and stores the handle on it. The click
 * handler later reads the handle back from that view model. The host can show or hide the SOKO
 * item and enable or disable any menu item by passing an upper-case key string.
 */
using System.Runtime.InteropServices;
using System.Windows.Controls;

using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;
using Obtato.Hanbai.Navi.ViewModels;

namespace Obtato.Hanbai.Navi.Controls
{
    /// <summary>
    /// Interaction logic for UriageControl.xaml
    /// </summary>
    [ComVisible(false)]
    public partial class UriageControl : UserControl
    {
        /// <summary>
        /// Created per control instance; it serves both as binding source and as the holder of the
        /// parent handle used by the click handler.
        /// </summary>
        private UriageViewModel _viewModel;

        public UriageControl(System.IntPtr parent)
        {
            // Must run first so the named elements that ShowImage and EnableUpdate set exist
            // before any host call.
            InitializeComponent();
            _viewModel = new UriageViewModel();
            this.DataContext = _viewModel;
            // In this class the handle is read only in the click handler, so setting it after the
            // data context is bound is enough.
            _viewModel.parentWnd = parent;
        }

        /// <summary>
        /// クリックされたボタンに対応する画面を起動するメッセージをNaviApplicationに送る
        /// </summary>
        private void UriageControl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            BaseNaviItemButton btn = sender as BaseNaviItemButton;
            // Forwards the clicked button's ActionMessage together with the stored handle, so the
            // button's own message determines what is requested.
            NaviAction.SendToParent(_viewModel.parentWnd, btn.ActionMessage);
        }
        public void ShowImage(string controlname, bool visible)
        {
            System.Windows.Visibility vb;
            if (visible == true)
            {
                vb = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden keeps the element's layout space, so the surrounding menu does not shift
                // when the SOKO item is hidden.
                vb = System.Windows.Visibility.Hidden;
            }
            // Only the key "SOKO" is handled; any other name leaves everything unchanged, though
            // vb is still computed.
            if (controlname == "SOKO")
            {
                Uriage_Soko.Visibility = vb;
            }
        }
        /// <summary>
        /// 外部アプリのデータ更新後、コントロールを活性化させる
        /// </summary>
        public void EnableUpdate(string controlName, bool enable)
        {
            // 売上メニューパーツ
            if (controlName == "MITSUMORI")
            {
                // Keys are compared with case-sensitive string equality, so "mitsumori" or a null
                // name matches nothing and the method returns without changing any control; each
                // match sets one button and returns at once.
                this.Uriage_Mitsumori.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIAGE")
            {
                this.Uriage_Uriage.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEIKYUSHIMEKIRI")
            {
                this.Uriage_SeikyuShimekiri.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEIKYUSHOHAKKO")
            {
                this.Uriage_SeikyushoHakko.IsEnabled = enable;
                return;
            }
            else if (controlName == "NYUKIN")
            {
                this.Uriage_Nyukin.IsEnabled = enable;
                return;
            }
            else if (controlName == "JUCHU")
            {
                this.Uriage_Juchu.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEIKYUMEISAI")
            {
                this.Uriage_SeikyuMeisai.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHIWAKETENSO")
            {
                this.Uriage_ShiwakeTenso.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHYOKANRI")
            {
                this.Uriage_ShohyoKanri.IsEnabled = enable;
                return;
            }
            else if (controlName == "TOKUISAKI")
            {
                this.Uriage_Tokuisaki.IsEnabled = enable;
                return;
            }
            else if (controlName == "SHOHIN")
            {
                this.Uriage_Shohin.IsEnabled = enable;
                return;
            }
            else if (controlName == "SETSHOHIN")
            {
                this.Uriage_SetShohin.IsEnabled = enable;
                return;
            }
            else if (controlName == "TANTOSHA")
            {
                this.Uriage_Tantosha.IsEnabled = enable;
                return;
            }
            else if (controlName == "URIKAKEZAN")
            {
                this.Uriage_UrikakeZan.IsEnabled = enable;
                return;
            }
            else if (controlName == "SEIKYUZAN")
            {
                this.Uriage_SeikyuZan.IsEnabled = enable;
                return;
            }
            else if (controlName == "SOKO")
            {
                // SOKO is also the key ShowImage uses, so this item's visibility and enabled state
                // are set by separate calls and neither resets the other.
                this.Uriage_Soko.IsEnabled = enable;
                return;
            }
            else if (controlName == "TOKUISAKIMOTOCHO")
            {
                this.Uriage_TokuisakiMotocho.IsEnabled = enable;
                return;
            }
        }
    }
}
