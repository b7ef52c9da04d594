/*
 * Code-behind for the employee-breakdown window. It holds the presenter, binds the model
 * collection as DataContext, and routes the help, totalize, print and close buttons. Printing can
 * be started from the print button or from Ctrl+P. Both run ShowPrintForm, which publishes the
 * presenter in the container and executes the shared print-form command with the module's report
 * key. The Loaded handler sets up the Ctrl+P binding and ends the timer the presenter started.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View
{
    /// <summary>
    /// HouteiJyugyoinbetsuView.xaml の相互作用ロジック
    /// </summary>
    public partial class HouteiJyugyoinbetsuView : Window
    {
        #region フィールド
        private HouteiJyugyoinbetsuPresenter _presenter;
        #endregion

        #region コンストラクタ
        public HouteiJyugyoinbetsuView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（内訳_従業員別Presenter）
        /// </summary>
        /// <param name="presenter"></param>
        public HouteiJyugyoinbetsuView(HouteiJyugyoinbetsuPresenter presenter)
            : this()
        {
            if (presenter == null)
            {
                // A null presenter is rejected before any field is set.
                throw new ArgumentException();
            }
            this._presenter = presenter;
            this.GridLayer.Presenter = this._presenter;
        }
        #endregion

        /// <summary>
        /// バインディング
        /// </summary>
        /// <param name="_modelCollection"></param>
        internal void BindViewModel(HouteiJyugyoinbetsuModelCollection _modelCollection)
        {
            if (_modelCollection == null)
            {
                // A null collection leaves the existing DataContext unchanged.
                return;
            }

            this.DataContext = _modelCollection;
        }

        #region ヘルプ
        /// <summary>
        /// ヘルプボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //ヘルプファイル表示
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表_内訳確認_従業員別);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表_内訳確認_従業員別);
        }

        /// <summary>
        /// ヘルプ可否
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // ヘルプボタン使用可能
            e.CanExecute = true;
        }
        #endregion

        #region 集計（TotalizeButton）
        /// <summary>
        /// 集計ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void totalizeButton_Click(object sender, RoutedEventArgs e)
        {
            // The presenter handles the totalizing itself, along with the progress dialog and the
            // no-data message.
            this._presenter.DoTotalize();
        }
        #endregion

        #region 印刷（PrintButton）
        /// <summary>
        /// 印刷画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void printButton_Click(object sender, RoutedEventArgs e)
        {
            this.ShowPrintForm();
        }

        /// <summary>
        /// 印刷画面表示
        /// </summary>
        private void ShowPrintForm()
        {
            Action closedProc;

            // The print steps are wrapped in an action and handed, together with this window, to
            // ViewUtil.MessageLoopBlocker instead of being run inline.
            closedProc = () =>
            {
                //印刷画面に渡すキーを「<モジュール名>#<印刷画面レポート名>」とする。
                string key = HouteiJyugyoinbetsuModule.ReportName;

                // The presenter is registered as an unnamed instance, so code resolved by the
                // print command can get it from the same container. A later call replaces the
                // earlier registration.
                this._presenter.Container.RegisterInstance(this._presenter);
                // The key equals the name used for every registration in the module's Initialize,
                // which is how the print frame finds this report's controls and models.
                this._presenter.Container.Resolve<NenchoCommands>().ShowPrintFormCommand.Execute(key);

                // This is checked after the print command has run, so the button's state at that
                // moment decides whether it gets keyboard focus.
                if (this.printButton.IsEnabled == true)
                {
                    Keyboard.Focus(this.printButton);
                }
            };

            ViewUtil.MessageLoopBlocker(this, closedProc);
        }
        #endregion

        #region 閉じる（CloseButton）
        /// <summary>
        /// 画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 内訳_従業員別_画面Loadハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on Loaded, so the Ctrl+P binding exists only once the window has loaded.
            this.RegisterShowPrintCommand();

            PerformanceLogger.EndTime("従業員別内訳");
        }

        /// <summary>
        /// 印刷コマンド登録
        /// </summary>
        private void RegisterShowPrintCommand()
        {
            //popupForm用のコマンドを作成
            RoutedCommand showPrintFormCommand = new RoutedCommand();

            //InputBindingでコマンドとPキーの組み合わせを作成
            CommandBinding commandBinding = new CommandBinding();
            commandBinding.Command = showPrintFormCommand;
            // Ctrl+P is allowed exactly when the print button is enabled, so disabling the button
            // also disables the shortcut.
            commandBinding.CanExecute += (sender, e) => { e.CanExecute = this.printButton.IsEnabled; };
            commandBinding.Executed += (sender, e) => ShowPrintForm();
            // The command binding is added to this window instance only.
            this.CommandBindings.Add(commandBinding);
            this.InputBindings.Add(new KeyBinding(showPrintFormCommand, new KeyGesture(Key.P, ModifierKeys.Control)));
        }

    }
}
