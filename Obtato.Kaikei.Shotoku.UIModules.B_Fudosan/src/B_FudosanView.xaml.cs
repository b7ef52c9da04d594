/*
 * Code-behind for the real-estate blue-return view. It exposes the page TabControl's selection by
 * tab header text. It also shows a mask grid that, when clicked or sent Escape, hides itself and
 * runs the close callback stored by the last OpenShosaiMask call, while Tab and arrow keys are
 * swallowed as long as the mask has focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View
{
    /// <summary>
    /// 青色申告決算書（不動産所得用）画面 ViewClass
    /// </summary>
    public partial class B_FudosanView : UserControl, IB_FudosanView
    {
        /// <summary>
        /// 詳細画面終了時のアクション
        /// </summary>
        private Action requestCloseAction;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B_FudosanView()
        {
            this.InitializeComponent();

            // Makes SelectedValue compare against each tab item's Header, so SelectTabItem("2ページ")
            // selects the tab whose Header is "2ページ".
            this.B_FudosanTab.SelectedValuePath = "Header";
        }
        #endregion

        /// <summary>
        /// 選択されているタブアイテムを取得します。
        /// </summary>
        public object SelectedTabItem
        {
            get { return this.B_FudosanTab.SelectedItem; }
        }

        /// <summary>
        /// 項目のヘッダに合致するタブへカレントを移動します
        /// </summary>
        /// <param name="headerName"></param>
        public void SelectTabItem(string headerName)
        {
            this.B_FudosanTab.SelectedValue = headerName;
        }

        /// <summary>
        /// 詳細画面を開く
        /// </summary>
        /// <param name="requestCloseAction">詳細画面終了時のアクション</param>
        public void OpenShosaiMask(Action requestCloseAction)
        {
            // 詳細画面終了時のアクションを控えておく
            this.requestCloseAction = requestCloseAction;

            // Sizes the mask from the title's rendered height plus 5, e.g. a title 30 high gives a
            // mask 35 high; ActualHeight stays 0 until layout has run.
            this.sosGrid.Height = this.Title.ActualHeight + 5;
            this.sosGrid.Visibility = Visibility.Visible;
            // Lets the mask take keyboard focus, which its KeyDown handler needs in order to fire.
            this.sosGrid.Focusable = true;
        }

        /// <summary>
        /// 詳細画面を閉じる
        /// </summary>
        public void CloseShosaiMask()
        {
            // Closing through this method does not run the stored callback; only the mouse and
            // Escape handlers do.
            this.sosGrid.Visibility = Visibility.Collapsed;
            this.sosGrid.Focusable = false;
        }

        /// <summary>
        /// 詳細マスククリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Hides the mask before running the callback, so the callback already sees it
            // collapsed.
            this.CloseShosaiMask();

            if (this.requestCloseAction != null)
            {
                this.requestCloseAction();
            }
        }

        /// <summary>
        /// 詳細マスクキーイベント時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.CloseShosaiMask();
                    if (this.requestCloseAction != null)
                    {
                        this.requestCloseAction();
                    }
                    e.Handled = true;
                    break;
                // Marking these keys handled stops them from moving focus off the mask.
                case Key.Tab:
                case Key.Left:
                case Key.Right:
                case Key.Up:
                case Key.Down:
                    // ツールバー同様フォーカス移動対応
                    e.Handled = true;
                    break;
            }
        }
    }
}
