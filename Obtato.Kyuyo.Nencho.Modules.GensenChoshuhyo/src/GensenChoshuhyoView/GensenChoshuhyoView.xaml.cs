/*
 * Code-behind for the grid that lists each employee's withholding-slip record. It turns menu
 * clicks into sort, filter and update calls on GensenChoshuhyoPresenter. It loads record details
 * lazily for the rows that scroll into view, and it saves a row when one of its input controls
 * loses focus. It also reroutes Enter and Tab so that focus moves through the four remarks cells
 * and the Submit cell of a record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView
{
    /// <summary>
    /// GensenChoshuhyoView.xaml の相互作用ロジック
    /// </summary>
    public partial class GensenChoshuhyoView : KyuyoViewBase, IGensenChoshuhyoView
    {
        private readonly GensenChoshuhyoPresenter _presenter;

        /// <summary>
        /// Scrollbars and mouse-wheel zoom are switched off here, and the grid is the element that
        /// the base view scales.
        /// </summary>
        public override ScrollBarVisibility ScrollBarVisibility { get { return ScrollBarVisibility.Disabled; } }
        public override bool IsEnableMouseWheelScaleUpDown { get { return false; } }
        public override FrameworkElement ScaleUpDownTarget { get { return xamDataGrid1; } }

        public GensenChoshuhyoView(GensenChoshuhyoPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            _presenter = presenter;
            // Loading waits for the Loaded event, so the view model is filled only once the grid
            // exists.
            this.Loaded += GensenChoshuhyoView_Loaded;
        }

        private void GensenChoshuhyoView_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model loads first, and then the presenter is told the view is ready.
            _presenter.ViewModel.Load();
            _presenter.ViewLoaded();
        }

        private void NameAscSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetSortMethod(BizService.Models.Employee.SortKind.従業員コード, ListSortDirection.Ascending);
        }

        private void NameDescSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetSortMethod(BizService.Models.Employee.SortKind.従業員コード, ListSortDirection.Descending);
        }

        private void DestAscSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetSortMethod(BizService.Models.Employee.SortKind.報告書提出先, ListSortDirection.Ascending);
        }

        private void DestDescSortMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetSortMethod(BizService.Models.Employee.SortKind.報告書提出先, ListSortDirection.Descending);
        }


        private void AllSubmitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Removes the submit filter entirely, so records show whether or not they are
            // submitted.
            _presenter.RemoveFilter<SubmitGensenChoshuhyoFilter>();
        }

        private void DoSubmitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Replaces or creates the filter with the flag set, so only records marked for
            // submission remain.
            _presenter.SetFilter<SubmitGensenChoshuhyoFilter>(filter => filter.DoSubmitGensenChoshuhyo = true);
        }

        private void NotSubmitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            _presenter.SetFilter<SubmitGensenChoshuhyoFilter>(filter => filter.DoSubmitGensenChoshuhyo = false);
        }

        private void xamDataGrid1_RecordsInViewChanged(object sender, RecordsInViewChangedEventArgs e)
        {
            // The argument false asks for the records currently in view, which keeps detail
            // loading limited to visible rows.
            var records = ((XamDataGrid) sender).GetRecordsInView(false);
            if (records == null)
                return;

            var targets = new List<GensenChoshuhyoRecordViewModel>();
            foreach (var record in records)
            {
                var r = ((DataRecord)record).DataItem as GensenChoshuhyoRecordViewModel;
                if (r != null && !r.IsLoaded)
                    targets.Add(r);
            }
            // Only records not yet loaded are passed, so rows that were already loaded are not
            // fetched again while scrolling. The array can be empty.
            _presenter.ViewModel.LoadDetail(targets.ToArray());
            e.Handled = true;
        }


        private GensenChoshuhyoRecordViewModel[] GetSelectedRecords()
        {
            return _presenter.ViewModel.GetSelectedRecords();
        }

        /// <summary>
        /// The input control's DataContext is the grid's DataRecord. The method matches its item to
        /// ViewModel.Records by EmployeeId and returns null if any step fails or no record matches.
        /// </summary>
        private GensenChoshuhyoRecordViewModel GetRecordModelFrom(object sender)
        {
            var sndr = sender as FrameworkElement;
            if (sndr == null)
                return null;

            var dataRow = sndr.DataContext as Infragistics.Windows.DataPresenter.DataRecord;
            if (dataRow == null)
                return null;

            var recordModel = dataRow.DataItem as GensenChoshuhyoRecordViewModel;
            if (recordModel == null)
                return null;

            return _presenter.ViewModel.Records.FirstOrDefault(
                rec => rec.EmployeeId == recordModel.EmployeeId);
        }

        private void InputControl_LostFocus(object sender, RoutedEventArgs e)
        {
            var model = GetRecordModelFrom(sender);
            // Saves the single row whose control lost focus.
            _presenter.ViewModel.Save(new[] { model });
        }


        private void SubmitOMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var model = GetRecordModelFrom(sender);
            _presenter.Update源泉徴収票提出(model, Is提出: true);
        }

        private void SubmitXMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var model = GetRecordModelFrom(sender);
            _presenter.Update源泉徴収票提出(model, Is提出: false);
        }

        private void SubmitAutoSetMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var model = GetRecordModelFrom(sender);
            _presenter.UpdateAutomatically源泉徴収票提出(new[] { model });
        }

        private void RemarksAutoSetMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var model = GetRecordModelFrom(sender);
            _presenter.UpdateAutomatically摘要(new[] { model });
        }

        private void SubmitAutoSetAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The details must be present before the automatic settings run, so unloaded rows are
            // fetched first under the waiting dialog.
            var models = GetSelectedRecords();
            using (var waitingDialog = new WaitingDialog())
            {
                waitingDialog.ShowProgressDialog();
                _presenter.ViewModel.LoadDetail(models.Where(record => !record.IsLoaded).ToArray());
            }

            // Runs after the waiting dialog has been disposed.
            _presenter.UpdateAutomatically源泉徴収票提出(models);

            // Clearing IsChecked after the update unmarks the rows that were just processed.
            foreach (var model in models)
                model.IsChecked = false;
        }

        private void RemarksAutoSetAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Same sequence as the submit version: load the missing details, apply the remarks
            // update, then clear the checks.
            var models = GetSelectedRecords();
            using (var waitingDialog = new WaitingDialog())
            {
                waitingDialog.ShowProgressDialog();
                _presenter.ViewModel.LoadDetail(models.Where(record => !record.IsLoaded).ToArray());
            }

            _presenter.UpdateAutomatically摘要(models);

            foreach (var model in models)
                model.IsChecked = false;
        }


        private void xamDataGrid1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var isShiftDown = e.KeyboardDevice.IsKeyDown(Key.LeftShift)
                               || e.KeyboardDevice.IsKeyDown(Key.RightShift);

                if (e.Key == Key.Return)
                {
                    // Enter with no active cell is swallowed.
                    if (xamDataGrid1.ActiveCell == null)
                    {
                        e.Handled = true;
                        return;
                    }

                    // Each record spans four remarks cells, so in a remarks field one step up or
                    // down is taken as four cell moves.
                    var cellNameOfRemarks = new[] { "Remarks1", "Remarks2", "Remarks3", "Remarks4" };
                    var name = xamDataGrid1.ActiveCell.Field.Name;
                    if (isShiftDown)
                    {
                        if (cellNameOfRemarks.Contains(name))
                        {
                            // Index > 0 keeps the top record from trying to move above the first
                            // row. e.Handled stays false here, so the key also reaches the grid's
                            // own handling.
                            if (xamDataGrid1.ActiveRecord != null && xamDataGrid1.ActiveRecord.Index > 0)
                            {
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellAbove);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellAbove);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellAbove);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellAbove); //摘要1-4の4倍移動
                            }
                        }
                        else
                        {
                            xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellAbove);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (cellNameOfRemarks.Contains(name))
                        {
                            // On the last record (Index equals Records.Count - 1) no move happens.
                            if (xamDataGrid1.ActiveRecord != null && xamDataGrid1.ActiveRecord.Index < xamDataGrid1.Records.Count - 1)
                            {
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellBelow);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellBelow);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellBelow);
                                xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellBelow); //摘要1-4の4倍移動
                            }
                        }
                        else
                        {
                            // Outside the remarks fields, Enter moves down one cell. Handling the
                            // key stops the grid from acting on it as well.
                            xamDataGrid1.ExecuteCommand(DataPresenterCommands.CellBelow);
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Tab)
                {
                    if (xamDataGrid1.ActiveCell == null)
                        return;

                    var nameOfKindCell = "Submit";
                    var nameOfRemarksCell = "Remarks4";

                    // Tab wraps within a record: Shift+Tab on Submit goes to Remarks4, and Tab on
                    // Remarks4 goes back to Submit. Every other cell keeps the default Tab
                    // behaviour.
                    if (xamDataGrid1.ActiveCell.Field.Name == nameOfKindCell && isShiftDown)
                    {
                        CellValuePresenter
                            .FromCell(((DataRecord)xamDataGrid1.ActiveRecord).Cells[nameOfRemarksCell])
                            .Focus();
                        e.Handled = true;
                    }
                    else if (xamDataGrid1.ActiveCell.Field.Name == nameOfRemarksCell && !isShiftDown)
                    {
                        CellValuePresenter
                            .FromCell(((DataRecord)xamDataGrid1.ActiveRecord).Cells[nameOfKindCell])
                            .Focus();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any navigation failure is swallowed, focus returns to the grid and the error is
                // logged, so a key press never escapes this handler.
                e.Handled = true;
                xamDataGrid1.Focus();
                Logger.Instance.Error("【源泉徴収票画面】キーイベント", ex);
            }
        }

        private void KindCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus is passed on to the TextBox found inside the focused cell, so typing goes
            // straight into its editor.
            var ctrl = VisualUtility.FindVisualChild<TextBox>((UIElement)sender);
            if (null != ctrl)
            {
                ctrl.Focus();
            }
        }

        private void RemarksCell_GotFocus(object sender, RoutedEventArgs e)
        {
            var ctrl = VisualUtility.FindVisualChild<TextBox>((UIElement)sender);
            if (null != ctrl)
            {
                ctrl.Focus();
            }
        }

        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return _employeeSortFilterBar;
        }
    }
}
