// Stand-in for the WPF Toolkit (WPFToolkit.dll): the visual parts of the DataGrid - the row
// container (DataGridRow), the cell (DataGridCell) and the column header (DataGridColumnHeader).
// A row lays its cells out in a Grid whose columns share their widths with the header row, so
// the columns line up. Their default looks are in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// The container of one row item: one <see cref="DataGridCell"/> per column.
    /// </summary>
    public class DataGridRow : Control
    {
        public static readonly DependencyProperty IsSelectedProperty =
            Selector.IsSelectedProperty.AddOwner(typeof(DataGridRow),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSelectedChanged));

        private static readonly DependencyPropertyKey IsEditingPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(IsEditing), typeof(bool), typeof(DataGridRow), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsEditingProperty = IsEditingPropertyKey.DependencyProperty;

        private Grid _cellsPanel;

        static DataGridRow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridRow), new FrameworkPropertyMetadata(typeof(DataGridRow)));
            FocusableProperty.OverrideMetadata(typeof(DataGridRow), new FrameworkPropertyMetadata(false));
        }

        /// <summary>The row's data item.</summary>
        public object Item { get; private set; }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>True while the row's item is under an edit.</summary>
        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            internal set { SetValue(IsEditingPropertyKey, value); }
        }

        /// <summary>The grid the row belongs to.</summary>
        public DataGrid DataGridOwner { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _cellsPanel = GetTemplateChild("PART_CellsPanel") as Grid;
            BuildCells();
        }

        /// <summary>The cell of the given column, or null while the row has none.</summary>
        public DataGridCell GetCell(DataGridColumn column)
        {
            if (_cellsPanel == null)
            {
                return null;
            }
            foreach (UIElement child in _cellsPanel.Children)
            {
                if (child is DataGridCell cell && cell.Column == column)
                {
                    return cell;
                }
            }
            return null;
        }

        internal void Attach(DataGrid owner, object item)
        {
            DataGridOwner = owner;
            Item = item;
            if (!ReferenceEquals(item, this))
            {
                DataContext = item;
            }
            IsEditing = owner.IsEditingItem(item);
            BuildCells();
        }

        internal void Detach()
        {
            _cellsPanel?.Children.Clear();
            DataGridOwner = null;
            Item = null;
        }

        /// <summary>Lays out one cell per column, sized with the header of that column.</summary>
        internal void BuildCells()
        {
            if (_cellsPanel == null)
            {
                return;
            }
            _cellsPanel.Children.Clear();
            _cellsPanel.ColumnDefinitions.Clear();
            if (DataGridOwner == null)
            {
                return;
            }
            var columns = DataGridOwner.Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                _cellsPanel.ColumnDefinitions.Add(DataGrid.CreateColumnDefinition(columns[i], i));
                var cell = new DataGridCell(this, columns[i]);
                Grid.SetColumn(cell, i);
                // The cell is in the tree before its content is built, so a column can look up
                // the grid from the cell.
                _cellsPanel.Children.Add(cell);
                cell.BuildContent(DataGridOwner.IsEditingCell(Item, columns[i]));
            }
        }

        /// <summary>Rebuilds the cells of one column (not the one being edited).</summary>
        internal void RebuildCells(DataGridColumn column)
        {
            var cell = GetCell(column);
            if (cell != null && !cell.IsEditing)
            {
                cell.BuildContent(false);
            }
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Tells the grid, as a list box item does, so a row selected directly joins the
            // grid's selection.
            var row = (DataGridRow)d;
            row.RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? Selector.SelectedEvent : Selector.UnselectedEvent, row));
        }
    }

    /// <summary>
    /// One cell: shows the element its column builds for the row item, and the editing element
    /// while it edits.
    /// </summary>
    public class DataGridCell : ContentControl
    {
        private static readonly DependencyPropertyKey IsEditingPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(IsEditing), typeof(bool), typeof(DataGridCell), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsEditingProperty = IsEditingPropertyKey.DependencyProperty;

        static DataGridCell()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridCell), new FrameworkPropertyMetadata(typeof(DataGridCell)));
            FocusableProperty.OverrideMetadata(typeof(DataGridCell), new FrameworkPropertyMetadata(true));
        }

        internal DataGridCell(DataGridRow row, DataGridColumn column)
        {
            RowOwner = row;
            Column = column;
            Visibility = column.Visibility;
        }

        public DataGridColumn Column { get; }

        /// <summary>The row the cell is in.</summary>
        public DataGridRow RowOwner { get; }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            private set { SetValue(IsEditingPropertyKey, value); }
        }

        public bool IsReadOnly => Column.IsReadOnly || (RowOwner.DataGridOwner?.IsReadOnly ?? true);

        internal DataGridCellInfo Info => new DataGridCellInfo(RowOwner.Item, Column);

        /// <summary>Builds the display or editing element; the new-row placeholder shows nothing.</summary>
        internal void BuildContent(bool editing)
        {
            IsEditing = editing;
            object item = RowOwner.Item;
            Content = item == null || item == CollectionView.NewItemPlaceholder ? null : Column.BuildElement(this, item, editing);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            RowOwner.DataGridOwner?.OnCellMouseLeftButtonDown(this, e);
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if ((bool)e.NewValue)
            {
                RowOwner.DataGridOwner?.OnCellGotFocus(this);
            }
        }
    }

    /// <summary>The header of one column; a click sorts the grid by the column.</summary>
    public class DataGridColumnHeader : ButtonBase
    {
        static DataGridColumnHeader()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridColumnHeader), new FrameworkPropertyMetadata(typeof(DataGridColumnHeader)));
            FocusableProperty.OverrideMetadata(typeof(DataGridColumnHeader), new FrameworkPropertyMetadata(false));
        }

        internal DataGridColumnHeader(DataGridColumn column)
        {
            Column = column;
            Content = column.Header;
            Visibility = column.Visibility;
        }

        public DataGridColumn Column { get; }

        protected override void OnClick()
        {
            base.OnClick();
            Column.DataGridOwner?.SortByColumn(Column);
        }
    }
}
