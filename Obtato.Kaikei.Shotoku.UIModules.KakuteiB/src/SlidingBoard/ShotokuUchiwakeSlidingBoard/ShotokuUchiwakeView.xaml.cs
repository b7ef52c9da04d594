/*
 * Code-behind for the income breakdown slide board: it edits the ShotokuUchiwakeModel.明細 rows in a
 * DataGrid through three routed commands, then validates, renumbers and hands the rows to the
 * presenter on commit. Add and copy share the 明細MAX limit of 100 rows, and CanExecute handlers
 * enable delete and copy by checking the grid selection. All three command handlers first ignore
 * input while a message box is open and treat Ctrl+Enter as a request to slide out. Commit and
 * Cancel_Change both finish pending grid edits and run AlignOrder before they act. The view model
 * is not stored in a field; it is read back from DataContext, which Initialize sets.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    /// <summary>
    /// ShotokuUchiwakeView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShotokuUchiwakeView :
        SlidingBoardCtrlBase,
        IShotokuUchiwakeView
    {
        #region メンバ変数

        /// <summary>
        /// Set by Initialize; Commit, Cancel_Change and ExecuteHelpAction call through it.
        /// </summary>
        private ShotokuUchiwakePresenter _presenter;

        #endregion

        #region 定数

        /// <summary>
        /// Row limit shared by add and copy; it is also formatted into the MSG_SHU_0030 limit
        /// message.
        /// </summary>
        private const int 明細MAX = 100;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShotokuUchiwakeView()
        {
            InitializeComponent();
        }

        #endregion

        #region Presenterとの依存解決メソッド

        /// <summary>
        /// Presenter、Viewの相互に保持する。
        /// </summary>
        /// <param name="presenter"></param>
        public void Initialize(IBasePresenter presenter)
        {
            _presenter = presenter as ShotokuUchiwakePresenter;
            // The view model lives only in DataContext, and the ViewModel property below reads it
            // back from there.
            DataContext = _presenter.ViewModel;
        }

        #endregion Presenter

        #region 親プロパティ

        /// <summary>
        /// ViewModelを受け取る
        /// </summary>
        private ShotokuUchiwakeModel ViewModel
        {
            // The as-cast yields null if DataContext holds any other type.
            get { return DataContext as ShotokuUchiwakeModel; }
        }

        /// <summary>
        /// 親Windowを受け取る
        /// </summary>
        private Window Window
        {
            // Resolves the hosting window each time it is read, for use as the message box owner.
            get { return Window.GetWindow(this); }
        }

        #endregion

        #region コマンド

        /// <summary>
        /// 明細追加コマンド
        /// </summary>
        public static readonly RoutedCommand 明細追加Command = new RoutedCommand();

        /// <summary>
        /// 明細削除コマンド
        /// </summary>
        public static readonly RoutedCommand 明細削除Command = new RoutedCommand();

        /// <summary>
        /// 明細複写コマンド
        /// </summary>
        public static readonly RoutedCommand 明細複写Command = new RoutedCommand();

        #region 明細追加

        /// <summary>
        /// 明細追加が実行されると
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On明細追加(object sender, ExecutedRoutedEventArgs e)
        {
            // Handled is set before any early return, so the command stops here even when nothing
            // is added.
            e.Handled = true;

            if (_messageBox.IsShowing)
            {
                return;
            }

            // Ctrl+Enterが押されていたらスライド終了
            if (HandleKeyDownCtrlEnter()) return;

            // The check uses equality with 明細MAX: at exactly 100 rows the limit message is shown
            // and nothing is added.
            if (ViewModel.明細.Count == 明細MAX)
            {
                _messageBox.Show(Window,
                    String.Format(ShotokuUchiwakeResource.MSG_SHU_0030, 明細MAX), Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 未確定の編集行をコミットする
            _dg.CommitEdit();

            // 明細を追加する
            var model = new ShotokuUchiwakeMeisaiModel();
            // The grid's open edit was committed just above, before the new row is added; focus
            // then moves to the new row's first column.
            ViewModel.明細.Add(model);

            // 項目にフォーカスを合わせる
            FocusCell(_dg, model, _dg.Columns[0]);
        }

        #endregion

        #region 明細削除

        /// <summary>
        /// 明細削除実行時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On明細削除(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;

            if (_messageBox.IsShowing)
            {
                return;
            }

            // Ctrl+Enterが押されていたらスライド終了
            if (HandleKeyDownCtrlEnter()) return;

            // With no selection the command does nothing and shows no prompt.
            if (_dg.SelectedItems.Count == 0)
            {
                return;
            }

            // MSG_SHU_0020 is formatted with the number of selected rows and defaults to No. After
            // Yes, the grid's own DeleteCommand removes the selected rows instead of this code
            // editing 明細 directly.
            if (_messageBox.Show(Window,
                String.Format(ShotokuUchiwakeResource.MSG_SHU_0020, _dg.SelectedItems.Count),
                Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No)
                == MessageBoxResult.No)
            {
                return;
            }

            // 未確定の編集行をコミットする
            _dg.CommitEdit();

            // 削除処理
            Microsoft.Windows.Controls.DataGrid.DeleteCommand.Execute(null, _dg);
        }

        #endregion

        #region 明細削除可否判定

        /// <summary>
        /// 明細削除可否判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Can明細削除(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;

            // Guards the case where the named grid has not been assigned yet; the command is then
            // disabled.
            if (_dg == null)
            {
                e.CanExecute = false;
                return;
            }

            // Delete is available for one or more selected rows.
            e.CanExecute = _dg.SelectedItems.Count > 0;
        }

        #endregion

        #region 明細複写

        /// <summary>
        /// 明細複写実行時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On明細複写(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;

            if (_messageBox.IsShowing)
            {
                return;
            }

            // Ctrl+Enterが押されていたらスライド終了
            if (HandleKeyDownCtrlEnter()) return;

            // Copy needs exactly one selected row; zero rows or several rows do nothing.
            if (_dg.SelectedItems.Count != 1)
            {
                return;
            }

            if (ViewModel.明細.Count == 明細MAX)
            {
                _messageBox.Show(Window,
                    String.Format(ShotokuUchiwakeResource.MSG_SHU_0030, 明細MAX), Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 未確定の編集行をコミットする
            _dg.CommitEdit();

            // 明細を複写する
            var model = (_dg.SelectedItem as ShotokuUchiwakeMeisaiModel).Clone();
            // 他の集計金額もクリアする
            model.数量 = null;
            // The copy keeps the other fields from Clone but clears 数量, 源泉徴収税額 and 支払確定年月 and sets
            // 収入金額 to 0. Since 0 is a value, a copied row passes Commit's 収入金額 check.
            model.収入金額 = 0;
            model.源泉徴収税額 = null;
            model.支払確定年月 = null;

            // The copy is appended at the end rather than next to its source row, and the cursor
            // moves to its first column.
            ViewModel.明細.Add(model);

            // 項目にフォーカスを合わせる
            FocusCell(_dg, model, _dg.Columns[0]);
        }

        #endregion

        #region 明細複写可否判定

        /// <summary>
        /// 明細複写可否判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Can明細複写(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;

            if (_dg == null)
            {
                e.CanExecute = false;
                return;
            }

            // Same rule as On明細複写: copy is enabled only when exactly one row is selected.
            e.CanExecute = _dg.SelectedItems.Count == 1;
        }

        #endregion

        #endregion

        #region IRequestableContent

        /// <summary>
        /// RequestSlideOutイベント
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> RequestSlideOut;
        /// <summary>
        /// RequestSlideOutイベントを発生する
        /// </summary>
        /// <param name="isCancel">キャンセルか</param>
        private void OnRequestSlideOut(bool isCancel)
        {
            // The event is raised only when a handler is attached.
            if (RequestSlideOut != null)
            {
                RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        #endregion

        #region ハンドラ

        /// <summary>
        /// Ctrl + Enterが押されたかのチェック
        /// 押されていたらスライド終了
        /// </summary>
        /// <returns>Ctrl + Enterが押されていたか</returns>
        private bool HandleKeyDownCtrlEnter()
        {
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                // isCancel is false: Ctrl+Enter asks the host to slide out and keep the input.
                OnRequestSlideOut(false);
                return true;
            }
            return false;
        }

        #endregion

        #region IBoardContent

        /// <summary>
        /// 入力値保存
        /// </summary>
        /// <returns>入力値保存</returns>
        public bool Commit()
        {
            // With a message box open, commit returns false without touching data.
            if (_messageBox.IsShowing)
            {
                return false;
            }

            // Pending cell edits are committed first, so the checks read the latest values.
            _dg.CommitEdit();

            // 入力チェック
            Action showMessageBox = () =>
                _messageBox.Show(Window,
                    ShotokuUchiwakeResource.MSG_SHU_0010, Title,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
            // Rows whose IsEmpty() is true are skipped. Each other row is checked in the order
            // 所得の種類, 住所, 氏名, 収入金額, and the first missing field shows MSG_SHU_0010, focuses column
            // 0, 3, 4 or 7 and aborts. For example, a row with a type but no address stops at
            // column 3 even if its name is blank as well.
            foreach (ShotokuUchiwakeMeisaiModel row
                in ViewModel.明細.Where(x => !x.IsEmpty()))
            {
                if (String.IsNullOrEmpty(row.所得の種類))
                {
                    showMessageBox();
                    FocusCell(_dg, row, _dg.Columns[0]);        // 所得の種類
                    return false;
                }
                if (String.IsNullOrEmpty(row.住所))
                {
                    showMessageBox();
                    FocusCell(_dg, row, _dg.Columns[3]);        // 住所
                    return false;
                }
                if (String.IsNullOrEmpty(row.氏名))
                {
                    showMessageBox();
                    FocusCell(_dg, row, _dg.Columns[4]);        // 氏名
                    return false;
                }
                // 収入金額 is nullable and only null fails, so 0 is accepted.
                if (!row.収入金額.HasValue)
                {
                    showMessageBox();
                    FocusCell(_dg, row, _dg.Columns[7]);        // 収入金額
                    return false;
                }
            }

            // 明細の表示順で並び変える
            AlignOrder();

            // 変更内容を反映する
            _presenter.UpdateOriginal();
            // True is returned only after every non-empty row has passed; renumbering by display
            // order happens before UpdateOriginal is called.
            return true;
        }

        /// <summary>
        /// 入力値を保存しない場合の処理
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// 入力値保存しない場合がユーザー選択されるイベント
        /// </summary>
        /// <returns>続行するのか</returns>
        public bool Cancel_Change()
        {
            // Commits any open cell edit before the rows are renumbered and checked for changes.
            _dg.CommitEdit();

            // 並び順を戻す
            AlignOrder();

            // Renumbering runs before HasMeisaiChanged is read. The prompt appears only when that
            // reports changes, since && short-circuits. No, the default, returns false to keep the
            // board open, while Yes or no changes return true.
            if(_presenter.ViewModel.HasMeisaiChanged
                && (_messageBox.Show(Window,
                    ShotokuUchiwakeResource.MSG_SHU_0040, Title,
                    MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No)
                == MessageBoxResult.No))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 明細の表示順で並び変える
        /// </summary>
        private void AlignOrder()
        {
            // Walks the grid's default collection view, so rows are visited in the order that view
            // presents them.
            var collection = CollectionViewSource.GetDefaultView(_dg.Items);

            int order = 0;
            foreach (ShotokuUchiwakeMeisaiModel model in collection)
            {
                if (!model.IsEmpty())
                {
                    // Only non-empty rows are numbered, consecutively from 1, and empty rows keep
                    // their previous Order; for rows A, empty, B this gives A=1 and B=2.
                    model.Order = ++order;
                }
            }
        }

        #endregion

        #region IChangeContent

        /// <summary>
        /// スライド終了時のハンドラ
        /// </summary>
        public void OnLoad()
        {
            // Initial focus goes to the checkbox when it is enabled, otherwise to the add button.
            if (所得の内訳書に必要な項目を入力するCheckBox.IsEnabled)
            {
                所得の内訳書に必要な項目を入力するCheckBox.Focus();
            }
            else
            {
                追加Button.Focus();
            }
        }

        /// <summary>
        /// 設定の表示タイトル
        /// </summary>
        public string Title
        {
            get { return ShotokuUchiwakeResource.TITLE; }
        }

        #endregion

        #region IHelpAction

        /// <summary>
        /// ヘルプ呼出しあり
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプ呼出し
        /// </summary>
        public void ExecuteHelpAction()
        {
            // Help display and logging are left to the presenter.
            _presenter.ShowHelp();
        }

        #endregion

        #region テキストフォーカス

        /// <summary>
        /// テキストのLoaded時
        /// 最初のコントロールにフォーカスする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }

        #endregion

        //------ 個別処理 ここから

        #region ハンドラ

        /// <summary>
        /// dgのセルにフォーカスを合わせる
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void FocusCell(Microsoft.Windows.Controls.DataGrid dg, Object row, Microsoft.Windows.Controls.DataGridColumn col)
        {
            // No CommitEdit happens here: On明細追加 and On明細複写 commit before adding, and Commit's
            // checks rely on the commit at its own start.
            dg.Focus();
            dg.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(row, col);
            // Selecting the current item highlights the row whose cell was just made current.
            dg.SelectedItem = dg.CurrentItem;
        }

        #endregion

        #region データグリッドのハンドラ

        /// <summary>
        /// データグリッドでのキーダウン押下時処理。
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント引数</param>
        private void KaikeiDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while a message box is open.
            if (_messageBox.IsShowing)
            {
                return;
            }

            // Ctrl+Enterが押されていたらスライド終了
            // 「基幹DataGridでの」ではなく「このコントロールでの」キー操作のためPreviewを使用
            if (HandleKeyDownCtrlEnter())
            {
                // Handled stops the grid from also processing the Enter key once slide-out has
                // been requested.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// コンテキストメニュー開時
        /// コマンド発行先をこのViewに設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // A context menu is not part of the grid's visual tree, so each item's CommandTarget
            // is pointed at this view to let the routed commands reach its handlers.
            foreach (Object item in (sender as Microsoft.Windows.Controls.DataGrid).ContextMenu.Items)
            {
                (item as MenuItem).CommandTarget = this;
            }
        }

        #endregion
    }
}
