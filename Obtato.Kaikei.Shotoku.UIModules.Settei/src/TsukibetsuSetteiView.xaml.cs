/*
 * Code-behind for the monthly-sales assignment screen, plus the label suffix it uses. Initialize
 * binds the view to the presenter's BindData and the list to its 月別勘定科目リスト, and the Space key
 * toggles the selected row's check box. The IBoardContent members let a board commit the screen,
 * focus it, show its title and open its help. The current check box is found from the selected
 * item's container through a depth-first visual-tree search and a named element in the row
 * template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// TsukibetsuSetteiResource
    /// </summary>
    public class TsukibetsuSetteiResource
    {
        /// <summary>
        /// Appended to the item name, so an item named X is labelled "Xに割り当てる勘定科目".
        /// </summary>
        public static readonly string 集計対象科目ラベル = "に割り当てる勘定科目";
    }

    /// <summary>
    /// TsukibetsuSetteiView.xaml の相互作用ロジック
    /// </summary>
    public partial class TsukibetsuSetteiView : UserControl, ITsukibetsuSetteiView, IBoardContent
    {
        #region フィールド

        /// <summary>
        /// アーキテクチャ：プレゼンター＋ビュー
        /// </summary>
        private ITsukibetsuSetteiPresenter _presenter;

        /// <summary>
        /// 画面名称
        /// </summary>
        private const string TITLE = "決算書項目への割り当て";

        #endregion　フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TsukibetsuSetteiView()
        {
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// データーをバインドする
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public void Initialize(ITsukibetsuSetteiPresenter presenter)
        {
            _presenter = presenter;
            // BindData is dereferenced, so the presenter must have loaded data first; the label is
            // built once here and does not follow later changes to 項目名.
            this.DataContext = _presenter.BindData;
           
            this.科目リスト.DataContext = _presenter.BindData.月別勘定科目リスト;
            集計対象科目ラベル.Text = _presenter.BindData.項目名.ToString() + TsukibetsuSetteiResource.集計対象科目ラベル;
            
        }

        #region イベント

        /// <summary>
        /// チェック処理
        /// </summary>
        private void 科目リスト_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is marked handled even when no row is selected, and no editability check is
            // made before toggling.
            if (ImeHelper.IsSpaceKey(e))
            {
                CheckBox ck = GetCurrentCheckBox();
                if (ck != null)
                {
                    // IsChecked is a nullable bool, so null stays null while true and false swap.
                    ck.IsChecked = !ck.IsChecked;
                }
                e.Handled = true;
            }
        }


        /// <summary>
        /// ウィンドウロードイベントアクション
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.科目リスト.Focus();
        }

        /// <summary>
        /// 現在の選択を取得する
        /// </summary>
        private CheckBox GetCurrentCheckBox()
        {
            // The cast yields null rather than throwing when ContainerFromItem finds no container,
            // for example when nothing is selected.
            ListViewItem item = (ListViewItem)科目リスト.ItemContainerGenerator.ContainerFromItem(科目リスト.SelectedItem);
            if (item == null)
            {
                return null;
            }

            ContentPresenter myContentPresenter = FindVisualChild<ContentPresenter>(item);
            return (CheckBox)myContentPresenter.ContentTemplate.FindName("勘定科目CheckBox", myContentPresenter);
        }

        /// <summary>
        /// ウィンドウクローズイベントアクション
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }

        /// <summary>
        /// 指定されたタイプのChildアイテムを返します。
        /// </summary>
        /// <typeparam name="childItem">探す子要素の型</typeparam>
        /// <param name="obj">探索を開始する要素</param>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Depth-first search that returns the first matching element in pre-order, or null
            // when nothing below obj matches.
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
        #endregion イベント

        #endregion メソッド

        #region IBoardContent メンバー

        /// <summary>
        /// 登録ボタン押下時の値確認チェック
        /// </summary>
        public bool Commit()
        {
            // Moving focus first raises LostFocus on the edited control, so default TextBox
            // bindings write back before Save; Commit then reports success without any result from
            // Save.
            FocusUtility.MoveKeyboardFocusToNext();
            _presenter.Save();
            return true;
        }

        /// <summary>
        /// 取消ボタン押下時の値確認チェック
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// フォーカスを設定
        /// </summary>
        public void OnLoad()
        {
            this.科目リスト.Focus();
        }

        /// <summary>
        /// 画面名称
        /// </summary>
        public string Title
        {
            get
            {
                return TITLE;
            }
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
