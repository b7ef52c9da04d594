/*
 * Drives the dependants grid and its add, insert and delete buttons. Clicks ask the presenter to
 * change the rows, then refocus the grid and move its active cell. The selected record follows
 * keyboard focus: it is set when focus enters the grid normally and cleared when focus leaves for
 * anything other than the grid's own controls or the three buttons, and each change asks the
 * presenter to refresh the button states. Focus entering from the add or delete button, or from
 * the parent view's 所得金額調整控除_所得金額調整CheckBox, jumps to the first or last cell in edit mode and
 * focuses the editor inside it. Initialize must be called before these handlers run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.Common.Utilities;
using System.Diagnostics;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// DependantInfoControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DependantInfoControl
    {
        /// <summary>
        /// Assigned only in Initialize. presenter handles every row change and button-state
        /// refresh; parent is used only for one focus comparison.
        /// </summary>
        private IFuyoInputDialogPresenter presenter;
        private FuyoInputDialogView parent;

        /// <summary>
        /// 選択中のRecord
        /// </summary>
        public Record SelectedRecord { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(IFuyoInputDialogPresenter presenter, FuyoInputDialogView parent)
        {
            this.presenter = presenter;
            this.parent = parent;
        }


        /// <summary>
        /// 扶養親族：扶養親族一覧
        /// </summary>
        public XamDataGrid DependantsDataGrid
        {
            // Returns the grid declared in the XAML for use outside this control.
            get { return dependantsDataGrid; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DependantInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [+]ボタンに対応する処理
        /// 扶養親族：+ボタンClick
        /// </summary>
        private void addDependentButton_Click(object sender, RoutedEventArgs e)
        {
            // After the row is added, the grid gets focus and the active cell moves to the last
            // record's first cell.
            presenter.AddDependent();
            DependantsDataGrid.Focus();
            DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellLastOverall);
            DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstInRecord);
        }

        /// <summary>
        /// 扶養親族：扶養連同左にデータを挿入のClick
        /// </summary>
        private void insertDependentButotn_Click(object sender, RoutedEventArgs e)
        {
            // After insertion, the active cell moves up one record and to its first cell; for
            // example, starting from record 4 it ends on record 3, first cell.
            presenter.InsertDependent();
            DependantsDataGrid.Focus();
            DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellAbove);
            DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstInRecord);
        }

        /// <summary>
        /// 扶養親族：-ボタンClick
        /// </summary>
        private void deleteDependentButotn_Click(object sender, RoutedEventArgs e)
        {
            // SelectedRecord is set to null ahead of the button refresh, so no deleted row stays
            // selected.
            presenter.DeleteDependent();
            SelectedRecord = null;
            presenter.EnableDisableDependentButtons();
        }
        
        /// <summary>
        /// 扶養親族：扶養親族一覧のCell選択
        /// </summary>
        private void dependantsDataGrid_CellActivated(object sender, CellActivatedEventArgs e)
        {
            FocusControlInCell(e.Cell);
        }

        /// <summary>
        /// Tries every name in the list against this cell's template and focuses each control
        /// found, so a later match takes focus from an earlier one. A cell with no presenter is
        /// ignored.
        /// </summary>
        protected void FocusControlInCell(Cell cell)
        {
            var ce = CellValuePresenter.FromCell(cell);
            if (ce == null) return;

            var controlLabels = new string[] { "扶養親族_氏名", "扶養親族_フリガナ", "扶養親族_続柄", "扶養親族_生年月日", "扶養親族_扶養区分", "扶養親族_区分", "扶養親族_区分_老人老親等", "扶養親族_同居", "扶養親族_非居住者", "扶養親族_非居住印字区分", "扶養親族_障害者", "扶養親族_所得金額調整控除" };
            foreach (var label in controlLabels)
            {
                // FindName is scoped to the template applied to ce; names that are not present, or
                // that are not Controls, are skipped.
                var control = ce.Template.FindName(label, ce) as Control;
                if (control != null)
                    control.Focus();
            }
        }

        /// <summary>
        /// 扶養親族：扶養親族一覧わきのボタンにフォーカスがあるとき、フォーカス移動させたとき
        /// </summary>
        private void dependantsDataGrid_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //フォーカス移動 and ~:ボタンを押してフォーカス移動してきた場合
            if ((e.OldFocus == deleteDependentButotn
                 || e.OldFocus == addDependentButton)
                && e.NewFocus == DependantsDataGrid)
            {
                // Coming from the delete or add button: the first cell overall, edit mode, then
                // the editor in record 0, cell 0 if any record exists.
                DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstOverall);
                DependantsDataGrid.ExecuteCommand(DataPresenterCommands.StartEditMode);
                if (DependantsDataGrid.RecordManager.Sorted.Count > 0)
                    FocusControlInCell(DependantsDataGrid.RecordManager.Sorted[0].Cells[0]);
            }
            else if (e.OldFocus == parent.所得金額調整控除_扶養親族Ctrl.所得金額調整控除_所得金額調整CheckBox && e.NewFocus == DependantsDataGrid)
            {
                // Coming from the parent view's checkbox: the last cell overall in edit mode.
                DependantsDataGrid.ExecuteCommand(DataPresenterCommands.CellLastOverall);
                DependantsDataGrid.ExecuteCommand(DataPresenterCommands.StartEditMode);
                if (DependantsDataGrid.RecordManager.Sorted.Count > 0)
                {
                    int lastRecord = DependantsDataGrid.RecordManager.Sorted.Count - 1;
                    // The cell count is read from record 0; with 5 records of 12 cells, the editor
                    // in record 4, cell 11 is focused.
                    int lastCell = DependantsDataGrid.RecordManager.Sorted[0].Cells.Count - 1;
                    FocusControlInCell(DependantsDataGrid.RecordManager.Sorted[lastRecord].Cells[lastCell]);
                }
            }
            else
            {
                // Any other focus entry adopts the grid's active record as the selection.
                SelectedRecord = DependantsDataGrid.ActiveRecord;
                presenter.EnableDisableDependentButtons();
            }
        }

        /// <summary>
        /// 扶養親族：扶養親族一覧わきのボタン：フォーカスを失ったとき
        /// </summary>
        private void dependantsDataGrid_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EnableDisableDependentButtonsIfLostKeyboardFocus(sender, e);
        }

        /// <summary>
        /// 扶養親族：扶養親族一覧に対応付いているボタンにフォーカスがあるとき、フォーカスを失ったとき
        /// </summary>
        private void addDependentButton_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EnableDisableDependentButtonsIfLostKeyboardFocus(sender, e);
        }


        /// <summary>
        /// DEBUG用
        /// </summary>
        [Conditional("DEBUG")]
        private void DebugPrint(string label, object obj)
        {
            if (obj != null)
            {
                obj.ToString();
            }
        }


        /// <summary>
        /// コントロールが、XamDataGridにホストされているか？
        /// </summary>
        private bool IsHostedByXamDataGrid(DependencyObject control)
        {
            bool result = false;

            try
            {
                // True only when the closest XamDataGrid ancestor is this grid; an exception from
                // the search leaves the result false.
                result = VisualUtility.FindVisualParent<XamDataGrid>(control) == DependantsDataGrid;
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause
            return result;
        }

        /// <summary>
        /// フォーカスを失ったとき、扶養親族一覧わきのボタンの活性/非活性を変更する
        /// </summary>
        private void EnableDisableDependentButtonsIfLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //直接、XamDataGridからフォーカスを奪っていた場合は、これらは無効とする
            if (e.NewFocus == DependantsDataGrid && IsHostedByXamDataGrid(e.OldFocus as DependencyObject))
            {
                // Focus landing on the grid element from one of its own inner controls is sent to
                // the add button.
                addDependentButton.Focus();
            }

            //新たにフォーカスを獲得したコントロールが、XamDataGrid/ボタンのどれでもないとき
            if (!IsHostedByXamDataGrid(e.NewFocus as DependencyObject)   //XamDataGridで
                && e.NewFocus != addDependentButton                     //ボタンでもなく
                && e.NewFocus != insertDependentButotn                  //ボタンでもなく
                && e.NewFocus != deleteDependentButotn)                  //ボタンでもない
            {
                // Leaving for anything outside the grid and the three buttons clears the
                // selection; moves among them keep it.
                SelectedRecord = null;
                presenter.EnableDisableDependentButtons();
            }
        }
    }


}
