/*
 * Code-behind for the main view of the real-estate income statement. It selects tabs by header
 * text and manages an overlay grid, sosGrid. When shown, the overlay is sized from the title
 * height and stores a close callback. A mouse click or Escape hides the overlay and runs that
 * callback, while Tab and arrow keys are swallowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Interface;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View
{
    /// <summary>
    /// 収支内訳書(不動産所得用）画面
    /// </summary>
    public partial class W_FudosanView : UserControl, IW_FudosanView, I_View
    {
        /// <summary>
        /// 補足説明を閉じる要求時の処理
        /// </summary>
        private Action requestCloseAction;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public W_FudosanView()
        {
            // Setting SelectedValuePath to Header lets SelectedValue be read and written as the
            // tab's header string.
            InitializeComponent();
           //Tabの表示設定
           this.W_FudosanTab.SelectedValuePath = "Header";
        }

        /// <summary>
        /// 選択タブの取得
        /// </summary>
        public object SelectedTabItem
        {
            get
            {
                return W_FudosanTab.SelectedItem;
            }
        }

        /// <summary>
        /// タブの選択
        /// </summary>
        /// <param name="headerName">タブのヘッダ名</param>
        public void SelectTabItem(string headerName)
        {
            // For example, "2ページ" selects the second page tab added by the module.
            W_FudosanTab.SelectedValue = headerName;
        }

        /// <summary>
        /// 摘要補足説明
        /// </summary>
        /// <param name="requestCloseAction">閉じる際の処理</param>
        public void OpenShosaiMask(Action requestCloseAction)
        {
            // Each open replaces any callback stored by an earlier open.
            this.requestCloseAction = requestCloseAction;

            // The height follows the rendered title: an ActualHeight of 40 gives 45. Before
            // layout, ActualHeight is 0, which gives 5.
            sosGrid.Height = this.Title.ActualHeight + 5;
            sosGrid.Visibility = Visibility.Visible;
            sosGrid.Focusable = true;
        }

        /// <summary>
        /// 摘要補足説明閉じる
        /// </summary>
        public void CloseShosaiMask()
        {

            sosGrid.Visibility = Visibility.Hidden;
            sosGrid.Focusable = false;
        }

        /// <summary>
        /// 摘要補足説明：マウスクリックで閉じる
        /// </summary>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseShosaiMask();
            // A null callback is allowed; the mask then just closes.
            if (requestCloseAction != null)
            {
                requestCloseAction();
            }
        }

        /// <summary>
        /// 摘要補足説明：キー操作
        /// </summary>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escapeキーで補足説明を終了
            switch (e.Key)
            {
            case Key.Escape:
                CloseShosaiMask();
                if (requestCloseAction != null)
                {
                    requestCloseAction();
                }
                // Marking Escape handled stops it from reaching parent elements after the mask
                // closes.
                e.Handled = true;
                break;

            // タブキー・矢印キーを無効化
            case Key.Tab:
            case Key.Left:
            case Key.Right:
            case Key.Up:
            case Key.Down:
                // Swallowing Tab and arrow keys keeps keyboard focus from moving while the mask is
                // shown.
                e.Handled = true;
                break;
            }

        }
    }

}
