/*
 * Hosts a WPF panel whose buttons forward their action message to a native parent window. The
 * constructor creates a BunsekiYosanViewModel, makes it the DataContext and stores the parent
 * handle in it. The click handler reads that handle back and passes it, together with the clicked
 * button's ActionMessage, to NaviAction.SendToParent. EnableUpdate lets the host switch one named
 * button on or off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.InteropServices;

using Obtato.CommonApp.Navi;

using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    [ComVisible(false)]
    public partial class BunsekiYosanControl : UserControl
    {
        /// <summary>
        /// Created in the constructor; the click handler reads the parent window handle from it.
        /// </summary>
        BunsekiYosanViewModel _viewModel;
        
        /// <summary>
        /// 初期化クラス
        /// </summary>
        /// <param name="parent"></param>
        public BunsekiYosanControl(IntPtr parent)
        {
            this.InitializeComponent();

            _viewModel = new BunsekiYosanViewModel();
            this.DataContext = _viewModel;

            _viewModel.parentWnd = parent;
        }

        #region イベント

        /// <summary>
        /// 分析予算処理を呼ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BunsekiYosanControl_Click(object sender, RoutedEventArgs e)
        {
            BaseNaviItemButton btn = sender as BaseNaviItemButton;

            // The target is the handle given to the constructor and the message text comes from
            // the button itself, so the same handler can serve any button of this type wired to
            // it.
            NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }

        #endregion

        /// <summary>
        /// コントロールの有効無効を設定
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="enable"></param>
        public void EnableUpdate(string controlName, bool enable)
        {
            //　予算実績分析で部門データが０件の場合
            if (controlName == "YOSANJISSEKIBUMON")
            {
                // Only the name YOSANJISSEKIBUMON is recognised; any other name leaves the
                // controls unchanged.
                Bunseki_YosanJissekiBumon.IsEnabled = enable;
            }
        }
    }
}
