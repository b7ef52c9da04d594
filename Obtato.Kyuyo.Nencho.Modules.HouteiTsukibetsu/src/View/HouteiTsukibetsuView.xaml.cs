/*
 * Window for the monthly breakdown. Its buttons call the presenter to total, open the print frame,
 * or close the window. Printing registers the presenter in the container, then runs
 * ShowPrintFormCommand with ReportName inside ViewUtil.MessageLoopBlocker. The print button and
 * Ctrl+P share one path. Only the presenter constructor sets _presenter, which the total and print
 * paths call through.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.View
{
    /// <summary>
    /// HouteiTsukibetsu「法定調書合計表内訳（月別）ビュー。
    /// </summary>
    public partial class HouteiTsukibetsuView : Window
    {
        #region フィールド

        /// <summary>プレゼンター</summary>
        private HouteiTsukibetsuPresenter _presenter;

        #endregion

        #region コンストラクタ

        /// -------------------------------------------------
        /// <summary>
        ///     HouteiTsukibetsuViewインスタンスを初期化します。 </summary>
        /// -------------------------------------------------
        public HouteiTsukibetsuView()
        {
            // Loads the XAML. The presenter constructor chains here through this() before storing
            // the presenter.
            InitializeComponent();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     指定した引数で、HouteiTsukibetsuViewインスタンスを初期化します。(2009/01/15) </summary>
        /// <param name="presenter">
        ///     プレゼンター</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        public HouteiTsukibetsuView(HouteiTsukibetsuPresenter presenter)
            : this()
        {
            this._presenter = presenter;
        }

        #endregion

        #region メソッド

        /// -------------------------------------------------
        /// <summary>
        ///     データをバインドする(2008/11/05) </summary>
        /// <param name="bindModel">
        ///     データ</param>
        /// <history>
        ///     2008/11/05 作成
        /// </history>
        /// -------------------------------------------------
        internal void BindViewModel(HouteiTsukibetsuModelCollection bindModel)
        {
            // XAML bindings resolve against this collection.
            this.DataContext = bindModel;
        }

        #endregion

        #region イベントハンドル

        /// -------------------------------------------------
        /// <summary>
        ///     集計ボタンクリック時のイベント(2009/01/15) </summary>
        /// <param name="sender">
        ///     イベントの発生源</param>
        /// <param name="e">
        ///     イベント データ</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        private void totalizeButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.DoTotalize();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     印刷ボタンクリック時のイベント(2009/01/15) </summary>
        /// <param name="sender">
        ///     イベントの発生源</param>
        /// <param name="e">
        ///     イベント データ</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            // The Ctrl+P binding from RegisterShowPrintCommand runs this same method.
            ShowPrintForm();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     印刷フォームの表示します。(2010/10/21) </summary>
        /// <history>
        ///     2010/10/21 新規作成
        /// </history>
        /// -------------------------------------------------
        private void ShowPrintForm()
        {
            Action act = () =>
            {
                // Each print registers this window's presenter, so anything in this container that
                // resolves HouteiTsukibetsuPresenter during printing gets this one.
                this._presenter.Container.RegisterInstance<HouteiTsukibetsuPresenter>(this._presenter);

                var command = this._presenter.Container.Resolve<NenchoCommands>();
                // ReportName selects the registrations made in HouteiTsukibetsuModule.Initialize.
                command.ShowPrintFormCommand.Execute(HouteiTsukibetsuModule.ReportName);
                // Focus returns to the print button after the print frame closes, but only while
                // the button is enabled.
                if (this.printButton.IsEnabled)
                {
                    Keyboard.Focus(this.printButton);
                }
            };

            ViewUtil.MessageLoopBlocker(this, act);
        }

        /// -------------------------------------------------
        /// <summary>
        ///     閉じるボタンクリック時のイベント(2009/01/15) </summary>
        /// <param name="sender">
        ///     イベントの発生源</param>
        /// <param name="e">
        ///     イベント データ</param>
        /// <history>
        ///     2009/01/15 新規作成
        /// </history>
        /// -------------------------------------------------
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing ends the modal ShowDialog in the presenter.
            this.Close();
        }

        /// -------------------------------------------------
        /// <summary>
        ///     ヘルプコマンドを実行します(2008/09/01) </summary>
        /// <param name="sender">
        ///     イベントの発生源</param>
        /// <param name="e">
        ///     イベント データ</param>
        /// <history>
        ///     2008/09/01 作成
        /// </history>
        /// -------------------------------------------------
        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Uses the view's own help topic and log id, which differ from the print screen's ids
            // in HouteiTsukibetsuPrintHelpManager.
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表_内訳確認_月別);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表_内訳確認_月別);
        }

        /// -------------------------------------------------
        /// <summary>
        ///     ヘルプコマンドを実行できるかどうかを判定します(2008/09/01) </summary>
        /// <param name="sender">
        ///     イベントの発生源</param>
        /// <param name="e">
        ///     CanExecute イベントのイベント データ</param>
        /// <history>
        ///     2008/09/01 作成
        /// </history>
        /// -------------------------------------------------
        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Help is available at all times in this window.
            e.CanExecute = true;
        }

        /// <summary>
        /// Adds Ctrl+P once the window has loaded and stops the open timer started in the
        /// presenter's ShowDialog.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegisterShowPrintCommand();

            PerformanceLogger.EndTime("月別内訳");
        }

        private void RegisterShowPrintCommand()
        {
            // A new command is created just for this binding, so no other window shares it.
            var routedCommand = new RoutedCommand();
            var commandBinding = new CommandBinding();
            commandBinding.Command = routedCommand;
            // Ctrl+P follows the print button: whenever the button is disabled, the shortcut does
            // nothing.
            commandBinding.CanExecute += (sender, e) => e.CanExecute = this.printButton.IsEnabled;
            commandBinding.Executed += (sender, e) => this.ShowPrintForm();

            // The command binding is added to this window instance only.
            this.CommandBindings.Add(commandBinding);
            // Bound on the window, so Ctrl+P works whichever element inside the window has focus.
            var inputBinding = new KeyBinding(routedCommand, new KeyGesture(Key.P, ModifierKeys.Control));
            this.InputBindings.Add(inputBinding);
        }

        #endregion
    }
}
