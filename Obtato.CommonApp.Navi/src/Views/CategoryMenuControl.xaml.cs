/*
 * Code-behind for the category menu, which turns button clicks and Tab focus moves into routed
 * events carrying a category number and tracks which category button should get keyboard focus
 * back. The view-model constructor hands SetKeyFocus to the view model and listens for
 * SelectedCategoryMenu changes, which store the CategoryButton inside the selected list item in
 * _selectedFocusBtn. A left mouse press clears that button, SetCategoryMenuFocus uses it once and
 * then clears it, and tabbing out of the menu stores the button just left.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.Navi.Controls;
using Obtato.CommonApp.Navi.ViewModels;
using System.Linq;
using System.ComponentModel;

namespace Obtato.CommonApp.Navi.Views
{
    /// <summary>
    /// CategoryMenuControl.xaml の相互作用ロジック
    /// </summary>
    public partial class CategoryMenuControl : UserControl
    {
        private CategoryButton _selectedFocusBtn;

        private CategoryMenuViewModel _viewModel;

        /// <summary>
        /// Leaves _viewModel, the DataContext and the focus callback unset, so no view model is
        /// tied to this view.
        /// </summary>
        public CategoryMenuControl()
        {
            InitializeComponent();
        }

        internal CategoryMenuControl(CategoryMenuViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;
            _viewModel.SetKeyFocus = SetKeyFocus;
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;
            this.DataContext = viewModel;
        }

        /// <summary>
        /// 非アクティブ状態からアクティブ状態に移行する際に呼ばれる
        /// </summary>
        public void SetCategoryMenuFocus()
        {
            if (_selectedFocusBtn != null)
            {
                _selectedFocusBtn.Focus();
                // Cleared after use, so a second call does nothing until a new button is stored.
                _selectedFocusBtn = null;
            }
        }

        public void SetKeyFocus()
        {
            Keyboard.Focus(_selectedFocusBtn);
        }

        private void RaiseSelectCategoryEvent(object sender)
        {
            var btn = (CategoryButton)sender;
            var newEventArgs = new SendSelectCategoryEventArgs(BaseNaviControl.SendActionMesEvent, btn.categoryNo);

            this.RaiseEvent(newEventArgs);
        }

        /// <summary>
        ///  SelectedCategoryMenu の変更通知
        /// </summary>
        private void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // ContainerFromItem gives null when no container exists yet for the item, and then the
            // previously stored button is kept. First() expects the item's visual tree to hold at
            // least one CategoryButton.
            if (e.PropertyName == nameof(_viewModel.SelectedCategoryMenu))
            {
                // ListBoxItem に変換
                if (CateMenu.ItemContainerGenerator.ContainerFromItem(_viewModel.SelectedCategoryMenu) is ListBoxItem lbi)
                {
                    // 上記で変換した ListBoxItem 配下にある CategoryButton をフォーカスをキープしておく
                    _selectedFocusBtn = Utils.FindVisualChildren<CategoryButton>(lbi).First();
                }
            }
        }

        private void CateButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RaiseSelectCategoryEvent(sender);
        }

        /// <summary>
        /// 上部メニューをクリック時に呼ばれる処理
        /// </summary>
        private void CategoryButton_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // 左クリック
            if (e.ChangedButton == MouseButton.Left)
            {
                // マウス操作の場合もフォーカスの移動が発生するので
                // _selectedFocusBtn にはフォーカスさせない
                _selectedFocusBtn = null;
            }
        }

        /// <summary>
        /// 上部メニューがフォーカスを受け取った時に呼ばれる処理
        /// </summary>
        private void CategoryButton_GotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Focus coming from another category button means Tab or Shift+Tab inside the menu, so
            // that category gets selected; focus coming from elsewhere is sent back to the stored
            // button.
            if (e.OldFocus is CategoryButton)
            {
                // Tab or Shift+Tab でフォーカスが移動してきたら、メニュー切り替え
                RaiseSelectCategoryEvent(sender);
            }
            else
            {
                // フォーカスを直近のものに戻す
                Keyboard.Focus(_selectedFocusBtn);
            }
        }

        /// <summary>
        /// 上部メニューからフォーカスが外れた時に呼ばれる処理
        /// </summary>
        private void CateMenu_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Only a Tab move from a category button to something outside the menu counts; the
            // button just left is stored so focus can return to it, and its number goes with the
            // panel-focus event.
            if (
                e.NewFocus is not CategoryButton &&
                e.OldFocus is CategoryButton &&
                Keyboard.IsKeyDown(Key.Tab))
            {
                _selectedFocusBtn = (CategoryButton)e.OldFocus;
                var newEventArgs = new SendSelectCategoryEventArgs(BaseNaviControl.SendNaviPanelFocusEvent, _selectedFocusBtn.categoryNo);

                this.RaiseEvent(newEventArgs);
            }
        }

        /// <summary>
        /// 右クリックのイベントを握り潰す処理
        /// </summary>
        private void CateMenu_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Handling the right press in the preview phase stops it before the buttons inside the
            // menu see it.
            if (e.ChangedButton == MouseButton.Right)
            {
                e.Handled = true;
            }
        }
    }
}
