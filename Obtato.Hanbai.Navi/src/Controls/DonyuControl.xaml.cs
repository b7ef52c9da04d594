/*
 * Code-behind for a WPF user control that holds a set of named navigation items and passes clicks
 * on them to a parent window. The constructor stores the parent window handle in a new
 * DonyuViewModel, which is also the DataContext. The click handler later reads that handle back to
 * send the clicked button's ActionMessage through NaviAction.SendToParent. The host changes the
 * control's appearance through ShowImage and EnableUpdate, which each map an upper-case key string
 * to one named element; keys that match no branch are ignored.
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
    /// DonyuControl.xaml の相互作用ロジック
    /// </summary>
    [ComVisible(false)]
    public partial class DonyuControl : UserControl
    {
        #region メンバ変数

        /// <summary>
        /// Assigned once in the constructor. It is both the binding source and the holder of the
        /// parent handle that every click reads.
        /// </summary>
        private DonyuViewModel _viewModel;

        #endregion

        #region コンストラクタ
        public DonyuControl(IntPtr parent)
        {
            // Must run first so that the named elements touched by ShowImage and EnableUpdate
            // exist before anything can call them.
            this.InitializeComponent();
            this._viewModel = new DonyuViewModel();

            this.DataContext = this._viewModel;
            // Stores the handle without checking it, so clicks go to whatever handle the host
            // supplied.
            this._viewModel.parentWnd = parent;

        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Requires the sender to be a BaseNaviItemButton. For any other sender, obj is null and
        /// reading ActionMessage throws.
        /// </summary>
        private void DonyuControl_Click(object sender, RoutedEventArgs e)
        {
            var obj = sender as BaseNaviItemButton;
            // For example, a button whose ActionMessage is M sends M together with the handle
            // passed to the constructor.
            NaviAction.SendToParent(this._viewModel.parentWnd, obj.ActionMessage);

        }

        /// <summary>
        /// マイアイコンの表示/非表示を行います。
        /// </summary>
        public void ShowImage(string controlname, bool visible)
        {

            Visibility Visiblechange;
            if (visible)
            {
                Visiblechange = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the element's layout space, unlike Collapsed, so hiding one item
                // does not shift the items around it.
                Visiblechange = Visibility.Hidden;
            }

            // Keys are compared exactly and case-sensitively, and only six are handled.
            // ShowImage("SOKO", false) hides Donyu_Soko, while "soko", null or an unlisted key
            // changes nothing.
            if (controlname == "SOKO")
            {
                this.Donyu_Soko.Visibility = Visiblechange;
            }
            else if (controlname == "SHIIRESAKI")
            {
                this.Donyu_Shiiresaki.Visibility = Visiblechange;
            }
            else if (controlname == "KAIKAKEZAN")
            {
                this.Donyu_KaikakeZan.Visibility = Visiblechange;
            }
            else if (controlname == "SHIHARAISHIME")
            {
                this.Donyu_ShiharaiShime.Visibility = Visiblechange;
            }
            else if (controlname == "SHIHARAIKUBUN")
            {
                this.Donyu_ShiharaiKubun.Visibility = Visiblechange;
            }
            else if (controlname == "DONYUJIZAIKO")
            {
                this.Donyu_DonyujiZaiko.Visibility = Visiblechange;
            }
        }

        /// <summary>
        /// ボタンの有効/無効を行います。
        /// </summary>
        public void EnableUpdate(string controlName, bool enable)
        {
            // Handles sixteen keys, which include all six accepted by ShowImage. For example,
            // EnableUpdate("KAIKAKEZAN", false) disables Donyu_KaikakeZan, and that element's
            // visibility is left as ShowImage last set it. An unmatched or null key does nothing.
            if (controlName == "KIHONJYOHO")
            {
                this.Donyu_KihonJyoho.IsEnabled = enable;
            }
            else if (controlName == "TANTOSHA")
            {
                this.Donyu_Tantosha.IsEnabled = enable;
            }
            else if (controlName == "CHYOHYOJISHAMEI")
            {
                this.Donyu_ChyohyoJishamei.IsEnabled = enable;
            }
            else if (controlName == "BUNRUI")
            {
                this.Donyu_Bunrui.IsEnabled = enable;
            }
            else if (controlName == "SOKO")
            {
                this.Donyu_Soko.IsEnabled = enable;
            }
            else if (controlName == "TOKUISAKI")
            {
                this.Donyu_Tokuisaki.IsEnabled = enable;
            }
            else if (controlName == "SHIIRESAKI")
            {
                this.Donyu_Shiiresaki.IsEnabled = enable;
            }
            else if (controlName == "SHOHIN")
            {
                this.Donyu_Shohin.IsEnabled = enable;
            }
            else if (controlName == "URIKAKEZAN")
            {
                this.Donyu_UrikakeZan.IsEnabled = enable;
            }
            else if (controlName == "KAIKAKEZAN")
            {
                this.Donyu_KaikakeZan.IsEnabled = enable;
            }
            else if (controlName == "DONYUJIZAIKO")
            {
                this.Donyu_DonyujiZaiko.IsEnabled = enable;
            }
            else if (controlName == "SEIKYUSHIME")
            {
                this.Donyu_SeikyuShime.IsEnabled = enable;
            }
            else if (controlName == "NYUKINKUBUN")
            {
                this.Donyu_NyukinKubun.IsEnabled = enable;
            }
            else if (controlName == "KANKYO")
            {
                this.Donyu_Kankyo.IsEnabled = enable;
            }
            else if (controlName == "SHIHARAISHIME")
            {
                this.Donyu_ShiharaiShime.IsEnabled = enable;
            }
            else if (controlName == "SHIHARAIKUBUN")
            {
                this.Donyu_ShiharaiKubun.IsEnabled = enable;
            }
        }
        #endregion
    }
}
