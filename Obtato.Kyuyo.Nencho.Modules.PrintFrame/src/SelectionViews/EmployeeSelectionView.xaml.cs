/*
 * Code-behind for the employee selection view, built on SelectionViewBase. The constructor takes
 * the view model from the presenter and makes it the DataContext. The class supplies the title,
 * the button text and two width limits for its grid. The expanded limit grows with each optional
 * column the view model enables. A toggle button hides or restores the detail columns, updates the
 * view model's flag and publishes the UI change through EmployeeGridDetailAnimationDoingEvent
 * rather than applying all of it directly. On load, the presenter renumbers the order and then
 * activates a record in this grid.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

using Microsoft.Practices.Composite.Regions;
using Infragistics.Windows.Licensing;


namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// EmployeeSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class EmployeeSelectionView : SelectionViewBase
    {
        // コンストラクタで代入するビューモデル
        private EmployeeGridViewModelCollection _viewModel;
        
        public override string SelectionControlTitle
        {
            get { return "印刷する従業員を選択"; }
        }
        
        public override string SelectionControlDispButtonText
        {
            get { return "従業員選択"; }
        }

        /// <summary>展開したグリッドにスクロールバーが表示されないための縮小時の幅の境界値。</summary>
        public override double SelectionColumnShrinkingMaxWidthWithoutScrollBar
        {
            get { return 330; }
        }

        /// <summary>展開したグリッドにスクロールバーが表示されないための展開時の幅の境界値。</summary>
        public override double SelectionColumnExpandingMaxWidthWithoutScrollBar
        {
            get
            {
                // Starts from 720 for the fixed columns and adds the width of each optional column
                // the view model enables. For example, with only the department name enabled and
                // that field 100 wide, the result is 820.
                double Width = 720;
                if (_viewModel.DepartmentNameVisible)
                {
                    // The field's Width is turned into a double by parsing its string form.
                    Width = Width + double.Parse(DepartmentNameField.Width.ToString());
                }
                if (_viewModel.ProvisionFormVisible)
                {
                    Width = Width + double.Parse(ProvisionFormField.Width.ToString());
                }
                if (_viewModel.DeadlineGroupVisible)
                {
                    Width = Width + double.Parse(DeadlineGroupField.Width.ToString());                   
                }
                if (_viewModel.LocalGovernmentVisible)
                {
                    Width = Width + double.Parse(LocalGovernmentField.Width.ToString());
                }
                return Width;
            }
        }

        /// <summary>対応するサブクラスのXamDataGridコントロールを取得します</summary>
        protected override XamDataGrid SelectionViewGrid
        {
            get { return EmployeeDataGrid; }
        }

        public EmployeeSelectionView(EmployeeSelectionViewPresenter presenter) : base(presenter)
        {
            // The cast requires the presenter's ViewModel to be an
            // EmployeeGridViewModelCollection; any other type throws InvalidCastException here.
            _viewModel = (EmployeeGridViewModelCollection)_presenter.ViewModel;
            // DataContext is assigned before InitializeComponent, so the view model is already in
            // place when the XAML content is built.
            this.DataContext = _viewModel;

            InitializeComponent();
        }

        #region XAMLの各種UIイベントに対応するハンドラ

        private void HideAndDispSortColumnButton_Click(object sender, RoutedEventArgs e)
        {
            // Ignores the click while an earlier click is still being handled, or while the parent
            // view reports an animation in progress.
            if (IsHideAndDispSortColumnButtonClicking) return;
            else if (ParentView.IsAnimationDoing) return;

            // The flag is cleared in the finally block, so an exception thrown while publishing
            // cannot leave the button blocked.
            IsHideAndDispSortColumnButtonClicking = true;

            try
            {
                // The three fixed detail columns always change. Optional columns change only when
                // the view model enables them, so a disabled column stays collapsed when details
                // are restored.
                Action<Visibility> VisibilityChange = (Visibility v) =>
                {
                    CodeField.Visibility = v;
                    CurrentWorkingStatusField.Visibility = v;
                    RetirementDayField.Visibility = v;
                    if (_viewModel.DepartmentNameVisible)
                    {
                        DepartmentNameField.Visibility = v;
                    }
                    if (_viewModel.ProvisionFormVisible)
                    {
                        ProvisionFormField.Visibility = v;
                    }
                    if (_viewModel.DeadlineGroupVisible)
                    {
                        DeadlineGroupField.Visibility = v;
                    }
                    if (_viewModel.LocalGovernmentVisible)
                    {
                        LocalGovernmentField.Visibility = v;
                    }
                };

                // CodeField's visibility stands for the state of the whole detail group.
                if (CodeField.Visibility == Visibility.Visible)
                {
                    // 非表示にする
                    _viewModel.EmployeeGridDetailColumnVisible = false;


                    // When hiding, the columns collapse at once, and only the button's text and
                    // image change is handed to subscribers.
                    VisibilityChange(Visibility.Collapsed);

                    Action viewUpdate = delegate()
                    {
                        HideAndDispSortColumnTextBlock.Text = "詳細を表示";
                        HideAndDispSortColumnImage.Source = (ImageSource)this.Resources["ShosaiHyojiImage"];
                    };

                    // The action is published, not run. If no subscriber invokes it, the button
                    // keeps its old text and image.
                    this._presenter.EventAggregator.GetEvent<EmployeeGridDetailAnimationDoingEvent>().Publish(viewUpdate);
                }
                else
                {
                    // 再度表示する
                    _viewModel.EmployeeGridDetailColumnVisible = true;

                    // When showing, restoring the columns is also deferred into the published
                    // action, together with the button update.
                    Action dispAction = delegate()
                    {
                        VisibilityChange(Visibility.Visible);
                        HideAndDispSortColumnTextBlock.Text = "詳細をたたむ";
                        HideAndDispSortColumnImage.Source = (ImageSource)this.Resources["ShosaiKakusuImage"];
                    };

                    this._presenter.EventAggregator.GetEvent<EmployeeGridDetailAnimationDoingEvent>().Publish(dispAction);
                }
            }
            finally
            {
                IsHideAndDispSortColumnButtonClicking = false;
            }
        }

        #endregion XAMLの各種UIイベントに対応するハンドラ

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Renumbering runs before activation, so the activated record is chosen from the
            // renumbered order.
            this._presenter.RenumberOfOrder();

            this._presenter.ActivateOneRecord(SelectionViewGrid);
        }

    }
}
