/*
 * Code-behind for a WPF view that shows employees in an Infragistics XamDataGrid and turns grid,
 * menu and mouse events into calls on an EmployeeGridPresenter. BindPresenter stores that
 * presenter and makes it the DataContext; after that, nearly every handler makes one presenter
 * call with a fixed sort kind, filter value or status. Handlers that act on a single cell pass the
 * clicked menu item as sender. Before its context menu opens, cvp_ContextMenuOpening marks the
 * right-clicked cell through its Tag. The fusenSetsumei popup is closed, reopened and kept open by
 * the image handlers and buttons near the end.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.Presenter;
using Obtato.Kyuyo.DataContract;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View
{
    /// <summary>
    /// EmployeeGridView.xaml の相互作用ロジック
    /// </summary>
    public partial class EmployeeGridView : KyuyoViewBase, IEmployeeGridView
    {
        /// <summary>
        /// Assigned only in BindPresenter. Handlers use it without a null check, so any event
        /// raised before binding throws NullReferenceException.
        /// </summary>
        EmployeeGridPresenter _presenter;

        public EmployeeGridView()
        {
            // Builds the XAML tree, which creates the named elements the handlers use, such as
            // _employeeXamDataGrid and fusenSetsumei.
            InitializeComponent();
        }

        /// <summary>
        /// Returns the same grid instance as GetDataGrid.
        /// </summary>
        public XamDataGrid PortalXamDataGrid
        {
            get { return this._employeeXamDataGrid; }
        }

        public void BindPresenter(EmployeeGridPresenter presenter)
        {
            _presenter = presenter;
            // With the presenter as DataContext, the XAML bindings of this view resolve against
            // the presenter, so bind it before the view is shown.
            this.DataContext = _presenter;
        }

        private void _employeeXamDataGrid_InitializeCellValuePresenter(object sender, InitializeCellValuePresenterEventArgs e)
        {
            // Runs for each cell presenter the grid initializes, so right-clicking any of those
            // cells goes through cvp_ContextMenuOpening first.
            e.CellValuePresenter.ContextMenuOpening += cvp_ContextMenuOpening;
        }

        private void ReportIconImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the clicked icon element unchanged; the presenter gets no other argument to
            // work from.
            _presenter.ShowShinkokushoViews(sender);
        }
        private void ReportIconImage_MouseEnter(object sender, MouseEventArgs e)
        {
            // OverrideCursor applies to the whole application, not just this image, until
            // MouseLeave sets it back to null.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
        }
        private void ReportIconImage_MouseLeave(object sender, MouseEventArgs e)
        {
            // Null removes the override, so each element's own cursor applies again.
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Makes the right-clicked cell the only cell in its column with Tag true. Example: with
        /// three records and a right-click on row 2, the loop sets Tag false on the cells of rows
        /// 1, 2 and 3, and then row 2 is set back to true.
        /// </summary>
        private void cvp_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            CellValuePresenter p = sender as CellValuePresenter;

            if (p != null)
            {
                // Visits only the records of the current record collection. Entries that are not
                // DataRecords are skipped by the cast below.
                foreach (Record r in _employeeXamDataGrid.RecordManager.Current)
                {
                    DataRecord dr = r as DataRecord;

                    if (dr != null)
                    {
                        // Returns null when the cell has no presenter, and such cells keep
                        // whatever Tag they had.
                        CellValuePresenter cvp = CellValuePresenter.FromRecordAndField(dr, p.Field);

                        if (cvp != null)
                        {
                            cvp.Tag = false;
                        }
                    }
                }

                // Set after the loop on purpose, because the loop has just set this cell's Tag to
                // false too.
                p.Tag = true;
            }
        }

        /// <summary>
        /// Wraps the sort key and direction in a SortMethod and passes this view as the first
        /// argument of SortPortalList.
        /// </summary>
        private void SetSortMethod(SortKind sortKind, ListSortDirection direction)
        {
            SortMethod method = new SortMethod();
            method.Direction = direction;
            method.SortKind = sortKind;

            _presenter.SortPortalList(this, method);
        }

        /// <summary>
        /// Each of the eight sort handlers below pairs one SortKind with one direction.
        /// </summary>
        private void CodeAscSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.従業員コード, ListSortDirection.Ascending);
        }
        private void CodeDescSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.従業員コード, ListSortDirection.Descending);
        }
        private void NameAscSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.従業員名, ListSortDirection.Ascending);
        }
        private void NameDescSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.従業員名, ListSortDirection.Descending);
        }
        private void NyushaDateASCSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.入社年月日, ListSortDirection.Ascending);
        }
        private void NyushaDateDESCSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.入社年月日, ListSortDirection.Descending);
        }
        private void TaishokuDateASCSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.退職年月日, ListSortDirection.Ascending);
        }
        private void TaishokuDateDESCSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            SetSortMethod(SortKind.退職年月日, ListSortDirection.Descending);
        }

        /// <summary>
        /// Every filterable column has a pair of calls: Reset clears its filter and Add applies one
        /// value. Here the values are true for 'target' and false for 'not target'.
        /// </summary>
        private void ShowAllNenchoTaishoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetNenchoTaishoFilter();
        }

        private void ShowNenchoTaishoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddNenchoTaishoFilter(true);
        }

        private void ShowNotNenchoTaishoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddNenchoTaishoFilter(false);
        }

        /// <summary>
        /// The Fuyo, Hoken, Haigusha, JutakuLoan and Zenshoku menus follow the same pattern, each
        /// using the four ShinkokushoStatus values 未処理, 完了, 途中 and 不要.
        /// </summary>
        private void AllFuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetFuyoFilter();
        }

        private void NotStartedFuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddFuyoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void DoneFuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddFuyoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void DoingFuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddFuyoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void NotRequiredFuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddFuyoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void AllHokenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetHokenryoKojoFilter();
        }

        private void NotStartedHokenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHokenryoKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void DoneHokenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHokenryoKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void DoingHokenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHokenryoKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void NotRequiredHokenMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHokenryoKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void AllHaigushaMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetHaigushaKojoFilter();
        }

        private void NotStartedHaigushaMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHaigushaKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void DoneHaigushaMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHaigushaKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void DoingHaigushaMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHaigushaKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void NotRequiredHaigushaMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddHaigushaKojoFilter(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void AllJutakuLoanMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetJutakuLoanFilter();
        }

        private void NotStartedJutakuLoanMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddJutakuLoanFilter(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void DoneJutakuLoanMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddJutakuLoanFilter(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void DoingJutakuLoanMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddJutakuLoanFilter(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void NotRequiredJutakuLoanMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddJutakuLoanFilter(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void AllZenshokuMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetZenshokuFilter();
        }

        private void NotStartedZenshokuMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddZenshokuFilter(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void DoneZenshokuMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddZenshokuFilter(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void DoingZenshokuMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddZenshokuFilter(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void NotRequiredZenshokuMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddZenshokuFilter(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void AllTaxCalculationMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetTaxCalculationFilter();
        }

        /// <summary>
        /// The tax calculation filter takes a bool: false for the not-started item and true for the
        /// done item.
        /// </summary>
        private void NotStartedTaxCalculationMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddTaxCalculationFilter(false);
        }

        private void DoneTaxCalculationMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddTaxCalculationFilter(true);
        }

        private void AllSeisanHouhouMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ResetSeisanHouhouFilter();
        }

        private void DoneSeisanHouhouByKyuyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddSeisanHouhouFilter(AdjustmentType.給与精算);
        }

        private void DoneSeisanHouhouByShoyoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddSeisanHouhouFilter(AdjustmentType.賞与精算);
        }

        private void DoneSeisanHouhouByGenkinMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddSeisanHouhouFilter(AdjustmentType.現金精算);
        }

        /// <summary>
        /// The not-started item filters on AdjustmentType.なし, while the three done items filter on
        /// a settlement type.
        /// </summary>
        private void NotStartedSeisanHouhouMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.AddSeisanHouhouFilter(AdjustmentType.なし);
        }

        /// <summary>
        /// This overload has no sender, unlike the cell version further down that passes the
        /// clicked menu item.
        /// </summary>
        private void NenchoTaishoTrueMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetDoNenchoCalculation(true);
        }

        private void NenchoTaishoFalseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetDoNenchoCalculation(false);
        }

        /// <summary>
        /// Passing the menu item lets the presenter tell which cell's menu was used; the Tag set in
        /// cvp_ContextMenuOpening is available for that.
        /// </summary>
        private void CellNenchoTaishoTrueMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetDoNenchoCalculation(sender, true);
        }

        private void CellNenchoTaishoFalseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetDoNenchoCalculation(sender, false);
        }

        /// <summary>
        /// Both the non-cell handlers here and the cell handlers below pass sender; they differ
        /// only in calling SetShinkokushoStatus or SetShinkokushoStatusCell.
        /// </summary>
        private void ShinkokushoDoneMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatus(sender, EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void ShinkokushoNotRequiredMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatus(sender, EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void ShinkokushoDoingMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatus(sender, EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void ShinkokushoNotDoneMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatus(sender, EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void ShinkokushoCellDoneMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatusCell(sender, EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }

        private void ShinkokushoCellNotRequiredMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatusCell(sender, EmployeeNenchoStatusData.ShinkokushoStatus.不要);
        }

        private void ShinkokushoCellDoingMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatusCell(sender, EmployeeNenchoStatusData.ShinkokushoStatus.途中);
        }

        private void ShinkokushoCellNotDoneMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetShinkokushoStatusCell(sender, EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
        }

        private void HasCalculatedFalseMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Starts calculation for employees the presenter counts as uncomputed, with no
            // argument from the view.
            _presenter.CalculateZeigakuUncomputedEmployees();
        }
        private void SelectedEmployeesCalculateMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The presenter picks the employees; the view passes nothing.
            _presenter.CalculateZeigakuSelectedEmployees();
        }

        private void SeisanHouhoHeaderMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShowSeisanHouho();
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The direct cast throws InvalidCastException if sender is not an Image.
            var image = (System.Windows.Controls.Image)sender;
            // The image's DataContext must be a DataRecord whose DataItem is an
            // EmployeeGridItemViewModel. Otherwise the record is null and reading DataItem throws,
            // or the model is null.
            var model = (image.DataContext as DataRecord).DataItem as EmployeeGridItemViewModel;
            // Closes any popup already open before the presenter is asked about this image.
            fusenSetsumei.IsOpen = false;

            // BeginInvoke runs the presenter call and the reopen after the current click has
            // finished, not inside the mouse handler.
            Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                // The popup reopens only when the presenter returns a value above zero; with zero
                // or less it stays closed.
                if (this._presenter.ShowFusenSetsumei(model, image.Tag) > 0) {
                    fusenSetsumei.IsOpen = true;
                }
            }));
        }

        private void showFusenSetsumeiHelpButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the help topic given by the enum value; nothing from the popup is passed.
            HelpManager.Instance.ShowHelp(HelpTopicID.ふせん説明);
        }

        private void closeFusenSetsumeiButton_Click(object sender, RoutedEventArgs e)
        {
            this.fusenSetsumei.IsOpen = false;
        }

        private void FusenImage_MouseEnter(object sender, MouseEventArgs e)
        {
            // While the pointer is over the image, StaysOpen true stops a mouse click outside the
            // popup from closing it. This protects the close-and-reopen sequence in
            // Image_MouseLeftButtonDown.
            this.fusenSetsumei.StaysOpen = true;
        }

        private void FusenImage_MouseLeave(object sender, MouseEventArgs e)
        {
            // With StaysOpen false again, a click outside the popup closes it.
            this.fusenSetsumei.StaysOpen = false;
        }

        private void _employeeXamDataGrid_SelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            // Passes no selection data; the presenter has to read the selection itself.
            _presenter.NotifySelectionChanged();
        }

        public XamDataGrid GetDataGrid()
        {
            // Same instance as PortalXamDataGrid, used here to meet a method-style accessor.
            return this._employeeXamDataGrid;
        }

        public EmployeeGridColumnViewModel GetGridColumnViewModel()
        {
            // FindResource searches this element, its ancestors and application resources, and
            // throws when no resource has the key "gridVm". The null check only covers a resource
            // that is itself null.
            object resource = this.FindResource("gridVm");
            if (resource == null)
            {
                return null;
            }

            // Returns null when the resource exists but is not an EmployeeGridColumnViewModel.
            return resource as EmployeeGridColumnViewModel;
        }
    }
}
