/*
 * Code-behind for the settlement window. It hands the grid and sort/filter bar controls to the
 * presenter and forwards button clicks and shortcuts to it. On Loaded it binds Alt+P to focus the
 * payment date box and Alt+E to toggle all employee checks; KeyDown gives the bare P and E keys
 * the same actions. The Execute button calls the presenter only when an employee is selected, and
 * the date box restores the view model's date when it is left empty.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Obtato.CommonApp.WPF.Control.Misc;
    using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
    using Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog.Models;
    using Obtato.Kyuyo.Nencho.Modules.Employee.View;

    /// <summary>
    /// SeisanDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class SeisanDialogView : Window
    {
        /// <summary>
        /// SeisanDialogView カスタム クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SeisanDialogView()
        {
            // With this constructor alone, Presenter stays null; the Alt+E binding, the E key and
            // Execute all call through Presenter, so the presenter-taking constructor is the one
            // that supports them.
            this.InitializeComponent();
        }

        /// <summary>
        ///  SeisanDialogView カスタム クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="presenter">画面操作を制御するプレゼンター</param>
        public SeisanDialogView(SeisanDialogPresenter presenter)
            : this()
        {
            // A null presenter is refused at construction instead of on the first button press or
            // shortcut.
            if (presenter == null)
            {
                throw new ArgumentException();
            }

            this.Presenter = presenter;
        }

        /// <summary>
        /// 画面操作を制御するプレゼンターを取得または設定します。
        /// </summary>
        /// <value>画面操作を制御するプレゼンター</value>
        internal SeisanDialogPresenter Presenter { get; set; }

        /// <summary>
        /// 社員一覧を表示するビュー公開します。
        /// </summary>
        /// <returns>社員一覧を表示するビュー</returns>
        public IEmployeeGridView GetEmployeeGridView()
        {
            // The named XAML controls are returned as interfaces, so the presenter depends only on
            // those interfaces.
            return this.employeeGrid;
        }

        /// <summary>
        /// ソート・絞込みを行うビューを公開します。
        /// </summary>
        /// <returns>ソート・絞込みを行うビュー</returns>
        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return this.sortFilterBar;
        }

        /// <summary>
        /// Loadedイベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.RegisterDateBoxFocusCommand();
            this.RegisterEmployeeAllSelectUnselectCommand();
        }

        /// <summary>
        /// 給与支払日入力ボックスにフォーカスを設定するコマンドをスクリーンに登録します。
        /// </summary>
        private void RegisterDateBoxFocusCommand()
        {
            // A new routed command is paired with a CommandBinding whose Executed handler focuses
            // the date box; the KeyBinding added below fires the same command.
            var routedCommand = new RoutedCommand();
            var commandBinding = new CommandBinding();
            commandBinding.Command = routedCommand;

            commandBinding.Executed += (sender, e) => this.FocusInDateBox();
            // The binding is registered on this window instance, and this runs on
            // every Loaded.
            this.CommandBindings.Add(commandBinding);

            //// Alt+Pの場合に上記のデリゲートを実行するように、入力バインディングをスクリーンに登録
            this.InputBindings.Add(new KeyBinding(routedCommand, new KeyGesture(Key.P, ModifierKeys.Alt)));
        }

        /// <summary>
        /// 社員の選択状態切り替えをEコマンドに登録します。
        /// </summary>
        private void RegisterEmployeeAllSelectUnselectCommand()
        {
            var routedCommand = new RoutedCommand();
            var commandBinding = new CommandBinding();
            commandBinding.Command = routedCommand;

            // The handler calls Presenter at the moment the key is pressed, so it uses the
            // presenter held at that time.
            commandBinding.Executed += (sender, e) => this.Presenter.SelectUnselectAllEmployees();
            this.CommandBindings.Add(commandBinding);

            //// Alt+Eの場合に上記のデリゲートを実行するように、入力バインディングをスクリーンに登録
            this.InputBindings.Add(new KeyBinding(routedCommand, new KeyGesture(Key.E, ModifierKeys.Alt)));
        }

        /// <summary>
        /// 給与支払日を入力するテキストボックスにフォーカスを設定します。
        /// </summary>
        private void FocusInDateBox()
        {
            // A disabled date box is left alone and focus stays where it was.
            if (!this.dateBox.IsEnabled)
            {
                return;
            }

            // Focusable is turned on only around the Focus call, because WPF will not move
            // keyboard focus to an element whose Focusable is false; it is set back to false
            // afterwards.
            this.dateBox.Focusable = true;
            this.dateBox.Focus();
            this.dateBox.Focusable = false;
        }

        /// <summary>
        /// 給与支払日のフォーカスが外れたときの処理を行います。
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void dateBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var dateBox = sender as DateBox;
            if (dateBox != null)
            {
                // When a date is present, it is pushed to the bound source explicitly and the
                // method returns.
                if (dateBox.Date.HasValue)
                {
                    dateBox.GetBindingExpression(DateBox.DateProperty).UpdateSource();
                    return;
                }
            }

            // When the box has no date, it gets the view model's Genkin支給日 back, so clearing the
            // box shows the stored date again.
            dateBox.Date = (this.DataContext as SeisanDialogViewModel).Genkin支給日;
        }

        /// <summary>
        /// 「キャンセル」ボタンクリック時のハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only closes the window; nothing is executed or reloaded.
            this.Close();
        }

        /// <summary>
        /// 「実行」ボタンクリック時のハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void ExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // With nothing checked, MSG011 is shown and the presenter is not called.
            if (!(this.DataContext as SeisanDialogViewModel).EmpGridViewModel.ExistsSelectedItem)
            {
                //// MSG11 実行対象が選択されていない場合
                MessageUtil.MSG011();
                return;
            }

            this.Presenter.ExecuteSeisan();
        }

        /// <summary>
        /// ヘルプ実行コマンド実行時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.差引過不足税額の精算);

            // ヘルプ利用ログに書き込みます
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_差引過不足税額の精算);
        }

        /// <summary>
        /// ヘルプ実行コマンドの有効化の処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Help is always available in this window.
            e.CanExecute = true;
        }

        /// <summary>
        /// KeyDownイベントのハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed with Alt arrive with the key in SystemKey, so this branch handles plain
            // E and P only; P is marked handled so the key goes no further, while E is left
            // unhandled.
            if (e.SystemKey == Key.None)
            {
                if (e.Key == Key.E)
                {
                    this.Presenter.SelectUnselectAllEmployees();
                }
                else if (e.Key == Key.P)
                {
                    this.FocusInDateBox();
                    e.Handled = true;
                }
            }
        }
    }
}
