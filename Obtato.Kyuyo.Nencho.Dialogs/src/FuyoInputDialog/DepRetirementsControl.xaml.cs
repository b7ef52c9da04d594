/*
 * Manages the grid of dependants holding retirement allowances and its add, insert and delete
 * buttons, passing row changes to the presenter and steering keyboard focus. Initialize must run
 * before any handler, since each handler uses the presenter or the parent view. Button clicks call
 * the presenter, then focus the grid and move the active cell with grid commands. Focus entering
 * the grid from a button or from one control on the parent view jumps to the first or last cell
 * and focuses the editor inside it; other entries record the active record as the selection. When
 * focus leaves for anything outside the grid and its three buttons, the selection is cleared and
 * the presenter refreshes the button states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.Common.Utilities;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// DepRetirementsControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DepRetirementsControl
    {
        /// <summary>
        /// Assigned only in Initialize; presenter receives every add, insert and delete request and
        /// every button-state refresh.
        /// </summary>
        private IFuyoInputDialogPresenter presenter;
        /// <summary>
        /// Read only to compare the old focus with ひとり親_住民税Ctrl.ひとり親_住民税_対象外 on the parent view.
        /// </summary>
        private FuyoInputDialogView parent;

        /// <summary>
        /// 退職手当等を有する扶養親族_一覧
        /// </summary>
        public XamDataGrid DepRetirementsDataGrid
        {
            // Exposes the grid declared in the XAML so code outside this control can reach it.
            get { return depRetirementsDataGrid; }
        }

        /// <summary>
        /// 選択中の退職手当等を有する扶養親族のレコード
        /// </summary>
        public Record SelectedRecordDepRetirement { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(IFuyoInputDialogPresenter presenter, FuyoInputDialogView parent)
        {
            this.presenter = presenter;
            this.parent = parent;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DepRetirementsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [+]ボタンに対応する処理
        /// 退職手当等を有する扶養親族_+ボタンClick
        /// </summary>
        private void AddDepRetirementsButton_Click(object sender, RoutedEventArgs e)
        {
            // After the presenter adds the row, CellLastOverall moves to the grid's last record
            // and CellFirstInRecord moves to that record's first cell. These commands run after
            // Focus, so they decide the final active cell.
            presenter.AddDepRetirement();
            DepRetirementsDataGrid.Focus();
            DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellLastOverall);
            DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstInRecord);
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_扶養連同左にデータを挿入のClick
        /// </summary>
        private void InsertDepRetirementsButotn_Click(object sender, RoutedEventArgs e)
        {
            // CellAbove moves the active cell up one record, then CellFirstInRecord moves it to
            // that record's first cell; for example, an active cell on record 3 ends on record 2's
            // first cell.
            presenter.InsertDepRetirement();
            DepRetirementsDataGrid.Focus();
            DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellAbove);
            DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstInRecord);
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_-ボタンClick
        /// </summary>
        private void DeleteDepRetirementsButotn_Click(object sender, RoutedEventArgs e)
        {
            // The selection is cleared before the button states are refreshed, so the deleted
            // record is no longer held as the selection during the refresh.
            presenter.DeleteDepRetirement();
            SelectedRecordDepRetirement = null;
            presenter.EnableDisableDepRetirementButtons();
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_一覧のCell選択
        /// </summary>
        private void DepRetirementsDataGrid_CellActivated(object sender, CellActivatedEventArgs e)
        {
            // Each newly activated cell hands keyboard focus to the editor control inside it.
            DepRetirementsFocusControlInCell(e.Cell);
        }

        /// <summary>
        /// Searches the cell's presenter template for each known editor name and focuses every
        /// control found, so a later name in the list takes focus from an earlier one. When the
        /// cell has no CellValuePresenter, nothing is focused.
        /// </summary>
        protected void DepRetirementsFocusControlInCell(Cell cell)
        {
            var ce = CellValuePresenter.FromCell(cell);
            if (ce == null) return;

            var controlLabels = new string[] { "退職手当等を有する扶養親族_氏名",
                                         "退職手当等を有する扶養親族_フリガナ",
                                         "退職手当等を有する扶養親族_続柄",
                                         "退職手当等を有する扶養親族_生年月日",
                                         "退職手当等を有する扶養親族_扶養区分",
                                         "退職手当等を有する扶養親族_区分",
                                         "退職手当等を有する扶養親族_区分_老人老親等",
                                         "退職手当等を有する扶養親族_同居",
                                         "退職手当等を有する扶養親族_非居住者",
                                         "退職手当等を有する扶養親族_非居住印字区分",
                                         "退職手当等を有する扶養親族_障害者",
                                         "退職手当等を有する扶養親族_住所",
                                         "退職手当等を有する扶養親族_見積額" };
            foreach (var label in controlLabels)
            {
                // FindName looks only in the template applied to ce, so only editors inside this
                // cell are found; a name that is absent or is not a Control is skipped.
                var control = ce.Template.FindName(label, ce) as Control;
                if (control != null)
                    control.Focus();
            }
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_一覧わきのボタンにフォーカスがあるとき、フォーカス移動させたとき
        /// </summary>
        private void DepRetirementsDataGrid_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //フォーカス移動 and ~:ボタンを押してフォーカス移動してきた場合
            if ((e.OldFocus == deleteDepRetirementsButotn
                 || e.OldFocus == addDepRetirementsButton)
                && e.NewFocus == DepRetirementsDataGrid)
            {
                // Entering from the delete or add button (not insert) puts the grid on its first
                // cell in edit mode and focuses that cell's editor. With no records, only the two
                // commands run.
                DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellFirstOverall);
                DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.StartEditMode);
                if (DepRetirementsDataGrid.RecordManager.Sorted.Count > 0)
                    DepRetirementsFocusControlInCell(DepRetirementsDataGrid.RecordManager.Sorted[0].Cells[0]);
            }
            else if (e.OldFocus == parent.ひとり親_住民税Ctrl.ひとり親_住民税_対象外 && e.NewFocus == DepRetirementsDataGrid)
            {
                // Entering from ひとり親_住民税_対象外 on the parent view goes to the last cell in edit mode
                // instead.
                DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.CellLastOverall);
                DepRetirementsDataGrid.ExecuteCommand(DataPresenterCommands.StartEditMode);
                if (DepRetirementsDataGrid.RecordManager.Sorted.Count > 0)
                {
                    int lastRecord = DepRetirementsDataGrid.RecordManager.Sorted.Count - 1;
                    // The last cell index comes from the first sorted record's cell count; for
                    // example, 3 records of 13 cells focus record 2, cell 12.
                    int lastCell = DepRetirementsDataGrid.RecordManager.Sorted[0].Cells.Count - 1;
                    DepRetirementsFocusControlInCell(DepRetirementsDataGrid.RecordManager.Sorted[lastRecord].Cells[lastCell]);
                }
            }
            else
            {
                // Any other entry adopts whatever record is active as the selection and refreshes
                // the buttons.
                SelectedRecordDepRetirement = DepRetirementsDataGrid.ActiveRecord;
                presenter.EnableDisableDepRetirementButtons();
            }
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_一覧わきのボタン：フォーカスを失ったとき
        /// </summary>
        private void DepRetirementsDataGrid_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EnableDisableDepRetirementsButtonsIfLostKeyboardFocus(sender, e);
        }

        /// <summary>
        /// 退職手当等を有する扶養親族_一覧に対応付いているボタンにフォーカスがあるとき、フォーカスを失ったとき
        /// </summary>
        private void AddDepRetirementsButton_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EnableDisableDepRetirementsButtonsIfLostKeyboardFocus(sender, e);
        }

        /// <summary>
        /// コントロールが、退職手当等を有する扶養親族_一覧にホストされているか？
        /// </summary>
        protected bool IsHostedByDepRetirementsXamDataGrid(DependencyObject control)
        {
            // Returns true only when the nearest XamDataGrid ancestor of control is this grid; any
            // exception from the search yields false.
            var result = false;

            try
            {
                result = VisualUtility.FindVisualParent<XamDataGrid>(control) == DepRetirementsDataGrid;
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause
            return result;
        }

        /// <summary>
        /// フォーカスを失ったとき、退職手当等を有する扶養親族_一覧わきのボタンの活性/非活性を変更する
        /// </summary>
        protected void EnableDisableDepRetirementsButtonsIfLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //直接、退職手当等を有する扶養親族_一覧からフォーカスを奪っていた場合は、これらは無効とする
            if (e.NewFocus == DepRetirementsDataGrid && IsHostedByDepRetirementsXamDataGrid(e.OldFocus as DependencyObject))
            {
                // When focus moves from a control inside the grid to the grid element itself, it
                // is pushed on to the add button.
                addDepRetirementsButton.Focus();
            }

            //新たにフォーカスを獲得したコントロールが、退職手当等を有する扶養親族_一覧/ボタンのどれでもないとき
            if (!IsHostedByDepRetirementsXamDataGrid(e.NewFocus as DependencyObject) //XamDataGridで
                && e.NewFocus != addDepRetirementsButton                      //ボタンでもなく
                && e.NewFocus != insertDepRetirementsButotn                   //ボタンでもなく
                && e.NewFocus != deleteDepRetirementsButotn)                  //ボタンでもない
            {
                // The selection is dropped only when focus lands outside the grid and its three
                // buttons, so moving between grid cells and these buttons keeps it.
                SelectedRecordDepRetirement = null;
                presenter.EnableDisableDepRetirementButtons();
            }
        }
    }

}
