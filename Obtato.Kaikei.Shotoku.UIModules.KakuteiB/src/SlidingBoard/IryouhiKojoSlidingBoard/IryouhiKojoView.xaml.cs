/*
 * A WPF sliding-panel view for entering medical-expense deduction details. It holds three grids
 * bound to the presenter's model: medical expenses, purchase costs and certificates. Initialize
 * must run first, because it stores the presenter and makes the presenter's ViewModel the
 * DataContext, and every handler reads the model back through the ViewModel property. The add,
 * delete, copy and import commands edit the model's lists directly, each guarded by the
 * open-dialog check and the Ctrl+Enter slide-out check. Commit validates the lists for the chosen
 * tax regime before the panel slides out, and Cancel_Change confirms discarding edits; both
 * renumber Order through AlignOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using Microsoft.Windows.Controls;
using Microsoft.Win32;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.CommonApp.WPF.Control.Misc;

using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Presenter.SlidingBoard.IryouhiKojoSlidingBoard;

using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridCellInfo = Microsoft.Windows.Controls.DataGridCellInfo;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    /// <summary>
    /// 医療費控除の摘要画面
    /// </summary>
    public partial class IryouhiKojoView : SlidingBoardCtrlBase, IIryouhiKojoView
    {
        /// <summary>
        /// 医療費のMAX登録件数
        /// </summary>
        private const int 医療費MAX = 300;

        /// <summary>
        /// 購入費のMAX登録件数
        /// </summary>
        private const int 購入費MAX = 300;

        /// <summary>
        /// 証明書の登録件数
        /// </summary>
        private const int 証明書MAX = 10;

        /// <summary>
        /// 医療費追加コマンド
        /// </summary>
        public static readonly RoutedCommand 医療費追加Command = new RoutedCommand();

        /// <summary>
        /// 医療費削除コマンド
        /// </summary>
        public static readonly RoutedCommand 医療費削除Command = new RoutedCommand();

        /// <summary>
        /// 医療費複写コマンド
        /// </summary>
        public static readonly RoutedCommand 医療費複写Command = new RoutedCommand();

        /// <summary>
        /// 医療費インポートコマンド
        /// </summary>
        public static readonly RoutedCommand 医療費インポートCommand = new RoutedCommand();

        /// <summary>
        /// 購入費追加コマンド
        /// </summary>
        public static readonly RoutedCommand 購入費追加Command = new RoutedCommand();

        /// <summary>
        /// 購入費削除コマンド
        /// </summary>
        public static readonly RoutedCommand 購入費削除Command = new RoutedCommand();

        /// <summary>
        /// 購入費複写コマンド
        /// </summary>
        public static readonly RoutedCommand 購入費複写Command = new RoutedCommand();

        /// <summary>
        /// 証明書追加コマンド
        /// </summary>
        public static readonly RoutedCommand 証明書追加Command = new RoutedCommand();

        /// <summary>
        /// 証明書削除コマンド
        /// </summary>
        public static readonly RoutedCommand 証明書削除Command = new RoutedCommand();

        /// <summary>
        /// プレゼンター
        /// </summary>
        private IryouhiKojoPresenter _presenter;

        #region プロパティ
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            // Also used as the caption of every message box this view shows.
            get
            {
                return IryouhiKojoResource.TITLE;
            }
        }

        /// <summary>
        /// ヘルプボタンを表示するか
        /// </summary>
        public bool HasHelpAction
        {
            get
            {
                // Always true, so the help button is shown; pressing it reaches ExecuteHelpAction.
                return true;
            }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        private IryouhiKojoModel ViewModel
        {
            // The as-cast yields null when DataContext holds anything else, so handlers that use
            // this property assume Initialize has already set the DataContext.
            get { return this.DataContext as IryouhiKojoModel; }
        }

        /// <summary>
        /// 自分のウィンドウ
        /// </summary>
        private Window Window
        {
            // Window.GetWindow returns null while the control is not hosted in a window; the
            // result is passed as the owner of every message box.
            get { return Window.GetWindow(this); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IryouhiKojoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 摘要スライディングウィンドウのビューを初期化します。
        /// </summary>
        /// <param name="presenter">スライディングウィンドウのプレゼンター</param>
        /// <remarks>
        /// このメソッドはViewを生成したときにスライディングウィンドウ側で自動的に呼ばれる処理です。
        /// 処理を記述しないでください。
        /// </remarks>
        public void Initialize(IBasePresenter presenter)
        {
            // The presenter must be an IryouhiKojoPresenter, because the next line reads its
            // ViewModel and the handlers call its methods.
            _presenter = presenter as IryouhiKojoPresenter;
            // After this, XAML bindings and the ViewModel property both see the presenter's model.
            this.DataContext = _presenter.ViewModel;
        }

        /// <summary>
        /// スライドアウトを要求するイベント
        /// </summary>
        /// <remarks>
        /// CancelEventArgs.CancelがtrueであるときはCancelさせるときのみそれ以外の警告がある場合は継続するかを問い合わせる処理が必要
        /// CancelEventArgs.Cancelがfalseであるときは継続するかの警告のみが発生する場合
        /// </remarks>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// スライドアウト要求イベントを発火させるメソッド
        /// スライディングウィンドウのボタンが押下されたときは、このメソッドを呼ぶことで
        /// スライドアウトさせるか判定する
        /// </summary>
        /// <param name="isCancel">必ずスライドアウトさせないときはtrue</param>
        private void OnRequestSlideOut(bool isCancel)
        {
            // With no subscriber, nothing happens and the panel stays open.
            if (this.RequestSlideOut != null)
            {
                // isCancel becomes CancelEventArgs.Cancel: true forbids sliding out, while false
                // lets the handler decide after its warning checks.
                this.RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        /// <summary>
        /// ctrl + enterが押されていたらスライドアウトを要求し、trueを返す
        /// </summary>
        private bool HandleKeyDownCtrlEnter()
        {
            // Used at the top of each handler, so pressing Ctrl+Enter while a command or click
            // fires asks to slide out instead of running that action.
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                OnRequestSlideOut(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// スライドアウトする前に決定させます。
        /// </summary>
        /// <returns>
        /// falseは決定をキャンセルしスライドアウトしないことを示します。
        /// trueは決定したことを示し、スライドアウトして問題ないことを示します。
        /// </returns>
        public bool Commit()
        {
            // While a dialog is open, the commit is refused so that a second request cannot stack
            // another message box.
            if (_messageBox.IsShowing) return false;

            this.セルフメディケーション税制の適用を受けるCheckBox.Focus();  // フォーカスを外しておく

            this.医療費通知_支払った額TextBox.GetBindingExpression(NumBox.ValueProperty).UpdateSource();  // たまにモデルに値が反映されないことがあるので
            this.医療費通知_補填される金額TextBox.GetBindingExpression(NumBox.ValueProperty).UpdateSource();  // たまにモデルに値が反映されないことがあるので

            // Shared warning for any missing required field; each failing check below shows it,
            // moves focus to the offending input and returns false.
            Action msgEmpty = () =>
            {
                _messageBox.Show(this.Window, IryouhiKojoResource.MSG_IHM_0010,
                    this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            };

            // Validation follows the regime checkbox: in self-medication mode only the purchase
            // list is strictly checked, otherwise the medical list and the certificates are. The
            // list for the other regime gets only the Yes/No warning further down.
            if (ViewModel.セルフメディケーション税制の適用を受ける)
            {
                // Activity content and issuer name are required only when at least one non-empty
                // purchase row exists.
                if (ViewModel.購入費リスト.Where(x => !x.IsEmpty).Count() > 0)
                {
                    if (string.IsNullOrEmpty(this.ViewModel.取組内容))
                    {
                        msgEmpty();
                        this.取組内容ComboBox.Focus();
                        // After focusing the combo box, focus moves on to the next element in tab
                        // order.
                        this.取組内容ComboBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.ViewModel.発行者名))
                    {
                        msgEmpty();
                        this.発行者名TextBox.Focus();
                        return false;
                    }
                }

                // The first non-empty purchase row with no amount fails the check, and focus goes
                // to column index 2 of the purchase grid.
                IryouhiMeisaiModel model2 = ViewModel.購入費リスト.FirstOrDefault(x => !x.IsEmpty && !x.医療費.HasValue);
                if (model2 != null)
                {
                    msgEmpty();
                    this.FocusCell(this._dg購入費, model2, this._dg購入費.Columns[2]);
                    return false;
                }
            }
            else
            {
                // Same rule for the medical list, with focus on column index 3 of the medical
                // grid.
                IryouhiMeisaiModel model1 = ViewModel.医療費リスト.FirstOrDefault(x => !x.IsEmpty && !x.医療費.HasValue);
                if (model1 != null)
                {
                    msgEmpty();
                    this.FocusCell(this._dg医療費, model1, this._dg医療費.Columns[3]);
                    return false;
                }

                // Each non-empty certificate must have a date, a certificate name and a certifier
                // name, checked in that order; the first gap focuses column 0, 1 or 2 of that row.
                foreach (証明書Model model in ViewModel.証明書リスト.Where(x => !x.IsEmpty))
                {
                    if (!model.証明年月日.HasValue)
                    {
                        msgEmpty();
                        this.FocusCell(this._dg証明書, model, this._dg証明書.Columns[0]);
                        return false;
                    }
                    if (string.IsNullOrEmpty(model.証明書の名称))
                    {
                        msgEmpty();
                        this.FocusCell(this._dg証明書, model, this._dg証明書.Columns[1]);
                        return false;
                    }
                    if (string.IsNullOrEmpty(model.証明者の名称))
                    {
                        msgEmpty();
                        this.FocusCell(this._dg証明書, model, this._dg証明書.Columns[2]);
                        return false;
                    }
                }
            }

            // Set when the user accepts missing amounts in the other regime's list. The regime
            // comparison below is then skipped, since the warning text says the comparison needs
            // those amounts.
            bool yokujitsu = false;

            if (ViewModel.セルフメディケーション税制の適用を受ける)
            {
                // In self-medication mode the medical list is the other regime's list; the message
                // is filled with that regime's name, and the default button is No.
                if (ViewModel.医療費リスト.Count(x => !x.IsEmpty && !x.医療費.HasValue) != 0)
                {
                    string message = string.Format(IryouhiKojoResource.MSG_IHM_0011, "通常の医療費控除");
                    if (_messageBox.Show(this.Window, message, Title, System.Windows.MessageBoxButton.YesNo,
                        MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
                    {
                        return false;
                    }
                    yokujitsu = true;
                }
            }
            else
            {
                // Mirror case: in normal mode any purchase row missing an amount triggers the same
                // Yes/No prompt with the self-medication regime's name.
                if (ViewModel.購入費リスト.Count(x => !x.IsEmpty && !x.医療費.HasValue) != 0)
                {
                    string message = string.Format(IryouhiKojoResource.MSG_IHM_0011, "セルフメディケーション税制");
                    if (_messageBox.Show(this.Window, message, Title, System.Windows.MessageBoxButton.YesNo,
                        MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
                    {
                        return false;
                    }
                    yokujitsu = true;
                }
            }

            if (!yokujitsu)
            {
                // The model's Warning says which regime gives the larger deduction. Answering No
                // returns focus to the regime checkbox so the user can switch, and the commit is
                // refused.
                switch (this.ViewModel.Warning)
                {
                    case 医療費控除に関する警告.なし:
                        break;

                    case 医療費控除に関する警告.セルフメディケーションの方がお得:
                        if (_messageBox.Show(this.Window, IryouhiKojoResource.MSG_IHM_0040, Title,
                            System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
                        {
                            this.セルフメディケーション税制の適用を受けるCheckBox.Focus();
                            return false;
                        }
                        break;

                    case 医療費控除に関する警告.通常の医療費控除の方がお得:
                        if (_messageBox.Show(this.Window, IryouhiKojoResource.MSG_IHM_0050, Title,
                            System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
                        {
                            this.セルフメディケーション税制の適用を受けるCheckBox.Focus();
                            return false;
                        }
                        break;
                }
            }

            // These run only after every check has passed, so a refused commit leaves Order and
            // the presenter untouched.
            AlignOrder();
            _presenter.UpdateOriginal();
            return true;
        }

        /// <summary>
        /// スライドアウトする前の摘要ウィンドウの変更をキャンセルします
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// スライドアウトする前に変更キャンセルさせます。
        /// </summary>
        /// <returns>
        /// falseはスライドアウトしないことを示します。
        /// </returns>
        public bool Cancel_Change()
        {
            // 編集のスタックが残っていると、スライドアウト時にエラーになるので、とりあえず
            this._dg医療費.CommitEdit();
            // Together with the medical grid above, all three grids leave edit mode before the
            // panel may close.
            this._dg購入費.CommitEdit();
            this._dg証明書.CommitEdit();

            // Renumbering happens before HasMeisaiChanged is read, whether or not the user then
            // decides to stay.
            AlignOrder();

            // With no changes the panel closes without a prompt; with changes, answering No (the
            // default) keeps it open by returning false.
            if (this.ViewModel.HasMeisaiChanged && _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0120), Title,
                MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Orderを再び振りなおす。
        /// </summary>
        private void AlignOrder()
        {
            // The grid's default collection view is walked, so numbers follow the displayed order.
            // Empty rows are skipped and keep their old Order: rows A, empty, B become A=1 and
            // B=2. Certificates are not renumbered.
            ICollectionView cv1 = CollectionViewSource.GetDefaultView(this._dg医療費.Items);
            int order = 0;
            foreach (IryouhiMeisaiModel ms in cv1)
            {
                if (!ms.IsEmpty)
                {
                    ms.Order = ++order;
                }
            }
            // The purchase grid is numbered the same way with its own counter, starting again at
            // 1.
            ICollectionView cv2 = CollectionViewSource.GetDefaultView(this._dg購入費.Items);
            {
                int order2 = 0;
                foreach (IryouhiMeisaiModel ms in cv2)
                {
                    if (!ms.IsEmpty)
                    {
                        ms.Order = ++order2;
                    }
                }
            }
        }

        /// <summary>
        /// 摘要ウィンドウが表示された直後に呼ばれます
        /// </summary>
        public void OnLoad()
        {
            // フォーカスを外す
            // 最初から適当に医療を受けた人とか使われた日に入力途中のようなカーソルが表示されると煩わしいので
            this.セルフメディケーション税制の適用を受けるCheckBox.Focus();
        }

        /// <summary>
        /// ヘルプボタンを押した時に実行させたい操作を記述します。
        /// </summary>
        public void ExecuteHelpAction()
        {
            // The presenter decides what help to show.
            _presenter.ShowHelp();
        }

        #region -- Event Handler --

        /// <summary>
        /// ハイパーリンクがクリックされたら、Web画面を起動
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Every handler starts with these two guards: ignore input while a dialog is open, and
            // let Ctrl+Enter request slide-out instead of the action.
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            System.Windows.Documents.Hyperlink hlink = sender as System.Windows.Documents.Hyperlink;
            // The sender must be a Hyperlink; the OriginalString of its NavigateUri is handed to
            // the presenter to open.
            _presenter.ShowUri(hlink.NavigateUri.OriginalString);
        }

        /// <summary>
        /// 開発用のインポートボタンを押したら
        /// </summary>
        private void 開発用インポートButton_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Returns a desktop path for the import error log with a fixed base name, adding (1), (2),
        /// … until the name is unused. For example, if the plain name and (1) both exist, the
        /// result ends in (2).txt.
        /// </summary>
        private static string GetErrorLogFilePath()
        {
            var desktopDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            var filenameWoExtension = "医療費控除インポートエラー";
            var path = $"{desktopDir}\\{filenameWoExtension}.txt";
            if (File.Exists(path))
            {
                int i = 1;
                do
                {
                    path = $"{desktopDir}\\{filenameWoExtension}({i++}).txt";
                } while (File.Exists(path));
            }
            return path;
        }

        /// <summary>
        /// Only Ctrl+Enter is intercepted; every other key reaches the grid unchanged.
        /// </summary>
        private void KaikeiDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// ComboBoxItemでスペース押下したら、チェックをセットする
        /// </summary>
        private void ComboBoxItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space with no modifier flips the CheckBox inside the item. Marking the event handled
            // stops the combo box's own Space handling. IsChecked is bool?, so a null state stays
            // null after the negation.
            if (e.Key == Key.Space && Keyboard.Modifiers == ModifierKeys.None)
            {
                e.Handled = true;
                CheckBox chk = VisualUtility.FindVisualChild<CheckBox>(sender as ComboBoxItem);
                chk.IsChecked = !chk.IsChecked;
            }

        }

        /// <summary>
        /// 医療費追加
        /// </summary>
        private void On医療費追加(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // The limit counts every row, empty ones included, and uses equality, so at exactly
            // 300 rows adding is refused.
            if (ViewModel.医療費リスト.Count == 医療費MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 医療費MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg医療費.CommitEdit();

            // Medical and purchase rows share one model class and are told apart by 医療費の区分, set
            // here to 医療.
            var newModel = new IryouhiMeisaiModel();
            newModel.医療費の区分 = (int)医療区分.医療;
            ViewModel.医療費リスト.Add(newModel);
            // The new row's first column gets focus so typing can start at once.
            this.FocusCell(this._dg医療費, newModel, this._dg医療費.Columns[0]);
        }

        /// <summary>
        /// 医療費削除
        /// </summary>
        private void On医療費削除(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // Nothing is selected, so there is nothing to delete; the confirmation below shows how
            // many rows are selected and defaults to No.
            if (this._dg医療費.SelectedItems.Count == 0) return;

            if (_messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0020, this._dg医療費.SelectedItems.Count),
                Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg医療費.CommitEdit();

            // The grid's built-in delete command removes its selected rows from the bound list.
            DataGrid.DeleteCommand.Execute(null, this._dg医療費);
        }
        /// <summary>
        /// CanExecute may be queried before the named grid field is assigned, so a null grid
        /// disables the command.
        /// </summary>
        private void Can医療費削除(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this._dg医療費 == null)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = this._dg医療費.SelectedItems.Count > 0;
        }

        /// <summary>
        /// 医療費複写
        /// </summary>
        private void On医療費複写(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // Copy works on exactly one selected row; Can医療費複写 enables it under the same
            // condition.
            if (this._dg医療費.SelectedItems.Count != 1) return;

            if (ViewModel.医療費リスト.Count == 医療費MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 医療費MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg医療費.CommitEdit();

            IryouhiMeisaiModel src = this._dg医療費.SelectedItem as IryouhiMeisaiModel;

            // The clone keeps whatever Clone copies, but its amount is reset to 0 and its
            // compensation amount to null, so the copy starts with no money values.
            var newModel = src.Clone();
            newModel.医療費 = 0;
            newModel.補填金額 = null;

            ViewModel.医療費リスト.Add(newModel);
            this.FocusCell(this._dg医療費, newModel, this._dg医療費.Columns[0]);
        }

        private void Can医療費複写(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this._dg医療費 == null)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = this._dg医療費.SelectedItems.Count == 1;
        }

        /// <summary>
        /// 医療費インポート
        /// </summary>
        private void On医療費インポート(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // A full list blocks import before the file dialog opens.
            if (ViewModel.医療費リスト.Count == 医療費MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 医療費MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            var dlg = new OpenFileDialog();
            dlg.Title = "ファイルを開く";
            dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx|全てのファイル(*.*)|*.*";

            // Cancelling the file dialog ends the import with no message.
            if (!dlg.ShowDialog().GetValueOrDefault()) return;

            var model = ViewModel;

            // emptyACount counts the rows that are not empty, and haceCount is the room left for
            // imported rows: 280 filled rows leave 20.
            int emptyACount = model.医療費リスト.Count(x => !x.IsEmpty);
            int haceCount = 医療費MAX - emptyACount;

            // Imported rows are numbered from one past the highest existing Order, or from 0 on an
            // empty list: Orders 1–5 give a start of 6.
            var maxOrder = ViewModel.医療費リスト.Count > 0 ?
                        ViewModel.医療費リスト.Max(x => x.Order) + 1 : 0; // 最終行＋1 or 0

            // ロード
            var loader = new IryouhiKojoFileLoader(this._dgc医療を受けた人.LengthCheck == Obtato.CommonApp.WPF.Control.Misc.LengthCheck.OK, this._dgc医療を受けた人.CheckLength,
                this._dgc支払先の名称.LengthCheck == Obtato.CommonApp.WPF.Control.Misc.LengthCheck.OK, this._dgc支払先の名称.CheckLength);
            // The loader gets the length-check settings of the person and payee columns, so
            // imported text is measured by the same rules as typed text, together with the room
            // left and the starting order.
            var res = loader.Load(dlg.FileName, haceCount, maxOrder);

            switch (res)
            {
                case IryouhiKojoFileLoader.Result.TooMuchData:
                    // When the file holds more rows than fit, LastMeisaiNo is shown. Any answer
                    // but Yes aborts; Yes falls into Success and imports what the loader kept.
                    if (_messageBox.Show(Window, string.Format(IryouhiKojoResource.MSG_IHM_0100, loader.LastMeisaiNo),
                        Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.Yes) return;
                    goto case IryouhiKojoFileLoader.Result.Success;

                case IryouhiKojoFileLoader.Result.FileOpenFailed:
                    _messageBox.Show(Window, IryouhiKojoResource.MSG_IHM_0060, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case IryouhiKojoFileLoader.Result.InvalidFormat:
                    _messageBox.Show(Window, IryouhiKojoResource.MSG_IHM_0070, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case IryouhiKojoFileLoader.Result.NoData:
                    _messageBox.Show(Window, IryouhiKojoResource.MSG_IHM_0080, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case IryouhiKojoFileLoader.Result.InvalidData:
                    // ログファイルを出力する
                    var path = GetErrorLogFilePath();
                    // The sentence naming the log file is added only when OutputErrorLogFile
                    // reports success; the error message is shown either way.
                    var exportMsg = IryouhiKojoResource.MSG_IHM_0090_1;
                    if (loader.OutputErrorLogFile(path))
                    {
                        exportMsg += string.Format(IryouhiKojoResource.MSG_IHM_0090_2, Path.GetFileName(path));
                    }

                    _messageBox.Show(Window, exportMsg, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case IryouhiKojoFileLoader.Result.Success:
                    {
                        // The grid leaves edit mode before its list is replaced.
                        this._dg医療費.CommitEdit();

                        // ロードが終わったら
                        var meisaiList = model.医療費リスト.Where(x => !x.IsEmpty).ToList();
                        // Existing non-empty rows keep their order and the imported rows follow
                        // them; empty rows are dropped when the list is rebuilt through Clear and
                        // AddRange.
                        meisaiList.AddRange(loader.MeisaiList);

                        model.医療費リスト.Clear();
                        model.医療費リスト.AddRange(meisaiList);

                        _messageBox.Show(this.Window, IryouhiKojoResource.MSG_IHM_0110, Title, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    break;
            }
        }

        /// <summary>
        /// 購入費追加
        /// </summary>
        private void On購入費追加(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // The purchase commands mirror the medical ones, with their own limit of 300 rows.
            if (ViewModel.購入費リスト.Count == 購入費MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 購入費MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg購入費.CommitEdit();

            var newModel = new IryouhiMeisaiModel();
            // Marks the row as a purchase (購入) so it is told apart from medical rows in the shared
            // model class.
            newModel.医療費の区分 = (int)医療区分.購入;
            ViewModel.購入費リスト.Add(newModel);
            this.FocusCell(this._dg購入費, newModel, this._dg購入費.Columns[0]);
        }

        /// <summary>
        /// 購入費削除
        /// </summary>
        private void On購入費削除(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            if (this._dg購入費.SelectedItems.Count == 0) return;

            if (_messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0020, this._dg購入費.SelectedItems.Count),
                Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg購入費.CommitEdit();

            // The grid's built-in delete command removes its selected purchase rows from the bound
            // list.
            DataGrid.DeleteCommand.Execute(null, this._dg購入費);
        }

        private void Can購入費削除(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this._dg購入費 == null)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = this._dg購入費.SelectedItems.Count > 0;
        }

        /// <summary>
        /// 購入費複写
        /// </summary>
        private void On購入費複写(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            if (this._dg購入費.SelectedItems.Count != 1) return;

            if (ViewModel.購入費リスト.Count == 購入費MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 購入費MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg購入費.CommitEdit();

            IryouhiMeisaiModel src = this._dg購入費.SelectedItem as IryouhiMeisaiModel;

            // As with medical copies, the clone's amount is reset to 0 and its compensation amount
            // to null.
            var newModel = src.Clone();
            newModel.医療費 = 0;
            newModel.補填金額 = null;

            ViewModel.購入費リスト.Add(newModel);
            this.FocusCell(this._dg購入費, newModel, this._dg購入費.Columns[0]);
        }

        private void Can購入費複写(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this._dg購入費 == null)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = this._dg購入費.SelectedItems.Count == 1;
        }

        /// <summary>
        /// 証明書追加
        /// </summary>
        private void On証明書追加(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            // Certificates are limited to 10 rows, again checked against the total count, empty
            // rows included.
            if (ViewModel.証明書リスト.Count == 証明書MAX)
            {
                _messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0030, 証明書MAX),
                    Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg証明書.CommitEdit();

            // Certificate rows have no category; their required fields are checked in Commit only
            // outside self-medication mode.
            var newModel = new 証明書Model();
            ViewModel.証明書リスト.Add(newModel);
            this.FocusCell(this._dg証明書, newModel, this._dg証明書.Columns[0]);
        }

        /// <summary>
        /// 証明書削除
        /// </summary>
        private void On証明書削除(object sender, ExecutedRoutedEventArgs e)
        {
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            if (this._dg証明書.SelectedItems.Count == 0) return;

            if (_messageBox.Show(this.Window, string.Format(IryouhiKojoResource.MSG_IHM_0020, this._dg証明書.SelectedItems.Count),
                Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            // 編集モードの場合はエラーになるので、終了させておく
            this._dg証明書.CommitEdit();

            // The grid's built-in delete command removes its selected certificate rows from the
            // bound list.
            DataGrid.DeleteCommand.Execute(null, this._dg証明書);
        }

        private void Can証明書削除(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this._dg証明書 == null)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = this._dg証明書.SelectedItems.Count > 0;
        }

        /// <summary>
        /// フォーカスをセットする
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void FocusCell(DataGrid dg, object row, DataGridColumn col)
        {
            // The grid takes focus first, then the current cell is set; CurrentItem follows the
            // cell's row, and selecting it makes that row the selection as well.
            dg.Focus();
            dg.CurrentCell = new DataGridCellInfo(row, col);
            dg.SelectedItem = dg.CurrentItem;
        }

        /// <summary>
        /// データグリッドのコンテキストメニューのコマンドの実行先をこの画面にする
        /// </summary>
        private void DataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // A context menu lives in its own visual tree, so its routed commands would not reach
            // this view's command bindings without an explicit CommandTarget. Every item is
            // assumed to be a MenuItem.
            foreach (var item in (sender as DataGrid).ContextMenu.Items)
            {
                (item as MenuItem).CommandTarget = this;
            }
        }

        /// <summary>
        /// チェックをすると画面中央に移動する
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Scrolls the enclosing scroll viewer until the _dummy element is visible.
            this._dummy.BringIntoView();
        }

        #endregion

        /// <summary>
        /// 医療費控除画面の文言
        /// </summary>
        private class IryouhiKojoResource
        {
            /// <summary>
            /// Messages and placeholders: 0011 takes a regime name, 0020 a row count, 0030 a limit,
            /// 0090_2 a log file name and 0100 a row number.
            /// </summary>
            public static readonly string TITLE = "医療費控除";
            public static readonly string MSG_IHM_0010 = "必須項目が入力されていません。";
            public static readonly string MSG_IHM_0011 = "{0}の明細入力画面で必須項目が入力されていません。通常の医療費控除とセルフメディケーション税制を適用した場合の控除額の比較を行うには必須項目の入力が必要です。このまま帳票へ反映してよろしいですか？\n\n必須項目を入力するには［いいえ］を選択して必須項目を入力してください。";
            public static readonly string MSG_IHM_0020 = "選択した{0}件を削除します。よろしいですか？";
            public static readonly string MSG_IHM_0030 = "登録できる件数は{0}件までです。";
            public static readonly string MSG_IHM_0040 = "通常の医療費控除と比べ、セルフメディケーション税制を適用した方がより多くの医療費控除を受けられます。このまま帳票へ反映してよろしいですか？\n\nセルフメディケーション税制を適用する場合は、［いいえ］を選択して設定を変更してください。";
            public static readonly string MSG_IHM_0050 = "セルフメディケーション税制と比べ、通常の医療費控除を適用した方がより多くの医療費控除を受けられます。このまま帳票へ反映してよろしいですか？\n\n通常の医療費控除を適用する場合は、［いいえ］を選択して設定を変更してください。";
            public static readonly string MSG_IHM_0060 = "ファイルが開けませんでした。";
            public static readonly string MSG_IHM_0070 = "インポート可能な形式ではありません。\nインポートを中止します。";
            public static readonly string MSG_IHM_0080 = "インポート可能なデータがありません。\nインポートを中止します。";
            public static readonly string MSG_IHM_0090_1 = "不正なデータが存在するため、インポートできません。\nインポートを中止します。";
            public static readonly string MSG_IHM_0090_2 = "\nデスクトップにエラーログファイル「{0}」を作成しました。";
            public static readonly string MSG_IHM_0100 = "登録できる件数は300件までです。\nNo.{0}以降のデータはインポートできません。\nよろしいですか？";
            public static readonly string MSG_IHM_0110 = "インポートは正常に終了しました。\n［帳票に反映］ボタンをクリックすると申告書に反映されます。";
            public static readonly string MSG_IHM_0120 = "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「医療費の明細」、「医療費に係る使用証明書等の記載事項」および「特定一般用医薬品等購入費の明細」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。";
        }
    }
}
