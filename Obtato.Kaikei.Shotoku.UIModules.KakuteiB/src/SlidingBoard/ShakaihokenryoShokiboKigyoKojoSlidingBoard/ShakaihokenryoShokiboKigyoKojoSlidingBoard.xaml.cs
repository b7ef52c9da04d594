/*
 * Code-behind for the social insurance and small-business mutual aid slide board: it binds to the
 * presenter's view model, edits the list of 社会保険料支払証明書 rows in the grid, and validates and saves
 * on commit. Initialize must run first, because the add, delete, commit and help handlers read the
 * presenter or view model it sets. Add and delete change ViewModel.保険.証明書記載事項 directly, after
 * checking for an open message box and for Ctrl+Enter. Commit calls the view model's Validate,
 * turns its exception into a message and a focused field, and only then asks the presenter to
 * save; Cancel_Change asks before discarding edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard.Model;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using System.ComponentModel;
using BaseClass.Util;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.Extension;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.Utility.ReportList;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.Common;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// ShakaihokenryoShokiboKigyoKojoView.xaml の相互作用ロジック
    /// このコードは、Viewで行われる個別処理をここに書く（コードビハインド）
    /// </summary>
    public partial class ShakaihokenryoShokiboKigyoKojoSlidingBoard :
        SlidingBoardCtrlBase,
        IShakaihokenryoShokiboKigyoKojoView
    {
        #region メンバ

        /// <summary>
        /// 親Presenter。
        /// DIコンテナから解決して取得する
        /// </summary>
        private ShakaihokenryoShokiboKigyoKojoPresenter _presenter;

        #endregion

        #region プロパティ

        /// <summary>
        /// ViewModelオブジェクト
        /// </summary>
        private ShakaihokenryoShokiboKigyoKojoViewModel ViewModel { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 社会保険料・小規模企業共済等掛金の控除額コンストラクタ。
        /// </summary>
        public ShakaihokenryoShokiboKigyoKojoSlidingBoard()
        {
            InitializeComponent();
        }

        #endregion

        #region Presenterとの依存解決メソッド

        /// <summary>
        /// Presenter、Viewの双方向依存解決処理メソッド。
        /// </summary>
        /// <param name="presenter">親Presenterのインスタンス</param>
        public void Initialize(IBasePresenter presenter)
        {
            // ViewModel and DataContext are both set to the presenter's view model, so bindings
            // and code-behind share one instance.
            _presenter = presenter as ShakaihokenryoShokiboKigyoKojoPresenter;

            // ViewModelの取得
            ViewModel = _presenter.ViewModel;

            // ViewModelをViewにバインディング
            DataContext = _presenter.ViewModel;

            // 項目選択状態で、明細削除ボタンの有効/無効切り替える。
            _dg.SelectionChanged += (s, e) =>
            {
                // The delete button and menu item follow the selection: they are enabled when at
                // least one row is selected and disabled when none is.
                bool available = _dg.SelectedItems.Count > 0;
                _明細削除Button.IsEnabled = available;
                _明細削除Menu.IsEnabled = available;
            };
        }

        #endregion

        #region ハンドラ

        /// <summary>
        /// 明細追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 明細追加(object sender, RoutedEventArgs e)
        {
            // 操作ポリシー（別紙・適用指針）にある [2.(1.7)② 表示（入力）位置] に従い、
            // メッセージ・ボックス表示中、ダグリッドがロストフォーカスしコミットならないようにするためのフラグ。
            if (_messageBox.IsShowing)
            {
                return;
            }

            // スライディングボードで、CONTROL-ENTERクローズ対応
            if (HandleKeyDownCtrlEnter())
            {
                // Ctrl+Enter reached this handler, so the board has been asked to slide out; no
                // row is added and the event is marked handled.
                e.Handled = true;
                return;
            }

            // 最大登録件数を超えた場合はアラートを表示する
            if (ViewModel.保険.証明書記載事項.Count == 100)
            {
                // The limit check uses equality with 100: at 100 rows a warning is shown and
                // nothing is added.
                _messageBox.Show(
                    Window.GetWindow(this),
                    String.Format("登録できる件数は{0}件までです。", 100),
                    Title,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);

                return;
            }

            // どの項目でもよいので保険情報を追加
            var insertedItem = new 社会保険料支払証明書();
            // A blank certificate is appended, and focus moves to its column 0 (項目) cell;
            // FocusMeisaiCell commits any open edit first.
            ViewModel.保険.証明書記載事項.Add(insertedItem);
            FocusMeisaiCell(insertedItem, 0);
        }

        #endregion

        #region 明細削除

        /// <summary>
        /// 明細削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 明細削除(object sender, RoutedEventArgs e)
        {
            // 操作ポリシー（別紙・適用指針）にある [2.(1.7)② 表示（入力）位置] に従い、
            // メッセージ・ボックス表示中、ダグリッドがロストフォーカスしコミットならないようにするためのフラグ。
            if (_messageBox.IsShowing)
            {
                return;
            }

            // スライディングボードで、CONTROL-ENTERクローズ対応
            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // 削除指示毎に、メッセージ・ボックスを表示する。
            // * 今仕様では、下記のメッセージを表示する。
            //   > 選択した1件を削除します。よろしいですか？
            var items = _dg.SelectedItems.Cast<社会保険料支払証明書>().ToList();
            // The selection is copied to a list before removal, because removing items from the
            // bound collection changes SelectedItems while it would be enumerated.
            if (items.Count == 0)
            {
                return;
            }
            // The confirmation defaults to No. For two selected rows it asks to delete 2 items,
            // and only Yes goes on to the removal.
            if (_messageBox.Show(
                Window.GetWindow(this),
                String.Format("選択した{0}件を削除します。よろしいですか？", items.Count),
                Title,
                MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation,
                MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            // 削除
            foreach (var item in items)
            {
                ViewModel.保険.証明書記載事項.Remove(item);
            }
        }

        #endregion

        #region KeyDown

        /// <summary>
        /// データグリッドPreviewKeyDown時の処理。
        /// </summary>
        /// <param name="sender">コントローラ</param>
        /// <param name="e">イベント引数</param>
        private void _dg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // スライディングボードで、CONTROL-ENTERクローズ対応
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                // Only Return with the Control modifier is considered; Handled becomes true only
                // when HandleKeyDownCtrlEnter confirms the key chord and requests slide-out.
                if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
                {
                    e.Handled = HandleKeyDownCtrlEnter();
                }
            }
        }

        #endregion

        #region 本ボードボード共通
        /// <summary>
        /// Ctrl + Enterが押されたかのチェック
        /// 押されていたらスライド終了
        /// </summary>
        /// <returns>Ctrl + Enterが押されていたか</returns>
        private bool HandleKeyDownCtrlEnter()
        {
            // Raises RequestSlideOut with isCancel false, meaning close and keep the input, then
            // returns true so callers stop their own work.
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                OnRequestSlideOut(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// RequestSlideOutプロパティ。
        /// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// スライド終了通知を発生する。
        /// </summary>
        /// <param name="isCancel">キャンセルか？</param>
        protected void OnRequestSlideOut(bool isCancel)
        {
            // The event is raised only when at least one handler is attached.
            if (RequestSlideOut != null)
            {
                RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        /// <summary>
        /// 入力内容を保存する。
        /// </summary>
        /// <returns>入力内容の保存に成功するかどうか。</returns>
        public bool Commit()
        {
            if (_messageBox.IsShowing)
            {
                // While a message box is open, nothing is validated or saved and false is
                // returned.
                return false;
            }

            // 社会保険料-[提出資格]にフォーカスを当てる
            提出省略チェック_社会保険料.Focus();

            // 入力内容を検証する
            if (!Validate())
            {
                // On failure nothing is saved; Validate has already shown the message and placed
                // focus.
                return false;
            }

            // 入力内容を保存する
            _presenter.Save();
            return true;
        }

        /// <summary>
        /// 入力内容を検証について。
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            try
            {
                // ViewModel.Validate reports problems by throwing
                // ShakaihokenryoShokiboKigyoKojoException; an exception of any other type is not
                // caught here and leaves this method.
                ViewModel.Validate();
            }
            catch (ShakaihokenryoShokiboKigyoKojoException ex)
            {
                // Each known error kind gets its own message and focus target; an unknown kind
                // falls through to the final return false with no message.
                if (ex.Error == ShakaihokenryoShokiboKigyoKojoError.源泉徴収票金額入力不備)
                {
                    _messageBox.Show(
                        Window.GetWindow(this),
                        "源泉徴収票の金額の「内、小規模企業共済等掛金」が「社会保険料」を超えています。\n入力内容を見直してください。",
                        Title,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);

                    // [内、小規模企業共済等掛金]に操作を促す
                    FocusUtility.ForceFocus(firstElement);
                    return false;
                }
                // The message says that more than 6 rows cannot use the third-party document
                // omission, so focus returns to that checkbox.
                if (ex.Error == ShakaihokenryoShokiboKigyoKojoError.明細件数超過)
                {
                    _messageBox.Show(
                        Window.GetWindow(this),
                        "明細の登録件数が、6件を超えています。第三者作成書類の提出省略できません。",
                        Title,
                        MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);

                    // [社会保険料-[第三者作成書類の提出資格]]に操作を促す
                    提出省略チェック_社会保険料.Focus();
                    return false;
                }
                // InvalidProperty picks the grid column: 種類 goes to column 0 and 支払保険料 to column
                // 1, and any other name shows the message without moving focus.
                if (ex.Error == ShakaihokenryoShokiboKigyoKojoError.未入力項目あり)
                {
                    _messageBox.Show(
                        Window.GetWindow(this),
                        "必須項目が入力されていません。",
                        Title,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);

                    // [第三者作成書類の明細: 項目または控除額]に操作を促す
                    if (ex.InvalidProperty == "種類")
                    {
                        FocusMeisaiCell(ex.InvalidItem, 0);
                    }
                    else if (ex.InvalidProperty == "支払保険料")
                    {
                        FocusMeisaiCell(ex.InvalidItem, 1);
                    }
                    return false;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 明細のダグリッドのセルにフォーカスを移す。
        /// </summary>
        /// <param name="item">フォーカスさせたいセルの明細データ</param>
        /// <param name="column">フォーカスさせたい列のインデックス
        /// <para>0: 項目 </para>
        /// <para>1: 控除額</para>
        /// </param>
        private void FocusMeisaiCell(社会保険料支払証明書 item, int column)
        {
            // CommitEdit closes any cell being edited before the current cell changes, so a
            // pending value is committed to its row first.
            _dg.CommitEdit();
            _dg.Focus();
            // Column indexes follow the grid's column order: 0 is 項目 and 1 is 控除額, which is the
            // mapping the validation handler uses.
            _dg.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(item, _dg.Columns[column]);
            _dg.SelectedItem = _dg.CurrentItem;
        }

        /// <summary>
        /// 入力内容の保存を行わなかった場合に行う処理。
        /// </summary>
        public void Cancel()
        {
            // 下書き保存を行わないため、未実装
        }

        /// <summary>
        /// このボード終了時のハンドラメソッド。
        /// </summary>
        public void OnLoad()
        {
            // 保険料控除額にフォーカスを当てる。
            FocusUtility.ForceFocus(firstElement);
        }
        #endregion

        #region 設定画面については共通
        /// <summary>
        /// 設定の表示タイトル
        /// </summary>
        public string Title
        {
            // Also used as the caption for every message box this board shows.
            get { return "社会保険料・小規模企業共済等掛金の控除額"; }
        }

        #region IHelpAction
        /// <summary>
        /// ヘルプ呼出あり
        /// </summary>
        public bool HasHelpAction
        {
            // TRUEを返すようにする。
            get { return true; }
        }

        /// <summary>
        /// ヘルプ呼出し
        /// </summary>
        public void ExecuteHelpAction()
        {
            // Help display and operation logging are delegated to the presenter.
            _presenter.ShowHelp();
        }
        #endregion

        #endregion

        #region IChangeContent
        /// <summary>
        /// スライド終了時に入力内容を破棄するか確認する。
        /// </summary>
        /// <returns>スライドを続けるかどうか</returns>
        public bool Cancel_Change()
        {
            // テキストボックスでEnter入力中にスライドを終了すると
            // Bindingされた情報の反映ができない場合があるためスライド終了時点で編集をコミットしておく。
            _dg.CommitEdit();

            // 入力内容を変更していない場合は破棄確認しない。
            if (!ViewModel.HasChanges())
            {
                // Without changes the board closes with no prompt.
                return true;
            }

            // 変更内容を破棄するか確認する
            if (_messageBox.Show(
                Window.GetWindow(this),
                "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「社会保険料の明細」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。", Title,
                MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation,
                MessageBoxResult.No)
                == MessageBoxResult.No)
            {
                // Answering No, the default, keeps the board open; Yes falls through to return
                // true, and the edits are dropped.
                return false;
            }

            return true;
        }
        #endregion
       
    }
}
