/*
 * Attaches keyboard and mouse focus behaviour to one XamDataGrid by subscribing handlers to the
 * grid's events. The behaviours are: where focus lands when Tab or Enter brings it onto the grid,
 * skipping non-editable cells after tab moves, blocking arrow-key cell moves, focusing the first
 * data record created, and swallowing mouse-downs on a row's empty cell panel. Each behaviour is
 * turned on by a public method guarded by its own flag, so a repeated call subscribes nothing
 * more. The constructors pick which methods run, either a fixed default set or a Flags mask. First
 * and last cells are recognised only through a XamDataGridFocusControl editor whose IsFirstColumn
 * or IsLastColumn is true. The one-shot InitializeRecord handler is the only handler the code ever
 * removes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// XamDataGridのフォーカス移動を実現する
    /// </summary>
    public class XamDataGridFocusHelper
    {
        /// <summary>
        /// The grid every handler in this class is attached to; each constructor assigns it before
        /// enabling any behaviour.
        /// </summary>
        private XamDataGrid _xamDG;
        /// <summary>
        /// Each flag is set on the first call of its matching public method. A later call, for
        /// example from a chained constructor, then returns without adding a second handler.
        /// </summary>
        private bool _isTabControlAlreadyApplied;
        private bool _isReaonlySkippingApplied;
        private bool _isInitialFocusApplied;
        private bool _disableArrowKeyNavigation;
        private bool _disableMouseEventOnInvalidArea;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        public XamDataGridFocusHelper(XamDataGrid xamDG)
        {
            // The grid must be stored first, because every method below subscribes to it.
            this._xamDG = xamDG;
            // Default set: tab entry, read-only skipping, arrow-key blocking and mouse blocking;
            // initial focus is not included.
            SetTabControl();
            SetReadonlyFieldSkipping();
            DisableArrowKeyNavigation();
            DisableMouseEventOnInvalidArea();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        public XamDataGridFocusHelper(XamDataGrid xamDG, bool setInitialFocus)
            : this(xamDG)
        {
            if (setInitialFocus)
            {
                // Runs after the default set, which the chained constructor has already applied.
                ApplyInitialFocus();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        public XamDataGridFocusHelper(XamDataGrid xamDG, XamDataGridFocusHelperFunction function)
        {
            this._xamDG = xamDG;

            // Only the behaviours whose bits are set are applied, and None (0) leaves the grid
            // untouched. Example: SetTabControl | ApplyInitialFocus = 0x01 | 0x08 = 0x09 runs only
            // SetTabControl and ApplyInitialFocus.
            if ((function & XamDataGridFocusHelperFunction.SetTabControl) == XamDataGridFocusHelperFunction.SetTabControl)
            {
                SetTabControl();
            }

            if ((function & XamDataGridFocusHelperFunction.SetReadonlyFieldSkipping) == XamDataGridFocusHelperFunction.SetReadonlyFieldSkipping)
            {
                SetReadonlyFieldSkipping();
            }

            if ((function & XamDataGridFocusHelperFunction.DisableArrowKeyNavigation) == XamDataGridFocusHelperFunction.DisableArrowKeyNavigation)
            {
                DisableArrowKeyNavigation();
            }

            if ((function & XamDataGridFocusHelperFunction.ApplyInitialFocus) == XamDataGridFocusHelperFunction.ApplyInitialFocus)
            {
                ApplyInitialFocus();
            }

            if ((function & XamDataGridFocusHelperFunction.DisableMouseEventOnInvalidArea) == XamDataGridFocusHelperFunction.DisableMouseEventOnInvalidArea)
            {
                DisableMouseEventOnInvalidArea();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        [Obsolete("このコンストラクタは古い形式です。")]
        public XamDataGridFocusHelper(XamDataGrid xamDG, bool useTabControl, bool isInitialFocus)
            : this(xamDG, useTabControl)
        {
            // The chain has already run the default set through the (grid, bool) constructor; the
            // flags in each method keep repeated calls further down this chain from subscribing
            // twice.
            if (isInitialFocus)
            {
                ApplyInitialFocus();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        [Obsolete("このコンストラクタは古い形式です。")]
        public XamDataGridFocusHelper(XamDataGrid xamDG, bool useTabControl, bool isInitialFocus, bool isReadonlySkipping)
            : this(xamDG, useTabControl, isInitialFocus)
        {
            if (isReadonlySkipping)
            {
                SetReadonlyFieldSkipping();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xamDg">XamDataGrid</param>
        [Obsolete("このコンストラクタは古い形式です。")]
        public XamDataGridFocusHelper(XamDataGrid xamDG, bool useTabControl, bool isInitialFocus, bool isReadonlySkipping, bool disableArrowKeyNavigation)
            : this(xamDG, useTabControl, isInitialFocus, isReadonlySkipping)
        {
            if (disableArrowKeyNavigation)
            {
                DisableArrowKeyNavigation();
            }
        }

        /// <summary>
        /// Tabでのフォーカス移動制御を実行
        /// </summary>
        /// <history>
        /// 2010/01/12 新規追加
        /// </history>
        public void SetTabControl()
        {
            if (_isTabControlAlreadyApplied)
            {
                return;
            }
            _isTabControlAlreadyApplied = true;

            // Decides where editing starts when keyboard focus arrives on the grid element itself.
            _xamDG.GotKeyboardFocus += (s, e) =>
                {
                    // Focus landing on an element inside the grid, such as a cell editor, is
                    // ignored; only the grid element receiving focus counts.
                    if (e.OriginalSource != _xamDG) return;

                    // Shift+Tab or Shift+Enter held while focus arrives means the user is moving
                    // backwards into the grid.
                    if ((e.KeyboardDevice.IsKeyDown(Key.Tab) && (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                    || (e.KeyboardDevice.IsKeyDown(Key.Return) && (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
                    {
                        //フィールド単位でなく、XamDataGrid自身にフォーカスがいっているとき
                        XamDataGrid parentGrid = FindParentByType<XamDataGrid>(e.OldFocus as FrameworkElement);
                        // The previous focus was inside this same grid, so the user is stepping
                        // backwards out of it. Focus is sent on to the element before the grid
                        // instead of re-entering a cell.
                        if (parentGrid == _xamDG)
                        {
                            //自身にフォーカスが来る前の挙動
                            TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                            _xamDG.MoveFocus(request);
                            e.Handled = true;
                        }
                        else
                        {
                            //フィールドにフォーカスをあてて、逆順
                            if (_xamDG.ExecuteCommand(DataPresenterCommands.CellLastOverall))
                            {
                                while (true)
                                {
                                    Cell currentCell = _xamDG.ActiveCell;
                                    // A null active cell or a tab move that fails ends the walk
                                    // without starting edit mode.
                                    if (currentCell == null) return;
                                    if (GetIsLastColumn(currentCell))
                                    {
                                        _xamDG.ExecuteCommand(DataPresenterCommands.StartEditMode);
                                        return;
                                    }
                                    if (!_xamDG.ExecuteCommand(DataPresenterCommands.CellPreviousByTab)) return;
                                }
                            }
                            else
                            {
                                // If the jump to the last cell fails, editing starts on whatever
                                // cell is active.
                                _xamDG.ExecuteCommand(DataPresenterCommands.StartEditMode);
                            }
                        }
                    }
                    else if (e.KeyboardDevice.IsKeyDown(Key.Tab) || e.KeyboardDevice.IsKeyDown(Key.Return))
                    {
                        // The forward case mirrors the backward one: it jumps to the first cell
                        // overall and walks forward to the cell whose editor reports
                        // IsFirstColumn.
                        if (_xamDG.ExecuteCommand(DataPresenterCommands.CellFirstOverall))
                        {
                            while (true)
                            {
                                Cell currentCell = _xamDG.ActiveCell;
                                if (currentCell == null) return;
                                if (GetIsFirstColumn(currentCell))
                                {
                                    _xamDG.ExecuteCommand(DataPresenterCommands.StartEditMode);
                                    return;
                                }
                                // Without any XamDataGridFocusControl editor, GetIsFirstColumn is
                                // always false, so the walk ends only when a tab move fails or no
                                // cell is active.
                                if (!_xamDG.ExecuteCommand(DataPresenterCommands.CellNextByTab)) return;
                            }
                        }
                        else
                        {
                            _xamDG.ExecuteCommand(DataPresenterCommands.StartEditMode);
                        }
                    }
                    else
                    {
                        // Focus arrived some other way, such as a mouse click or a Focus call;
                        // editing resumes on the active cell unless it is already editing.
                        var activeCell = _xamDG.ActiveCell;
                        if (activeCell == null) return;
                        if (activeCell.IsInEditMode) return;
                        _xamDG.ExecuteCommand(DataPresenterCommands.StartEditMode);
                    }
                };
        }

        /// <summary>
        /// 読み取り専用フィールドのスキップを実行
        /// </summary>
        /// <history>
        /// 2010/01/12 新規追加
        /// </history>
        public void SetReadonlyFieldSkipping()
        {
            if (this._isReaonlySkippingApplied)
            {
                return;
            }
            this._isReaonlySkippingApplied = true;

            // Runs after a tab move has completed and inspects the cell that is now active.
            this._xamDG.ExecutedCommand += (s, e) =>
            {
                var grid = s as XamDataGrid;
                if (grid.ActiveCell == null) return;
                // Only a field whose AllowEdit is explicitly false is skipped; a null AllowEdit
                // leaves the cursor where it is.
                if (!grid.ActiveCell.Field.Settings.AllowEdit.HasValue) return;
                var editable = grid.ActiveCell.Field.Settings.AllowEdit.Value;
                if (e.Command == DataPresenterCommands.CellNextByTab)
                {
                    if (!editable)
                    {
                        // Re-executing the command raises ExecutedCommand again. A run of
                        // read-only cells is therefore skipped one by one until an editable cell
                        // or a failed move stops it.
                        grid.ExecuteCommand(DataPresenterCommands.CellNextByTab);
                    }
                }
                if (e.Command == DataPresenterCommands.CellPreviousByTab)
                {
                    if (!editable)
                    {
                        grid.ExecuteCommand(DataPresenterCommands.CellPreviousByTab);
                    }
                }
            };
        }

        /// <summary>
        /// フィールドに設定されたCallBackのClickイベントを管理し、フォーカスが初期フィールドにあたらないようにする
        /// <remarks>
        /// （ヘッダーから直接クリックでフィールドにフォーカスがあたってしまう件への対応）
        /// </remarks>
        /// </summary>
        /// <history>
        /// 2010/01/12 新規追加
        /// </history>
        /// <history>
        /// 2010/01/13 Removeも呼びだす。
        /// </history>
        /// <history>
        /// 2010/01/14 方式を変更。Recordに紐づくFirstColumnが再利用により、表示されていない（関係が無い）フィールドに指定されてしまう件への対応。
        /// </history>
        public void ApplyInitialFocus()
        {
            if (this._isInitialFocusApplied)
            {
                return;
            }
            this._isInitialFocusApplied = true;

            // The handler removes itself, so only the first DataRecord that is initialised
            // receives focus.
            this._xamDG.InitializeRecord += xamDg_InitializeRecord;
        }

        private void xamDg_InitializeRecord(object sender, InitializeRecordEventArgs e)
        {
            // Records that are not DataRecord leave the handler subscribed, so it keeps waiting
            // for a data record.
            var record = e.Record as DataRecord;
            if (record != null)
            {
                // The handler unsubscribes before queuing its work, so records initialised before
                // that work runs do not queue it again.
                this._xamDG.InitializeRecord -= xamDg_InitializeRecord;

                // Deferred to Loaded priority, giving the record's cell presenters a chance to
                // exist; if FromCell finds none, nothing is focused.
                _xamDG.Dispatcher.BeginInvoke(new Action<DataRecord>(r =>
                    {
                        if (r.Cells.Count == 0) return;
                        //とりあえず、表示順0
                        var cell = r.Cells[0];
                        //ながむしはIndex0が「区分」列なので「探す」
                        foreach (var c in r.Cells)
                        {
                            // Cell 0 is the fallback, but the first cell whose editor reports
                            // IsFirstColumn is preferred.
                            if (GetIsFirstColumn(c))
                            {
                                cell = c;
                                break;
                            }
                        }
                        //とりあえず、フォーカス当てる
                        var cp = CellValuePresenter.FromCell(cell);
                        if (cp == null) return;
                        cp.Focus();
                        cp.StartEditMode();
                    }), DispatcherPriority.Loaded, new object[] { record });
            }
        }

        /// <summary>
        /// XamDataGridに対して、ActiveRecordに対するフォーカス移動を実施する
        /// </summary>
        /// <history>
        /// 2010/01/13 新規追加 
        /// </history>
        public void SetInitialFocusOnActiveRecord()
        {
            // Focuses the grid, moves to the first displayed record, and starts editing in its
            // first-column cell, or cell 0 when no editor is marked first.
            if (_xamDG == null) return;
            if (!_xamDG.IsFocused)
            {
                _xamDG.Focus();
            }
            _xamDG.ExecuteCommand(DataPresenterCommands.RecordFirstDisplayed);
            var activaRecord = _xamDG.ActiveRecord as DataRecord;
            if (activaRecord == null) return;
            if (activaRecord.Cells.Count == 0) return;
            var cell = activaRecord.Cells[0];
            foreach (var c in activaRecord.Cells)
            {
                if (GetIsFirstColumn(c))
                {
                    cell = c;
                    break;
                }
            }
            CellValuePresenter cp = CellValuePresenter.FromCell(cell);
            if (cp == null) return;
            cp.Focus();
            // Dispatcher.Invoke runs StartEditMode synchronously at ApplicationIdle priority, so
            // higher-priority queued work, such as layout after the focus change, is processed
            // before editing begins.
            cp.Dispatcher.Invoke(new Action(() =>
                {
                    cp.StartEditMode();
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle, null);
        }

        /// <summary>
        /// 末尾のフィールドかどうかを取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>
        /// true:末尾フィールドである
        /// </returns>
        /// <history>
        /// 2010/01/13 新規追加 
        /// </history>
        private bool GetIsLastColumn(Cell cell)
        {
            // Returns false when the cell has no realised presenter or its editor is not a
            // XamDataGridFocusControl; grids without such editors therefore never match a last
            // column.
            if (cell == null) return false;
            var cvp = CellValuePresenter.FromCell(cell);
            if (cvp == null) return false;
            var un = cvp.Editor as XamDataGridFocusControl;
            if (un == null) return false;
            return un.IsLastColumn;
        }

        /// <summary>
        /// 先頭のフィールドかどうかを取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>
        /// true:先頭フィールドである
        /// </returns>
        /// <history>
        /// 2010/01/13 新規追加 
        /// </history>
        private bool GetIsFirstColumn(Cell cell)
        {
            if (cell == null) return false;
            var cvp = CellValuePresenter.FromCell(cell);
            if (cvp == null) return false;
            var un = cvp.Editor as XamDataGridFocusControl;
            if (un == null) return false;
            return un.IsFirstColumn;
        }

        /// <summary>
        /// 矢印キーによるフォーカス移動を抑止する
        /// </summary>
        /// <history>
        /// 2010/01/15 新規追加 
        /// </history>
        public void DisableArrowKeyNavigation()
        {
            if (this._disableArrowKeyNavigation) return;
            this._disableArrowKeyNavigation = true;

            // Cancels the four directional cell commands from any source, not only from the
            // keyboard, so nothing can move the active cell with them.
            _xamDG.ExecutingCommand += (s, e) =>
            {
                if (e.Command == DataPresenterCommands.CellAbove
                    || e.Command == DataPresenterCommands.CellBelow
                    || e.Command == DataPresenterCommands.CellRight
                    || e.Command == DataPresenterCommands.CellLeft)
                {
                    e.Cancel = true;
                    e.Handled = true;
                }
            };
            
            // Bubbling KeyDown also marks arrow keys handled. It only runs for keys that no
            // element inside the grid has already handled.
            _xamDG.KeyDown += (s, e) =>
                {
                    switch (e.Key)
                    {
                        case Key.Up:
                        case Key.Down:
                        case Key.Left:
                        case Key.Right:
                            e.Handled = true;
                            break;
                    }
                };
        }

        /// <summary>
        /// 「不正領域」と、「下部余白の領域」のマウスイベントを抑止する
        /// </summary>
        /// <history>
        /// 2011/09/04 新規追加 
        /// </history>
        public void DisableMouseEventOnInvalidArea()
        {
            // The flag is set before the parent check, so if the grid has no parent yet this call
            // and every later call subscribe nothing.
            if (_disableMouseEventOnInvalidArea) return;
            this._disableMouseEventOnInvalidArea = true;

            // 念のため
            if (this._xamDG.Parent == null) return;

            // Uses the logical parent, so mouse-downs are caught in the tunnelling phase before
            // they reach the grid.
            var p = this._xamDG.Parent as FrameworkElement;
            p.PreviewMouseDown += (s, e) =>
            {
                // Only clicks whose original source is the record cell panel itself are swallowed,
                // meaning empty space in a row rather than a cell inside it.
                if (e.OriginalSource is VirtualizingDataRecordCellPanel)
                    e.Handled = true;

            };
        }

        /// <summary>
        /// 親のUIを再帰的に検索して、指定された型を返却する
        /// </summary>
        /// <typeparam name="TSearchType">返却したい型</typeparam>
        /// <param name="search">自UI</param>
        /// <returns>指定した型。ヒットなしのときはnull。</returns>
        /// <history>
        /// 2010/01/12 新規追加 
        /// </history>
        private static TSearchType FindParentByType<TSearchType>(FrameworkElement search)
            where TSearchType : class
        {
            // Starts with the element itself. The walk stops and returns null at the root or at
            // any visual parent that is not a FrameworkElement, because the as cast then yields
            // null.
            while (search != null)
            {
                if (search is TSearchType)
                {
                    return search as TSearchType;
                }
                search = VisualTreeHelper.GetParent(search) as FrameworkElement;
            }
            return default(TSearchType);
        }

        /// <summary>
        /// フォーカスヘルパーで実行する機能
        /// </summary>
        /// <remarks>
        /// ビット列を使用する。
        /// </remarks>
        /// <history>
        /// 2010/01/17 新規追加
        /// </history>
        [Flags]
        public enum XamDataGridFocusHelperFunction
        {
            /// <summary>
            /// Distinct bit values that can be combined with |; the flags constructor tests each
            /// bit with a mask.
            /// </summary>
            None = 0x00,

            /// <summary>
            /// Tabでのフォーカス移動を実施する
            /// </summary>
            /// <history>
            /// 2010/01/17 新規追加
            /// </history>
            SetTabControl = 0x01,

            /// <summary>
            /// 次のフィールドが読み取り専用である場合に、自動的に移動を行う
            /// </summary>
            /// <history>
            /// 2010/01/17 新規追加
            /// </history>
            SetReadonlyFieldSkipping = 0x02,

            /// <summary>
            /// 矢印キーによるフォーカス移動を抑止する
            /// </summary>
            /// <history>
            /// 2010/01/17 新規追加
            /// </history>
            DisableArrowKeyNavigation = 0x04,

            /// <summary>
            /// 初期フォーカスを当てる
            /// </summary>
            /// <history>
            /// 2010/01/17 新規追加
            /// </history>
            ApplyInitialFocus = 0x08,

            /// <summary>
            /// 「不正領域」と、「下部余白の領域」のマウスイベントを抑止する
            /// </summary>
            /// <history>
            /// 2010/01/17 新規追加
            /// </history>
            DisableMouseEventOnInvalidArea = 0x10,
        }
    }
}
