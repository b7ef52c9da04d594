/*
 * Hosts a WPF introduction panel whose buttons forward their action message to a native parent
 * window, and adapts its layout to the accounting grade. The constructor creates a DonyuViewModel
 * as DataContext and stores the parent handle there. The click handler passes that handle and the
 * clicked button's ActionMessage to NaviAction.SendToParent. InitDonyuControl hides the department
 * list and its arrows for the STD grade.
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
    /// <summary>
    /// DonyuControl.xaml の相互作用ロジック
    /// </summary>
    /// 
    [ComVisible(false)]
    public partial class DonyuControl : UserControl
    {
        /// <summary>
        /// Holds the parent window handle that the click handler reads back.
        /// </summary>
        DonyuViewModel _viewModel;

        /// <summary>
        /// 初期化クラス
        /// </summary>
        /// <param name="parent"></param>
        public DonyuControl(IntPtr parent)
        {
            this.InitializeComponent();

            _viewModel = new DonyuViewModel();
            this.DataContext = _viewModel;

            _viewModel.parentWnd = parent;
        }

        #region イベント

        /// <summary>
        /// 導入メニュー処理を呼ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DonyuControl_Click(object sender, RoutedEventArgs e)
        {
            BaseNaviItemButton btn = sender as BaseNaviItemButton;

            // Routes to the handle stored at construction, whichever button raised the click.
            NaviAction.SendToParent(this._viewModel.parentWnd, btn.ActionMessage);
        }

        #endregion

        /// <summary>
        /// Only the STD grade changes the layout; for any other grade the control keeps the state
        /// defined in its XAML.
        /// </summary>
        public void InitDonyuControl(KAIKEIGRADE grade)
        {
            if (grade == KAIKEIGRADE.STD)
            {
                this.Donyu_BumonList.Visibility = Visibility.Collapsed;

                BumonArrow1.Visibility = Visibility.Collapsed;
                BumonArrow2.Visibility = Visibility.Collapsed;
                BumonArrow3.Visibility = Visibility.Collapsed;
                BumonArrow4.Visibility = Visibility.Collapsed;
                // The four department arrows are collapsed and this single arrow is shown in their
                // place.
                BumonNoneArrow.Visibility = Visibility.Visible;
            }
        }
    }
}
