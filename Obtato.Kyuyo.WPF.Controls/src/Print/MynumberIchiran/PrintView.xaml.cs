/*
 * Code-behind for the print preview window. The constructor registers the window with its
 * presenter so the presenter can call back into it, and makes the presenter's view model the
 * DataContext. It then restores size, position and the open or closed state of the settings column
 * from the model, and refreshes the page count on every EmployeePrintFlagChangedEvent. On Loaded,
 * the presenter's setting controls and preview are colored and placed into the layout, the preview
 * is rebuilt and PreviousView is closed. The settings column opens and closes through a 0.3 second
 * GridLengthAnimation. IsAnimationDoing and a click flag keep the SizeChanged handlers from
 * reacting to widths set by code. On close, the window geometry is written back to the model and
 * saved with WriteConfig.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using Obtato.Kyuyo.WPF.Controls.Help;
using System.Windows.Input;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Events;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran
{
    /// <summary>
    /// Interaction logic for PrintView.xaml
    /// </summary>
    public partial class PrintView : Window
    {
        #region 定数
        /// <summary>
        /// 列の最小幅（アニメーション以外で設定する際の最小の幅を指定するため）
        /// </summary>
        private const double ColumnMinWidth = 30.0;

        /// <summary>
        /// 印刷設定列の最大幅
        /// </summary>
        private const double PrintSettingColumnMaxWidth = 350.0;
        #endregion

        #region メンバ変数

        /// <summary>
        /// プレゼンター
        /// </summary>
        private PrintViewPresenter _presenter;

        /// <summary>
        /// モデル
        /// </summary>
        private PrintViewModel _model;

        /// <summary>
        /// アニメーションしているかどうかを排他制御する
        /// </summary>
        private object _isAnimationDoingSyncRoot = new object();

        /// <summary>
        /// 印刷設定制御表示ボタンがクリックされているかどうか
        /// </summary>
        private bool _isPrintSettingControlDispButtonClicking = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// アニメーションしているかどうか
        /// </summary>
        public bool IsAnimationDoing { get; private set; }

        /// <summary>
        /// 前の印刷ビューの非表示を行うためのインスタンス
        /// </summary>
        public IProgressDialog PreviousView { private get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ。
        /// 印刷ビューモデルを DataContext に設定し、
        /// コントロールを初期化します。
        /// </summary>
        /// <param name="presenter">印刷ビューのプレゼンター</param>
        public PrintView(PrintViewPresenter presenter)
        {
            _presenter = presenter;
            // The presenter must hold this view before anything calls back into it, because its
            // InternalMaxNumberOfPage setter and its test-mode handler call
            // UpdateNumberToPrintTextBlockAndPrintExecuteButton on it.
            _presenter.PrintView = this;
            _model = presenter.ViewModel;
            // DataContext is set before InitializeComponent so XAML bindings resolve against the
            // model as soon as the elements are created.
            this.DataContext = _model;
            this.IsAnimationDoing = false;
            this.InitializeComponent();
            // This must follow InitializeComponent, because it uses PrintSettingColumnDefinition
            // and the other named elements that InitializeComponent creates.
            InitializeControl();


            // The event payload is ignored; each publish only triggers a recount.
            _presenter.EventAggregator
                .GetEvent<EmployeePrintFlagChangedEvent>()
                .Subscribe(EmployeePrintFlagChangedEventHandler);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeControl()
        {
            this.Width = _model.WindowWidth;
            this.Height = _model.WindowHeight;

            // MaxWidth is kept equal to Width in both branches. When the column is collapsed, it
            // is the display button's width, so only that button stays visible.
            if (_model.IsPrintSettingDisplayed)
            {
                PrintSettingColumnDefinition.MaxWidth = PrintSettingColumnMaxWidth;
                PrintSettingColumnDefinition.Width = new GridLength(PrintSettingColumnMaxWidth);
            }
            else
            {
                PrintSettingColumnDefinition.MaxWidth = this.PrintSettingControlDispButton.Width;
                PrintSettingColumnDefinition.Width = new GridLength(this.PrintSettingControlDispButton.Width);
            }

            // A saved position and state are used only when a config exists; otherwise the window
            // opens centred.
            if (_model.ExistedConfig)
            {
                this.WindowStartupLocation = WindowStartupLocation.Manual;
                this.Left = _model.WindowXPosition;
                this.Top = _model.WindowYPosition;
                // Window_Closed never stores Minimized, so a restored window never starts
                // minimized.
                this.WindowState = _model.WindowState;
            }
            else
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            // The count is shown before Loaded; this relies on the presenter's range control,
            // which the presenter constructor already created.
            UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }



        /// <summary>
        /// Scaleコントロールの使用可・不可を切り替える
        /// </summary>
        /// <param name="isEnable"></param>
        private void ChangeScaleControlEnable(bool isEnable)
        {
            this._presenter.ScaleControl.IsEnabled = isEnable;
        }

        /// <summary>
        /// 社員選択の印刷対象フラグ変更イベントハンドラ
        /// </summary>
        /// <param name="dumy">[現状はダミー]</param>
        private void EmployeePrintFlagChangedEventHandler(string dumy)
        {
            UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }

        /// <summary>
        /// 印刷対象が変更された時に呼ぶ（NumberToPrintTextBlock と PrintExecuteButton のテキストが更新）
        /// </summary>
        public void UpdateNumberToPrintTextBlockAndPrintExecuteButton()
        {
            int printCount = _presenter.GetNumberToPrint();

            NumberToPrintTextBlock.Text = printCount.ToString();

            // Example: a count of 0 in normal mode disables printing, while test mode keeps the
            // button enabled even with 0 pages.
            if (printCount == 0 && !_model.IsTestMode)
            {
                PrintExecuteButton.IsEnabled = false;
            }
            else
            {
                PrintExecuteButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Loadedイベントの制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The preview control is placed into PreviewGrid before UpdateConfiguration rebuilds
            // the preview.
            RegisterControl();

            _presenter.UpdateConfiguration();
            this.PrintExecuteButton.Focus();
            if(this.PreviousView != null)
            {
                // The previous view is closed only after this window has loaded, so one of the two
                // windows is on screen throughout.
                this.PreviousView.Close();
            }
            Logger.Instance.Info("after :マイナンバー一覧印刷画面ダイアログ表示");
        }

        /// <summary>
        /// 各コントロールをレイアウトに登録する処理
        /// </summary>
        private void RegisterControl()
        {
            // 浅緑に変更
            this._presenter.FormControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));
            // Each control gets its own brush instance with the same colour.
            this._presenter.ScaleControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));
            this._presenter.PrinterControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));
            this._presenter.OffsetControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));
            this._presenter.RangeControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));
            this._presenter.HeaderFooterControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(209, 234, 214));

            // レイアウトに登録
            PrintSettingControlStackPanel.Children.Add(_presenter.PrinterControl);
            // The order of Add calls sets the top-to-bottom order of the controls in the panel.
            PrintSettingControlStackPanel.Children.Add(_presenter.OffsetControl);
            PrintSettingControlStackPanel.Children.Add(_presenter.RangeControl);
            PrintSettingControlStackPanel.Children.Add(_presenter.HeaderFooterControl);
            PrintSettingControlStackPanel.Children.Add(_presenter.ScaleControl);

            PreviewGrid.Children.Add(_presenter.PreviewControl);
        }


        /// <summary>
        /// 印刷実行ボタンのクリックイベント制御。
        /// 印刷処理はプレゼンターに渡します。
        /// </summary>
        /// <param name="sender">イベントのセンダー引数</param>
        /// <param name="e">イベントのイベント引数</param>
        private void PrintExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // The bool that tells whether printing happened is not used here.
            _presenter.ExecPrint();
        }

        /// <summary>
        /// Closeボタンクリック時
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 印刷設定制御の隠しボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void PrintSettingControlHideButton_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing animates from the current width down to the button's width. The model
            // flag, and with it MaxWidth, is lowered only after the animation completes; lowering
            // MaxWidth first would clamp the column to the button width immediately and skip the
            // visible animation.
            DoAnimationColumn(this.PrintSettingColumnDefinition.ActualWidth, this.PrintSettingControlDispButton.Width, () =>
            {
                ChangeIsPrintSettingDisplayed(false);
            }, this.PrintSettingColumnDefinition);
        }

        /// <summary>
        /// 印刷設定制御の表示させるボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void PrintSettingControlDispButton_Click(object sender, RoutedEventArgs e)
        {
            //_isPrintSettingControlDispButtonClickingを勝手に制御しているため、finallyでの開放を行っている。
            this._isPrintSettingControlDispButtonClicking = true;
            // The flag stays true during the synchronous expand, so
            // PrintSettingControl_SizeChanged ignores the width changes this causes. finally
            // clears it even if the expand throws.
            try
            {
                // When expanding, MaxWidth is raised to 350 before the animation starts; otherwise
                // the growing width would stay clamped at the button width.
                ChangeIsPrintSettingDisplayed(true);
                DoAnimationColumn(this.PrintSettingColumnDefinition.ActualWidth, PrintSettingColumnMaxWidth, null, this.PrintSettingColumnDefinition);
            }
            finally
            {
                this._isPrintSettingControlDispButtonClicking = false;
            }
        }

        /// <summary>
        /// IsPrintSettingDisplayedを変更するメソッド
        /// </summary>
        /// <param name="isPrintSettingDisplayed">変更値</param>
        private void ChangeIsPrintSettingDisplayed(bool isPrintSettingDisplayed)
        {
            // MaxWidth follows the model flag: 350 when the column is shown, the button width when
            // it is hidden.
            _model.IsPrintSettingDisplayed = isPrintSettingDisplayed;
            if (_model.IsPrintSettingDisplayed)
            {
                this.PrintSettingColumnDefinition.MaxWidth = PrintSettingColumnMaxWidth;
            }
            else
            {
                this.PrintSettingColumnDefinition.MaxWidth = this.PrintSettingControlDispButton.Width;
            }
        }

        /// <summary>
        /// 社員選択の列の最大幅を取得する
        /// </summary>
        /// <returns>社員選択の列の最大幅</returns>
        private double GetEmployeeSelectionColumnMaxWidth()
        {
            return 0.0;
        }

        /// <summary>
        /// 社員選択の列の最大幅を取得する
        /// </summary>
        /// <param name="isEmployeeSelectionDisplayed">社員選択を表示するかどうか</param>
        /// <returns>社員選択の列の最大幅</returns>
        private double GetEmployeeSelectionColumnMaxWidth(bool isEmployeeSelectionDisplayed)
        {
            return 0.0;
        }

        /// <summary>
        /// 絞込社員選択の列の最大幅を取得する
        /// </summary>
        /// <returns>絞込社員選択の列の最大幅</returns>
        private double GetLimitedEmployeeSelectionColumnWidth()
        {
            return 0.0;
        }

        /// <summary>
        /// アニメーションを行うメソッド
        /// </summary>
        /// <param name="from">アニメーションの開始地点</param>
        /// <param name="to">アニメーションの終了地点</param>
        /// <param name="animationCompletedAction">アニメーション終了時にコールするアクション</param>
        /// <param name="animationDoingColumn">アニメーションを行う列定義</param>
        private void DoAnimationColumn(double from, double to, Action animationCompletedAction, ColumnDefinition animationDoingColumn)
        {
            // With equal widths there is nothing to animate. The completion action still runs, but
            // it is deferred through the Dispatcher so it runs after the caller returns, much as
            // it would after a real animation. IsAnimationDoing is left unchanged.
            if (from == to)
            {
                if (animationCompletedAction != null)
                {
                    this.Dispatcher.BeginInvoke(new Action(animationCompletedAction), null);
                }
                return;
            }

            // The Completed handler takes the same lock, so setting and clearing IsAnimationDoing
            // are serialized.
            lock (this._isAnimationDoingSyncRoot)
            {
                this.IsAnimationDoing = true;

                GridLengthAnimation animation = new GridLengthAnimation();
                animation.From = new GridLength(from);
                animation.To = new GridLength(to);
                animation.Duration = new Duration(TimeSpan.FromSeconds(0.3));
                // With FillBehavior.Stop, the animation stops driving Width when it ends, and the
                // column falls back to its local value.
                animation.FillBehavior = FillBehavior.Stop;
                // Width is the target property; BeginStoryboard on the column makes the column the
                // target element.
                Storyboard.SetTargetProperty(animation, new PropertyPath("Width"));

                Storyboard storyboard = new Storyboard();
                // The action runs before IsAnimationDoing is cleared, so size changes it causes
                // are still ignored by Window_SizeChanged.
                storyboard.Completed += (s, r) =>
                    {
                        lock (_isAnimationDoingSyncRoot)
                        {
                            if (animationCompletedAction != null)
                            {
                                animationCompletedAction.Invoke();
                            }

                            this.IsAnimationDoing = false;
                        }
                    };

                storyboard.Children.Add(animation);

                // The local Width is set to the end value before the storyboard starts. Because
                // FillBehavior is Stop, the column would otherwise snap back to the start width
                // when the animation ends.
                animationDoingColumn.Width = new GridLength(to);
                animationDoingColumn.BeginStoryboard(storyboard);
            }
        }

        /// <summary>
        /// 印刷設定制御のサイズ変更時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void PrintSettingControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!IsActive || !e.WidthChanged) return;

            if (!IsActive || !e.WidthChanged || IsAnimationDoing || this._isPrintSettingControlDispButtonClicking) return;

            // A manual drag down to 30 px or less counts as a collapse. Example: dragging the
            // column to 25 px sets the flag false and snaps the width to the display button's
            // width.
            if (this.PrintSettingColumnDefinition.ActualWidth <= ColumnMinWidth)
            {
                ChangeIsPrintSettingDisplayed(false);
                this.PrintSettingColumnDefinition.Width = new GridLength(this.PrintSettingControlDispButton.Width);
            }
        }

        /// <summary>
        /// 社員選択制御のサイズ変更時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void EmployeeSelectionControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// ウィンドウのサイズ変更時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!IsActive || !e.WidthChanged || IsAnimationDoing) return;


            double pre = e.PreviousSize.Width;
            double now = e.NewSize.Width;
            double now2 = e.NewSize.Width;
            double pre2 = e.PreviousSize.Width;
        }

        /// <summary>
        /// ウィンドウのクローズ時の処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // The size is stored even when the window is minimized, but the position is stored
            // only when it is not. For a minimized window the stored state becomes Normal.
            _model.WindowWidth = this.ActualWidth;
            _model.WindowHeight = this.ActualHeight;
            if (this.WindowState == WindowState.Minimized)
            {
                _model.WindowState = WindowState.Normal;
            }
            else
            {
                _model.WindowXPosition = this.Left;
                _model.WindowYPosition = this.Top;
                _model.WindowState = this.WindowState;
            }

            // This saves the values that InitializeControl reads back when the window is next
            // built.
            _model.WriteConfig();
        }

        /// <summary>
        /// 「ヘルプ」ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントのデータ</param>
        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        private void ShowHelp()
        {
            // The Help button and the F1 key share this call.
            HelpManager.Instance.ShowHelp("605");
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than F1 are left unhandled.
            if (e.Key != Key.F1) { return; }
            ShowHelp();
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            // SourceInitialized is raised once the window handle exists, which is the earliest
            // point where the minimize button can be changed.
            WindowUtil.DisableMinimizeButton(this);
        }

        internal void SetResetWaitCursorPrintView(bool isWait)
        {
            if (isWait)
            {
                // With ForceCursor set, the wait cursor also overrides the cursors of child
                // elements.
                Cursor = Cursors.Wait;
                ForceCursor = true;
            }
            else
            {
                Cursor = Cursors.Arrow;
                ForceCursor = false;
            }
        }

        private void PrintExecuteButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Focus returns only on a disabled-to-enabled change, for example when the print count
            // goes from 0 to a positive number.
            if (!(bool)e.OldValue && (bool)e.NewValue)
            {
                this.PrintExecuteButton.Focus();
            }
        }
    }
}
