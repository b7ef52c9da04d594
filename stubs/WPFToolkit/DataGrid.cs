// Stand-in for the WPF Toolkit (WPFToolkit.dll): the DataGrid. A multi-select list of rows, one
// cell per column, bound through ItemsSource. It keeps a current cell (CurrentCell), edits one
// cell at a time inside a row edit (through the items view's IEditableCollectionView, so
// IEditableObject items get BeginEdit/EndEdit/CancelEdit), offers a new-item row when the view
// can add items (CanUserAddRows), deletes the selected rows (DeleteCommand, the Delete key), and
// sorts by a column on a header click. Keys: F2 or typing edits, Enter commits and moves down,
// Escape cancels, the arrow keys move the current cell. CommitEdit() ends both the cell edit and
// the row edit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace Microsoft.Windows.Controls
{
    public class DataGrid : MultiSelector
    {
        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register(nameof(AutoGenerateColumns), typeof(bool), typeof(DataGrid),
                new FrameworkPropertyMetadata(true, (d, e) => ((DataGrid)d).GenerateColumns()));

        public static readonly DependencyProperty CanUserAddRowsProperty =
            DependencyProperty.Register(nameof(CanUserAddRows), typeof(bool), typeof(DataGrid),
                new FrameworkPropertyMetadata(true, (d, e) => ((DataGrid)d).UpdateNewItemPlaceholder()));

        public static readonly DependencyProperty CanUserDeleteRowsProperty =
            DependencyProperty.Register(nameof(CanUserDeleteRows), typeof(bool), typeof(DataGrid),
                new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty CanUserSortColumnsProperty =
            DependencyProperty.Register(nameof(CanUserSortColumns), typeof(bool), typeof(DataGrid),
                new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(DataGrid),
                new FrameworkPropertyMetadata(false, OnIsReadOnlyChanged));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(DataGridSelectionMode), typeof(DataGrid),
                new FrameworkPropertyMetadata(DataGridSelectionMode.Extended, OnSelectionModeChanged));

        public static readonly DependencyProperty CurrentCellProperty =
            DependencyProperty.Register(nameof(CurrentCell), typeof(DataGridCellInfo), typeof(DataGrid),
                new FrameworkPropertyMetadata(default(DataGridCellInfo), OnCurrentCellChanged));

        /// <summary>Deletes the selected rows from the items source.</summary>
        public static readonly RoutedCommand DeleteCommand = new RoutedCommand(nameof(DeleteCommand), typeof(DataGrid));

        /// <summary>Starts editing the current cell.</summary>
        public static readonly RoutedCommand BeginEditCommand = new RoutedCommand(nameof(BeginEditCommand), typeof(DataGrid));

        /// <summary>Commits the cell and row edit.</summary>
        public static readonly RoutedCommand CommitEditCommand = new RoutedCommand(nameof(CommitEditCommand), typeof(DataGrid));

        /// <summary>Cancels the cell edit, or the row edit when no cell edits.</summary>
        public static readonly RoutedCommand CancelEditCommand = new RoutedCommand(nameof(CancelEditCommand), typeof(DataGrid));

        private readonly ObservableCollection<DataGridColumn> _columns = new ObservableCollection<DataGridColumn>();
        private readonly HashSet<DataGridColumn> _generatedColumns = new HashSet<DataGridColumn>();
        private Grid _headersPanel;
        private DataGridCell _editingCell;
        private object _uneditedValue;
        private object _editingRowItem;
        private bool _editingRowIsNew;
        private object _selectionAnchor;
        private bool _focusPending;

        static DataGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGrid), new FrameworkPropertyMetadata(typeof(DataGrid)));
            CommandManager.RegisterClassCommandBinding(typeof(DataGrid), new CommandBinding(DeleteCommand,
                (s, e) => ((DataGrid)s).DeleteSelectedItems(), (s, e) => e.CanExecute = ((DataGrid)s).CanDeleteSelectedItems()));
            CommandManager.RegisterClassCommandBinding(typeof(DataGrid), new CommandBinding(BeginEditCommand,
                (s, e) => ((DataGrid)s).BeginEdit(e), (s, e) => e.CanExecute = ((DataGrid)s).CanBeginEdit()));
            CommandManager.RegisterClassCommandBinding(typeof(DataGrid), new CommandBinding(CommitEditCommand,
                (s, e) => ((DataGrid)s).CommitEdit(), (s, e) => e.CanExecute = ((DataGrid)s).HasEdit));
            CommandManager.RegisterClassCommandBinding(typeof(DataGrid), new CommandBinding(CancelEditCommand,
                (s, e) => ((DataGrid)s).CancelEdit(((DataGrid)s)._editingCell != null ? DataGridEditingUnit.Cell : DataGridEditingUnit.Row),
                (s, e) => e.CanExecute = ((DataGrid)s).HasEdit));
            CommandManager.RegisterClassInputBinding(typeof(DataGrid), new KeyBinding(DeleteCommand, Key.Delete, ModifierKeys.None));
            CommandManager.RegisterClassInputBinding(typeof(DataGrid), new KeyBinding(BeginEditCommand, Key.F2, ModifierKeys.None));
        }

        public DataGrid()
        {
            CanSelectMultipleItems = true;
            _columns.CollectionChanged += OnColumnsChanged;
        }

        #region Properties

        /// <summary>The columns, in display order.</summary>
        public ObservableCollection<DataGridColumn> Columns => _columns;

        /// <summary>Whether a text column is made for each property of the items when no column is declared.</summary>
        public bool AutoGenerateColumns
        {
            get { return (bool)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        /// <summary>Whether a blank row at the end adds a new item when edited.</summary>
        public bool CanUserAddRows
        {
            get { return (bool)GetValue(CanUserAddRowsProperty); }
            set { SetValue(CanUserAddRowsProperty, value); }
        }

        public bool CanUserDeleteRows
        {
            get { return (bool)GetValue(CanUserDeleteRowsProperty); }
            set { SetValue(CanUserDeleteRowsProperty, value); }
        }

        public bool CanUserSortColumns
        {
            get { return (bool)GetValue(CanUserSortColumnsProperty); }
            set { SetValue(CanUserSortColumnsProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public DataGridSelectionMode SelectionMode
        {
            get { return (DataGridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// The cell that has (or gets, once the grid has keyboard focus) the focus. Moving it to
        /// another cell commits the cell edit; to another row, the row edit too.
        /// </summary>
        public DataGridCellInfo CurrentCell
        {
            get { return (DataGridCellInfo)GetValue(CurrentCellProperty); }
            set { SetValue(CurrentCellProperty, value); }
        }

        /// <summary>The row item of the current cell.</summary>
        public object CurrentItem => CurrentCell.Item;

        /// <summary>The column of the current cell.</summary>
        public DataGridColumn CurrentColumn => CurrentCell.Column;

        private bool HasEdit => _editingCell != null || _editingRowItem != null;

        /// <summary>
        /// The view behind Items that can add, edit and remove items, or null when the source is
        /// not a list.
        /// </summary>
        private IEditableCollectionView EditableView
        {
            get
            {
                var source = ItemsSource;
                if (source == null)
                {
                    return null;
                }
                return (source as ICollectionView ?? CollectionViewSource.GetDefaultView(source)) as IEditableCollectionView;
            }
        }

        #endregion

        #region Events

        public event EventHandler<DataGridBeginningEditEventArgs> BeginningEdit;

        public event EventHandler<DataGridPreparingCellForEditEventArgs> PreparingCellForEdit;

        public event EventHandler<DataGridCellEditEndingEventArgs> CellEditEnding;

        public event EventHandler<DataGridRowEditEndingEventArgs> RowEditEnding;

        public event EventHandler<EventArgs> CurrentCellChanged;

        protected virtual void OnBeginningEdit(DataGridBeginningEditEventArgs e) => BeginningEdit?.Invoke(this, e);

        protected virtual void OnPreparingCellForEdit(DataGridPreparingCellForEditEventArgs e) => PreparingCellForEdit?.Invoke(this, e);

        protected virtual void OnCellEditEnding(DataGridCellEditEndingEventArgs e) => CellEditEnding?.Invoke(this, e);

        protected virtual void OnRowEditEnding(DataGridRowEditEndingEventArgs e) => RowEditEnding?.Invoke(this, e);

        protected virtual void OnCurrentCellChanged(EventArgs e) => CurrentCellChanged?.Invoke(this, e);

        #endregion

        #region Editing

        /// <summary>Starts editing the current cell.</summary>
        public bool BeginEdit() => BeginEdit(null);

        /// <summary>Starts editing the current cell; the event that caused it is handed to the column.</summary>
        public bool BeginEdit(RoutedEventArgs editingEventArgs)
        {
            if (!CanBeginEdit())
            {
                return false;
            }
            var info = CurrentCell;
            if (_editingCell != null)
            {
                if (_editingCell.Info == info)
                {
                    return true;
                }
                if (!CommitEdit(DataGridEditingUnit.Cell, true))
                {
                    return false;
                }
            }
            var cell = GetCell(info);
            if (cell == null)
            {
                return false;
            }
            var args = new DataGridBeginningEditEventArgs(info.Column, cell.RowOwner, editingEventArgs);
            OnBeginningEdit(args);
            if (args.Cancel)
            {
                return false;
            }

            // The row edit starts with its first cell edit; on the new-item row it adds the item,
            // and the edit goes on in the new item's row.
            if (_editingRowItem == null || !Equals(_editingRowItem, info.Item))
            {
                if (!CommitEdit(DataGridEditingUnit.Row, true))
                {
                    return false;
                }
                object item = BeginRowEdit(info.Item);
                if (item == null)
                {
                    return false;
                }
                if (!Equals(item, info.Item))
                {
                    SetCurrentValue(CurrentCellProperty, new DataGridCellInfo(item, info.Column));
                    UpdateLayout();
                    cell = GetCell(CurrentCell);
                    if (cell == null)
                    {
                        return false;
                    }
                }
            }

            _editingCell = cell;
            _uneditedValue = null;
            cell.BuildContent(true);
            if (cell.Content is FrameworkElement element)
            {
                RoutedEventHandler loaded = null;
                loaded = (s, e) =>
                {
                    element.Loaded -= loaded;
                    if (_editingCell == cell)
                    {
                        _uneditedValue = cell.Column.Prepare(element, editingEventArgs);
                        OnPreparingCellForEdit(new DataGridPreparingCellForEditEventArgs(cell.Column, cell.RowOwner, editingEventArgs, element));
                    }
                };
                element.Loaded += loaded;
            }
            return true;
        }

        /// <summary>Commits the cell edit and the row edit.</summary>
        public bool CommitEdit() => CommitEdit(DataGridEditingUnit.Row, true);

        /// <summary>Commits the cell edit and, for <see cref="DataGridEditingUnit.Row"/>, the row edit.</summary>
        public bool CommitEdit(DataGridEditingUnit editingUnit, bool exitEditingMode)
        {
            if (!EndCellEdit(DataGridEditAction.Commit, exitEditingMode))
            {
                return false;
            }
            return editingUnit == DataGridEditingUnit.Cell || EndRowEdit(DataGridEditAction.Commit);
        }

        /// <summary>Cancels the cell edit and the row edit.</summary>
        public bool CancelEdit() => CancelEdit(DataGridEditingUnit.Row);

        /// <summary>Cancels the cell edit and, for <see cref="DataGridEditingUnit.Row"/>, the row edit.</summary>
        public bool CancelEdit(DataGridEditingUnit editingUnit)
        {
            if (!EndCellEdit(DataGridEditAction.Cancel, true))
            {
                return false;
            }
            return editingUnit == DataGridEditingUnit.Cell || EndRowEdit(DataGridEditAction.Cancel);
        }

        private bool CanBeginEdit()
        {
            if (IsReadOnly || !CurrentCell.IsValid || CurrentCell.Column.IsReadOnly)
            {
                return false;
            }
            return CurrentCell.Item != CollectionView.NewItemPlaceholder || (EditableView?.CanAddNew ?? false);
        }

        /// <summary>Opens the edit of an item in the view; returns the item edited (a new one on the placeholder row).</summary>
        private object BeginRowEdit(object item)
        {
            var view = EditableView;
            if (item == CollectionView.NewItemPlaceholder)
            {
                if (view == null || !view.CanAddNew)
                {
                    return null;
                }
                item = view.AddNew();
                _editingRowIsNew = true;
            }
            else if (view != null)
            {
                view.EditItem(item);
            }
            _editingRowItem = item;
            if (ItemContainerGenerator.ContainerFromItem(item) is DataGridRow row)
            {
                row.IsEditing = true;
            }
            return item;
        }

        private bool EndCellEdit(DataGridEditAction action, bool exitEditingMode)
        {
            var cell = _editingCell;
            if (cell == null)
            {
                return true;
            }
            var element = cell.Content as FrameworkElement;
            var args = new DataGridCellEditEndingEventArgs(cell.Column, cell.RowOwner, element, action);
            OnCellEditEnding(args);
            if (args.Cancel)
            {
                return false;
            }
            if (action == DataGridEditAction.Commit)
            {
                if (!cell.Column.Commit(element))
                {
                    return false;
                }
            }
            else
            {
                cell.Column.Cancel(element, _uneditedValue);
            }
            if (exitEditingMode)
            {
                bool hadFocus = cell.IsKeyboardFocusWithin;
                _editingCell = null;
                _uneditedValue = null;
                cell.BuildContent(false);
                if (hadFocus)
                {
                    cell.Focus();
                }
            }
            return true;
        }

        private bool EndRowEdit(DataGridEditAction action)
        {
            if (_editingRowItem == null)
            {
                return true;
            }
            var row = ItemContainerGenerator.ContainerFromItem(_editingRowItem) as DataGridRow;
            var args = new DataGridRowEditEndingEventArgs(row, action);
            OnRowEditEnding(args);
            if (args.Cancel)
            {
                return false;
            }
            bool isNew = _editingRowIsNew;
            _editingRowItem = null;
            _editingRowIsNew = false;
            if (row != null)
            {
                row.IsEditing = false;
            }
            var view = EditableView;
            if (view == null)
            {
                return true;
            }
            if (isNew)
            {
                if (view.IsAddingNew)
                {
                    if (action == DataGridEditAction.Commit)
                    {
                        view.CommitNew();
                    }
                    else
                    {
                        view.CancelNew();
                    }
                }
            }
            else if (view.IsEditingItem)
            {
                // Items that cannot roll back (not IEditableObject) just close the edit.
                if (action == DataGridEditAction.Cancel && view.CanCancelEdit)
                {
                    view.CancelEdit();
                }
                else
                {
                    view.CommitEdit();
                }
            }
            return true;
        }

        /// <summary>Forgets an edit whose item has gone from the view.</summary>
        private void DropEdit()
        {
            _editingCell = null;
            _uneditedValue = null;
            _editingRowItem = null;
            _editingRowIsNew = false;
        }

        internal bool IsEditingItem(object item) => _editingRowItem != null && Equals(_editingRowItem, item);

        internal bool IsEditingCell(object item, DataGridColumn column) =>
            _editingCell != null && _editingCell.Column == column && Equals(_editingCell.RowOwner.Item, item);

        #endregion

        #region Rows and cells

        protected override bool IsItemItsOwnContainerOverride(object item) => item is DataGridRow;

        protected override DependencyObject GetContainerForItemOverride() => new DataGridRow();

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((DataGridRow)element).Attach(this, item);
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            var row = (DataGridRow)element;
            if (_editingCell != null && _editingCell.RowOwner == row)
            {
                _editingCell = null;
            }
            row.Detach();
            base.ClearContainerForItemOverride(element, item);
        }

        /// <summary>The cell at the given address, or null while its row has no container.</summary>
        internal DataGridCell GetCell(DataGridCellInfo info)
        {
            if (!info.IsValid)
            {
                return null;
            }
            var row = ItemContainerGenerator.ContainerFromItem(info.Item) as DataGridRow;
            if (row == null)
            {
                UpdateLayout();
                row = ItemContainerGenerator.ContainerFromItem(info.Item) as DataGridRow;
            }
            return row?.GetCell(info.Column);
        }

        /// <summary>Scrolls the row of the item into view.</summary>
        public void ScrollIntoView(object item) => ScrollIntoView(item, null);

        /// <summary>Scrolls the cell of the item and column (the row, without a column) into view.</summary>
        public void ScrollIntoView(object item, DataGridColumn column)
        {
            if (item == null)
            {
                return;
            }
            var row = ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            if (row == null)
            {
                UpdateLayout();
                row = ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
            }
            if (row == null)
            {
                return;
            }
            var cell = column != null ? row.GetCell(column) : null;
            if (cell != null)
            {
                cell.BringIntoView();
            }
            else
            {
                row.BringIntoView();
            }
        }

        internal static ColumnDefinition CreateColumnDefinition(DataGridColumn column, int index)
        {
            return new ColumnDefinition
            {
                Width = double.IsNaN(column.Width) ? GridLength.Auto : new GridLength(column.Width),
                SharedSizeGroup = "Column" + index,
            };
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _headersPanel = GetTemplateChild("PART_ColumnHeadersPanel") as Grid;
            BuildHeaders();
        }

        private void BuildHeaders()
        {
            if (_headersPanel == null)
            {
                return;
            }
            _headersPanel.Children.Clear();
            _headersPanel.ColumnDefinitions.Clear();
            for (int i = 0; i < _columns.Count; i++)
            {
                _headersPanel.ColumnDefinitions.Add(CreateColumnDefinition(_columns[i], i));
                var header = new DataGridColumnHeader(_columns[i]);
                Grid.SetColumn(header, i);
                _headersPanel.Children.Add(header);
            }
        }

        private IEnumerable<DataGridRow> RealizedRows
        {
            get
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (ItemContainerGenerator.ContainerFromIndex(i) is DataGridRow row)
                    {
                        yield return row;
                    }
                }
            }
        }

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DataGridColumn column in e.OldItems)
                {
                    if (!_columns.Contains(column))
                    {
                        column.DataGridOwner = null;
                        _generatedColumns.Remove(column);
                    }
                }
            }
            foreach (var column in _columns)
            {
                column.DataGridOwner = this;
            }
            if (_editingCell != null && !_columns.Contains(_editingCell.Column))
            {
                _editingCell = null;
            }
            if (CurrentCell.Column != null && !_columns.Contains(CurrentCell.Column))
            {
                SetCurrentValue(CurrentCellProperty, default(DataGridCellInfo));
            }
            OnColumnLayoutChanged();
        }

        /// <summary>Lays out the headers and the cells of every row again.</summary>
        internal void OnColumnLayoutChanged()
        {
            BuildHeaders();
            foreach (var row in RealizedRows)
            {
                row.BuildCells();
            }
        }

        /// <summary>Rebuilds the cells of a column whose binding or template changed.</summary>
        internal void OnColumnContentChanged(DataGridColumn column)
        {
            foreach (var row in RealizedRows)
            {
                row.RebuildCells(column);
            }
        }

        #endregion

        #region Items source, columns, new-item row

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            DropEdit();
            SetCurrentValue(CurrentCellProperty, default(DataGridCellInfo));
            GenerateColumns();
            UpdateNewItemPlaceholder();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // An edit or a current cell whose item left the view is dropped.
            if (_editingRowItem != null && !Items.Contains(_editingRowItem))
            {
                DropEdit();
            }
            if (CurrentCell.Item != null && !Items.Contains(CurrentCell.Item))
            {
                SetCurrentValue(CurrentCellProperty, default(DataGridCellInfo));
            }
            if (_generatedColumns.Count == 0)
            {
                GenerateColumns();
            }
        }

        /// <summary>
        /// With AutoGenerateColumns, adds one text column per public property of the item type
        /// after the declared columns (read-only properties give read-only columns).
        /// </summary>
        private void GenerateColumns()
        {
            foreach (var column in _generatedColumns.ToList())
            {
                _columns.Remove(column);
            }
            _generatedColumns.Clear();
            if (!AutoGenerateColumns)
            {
                return;
            }
            var type = ItemType();
            if (type == null)
            {
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(type))
            {
                if (!property.IsBrowsable)
                {
                    continue;
                }
                var column = new DataGridTextColumn
                {
                    Header = property.DisplayName,
                    IsReadOnly = property.IsReadOnly,
                    Binding = new Binding(property.Name) { Mode = property.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay },
                };
                _generatedColumns.Add(column);
                _columns.Add(column);
            }
        }

        /// <summary>The element type of the items source, else the type of its first item.</summary>
        private Type ItemType()
        {
            var source = ItemsSource;
            if (source == null)
            {
                return null;
            }
            var enumerable = source.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable != null && enumerable.GetGenericArguments()[0] != typeof(object))
            {
                return enumerable.GetGenericArguments()[0];
            }
            foreach (var item in source)
            {
                if (item != null && item != CollectionView.NewItemPlaceholder)
                {
                    return item.GetType();
                }
            }
            return null;
        }

        /// <summary>Shows the new-item row at the end while users may add rows and the view can add items.</summary>
        private void UpdateNewItemPlaceholder()
        {
            var view = EditableView;
            if (view == null)
            {
                return;
            }
            var wanted = CanUserAddRows && !IsReadOnly && view.CanAddNew
                ? NewItemPlaceholderPosition.AtEnd
                : NewItemPlaceholderPosition.None;
            if (view.NewItemPlaceholderPosition == wanted)
            {
                return;
            }
            if (view.IsAddingNew || view.IsEditingItem)
            {
                CommitEdit();
            }
            view.NewItemPlaceholderPosition = wanted;
        }

        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (DataGrid)d;
            if ((bool)e.NewValue)
            {
                grid.CancelEdit();
            }
            grid.UpdateNewItemPlaceholder();
        }

        #endregion

        #region Current cell and selection

        private static void OnCurrentCellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (DataGrid)d;
            var info = (DataGridCellInfo)e.NewValue;
            if (grid._editingCell != null && grid._editingCell.Info != info)
            {
                grid.CommitEdit(DataGridEditingUnit.Cell, true);
            }
            if (grid._editingRowItem != null && !Equals(grid._editingRowItem, info.Item))
            {
                grid.CommitEdit(DataGridEditingUnit.Row, true);
            }
            if (grid.IsKeyboardFocusWithin)
            {
                grid.FocusCurrentCell();
            }
            grid.OnCurrentCellChanged(EventArgs.Empty);
        }

        /// <summary>Moves the keyboard focus to the current cell once its row exists.</summary>
        private void FocusCurrentCell()
        {
            if (_focusPending)
            {
                return;
            }
            _focusPending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                _focusPending = false;
                var info = CurrentCell;
                if (!info.IsValid)
                {
                    return;
                }
                ScrollIntoView(info.Item, info.Column);
                var cell = GetCell(info);
                if (cell != null && !cell.IsKeyboardFocusWithin)
                {
                    cell.Focus();
                }
            }));
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (ReferenceEquals(e.NewFocus, this) && CurrentCell.IsValid)
            {
                FocusCurrentCell();
            }
        }

        internal void OnCellGotFocus(DataGridCell cell)
        {
            var info = cell.Info;
            if (info.IsValid && CurrentCell != info)
            {
                SetCurrentValue(CurrentCellProperty, info);
            }
        }

        /// <summary>
        /// A click makes the cell current and selects its row (Ctrl toggles it, Shift selects the
        /// range from the last clicked row); a second click on the current cell, or a double
        /// click, edits it.
        /// </summary>
        internal void OnCellMouseLeftButtonDown(DataGridCell cell, MouseButtonEventArgs e)
        {
            if (cell.IsEditing)
            {
                return;
            }
            var info = cell.Info;
            bool wasCurrent = CurrentCell == info;
            if (!cell.IsKeyboardFocusWithin)
            {
                cell.Focus();
            }
            SetCurrentValue(CurrentCellProperty, info);
            var modifiers = Keyboard.Modifiers;
            SelectItem(info.Item, (modifiers & ModifierKeys.Control) != 0, (modifiers & ModifierKeys.Shift) != 0);
            if ((wasCurrent && modifiers == ModifierKeys.None) || e.ClickCount == 2)
            {
                BeginEdit(e);
            }
            e.Handled = true;
        }

        private void SelectItem(object item, bool toggle, bool range)
        {
            if (item == null || item == CollectionView.NewItemPlaceholder)
            {
                return;
            }
            if (toggle && CanSelectMultipleItems)
            {
                if (SelectedItems.Contains(item))
                {
                    SelectedItems.Remove(item);
                }
                else
                {
                    SelectedItems.Add(item);
                }
                _selectionAnchor = item;
                return;
            }
            int from = _selectionAnchor == null ? -1 : Items.IndexOf(_selectionAnchor);
            if (range && CanSelectMultipleItems && from >= 0)
            {
                int to = Items.IndexOf(item);
                BeginUpdateSelectedItems();
                SelectedItems.Clear();
                for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                {
                    if (Items[i] != CollectionView.NewItemPlaceholder)
                    {
                        SelectedItems.Add(Items[i]);
                    }
                }
                EndUpdateSelectedItems();
                return;
            }
            SelectedItem = item;
            _selectionAnchor = item;
        }

        private static void OnSelectionModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (DataGrid)d;
            bool multiple = (DataGridSelectionMode)e.NewValue == DataGridSelectionMode.Extended;
            if (!multiple && grid.SelectedItems.Count > 1)
            {
                grid.SelectedItem = grid.SelectedItems[0];
            }
            grid.CanSelectMultipleItems = multiple;
        }

        #endregion

        #region Delete and sort

        private bool CanDeleteSelectedItems()
        {
            var view = EditableView;
            return CanUserDeleteRows && !IsReadOnly && _editingCell == null && view != null && view.CanRemove
                && SelectedItems.Cast<object>().Any(i => i != CollectionView.NewItemPlaceholder);
        }

        /// <summary>Removes the selected items from the source; the row that takes the place of the first one becomes current.</summary>
        private void DeleteSelectedItems()
        {
            if (!CanDeleteSelectedItems() || !CommitEdit())
            {
                return;
            }
            var items = SelectedItems.Cast<object>().Where(i => i != CollectionView.NewItemPlaceholder).ToList();
            int index = items.Select(i => Items.IndexOf(i)).DefaultIfEmpty(-1).Min();
            var column = CurrentCell.Column ?? _columns.FirstOrDefault(c => c.Visibility == Visibility.Visible);
            var view = EditableView;
            foreach (var item in items)
            {
                view.Remove(item);
            }
            if (index >= 0 && Items.Count > 0 && column != null)
            {
                var next = Items[Math.Min(index, Items.Count - 1)];
                SetCurrentValue(CurrentCellProperty, new DataGridCellInfo(next, column));
                if (next != CollectionView.NewItemPlaceholder)
                {
                    SelectItem(next, false, false);
                }
            }
        }

        /// <summary>Sorts the items by the column's sort path, ascending first, then the other way on each click.</summary>
        internal void SortByColumn(DataGridColumn column)
        {
            string path = column.SortMemberPath;
            if (!CanUserSortColumns || !column.CanUserSort || string.IsNullOrEmpty(path) || !CommitEdit())
            {
                return;
            }
            var direction = column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            using (Items.DeferRefresh())
            {
                Items.SortDescriptions.Clear();
                Items.SortDescriptions.Add(new SortDescription(path, direction));
            }
            foreach (var other in _columns)
            {
                other.SortDirection = null;
            }
            column.SortDirection = direction;
        }

        #endregion

        #region Keyboard

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            bool shift = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
            switch (e.Key)
            {
                case Key.Enter:
                    if (CommitEdit())
                    {
                        MoveCurrentCell(shift ? -1 : 1, 0);
                    }
                    e.Handled = true;
                    break;
                case Key.Escape:
                    if (!HasEdit)
                    {
                        return;
                    }
                    CancelEdit(_editingCell != null ? DataGridEditingUnit.Cell : DataGridEditingUnit.Row);
                    e.Handled = true;
                    break;
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    if (_editingCell != null)
                    {
                        return;
                    }
                    MoveCurrentCell(e.Key == Key.Up ? -1 : e.Key == Key.Down ? 1 : 0,
                                    e.Key == Key.Left ? -1 : e.Key == Key.Right ? 1 : 0);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>Typing on a cell that is not editing starts the edit and hands the typed text to the editor.</summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            if (e.Handled || _editingCell != null || string.IsNullOrEmpty(e.Text) || char.IsControl(e.Text[0])
                || !(e.OriginalSource is DataGridCell))
            {
                return;
            }
            if (!BeginEdit(e))
            {
                return;
            }
            e.Handled = true;
            string text = e.Text;
            var cell = _editingCell;
            // Input priority runs after the editor's Loaded handlers have given it the focus.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
            {
                var target = Keyboard.FocusedElement;
                if (target != null && _editingCell == cell && cell.IsKeyboardFocusWithin)
                {
                    TextCompositionManager.StartComposition(new TextComposition(InputManager.Current, target, text));
                }
            }));
        }

        /// <summary>Moves the current cell by rows and visible columns; a row move selects that row.</summary>
        private void MoveCurrentCell(int rows, int columns)
        {
            var visible = _columns.Where(c => c.Visibility == Visibility.Visible).ToList();
            if (Items.Count == 0 || visible.Count == 0)
            {
                return;
            }
            var info = CurrentCell;
            int row = info.Item == null ? 0 : Math.Max(0, Items.IndexOf(info.Item));
            int column = info.Column == null ? 0 : Math.Max(0, visible.IndexOf(info.Column));
            row = Math.Max(0, Math.Min(Items.Count - 1, row + rows));
            column = Math.Max(0, Math.Min(visible.Count - 1, column + columns));
            var item = Items[row];
            SetCurrentValue(CurrentCellProperty, new DataGridCellInfo(item, visible[column]));
            if (rows != 0)
            {
                SelectItem(item, false, (Keyboard.Modifiers & ModifierKeys.Shift) != 0);
            }
            FocusCurrentCell();
        }

        #endregion
    }
}
