/*
 * Code-behind for the screen that assigns account items to a financial-statement item, bound to
 * the presenter's BindData. The list's key and size handlers toggle row check boxes and give the
 * assigned-item text areas a single width. The IBoardContent members let a board commit the
 * screen, focus it, show its title and open its help. Rows are reached from the selected item's
 * ListViewItem, through a depth-first visual-tree search, to named elements in the row template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// KamokuSetteiView.xaml の相互作用ロジック
    /// </summary>
    public partial class KamokuSetteiView : SlidingBoardCtrlBase, IKamokuSetteiView, IBoardContent
    {
        #region フィールド

        /// <summary>
        /// アーキテクチャ：プレゼンター＋ビュー
        /// </summary>
        private IKamokuSetteiPresenter _presenter;

        /// <summary>
        /// 画面名称
        /// </summary>
        private const string TITLE = "決算書項目への割り当て";

        #endregion　フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KamokuSetteiView()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// バインドデーターを初期化
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public void Initialize(IKamokuSetteiPresenter presenter)
        {
            // BindData is dereferenced, so the presenter must have loaded data before this is
            // called; the whole view binds to BindData, while the list binds only to its
            // 勘定科目設定リスト.
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
            this.科目リスト.DataContext = _presenter.BindData.勘定科目設定リスト;
        }

        #region イベント
        /// <summary>
        /// 「割り当て勘定科目」テキスト部分の幅を一括変更
        /// </summary>
        private void 割り当て勘定科目_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            for (int count = 0; count < this.科目リスト.Items.Count; count++)
            {
                ListViewItem item = this.科目リスト.ItemContainerGenerator.ContainerFromIndex(count) as ListViewItem;
                if (item == null)
                {
                    // Rows that have no container yet (for example when virtualized off screen)
                    // are skipped, and the remaining rows are still resized.
                    continue;
                }
                ContentPresenter myContentPresenter = FindVisualChild<ContentPresenter>(item);
                FrameworkElement textBox = myContentPresenter.ContentTemplate.FindName("割り当て勘定科目エリア", myContentPresenter) as FrameworkElement;
                if (textBox == null)
                {
                    // If a row's template has no 割り当て勘定科目エリア element, the loop stops here and
                    // later rows keep their old width.
                    return;
                }
                textBox.Width = e.NewSize.Width;
            }
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        private void 科目リスト_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Runs in the preview phase, before the list acts on the key; the key is marked
            // handled only when a check box is toggled, so Space on a locked row still reaches the
            // list.
            if (ImeHelper.IsSpaceKey(e) && CanChangeCheckBox())
            {
                ChangeCheckBox();
                e.Handled = true;
            }
        }

        private bool CanChangeCheckBox()
        {
            CheckBox ck = GetCurrentCheckBox();
            if (ck == null)
            {
                return false;
            }

            // 編集できないListViewItemは処理を行わない
            勘定科目設定リスト項目 target = GetCurrentListViewItem().Content as 勘定科目設定リスト項目;
            // The item is not null here, because GetCurrentCheckBox found a check box through it;
            // the cast yields null when the row's content is not a 勘定科目設定リスト項目.
            if (null == target)
            {
                return false;
            }
            if (target.勘定科目選択状態.編集可能か == false)
            {
                return false;
            }

            return true;
        }

        private void ChangeCheckBox()
        {
            CheckBox ck = GetCurrentCheckBox();
            if (ck == null)
            {
                return;
            }
            // IsChecked is a nullable bool: true becomes false and false becomes true, while null
            // stays null under the lifted negation.
            ck.IsChecked = !ck.IsChecked;
        }

        /// <summary>
        /// 現在の選択を取得する
        /// </summary>
        private CheckBox GetCurrentCheckBox()
        {
            ListViewItem item = GetCurrentListViewItem();
            if (item == null)
            {
                return null;
            }

            ContentPresenter myContentPresenter = FindVisualChild<ContentPresenter>(item);
            // Looks up 勘定科目CheckBox in the row's data template; the cast throws if that element is
            // not a CheckBox.
            return (CheckBox)myContentPresenter.ContentTemplate.FindName("勘定科目CheckBox", myContentPresenter);
        }

        /// <summary>
        /// 現在のListViewItemを返す
        /// </summary>
        private ListViewItem GetCurrentListViewItem()
        {
            // ContainerFromItem returns null when nothing is selected or the selected row has no
            // generated container, and callers treat that as no current row.
            return (ListViewItem)科目リスト.ItemContainerGenerator.ContainerFromItem(科目リスト.SelectedItem);
        }


        /// <summary>
        /// 指定されたタイプのChildアイテムを返します。
        /// </summary>
        /// <typeparam name="childItem">探す子要素の型</typeparam>
        /// <param name="obj">探索を開始する要素</param>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Pre-order depth-first search: each child is tested before its descendants, so the
            // first match in tree order wins, and null means no match below obj.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;

                childItem childOfChild = FindVisualChild<childItem>(child);
                if (childOfChild != null)
                    return childOfChild;
            }

            return null;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }
        #endregion イベント

        private void UserControl_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the bubbling RequestBringIntoView as handled stops ancestors such as a
            // ScrollViewer from scrolling when an element inside gains focus.
            e.Handled = true;
        }

        #endregion メソッド

        #region IBoardContent メンバー

        /// <summary>
        /// 登録ボタン押下時の値確認チェック
        /// </summary>
        public bool Commit()
        {
            // While a message box is open, the commit is refused and nothing is saved.
            if (this._messageBox.IsShowing == true) return false;
            
            // Moving focus off the edited control raises its LostFocus, which is the default
            // moment a TextBox.Text binding writes back, so BindData holds the last edit before
            // Save.
            FocusUtility.MoveKeyboardFocusToNext();

            bool ret = this._presenter.Save();
            if (ret == false)
            {
                // 保存に失敗しました。
                this._messageBox.Show(Window.GetWindow(this), "保存に失敗しました。", TITLE, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Returns true after a failed save as well; the failure is reported only through the
            // message box.
            return true;
        }

        /// <summary>
        /// 取消ボタン押下時の値確認チェック
        /// </summary>
        public void Cancel()
        {

        }

        /// <summary>
        ///フォーカスを設定
        /// </summary>
        public void OnLoad()
        {
            if (first.IsVisible)
            {
                first.Focus();
            }
            else
            {
                科目リスト.Focus(); 
            }
        }

        /// <summary>
        /// 画面名称
        /// </summary>
        public string Title
        {
            get { return TITLE; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }
        #endregion

    }
}
