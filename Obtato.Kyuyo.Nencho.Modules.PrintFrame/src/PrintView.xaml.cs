/*
 * Runs the print window. The constructor links the presenter and view model, applies the saved
 * size, position and column states, and subscribes to aggregator events that recount the employees
 * to print or resize the selection column. The print-setting and selection columns each switch
 * between a collapsed width (their show button's width) and an expanded maximum. Button clicks
 * animate the grid column, and splitter drags reaching ColumnMinWidth or less are turned into a
 * collapse by the SizeChanged handlers. The clicking flags and IsAnimationDoing stop those
 * handlers from reacting to widths the code itself is changing. On close, size, position and state
 * go back into the view model, the config is written and the presenter is closed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.MainWindowLib.Views;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using System.Windows.Interop;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    /// <summary>PrintView.xaml の相互作用ロジック</summary>
    public partial class PrintView : Window
    {
        #region 内部変数宣言

        /// <summary>カラムの最小の幅（コントロールが見えるくする最小の幅）</summary>
        private const double ColumnMinWidth = 30.0d;
        /// <summary>印刷設定コントロールのカラムの最大の幅</summary>
        private const double PrintSettingColumnMaxWidth = 350.0d;

        /// <summary>
        /// The presenter supplies the child views, the preview control, the event aggregator and
        /// the print operations. Its ViewModel becomes the DataContext.
        /// </summary>
        private PrintViewPresenter _presenter;
        private PrintViewModel _viewModel;

        /// <summary>
        /// Each flag is true only while its show-button handler runs, so the matching SizeChanged
        /// handler does not collapse the column again while it is being reopened.
        /// </summary>
        private bool _isPrintSettingControlDispButtonClicking;
        private bool _isSelectionControlDispButtonClicking;
        /// <summary>
        /// Lock object shared by DoAnimationColumn and the storyboard Completed callback around
        /// every change of IsAnimationDoing.
        /// </summary>
        private object _isAnimationDoingSyncRoot = new object();
        #endregion

        #region コンストラクタ

        /// <summary>印刷画面クラスのインスタンスを初期化する。</summary>
        /// <param name="presenter"></param>
        public PrintView(PrintViewPresenter presenter)
        {
            // The presenter gets its back reference first, and then the window is owned by the
            // application's main window.
            this._presenter = presenter;
            this._presenter.PrintView = this;
            this._presenter.PrintView.Owner = System.Windows.Application.Current.MainWindow;
            this._viewModel = presenter.ViewModel;
            // ResetMode runs here before binding and again in Window_Closed just before the config
            // is written.
            this._viewModel.ResetMode();
            this.DataContext = this._viewModel;

            this.IsAnimationDoing = false;

            // InitializeControl uses named elements such as PrintSettingColumnDefinition, so it
            // must come after InitializeComponent.
            this.InitializeComponent();
            this.InitializeControl();

            // The publisher passes a completion action, which
            // EmployeeGridDetailDisplayChangingEventHandler either runs at once or hands to the
            // column animation.
            this._presenter.EventAggregator.GetEvent<EmployeeGridDetailAnimationDoingEvent>().Subscribe(
                this.EmployeeGridDetailDisplayChangingEventHandler);

            this._presenter.EventAggregator.GetEvent<EmployeePrintFlagChangedEvent>().Subscribe(this.EmployeePrintFlagChangedEventHandler);
            
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// True from the start of a column animation until its storyboard completes.
        /// Window_SizeChanged and both column SizeChanged handlers return early while it is set.
        /// </summary>
        public bool IsAnimationDoing { get; private set; }

        #endregion

        #region 初期化

        /// <summary>
        /// Applies the saved window size and puts each side column in its expanded or collapsed
        /// width. It restores the saved position when a config exists, refreshes the print count,
        /// and finally zeroes the selection area if there is no selection view.
        /// </summary>
        private void InitializeControl()
        {
            this.Width = this._viewModel.WindowWidth;
            this.Height = this._viewModel.WindowHeight;
            //変数の取得
            if (this._viewModel.IsPrintSettingDisplayed)
            {
                this.PrintSettingColumnDefinition.MaxWidth = PrintView.PrintSettingColumnMaxWidth;
                this.PrintSettingColumnDefinition.Width = new GridLength(PrintView.PrintSettingColumnMaxWidth);
            }
            else
            {
                // When collapsed, MaxWidth equals the button width, so only the show button fits
                // and the splitter cannot drag the column wider.
                this.PrintSettingColumnDefinition.MaxWidth = this.PrintSettingControlDispButton.Width;
                this.PrintSettingColumnDefinition.Width = new GridLength(this.PrintSettingControlDispButton.Width);
            }
            

            if (this._viewModel.IsSelectionDisplayed)
            {
                // An initially shown selection column always starts at the shrinking width,
                // whatever the detail-column state.
                this.SelectionColumnDefinition.MaxWidth = this._presenter.SelectionView.SelectionColumnShrinkingMaxWidth;
                this.SelectionColumnDefinition.Width = new GridLength(this._presenter.SelectionView.SelectionColumnShrinkingMaxWidth);

            }
            else
            {
                this.SelectionColumnDefinition.MaxWidth = this.SelectionControlDispButton.Width;
                this.SelectionColumnDefinition.Width = new GridLength(this.SelectionControlDispButton.Width);
            }

            if (this._viewModel.ExistedConfig)
            {
                this.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                // Negative saved coordinates are clamped to 0. For example, a saved X of -8 opens
                // at Left 0.
                this.Left = this._viewModel.WindowXPosition >= 0 ? this._viewModel.WindowXPosition : 0;
                this.Top = this._viewModel.WindowYPosition >= 0 ? this._viewModel.WindowYPosition : 0;
                this.WindowState = _viewModel.WindowState;
            }
            else
            {
                // Without a saved config the window is centred and the saved state is not applied.
                this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }

            this.UpdateNumberToPrintTextBlockAndPrintExecuteButton();

            //選択項目のビューがない場合、選択項目のコントロールを非表示にする
            if (this._presenter.SelectionView is NullSelectionView)
            {
                // A NullSelectionView overrides the widths set above: the column and its splitter
                // become 0 wide and the button is collapsed. GetSelectionColumnMaxWidth then
                // yields 0 while the column is hidden, because the button is not visible.
                this.SelectionColumnDefinition.Width = new GridLength(0);
                this.SelectionSplitterColumnDefinition.Width = new GridLength(0);
                this.SelectionControlDispButton.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region イベントハンドラ

        #region EmployeeGridDetailAnimationDoingEvent

        /// <summary>
        /// The string payload is ignored; every print-flag change just triggers a recount.
        /// </summary>
        private void EmployeePrintFlagChangedEventHandler(string dumy)
        {
            this.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }

        /// <summary>
        /// The button is disabled only when the count is 0 and the view model is not in test mode.
        /// For example, 0 employees in test mode still leaves printing enabled.
        /// </summary>
        public void UpdateNumberToPrintTextBlockAndPrintExecuteButton()
        {
            var num = this._presenter.GetNumberToPrint();
            NumberToPrintTextBlock.Text = num.ToString();

            // 印刷対象者が 0 人場合は印刷ボタンを押せないようにする
            if (num == 0 && this._viewModel.IsTestMode == false)
            {
                PrintExecuteButton.IsEnabled = false;
            }
            else
            {
                PrintExecuteButton.IsEnabled = true;
            }
        }

        #endregion

        #region KeyDown

        /// <summary>
        /// 画面で指定のマウスカーソルにし処理中の場合
        /// </summary>
        /// <param name="isWait">待機中の場合、ビジーマウスカーソルを表示。そうなではないの場合、通常のマウスカーソル表示</param>
        internal void SetResetWaitCursorPrintView(Boolean isWait)
        {
            // ForceCursor makes the wait cursor override the cursors of child elements until the
            // call with false resets it.
            if (isWait)
            {
                this.Cursor = Cursors.Wait;
                this.ForceCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                this.ForceCursor = false;
            }
        }

        #endregion

        /// <summary>画面のロードイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The child views must be placed before the presenter updates its configuration. Focus
            // then goes to the print button.
            RegisterControl();
            this._presenter.UpdateConfiguration();
            // デフォルトフォーカスは印刷実行ボタンにしておく
            this.PrintExecuteButton.Focus();
            // Both loggers end their timings under keys built from the report name and a fixed
            // label.
            PerformanceLogger.EndTime(String.Format("{0}:{1}", this._viewModel.PrintReportName, "印刷画面起動")); //每帳簿名前を付ける
            NPerformanceLogger.EndTime(String.Format("{0}:{1}", this._viewModel.PrintReportName, "ShowPrintForm"));     //每帳簿名前を付ける


        }

        private void RegisterControl()
        {
            this.PrintSettingViewContentControl.Content = this._presenter.PrintSettingView;
            this.SelectionViewContentControl.Content = this._presenter.SelectionView;
            // The preview control is added as a child of PreviewGrid, while the two side views are
            // set as content.
            this.PreviewGrid.Children.Add(this._presenter.PreviewControl);

            this.SelectionControlTitleTextBlock.Text = this._presenter.SelectionView.SelectionControlTitle;
            this.SelectionControlDispButton.Content = this._presenter.SelectionView.SelectionControlDispButtonVerticalText;
        }

        /// <summary>印刷実行ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // The start and end keys are built the same way, so they match only while the report
            // and form names stay unchanged during ExecPrint.
            NPerformanceLogger.StartTime(String.Format("{0}:{1}:{2}", this._viewModel.PrintReportName, this._presenter.CurrentPrintForm.FormName, "PrintExecuteButton_Click")); //每帳簿名前を付ける
            // The operation log entry is written before printing starts.
            OperationLogger.WritePrintLog(this._presenter.CurrentPrintForm.ReportName, this._presenter.CurrentPrintForm.FormName);
            this._presenter.ExecPrint();
            NPerformanceLogger.EndTime(String.Format("{0}:{1}:{2}", this._viewModel.PrintReportName, this._presenter.CurrentPrintForm.FormName, "PrintExecuteButton_Click")); //每帳簿名前を付ける
        }

        /// <summary>閉じるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>印刷設定コントロール隠すボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSettingControlHideButton_Click(object sender, RoutedEventArgs e)
        {
            // Animates from the current actual width down to the button width. The shown flag and
            // the smaller MaxWidth are applied only in the completion callback, so MaxWidth does
            // not clip the column before it animates.
            DoAnimationColumn(this.PrintSettingColumnDefinition.ActualWidth,
                this.PrintSettingControlDispButton.Width, () =>
                {
                    this.ChangeIsPrintSettingDisplayed(false);
                }, this.PrintSettingColumnDefinition);
        }

        /// <summary>印刷設定コントロール見せるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSettingControlDispButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before MaxWidth is raised, so PrintSettingControl_SizeChanged ignores the widths
            // produced while reopening. The finally block clears it even if a step throws.
            this._isPrintSettingControlDispButtonClicking = true;

            try
            {
                // MaxWidth is raised to 350 before the animation starts. Otherwise the column
                // could not grow past the button width.
                this.ChangeIsPrintSettingDisplayed(true);
                DoAnimationColumn(this.PrintSettingColumnDefinition.ActualWidth,
                    PrintView.PrintSettingColumnMaxWidth, null, this.PrintSettingColumnDefinition);
            }
            finally
            {
                this._isPrintSettingControlDispButtonClicking = false;
            }
        }

        /// <summary>
        /// Stores the flag in the view model, then sets MaxWidth to 350 when shown or to the button
        /// width when hidden.
        /// </summary>
        private void ChangeIsPrintSettingDisplayed(bool isPrintSettingDisplayed)
        {
            this._viewModel.IsPrintSettingDisplayed = isPrintSettingDisplayed;
            if (this._viewModel.IsPrintSettingDisplayed)
            {
                this.PrintSettingColumnDefinition.MaxWidth = PrintView.PrintSettingColumnMaxWidth;
            }
            else
            {
                this.PrintSettingColumnDefinition.MaxWidth = this.PrintSettingControlDispButton.Width;
            }
        }

        /// <summary>選択コントロール隠すボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionControlHideButton_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as the print-setting column: the hidden flag and the reduced MaxWidth
            // are applied after the animation completes.
            DoAnimationColumn(this.SelectionColumnDefinition.ActualWidth,
            this.SelectionControlDispButton.Width, () =>
            {
                this.TryChangeIsSelectionDisplayed(false);
            }, this.SelectionColumnDefinition);
        }

        /// <summary>選択コントロール見せるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionControlDispButton_Click(object sender, RoutedEventArgs e)
        {
            this._isSelectionControlDispButtonClicking = true;

            try
            {
                // If the column cannot be shown, nothing is animated and the flag stays false.
                if (!this.TryChangeIsSelectionDisplayed(true))
                {
                    return;
                }

                ApplicationExtension.DoEvents(Application.Current);

                // This animation starts from the button width rather than ActualWidth. It goes to
                // the maximum computed with the flag already set to shown.
                this.DoAnimationColumn(this.SelectionControlDispButton.Width,
                    this.GetSelectionColumnMaxWidth(), null, this.SelectionColumnDefinition);
            }
            finally
            {
                this._isSelectionControlDispButtonClicking = false;
            }
        }

        /// <summary>
        /// 印刷設定エリアを広げて社員マスターエリアを非表示にした場合に
        /// 社員マスターエリアを表示しようとすると表示してしまうバグの修正対応。
        /// 社員マスターエリアの幅が0より少ししかない場合はIsSelectionDisplayedのフラグを
        /// 変更しないで表示させない様にする。
        /// </summary>
        /// <param name="isSelectionDisplayed"></param>
        /// <returns></returns>
        private bool TryChangeIsSelectionDisplayed(bool isSelectionDisplayed)
        {
            // Refuses to show the column when the width it would get equals the button width or is
            // below 30. For example, if the print-setting column leaves too little room,
            // GetLimitedSelectionColumnWidth returns the button width, the equality holds and
            // false is returned with the flag unchanged.
            if (isSelectionDisplayed)
            {
                if (this.SelectionControlDispButton.Width == this.GetSelectionColumnMaxWidth(true) ||
                    this.GetSelectionColumnMaxWidth(true) < ColumnMinWidth)
                {
                    return false;
                }
            }

            // Hiding always succeeds. On success the flag and MaxWidth change together.
            this._viewModel.IsSelectionDisplayed = isSelectionDisplayed;
            this.SelectionColumnDefinition.MaxWidth = this.GetSelectionColumnMaxWidth();
            return true;
        }

        private double GetSelectionColumnMaxWidth()
        {
            return GetSelectionColumnMaxWidth(this._viewModel.IsSelectionDisplayed);
        }

        /// <summary>
        /// When shown, the base width is the expanding or shrinking width, depending on whether the
        /// employee detail columns are visible. When hidden, it is the button width, or 0 if the
        /// button is not visible. The result is then capped by the available width: for example, an
        /// expanding width of 800 with only 600 available gives 600.
        /// </summary>
        private double GetSelectionColumnMaxWidth(bool isSelectionDisplayed)
        {
            double ret = 0;

            if (isSelectionDisplayed)
            {
                if (this._viewModel.GridViewModelCollection.EmployeeGridDetailColumnVisible)
                {
                    ret = this._presenter.SelectionView.SelectionColumnExpandingMaxWidth;
                }
                else
                {
                    ret = this._presenter.SelectionView.SelectionColumnShrinkingMaxWidth;
                }
            }
            else
            {
                ret = this.SelectionControlDispButton.IsVisible ? this.SelectionControlDispButton.Width : 0;
            }


            double limitedWidth = this.GetLimitedSelectionColumnWidth();

            if (limitedWidth < ret)
            {
                ret = limitedWidth;
            }

            return ret;
        }

        private double GetLimitedSelectionColumnWidth()
        {
            // The available width is the window width minus the print-setting column, its
            // splitter, one vertical scrollbar width and the selection splitter. For example, 1200
            // - 350 - 5 - 17 - 5 = 823.
            double ret = this.ActualWidth - this.PrintSettingColumnDefinition.ActualWidth -
                                   this.PrintSettingGridSplitter.ActualWidth - SystemParameters.VerticalScrollBarWidth -
                                   this.SelectionGridSplitter.Width;

            // The result never drops below the button width, so the show button always keeps room.
            if (ret < this.SelectionControlDispButton.Width)
            {
                ret = this.SelectionControlDispButton.Width;
            }

            return ret;
        }

        private void EmployeeGridDetailDisplayChangingEventHandler(Action completedAction)
        {
            // The target width uses the current detail-column visibility, which the publisher has
            // already set.
            double toColWidth = this.GetSelectionColumnMaxWidth();

            if (this._viewModel.GridViewModelCollection.EmployeeGridDetailColumnVisible)
            {
                // When details appear, MaxWidth is raised before animating so the column can
                // widen.
                this.SelectionColumnDefinition.MaxWidth = toColWidth;
            }
            else
            {
                if (toColWidth < this.SelectionColumnDefinition.ActualWidth)
                {
                    // When the column narrows, lowering MaxWidth is appended to the completion
                    // action. That way it takes effect only after the animation ends.
                    completedAction += (() => this.SelectionColumnDefinition.MaxWidth = toColWidth);
                }
                else
                {
                    //社員一覧の最大幅を広げる時は先に広げてアニメーションはしない。
                    this.SelectionColumnDefinition.MaxWidth = toColWidth;
                    completedAction();
                    return;
                }
            }

            this.DoAnimationColumn(this.SelectionColumnDefinition.ActualWidth, toColWidth, completedAction,
                this.SelectionColumnDefinition);
        }

        #region サイズ変更イベント

        #region PrintSettingControl_SizeChanged

        /// <summary>印刷設定コントロールのサイズ変更イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSettingControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!this.IsActive || !e.WidthChanged)
            {
                return;
            }

            // The selection maximum is recomputed first, because the print-setting width changes
            // the space left for it. This happens even during animations or button clicks.
            this.SelectionColumnDefinition.MaxWidth = this.GetSelectionColumnMaxWidth();

            if (!this.IsActive
                || !e.WidthChanged
                || IsAnimationDoing
                || _isPrintSettingControlDispButtonClicking)
            {
                return;
            }

            // A drag that leaves the print-setting column at 30 or less snaps it to the collapsed
            // state at the button width.
            if (this.PrintSettingColumnDefinition.ActualWidth <= ColumnMinWidth)
            {
                this.ChangeIsPrintSettingDisplayed(false);
                this.PrintSettingColumnDefinition.Width = new GridLength(this.PrintSettingControlDispButton.Width);
            }
        }

        #endregion

        #region SelectionControl_SizeChanged

        /// <summary>選択コントロールのサイズ変更イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Also skips while the selection view is handling its sort-column show/hide button.
            if (!this.IsActive
                || !e.WidthChanged
                || IsAnimationDoing
                || _isSelectionControlDispButtonClicking
                || _presenter.SelectionView.IsHideAndDispSortColumnButtonClicking)
            {
                return;
            }

            // Same snap rule as the print-setting column. TryChangeIsSelectionDisplayed(false)
            // always succeeds here.
            if (this.SelectionColumnDefinition.ActualWidth <= ColumnMinWidth)
            {
                this.TryChangeIsSelectionDisplayed(false);

                this.SelectionColumnDefinition.Width = new GridLength(this.SelectionControlDispButton.Width);
            }
        }

        #endregion

        #region Window_SizeChanged

        /// <summary>画面のサイズ変更イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!this.IsActive
                || !e.WidthChanged
                || IsAnimationDoing)
            {
                return;
            }

            this.SelectionColumnDefinition.MaxWidth = this.GetSelectionColumnMaxWidth();

            double limitedWidth = this.GetLimitedSelectionColumnWidth();

            // When the window grows, the selection column takes the whole increase if it is below
            // the available width. For example, going from 1000 to 1100 with the column at 400
            // requests 500, which the MaxWidth set above may still cap.
            if (e.PreviousSize.Width < e.NewSize.Width && this.SelectionColumnDefinition.ActualWidth < limitedWidth)  // 大きくなる場合
            {
                double difWidth = e.NewSize.Width - e.PreviousSize.Width;
                this.SelectionColumnDefinition.Width =
                    new GridLength(this.SelectionColumnDefinition.ActualWidth + difWidth);
            }

            // When the window shrinks, the column is cut back to the available width only if it is
            // wider than that.
            if (e.NewSize.Width < e.PreviousSize.Width && limitedWidth < this.SelectionColumnDefinition.ActualWidth)  // 小さくなる場合
            {
                this.SelectionColumnDefinition.Width = new GridLength(limitedWidth);
            }
        }

        #endregion

        #endregion

        #region Window_Closed

        /// <summary>画面のクローズイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            //起動前に閉じた（途中で例外が発生したなど）場合、ウィンドウのサイズは0になってしまっているので設定を保存しないように
            if (!this.IsLoaded)
            {
                return;
            }

            //社員一覧の詳細を隠す
            this._viewModel.GridViewModelCollection.EmployeeGridDetailColumnVisible = false;

            //画面のサイズを記憶
            this._viewModel.WindowWidth = this.ActualWidth;
            this._viewModel.WindowHeight = this.ActualHeight;

            //画面が最小化されていたら、次回起動時は通常の状態で開く
            if (this.WindowState == WindowState.Minimized)
            {
                // Left, Top and the minimized state are not copied in this branch.
                this._viewModel.WindowState = WindowState.Normal;
            }
            else //通常、最大化の場合、画面の左上の位置と、画面の状態を記憶
            {
                this._viewModel.WindowXPosition = this.Left;
                this._viewModel.WindowYPosition = this.Top;
                this._viewModel.WindowState = WindowState;
            }

            // The config is written only after every value above has been set, and the presenter
            // is closed last.
            this._viewModel.ResetMode();
            this._viewModel.WriteConfig();
            this._presenter.Close();
        }
        #endregion

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            // The help button and F1 in Window_KeyDown both go through ShowHelp to the presenter.
            this.ShowHelp();
        }

        private void ShowHelp()
        {
            this._presenter.ShowPrintViewHelp();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 is acted on; other keys are left unhandled.
            switch (e.Key)
            {
                case Key.F1:
                    ShowHelp();
                    break;
            }
        }

        /// <summary>画面のソース初期化イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // 印刷画面の最小化機能は不要なのでボタンを非表示に設定
            WindowUtil.DisableMinimizeButton(this);
        }

        #region マイナンバー印刷チェックボックス チェック有無処理

        /// <summary>Mynumber印刷チェックボックスCheckedイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MynumberPrintCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            //未購入の場合
            if (!_presenter.IsEnableMynumberPrint)
            {
                // Without the feature, MSG061 names the report, the box is unchecked and the event
                // is marked handled before IsPrintMynumber is set.
                MessageUtil.MSG061(_viewModel.ReportName);
                (sender as CheckBox).IsChecked = false;
                e.Handled = true;
                return;
            }

            //メッセージを表示
            if (_viewModel.PrintReportName == "法定調書合計表#" || _viewModel.PrintReportName == "給与支払報告書総括表#" || _viewModel.PrintReportName == "源泉徴収票#")
            {
                // These three report names get MSG064; every other report gets MSG060.
                MessageUtil.MSG064();
            }
            else
            {
                MessageUtil.MSG060();
            }

            //Mynumber非表示チェック確認
            if (_viewModel.IgnoreMynumber)
            {
                // Printing and hiding My Number are exclusive, so checking print clears the hide
                // flag.
                this._viewModel.IgnoreMynumber = false;
            }

            this._viewModel.IsPrintMynumber = true;
        }

        /// <summary>Mynumber印刷チェックボックスUnCheckedイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MynumberPrintCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            this._viewModel.IsPrintMynumber = false;
        }

        /// <summary>Mynumber隠すチェックボックスCheckedイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IgnoreMynumberInputBox_Checked(object sender, RoutedEventArgs e)
        {
            //Mynumber印刷チェックボックスのチェックを外す
            if (this.MynumberPrintCheckBox.IsChecked == true)
            {
                // Checking the hide box unchecks the print box, which keeps the two options
                // exclusive from this side as well.
                this.MynumberPrintCheckBox.IsChecked = false;
            }

            if (_viewModel.IgnoreMynumber == false)
            {
                this._viewModel.IgnoreMynumber = true;
            }
        }

        /// <summary>Mynumber隠すチェックボックスUncheckedイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IgnoreMynumberInputBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // The flag is written only when it differs from the box's new state.
            if (_viewModel.IgnoreMynumber == true)
            {
                this._viewModel.IgnoreMynumber = false;
            }
        }

        #endregion

        #endregion

        #region メソッド

        /// <summary>
        /// Animates a column's Width over 0.3 seconds and runs the optional action when done. When
        /// from equals to, nothing is animated, IsAnimationDoing is untouched, and the action is
        /// posted through Dispatcher.BeginInvoke so it runs after the current handler rather than
        /// inline.
        /// </summary>
        private void DoAnimationColumn(double from, double to, Action animationCompletedAction,
            ColumnDefinition animationDoingColumn)
        {
            if (from == to)
            {
                if (animationCompletedAction != null)
                {
                    this.Dispatcher.BeginInvoke(new Action(animationCompletedAction), null);
                }
                return;
            }

            lock (this._isAnimationDoingSyncRoot)
            {
                // Set inside the lock. It is cleared in the Completed callback only after the
                // completion action has run.
                this.IsAnimationDoing = true;

                GridLengthAnimation gla = new GridLengthAnimation();
                gla.From = new GridLength(from);
                gla.To = new GridLength(to);
                gla.Duration = new Duration(TimeSpan.FromSeconds(0.3));
                // FillBehavior.Stop drops the animated value at the end, so the column falls back
                // to its local Width.
                gla.FillBehavior = FillBehavior.Stop;
                Storyboard.SetTargetProperty(gla, new PropertyPath("Width"));

                Storyboard storyboard = new Storyboard();
                storyboard.Completed += (s, r) =>
                {
                    lock (this._isAnimationDoingSyncRoot)
                    {
                        if (animationCompletedAction != null)
                        {
                            animationCompletedAction();
                        }

                        this.IsAnimationDoing = false;
                    }
                };

                storyboard.Children.Add(gla);
                // The local Width is set to the target before the storyboard starts. After the
                // Stop fill the column therefore stays at the target width instead of snapping
                // back.
                animationDoingColumn.Width = new GridLength(to);
                animationDoingColumn.BeginStoryboard(storyboard);
            }
        }

        #endregion
    }
}
