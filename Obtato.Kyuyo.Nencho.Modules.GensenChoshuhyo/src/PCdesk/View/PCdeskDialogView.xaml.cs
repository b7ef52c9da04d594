/*
 * Code-behind for the PCdesk output dialog, which hands button, checkbox and key events on to a
 * PCdeskDialogPresenter and manages the window's own layout. Initialize must run before the window
 * is shown, because it supplies the presenter and the DataContext that every handler relies on.
 * Saved bounds are restored on open and written back through the presenter's Config on close, and
 * Restore* keeps the normal-state bounds while the window is maximized. A collapsible selection
 * column on the left is opened and closed with a width animation. Its maximum width is recomputed
 * from the view model's IsSelectionDisplayed flag and the current window width.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.MainWindowLib.Views;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.ViewParts;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View
{
    public partial class PCdeskDialogView : Window
    {
        /// <summary>
        /// 列の許容最小サイズ
        /// </summary>
        private const double ColumnMinWidth = 30.0;

        /// <summary>
        /// 既定の高さ
        /// </summary>
        private const int DefaultHeight = 736;

        /// <summary>
        /// 既定の幅
        /// </summary>
        private const int DefaultWidth = 1024;

        /// <summary>
        /// Assigned only in Initialize, so any handler that runs before Initialize dereferences
        /// null.
        /// </summary>
        private PCdeskDialogPresenter Presenter;
        /// <summary>
        /// Used by Window_Closing to resolve the presenter from the container rather than through
        /// the Presenter field.
        /// </summary>
        private IUnityContainer UnityContainer;
        private PCdeskDialogViewModel DialogViewModel;
        /// <summary>
        /// True while a column width animation is running, so that SelectionControl_SizeChanged
        /// ignores the width changes the animation itself produces.
        /// </summary>
        public bool IsAnimationDoing { get; private set; }

        private object IsAnimationDoingSyncRoot = new object();
        /// <summary>
        /// Set for the whole of SelectionControlDispButton_Click, including its DoEvents call, so
        /// that size changes raised during the open sequence cannot trigger the collapse logic.
        /// </summary>
        private bool IsSelectionControlDispButtonClicking;

        /// <summary>
        /// These four values hold the last normal-state bounds while the window is maximized, and
        /// SaveConfig writes them in place of the maximized size. They stay 0 until set.
        /// </summary>
        private double RestoreHeight { get; set; }
        private double RestoreWidth { get; set; }
        private double RestoreLeft { get; set; }
        private double RestoreTop { get; set; }

        public PCdeskDialogView(IUnityContainer unityContainer)
        {
            this.UnityContainer = unityContainer;

            //プレゼンターは直接生成しないこと！

            this.DialogViewModel = new PCdeskDialogViewModel(unityContainer);
            // The view model is created here, but it only becomes the DataContext in Initialize.
            InitializeComponent();
        }

        public void Initialize(PCdeskDialogPresenter presenter)
        {
            //初期化
            this.Presenter = presenter;
            // A saved height or width of 0 means no bounds were saved, so the window uses the
            // 1024×736 default and leaves its position to WPF.
            this.DataContext = this.DialogViewModel;
            
            // PCdesk画面を前回開いたときと同じ位置・大きさで表示
            if (Presenter.Config.WindowHeight != 0 && Presenter.Config.WindowWidth != 0)
            {
                this.Height = Presenter.Config.WindowHeight;
                this.Width = Presenter.Config.WindowWidth;
                this.Left = Presenter.Config.WindowXPosition;
                this.Top = Presenter.Config.WindowYPosition;
                // The saved integer is cast straight to the WPF enum, where 0 is Normal, 1 is
                // Minimized and 2 is Maximized.
                WindowState = (WindowState)Presenter.Config.WindowState;

                // When the window opens maximized, the saved bounds are copied into Restore*, so
                // closing before any resize writes the same normal bounds back.
                if (WindowState == System.Windows.WindowState.Maximized)
                {
                    RestoreHeight = Presenter.Config.WindowHeight;
                    RestoreWidth = Presenter.Config.WindowWidth;
                    RestoreLeft = Presenter.Config.WindowXPosition;
                    RestoreTop = Presenter.Config.WindowYPosition;

                }
            }
            else
            {
                this.Height = DefaultHeight;
                this.Width = DefaultWidth;
            }
        }

        /// <summary>
        /// Clears the detail area before adding, so it holds only the most recent view.
        /// </summary>
        public void AddCSVDetailField(PCdeskCSVDetailView view)
        {
            this._inputDetailField.Children.Clear();
            this._inputDetailField.Children.Add(view);
        }

        #region button click event

        private void Output_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Presenter.OutputCSV();
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Presenter.CloseDialog();
        }

        public Window GetParentWindow()
        {
            return VisualUtility.FindVisualParent<Window>(this);
        }

        #endregion

        private void Window_SourceInitialized(object sender, System.EventArgs e)
        {
            WindowUtil.DisableMinimizeButton(this);
        }

        /// <summary>
        /// SaveConfig has to fill Config before Write persists it. In the reverse order the stored
        /// values would be stale.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            this.SaveConfig();
            Presenter.Config.Write();
        }

        /// <summary>
        /// ウィンドウ読込後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegisterControl();
        }

        /// <summary>
        /// RestoreBounds is captured on every size change while maximized, so SaveConfig keeps the
        /// size the window returns to rather than the maximized size.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            PCdeskDialogView w = sender as PCdeskDialogView;
            if (w.WindowState == System.Windows.WindowState.Maximized)
            {
                RestoreHeight = w.RestoreBounds.Height;
                RestoreWidth = w.RestoreBounds.Width;
                RestoreLeft = w.RestoreBounds.Left;
                RestoreTop = w.RestoreBounds.Top;
            }
        }

        private void AddorCorrection_Checked(object sender, RoutedEventArgs e)
        {
            this.Presenter.ChangeHenshuCheckBox(true);
            this.Presenter.SetAddorCorrectionState(true);
        }
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            this.Presenter.ShowHelp();
        }

        private void AddorCorrection_Unchecked(object sender, RoutedEventArgs e)
        {
            this.Presenter.ChangeHenshuCheckBox(false);
            this.Presenter.SetAddorCorrectionState(false);
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.F1)
            {
                return;
            }
            ShowHelp();
        }

        private void SelectionControlHideButton_Click(object sender, RoutedEventArgs e)
        {
            // Shrinks the column from its current width down to the show button's width, then
            // marks the selection as hidden once the animation completes.
            DoAnimationColumn(this.SelectionColumnDefinition.ActualWidth, this.SelectionControlDispButton.Width, () => this.TryChangeIsSelectionDisplayed(false), this.SelectionColumnDefinition);
        }

        /// <summary>
        /// 列の幅のアニメーションを行います。アニメーション完了時に対象の列に対して削除以外の次回アニメーションを行うことは未定義です。
        /// </summary>
        /// <param name="from">アニメーション開始時点の幅</param>
        /// <param name="to">アニメーション終了時点の幅</param>
        /// <param name="animationCompletedAction">アニメーション完了時に行うアクション</param>
        /// <param name="animationDoingColumn">アニメーションを行う列</param>
        private void DoAnimationColumn(double from, double to, Action animationCompletedAction, ColumnDefinition animationDoingColumn)
        {
            // When no change is needed, no animation runs and IsAnimationDoing stays false. The
            // completion action is still queued on the dispatcher, so it runs after the current
            // handler returns.
            if (from == to)
            {
                if (animationCompletedAction != null)
                {
                    this.Dispatcher.BeginInvoke(animationCompletedAction, null);
                }

                return;
            }

            lock (this.IsAnimationDoingSyncRoot)
            {
                this.IsAnimationDoing = true;

                var animation = new GridLengthAnimation();
                animation.From = new GridLength(from);
                animation.To = new GridLength(to);
                animation.Duration = new Duration(TimeSpan.FromSeconds(0.3));
                // With FillBehavior.Stop the animated value is dropped when the animation ends,
                // and the column falls back to its local Width. For that reason the final width is
                // set just before the storyboard starts.
                animation.FillBehavior = FillBehavior.Stop;
                Storyboard.SetTargetProperty(animation, new PropertyPath("Width"));

                var storyboard = new Storyboard();
                // The completion action runs first and the flag is cleared after it, so size
                // changes caused by the action are still ignored.
                storyboard.Completed += (s, r) =>
                {
                    lock (this.IsAnimationDoingSyncRoot)
                    {
                        if (animationCompletedAction != null)
                        {
                            animationCompletedAction();
                        }

                        this.IsAnimationDoing = false;
                    }
                };
                storyboard.Children.Add(animation);

                animationDoingColumn.Width = new GridLength(to);
                animationDoingColumn.BeginStoryboard(storyboard);
            }
        }

        /// <summary>
        /// 画面内部のコントロールを登録します。
        /// </summary>
        private void RegisterControl()
        {
            // Runs on Loaded. It puts the presenter's selection view into place and sets both
            // Width and MaxWidth to the maximum for the current displayed state.
            SelectionViewContentControl.Content = this.Presenter.SelectionView;
            this.SelectionColumnDefinition.Width = new GridLength(this.GetSelectionColumnMaxWidth());
            this.SelectionColumnDefinition.MaxWidth = this.GetSelectionColumnMaxWidth();
        }

        /// <summary>
        /// 過去の従業員入力テーブル(ヘッダーも含む)の列エリアを表示するかどうかを変更する。
        /// </summary>
        /// <param name="isSelectionDisplayed">過去の従業員入力テーブル(ヘッダーも含む)の列エリアを表示する場合は true。それ以外は false。</param>
        /// <returns>DialogViewModel.IsSelectionDisplayedの値を変更した場合は true。それ以外は false。</returns>
        private bool TryChangeIsSelectionDisplayed(bool isSelectionDisplayed)
        {
            // Opening is refused when the computed maximum equals the show button's width, so
            // there is nothing to expand, or when it is under 30 px. In both cases the view model
            // is left untouched and the method returns false.
            if (isSelectionDisplayed)
            {
                var activeSelectionColumnMaxWidth = this.SelectionControlDispButton.Width;
                var selectionColumnMaxWidth = this.GetSelectionColumnMaxWidth(true);
                if (activeSelectionColumnMaxWidth == selectionColumnMaxWidth || selectionColumnMaxWidth < PCdeskDialogView.ColumnMinWidth)
                {
                    return false;
                }
            }

            // The flag is set first because the MaxWidth recomputation on the next line reads it.
            this.DialogViewModel.IsSelectionDisplayed = isSelectionDisplayed;
            this.SelectionColumnDefinition.MaxWidth = this.GetSelectionColumnMaxWidth();

            return true;
        }

        /// <summary>
        /// 現在の状態から、過去の従業員入力テーブル(ヘッダーも含む)の列エリアの最大幅を返します。
        /// </summary>
        /// <returns></returns>
        private double GetSelectionColumnMaxWidth()
        {
            return this.GetSelectionColumnMaxWidth(this.DialogViewModel.IsSelectionDisplayed);
        }

        /// <summary>
        /// 指定された状態から、過去の従業員入力テーブル(ヘッダーも含む)の列エリアの最大幅を返します。
        /// 呼び出しの前後で値の差異はありません。
        /// </summary>
        /// <param name="isSelectionDisplayed">過去の従業員入力テーブル(ヘッダーも含む)の列エリアを表示する場合は true。それ以外は false。</param>
        /// <returns></returns>
        private double GetSelectionColumnMaxWidth(bool isSelectionDisplayed)
        {
            // When displayed, the maximum is the remaining window width if the detail columns are
            // visible, otherwise the selection view's expanding maximum. When hidden, it is the
            // show button's width, or 0 if that button is invisible. The result is then capped by
            // GetLimitedSelectionColumnWidth. For example, an expanding maximum of 600 with a
            // limit of 500 returns 500.
            double selectionColumnMaxWidth = 0;

            if (isSelectionDisplayed)
            {
                if (this.DialogViewModel.EmployeeGridDetailColumnVisible)
                {
                    // With the detail columns visible, the maximum width is the width left in the
                    // window.
                    selectionColumnMaxWidth = this.GetLimitedSelectionColumnWidth();
                }
                else
                {
                    selectionColumnMaxWidth = this.Presenter.SelectionView.SelectionColumnExpandingMaxWidth;
                }
            }
            else
            {
                if (this.SelectionControlDispButton.IsVisible)
                {
                    selectionColumnMaxWidth = this.SelectionControlDispButton.Width;
                }
                else
                {
                    selectionColumnMaxWidth = 0;
                }
            }

            var selectionColumnLimitMaxWidth = this.GetLimitedSelectionColumnWidth();
            if (selectionColumnLimitMaxWidth < selectionColumnMaxWidth)
            {
                selectionColumnMaxWidth = selectionColumnLimitMaxWidth;
            }

            return selectionColumnMaxWidth;
        }

        /// <summary>
        /// 過去の従業員入力テーブル(ヘッダーも含む)の列エリアの、現在有効な最大幅を返します。
        /// </summary>
        /// <returns></returns>
        private double GetLimitedSelectionColumnWidth()
        {
            // The limit is the window width minus the vertical scrollbar width and the splitter
            // width, with the show button's width as the floor. For example, an ActualWidth of
            // 1024, a 17 px scrollbar and a 5 px splitter give 1002.
            var selectionColumnLimitMaxWidth = this.ActualWidth - SystemParameters.VerticalScrollBarWidth - this.SelectionGridSplitter.Width;
            if (selectionColumnLimitMaxWidth < this.SelectionControlDispButton.Width)
            {
                selectionColumnLimitMaxWidth = this.SelectionControlDispButton.Width;
            }

            return selectionColumnLimitMaxWidth;
        }

        private void SelectionControlDispButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsSelectionControlDispButtonClicking = true;
            try
            {
                // The view model flag is switched before the target width is read, so
                // GetSelectionColumnMaxWidth below returns the displayed-state maximum.
                if (!this.TryChangeIsSelectionDisplayed(true))
                {
                    return;
                }

                // Processes pending dispatcher work so that layout reflects the new state before
                // the animation's end width is computed.
                ApplicationExtension.DoEvents(Application.Current);
                this.DoAnimationColumn(this.SelectionControlDispButton.Width, GetSelectionColumnMaxWidth(), null, this.SelectionColumnDefinition);
            }
            finally
            {
                // Runs on the early return as well, so the suppression flag never stays set.
                this.IsSelectionControlDispButtonClicking = false;
            }
        }

        private void SelectionControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only width changes made while the window is active and outside an animation or an
            // open click are handled, such as a drag of the splitter.
            if (!this.IsActive || !e.WidthChanged || this.IsAnimationDoing || this.IsSelectionControlDispButtonClicking)
            {
                return;
            }

            // Dragging the column to 30 px or narrower collapses it to hidden and snaps it to the
            // show button's width.
            if (this.SelectionColumnDefinition.ActualWidth <= PCdeskDialogView.ColumnMinWidth)
            {
                this.TryChangeIsSelectionDisplayed(false);
                this.SelectionColumnDefinition.Width = new GridLength(this.SelectionControlDispButton.Width);
            }
        }

        private void TuikaNyuryokuButton_Click(object sender, RoutedEventArgs e)
        {
            Presenter.OpenAddDataDialog();
        }

        public void OutputButtonStatusChange(bool isEnable)
        {
            OutputButton.IsEnabled = isEnable;
        }

        public void TuikaNyuryokuButtonStatusChange(bool isEnable)
        {
            TuikaNyuryokuButton.IsEnabled = isEnable;
        }

        /// <summary>
        /// In the normal state the live bounds are saved. In any other state the Restore* values
        /// are saved, and if they were never set their 0 height or width makes the next Initialize
        /// fall back to the default size.
        /// </summary>
        private void SaveConfig()
        {
            if (WindowState == WindowState.Normal)
            {
                Presenter.Config.WindowHeight = this.Height;
                Presenter.Config.WindowWidth = this.Width;
                Presenter.Config.WindowXPosition = this.Left;
                Presenter.Config.WindowYPosition = this.Top;
                Presenter.Config.WindowState = (int)WindowState;
            }
            else
            {
                Presenter.Config.WindowHeight = RestoreHeight;
                Presenter.Config.WindowWidth = RestoreWidth;
                Presenter.Config.WindowXPosition = RestoreLeft;
                Presenter.Config.WindowYPosition = RestoreTop;
                Presenter.Config.WindowState = (int)WindowState;
            }
        }

        /// <summary>
        /// Fills Config only; writing it to storage is left to the caller.
        /// </summary>
        public void SaveWindowState()
        {
            SaveConfig();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var presenter = UnityContainer.Resolve<PCdeskDialogPresenter>();
            if (presenter != null)
            {
                // Closing is cancelled while the presenter reports that data is still being read.
                if (presenter.IsDataReading)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

    }
}
