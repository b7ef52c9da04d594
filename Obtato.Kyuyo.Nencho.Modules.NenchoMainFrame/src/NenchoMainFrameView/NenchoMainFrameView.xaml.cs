/*
 * Sizes two grid columns of the main frame, a navigation column and an employee-selector column.
 * Each opens to a full width and closes to its show button's width plus ShowButtonGap, using
 * AnimationUtil width animations. The presenter drives this through the interface methods. The
 * SizeChanged handlers catch a grid shrunk below its minimum by other means, tell the presenter's
 * visibility controller to hide it and snap the column to its collapsed width. The employee
 * column's full width depends on ViewUtil's current view. The constructor subscribes to the
 * presenter's title event so the navigation title is rebuilt for each page.
 */
using System;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents;
using Obtato.Kyuyo.Nencho.MainWindowLib.Views;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView
{
    /// <summary>
    /// Interaction logic for NenchoMainFrameView.xaml
    /// </summary>
    public partial class NenchoMainFrameView : KyuyoViewBase, INenchoMainFrameView
    {
        /// <summary>
        /// Width at or below which a non-animated resize of the navigation grid counts as closing
        /// it.
        /// </summary>
        public const double NaviColumnMinWidth = 30;

        public const double NaviColumnMaxWidth = 300;

        /// <summary>
        /// Serves both as the threshold at which the employee grid counts as closed and as the
        /// collapsed width set by ShowHideEmployeeSelectorColumn.
        /// </summary>
        public const double EmployeeSelectorColumnMinWidth = 23;

        public const double EmployeeSelectorColumnDefaultWidth = 320;

        public const double EmployeeSelectorColumnMaxWidth = 400;

        /// <summary>
        /// Extra width added to a show button's ActualWidth to get a collapsed column width; for
        /// example, a 20-wide button gives 23.
        /// </summary>
        public const double ShowButtonGap = 3;

        private NenchoMainFramePresenter _presenter;

        public NenchoMainFrameView(NenchoMainFramePresenter presenter)
            : base(presenter)
        {

            // InitializeComponent must run first so the named columns, buttons and showNaviPanel
            // exist before the subscribed handler can touch them.
            this.InitializeComponent();
            this._presenter = presenter;

            _presenter.NaviTitleNotifyEvent += this.SetNaviPanelTitle;

        }

        private double GetIdealEmployeeGridWidth()
        {
            // Full employee column width is 400 in NenchoMeisaiKojinView, 320 in other views where
            // IsShinkokushoView holds, and 0 elsewhere, which removes the column.
            if (ViewUtil.IsShinkokushoView())
            {
                if (ViewUtil.CurrentView == "NenchoMeisaiKojinView")
                {
                    return EmployeeSelectorColumnMaxWidth;
                }
                else
                {
                    return EmployeeSelectorColumnDefaultWidth;
                }

            }
            else
            {
                return 0;
            }
        }

        public void ShowHideEmployeeSelectorColumn(bool isSHow)
        {
            if (ViewUtil.IsShinkokushoView())
            {
                // Width and cap are set together so the column can't grow past them; hiding here
                // uses the fixed 23 minimum rather than the button-based collapsed width.
                this.employeeSelectorColumn.Width = isSHow
                    ? new GridLength(this.GetIdealEmployeeGridWidth())
                    : new GridLength(EmployeeSelectorColumnMinWidth);
                this.employeeSelectorColumn.MaxWidth = isSHow
                    ? this.GetIdealEmployeeGridWidth()
                    : EmployeeSelectorColumnMinWidth;
            }
            else
            {

                // Outside that case the column gets zero width and a zero cap, whatever isSHow
                // says.
                this.employeeSelectorColumn.Width = new GridLength(this.GetIdealEmployeeGridWidth());
                this.employeeSelectorColumn.MaxWidth = 0;

            }
        }

        public void DoAnimationNenchoNaviGrid(bool isVisible, Action animationCompletedAction)
        {
            this.DoAnimationGrid(this.naviColumn, NaviColumnMaxWidth, this.showNaviButton.ActualWidth, isVisible, animationCompletedAction);
        }

        /// <summary>
        ///  表示用グリッドを表示/非表示するアニメーションを行います。<br />
        /// Parameters:
        ///  targetColumn:
        ///     画面に表示するグリッドを設定したカラム定義<br />
        ///  maxColumnWidth:
        ///    表示時のグリッド幅を指定<br />
        ///  minColumnWidth:
        ///    非表示時のグリッド幅を指定<br />
        ///  isVisible:
        ///    表示/非表示の指定（表示時:true 非表示時:false）<br />
        ///  animationCompletedAction:
        ///    アニメーション完了処理<br />
        /// </summary>
        private void DoAnimationGrid(ColumnDefinition targetColumn, double maxColumnWidth, double minColumnWidth, bool isVisible, Action animationCompletedAction)
        {
            // Opening runs the callback before the animation starts, and MaxWidth is raised first
            // because the old collapsed cap would otherwise clamp the animated Width.
            if (isVisible)
            {
                if (animationCompletedAction != null)
                {
                    animationCompletedAction();
                }
                targetColumn.MaxWidth = maxColumnWidth;
                AnimationUtil.DoAnimation(
                    targetColumn.ActualWidth,
                    maxColumnWidth,
                    null,
                    targetColumn,
                    AnimationUtil.GetPropertyPath(() => targetColumn.Width));
            }
            else
            {
                // Closing animates to button width plus gap, then runs the caller's action and
                // lowers MaxWidth only on completion, so the cap can't cut the animation short and
                // the column stays capped once closed.
                AnimationUtil.DoAnimation(
                    targetColumn.ActualWidth,
                    minColumnWidth + ShowButtonGap,
                    () =>
                    {
                        if (animationCompletedAction != null)
                        {
                            animationCompletedAction();
                        }
                        targetColumn.MaxWidth = minColumnWidth + ShowButtonGap;
                    },
                    targetColumn,
                    AnimationUtil.GetPropertyPath(() => targetColumn.Width));
            }
        }

        public void DoAnimationEmployeeSelectorGrid(bool isVisible, Action animationCompletedAction)
        {
            // Outside IsShinkokushoView the open target is 0, so showing still ends at zero width.
            this.DoAnimationGrid(this.employeeSelectorColumn, this.GetIdealEmployeeGridWidth(), this.showEmployeeSelectorButton.ActualWidth, isVisible, animationCompletedAction);
        }

        private void nenchoNaviGrid_SizeChanged(Object sender, SizeChangedEventArgs e)
        {
            // Animated widths pass through small values; returning here keeps an animated close
            // from setting off the hide logic partway through.
            if (AnimationUtil.IsAnimationDoing)
                return;

            // For example, a grid resized to 28 with a 24-wide button tells the controller to hide
            // the navigation and sets and caps the column at 27.
            if (e.NewSize.Width <= (NaviColumnMinWidth))
            {
                this._presenter.NenchoMainFrameVisibilityController.年調ナビ隠す();
                this.naviColumn.Width = new GridLength(this.showNaviButton.ActualWidth + ShowButtonGap);
                this.naviColumn.MaxWidth = this.showNaviButton.ActualWidth + ShowButtonGap;
            }
        }

        private void employeeSelectorGrid_SizeChanged(Object sender, SizeChangedEventArgs e)
        {
            if (AnimationUtil.IsAnimationDoing)
                return;

            if (e.NewSize.Width <= (EmployeeSelectorColumnMinWidth))
            {
                // Same snap as the navigation grid, with 23 as the threshold.
                this._presenter.NenchoMainFrameVisibilityController.従業員選択を隠す();
                this.employeeSelectorColumn.Width = new GridLength(this.showEmployeeSelectorButton.ActualWidth + ShowButtonGap);
                this.employeeSelectorColumn.MaxWidth = this.showEmployeeSelectorButton.ActualWidth + ShowButtonGap;
            }
        }

        private void SetNaviPanelTitle(Type page)
        {
            // Every child is cleared before rebuilding, so repeated notifications don't stack
            // titles.
            Int32 count = this.showNaviPanel.Children.Count;
            this.showNaviPanel.Children.RemoveRange(0, count);

            String title = String.Empty;

            // An unrecognised page type leaves the title empty, so the panel ends up with no
            // children.
            if (typeof(NenchoNaviPage) == page)
            {
                title = "年末調整ナビ";
            }
            else if (typeof(NenchoMenuPage) == page)
            {
                title = "年末調整メニュ|";
            }
            else if (typeof(TaishokuNaviPage) == page)
            {
                title = "退職者ナビ";
            }
            else if (typeof(TaishokuMenuPage) == page)
            {
                title = "退職者メニュ|";
            }

            // Adds one centered, top-aligned TextBlock per character of the title.
            foreach (Char c in title.ToCharArray())
            {
                TextBlock titleChar = new TextBlock();
                titleChar.Text = c.ToString();
                titleChar.TextAlignment = TextAlignment.Center;
                titleChar.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                titleChar.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                this.showNaviPanel.Children.Add(titleChar);
            }
        }
    }
}
