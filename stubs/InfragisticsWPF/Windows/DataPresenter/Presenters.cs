// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the elements a data presenter shows
// records, cells and labels with. They are plain WPF controls; styles and templates set in XAML apply to them.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Base of the elements that show one field: a cell value or a field label.</summary>
    public abstract class DataItemPresenter : ContentControl
    {
        /// <summary>The field shown.</summary>
        public Field Field { get; internal set; }

        /// <summary>The record of the cell shown; null for a label.</summary>
        public DataRecord Record { get; internal set; }

        internal DataPresenterBase Grid
        {
            get { return Field == null ? null : Field.Grid; }
        }
    }

    /// <summary>
    /// Shows one cell. Its DataContext is the cell's record; <see cref="Value"/> follows the cell value, and
    /// a value set on it (by its template's bindings or editor) is written back to the cell.
    /// </summary>
    public class CellValuePresenter : DataItemPresenter
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(CellValuePresenter),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

        private ValueEditor _editor;
        private bool _refreshing;

        static CellValuePresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CellValuePresenter), new FrameworkPropertyMetadata(typeof(CellValuePresenter)));
        }

        internal CellValuePresenter(Cell cell)
        {
            Cell = cell;
            Field = cell.Field;
            Record = cell.Record;
            DataContext = cell.Record;
            cell.Presenter = this;
            RefreshValue();
        }

        /// <summary>The cell value shown.</summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>The value editor in this presenter's template, or null when the template has none.</summary>
        public ValueEditor Editor
        {
            get
            {
                if (_editor == null)
                {
                    ApplyTemplate();
                    AttachEditor(Utilities.GetDescendantFromType<ValueEditor>(this, true, d => d is DataItemPresenter));
                }
                return _editor;
            }
        }

        internal Cell Cell { get; private set; }

        /// <summary>The presenter showing <paramref name="cell"/>, or null when the cell is not shown.</summary>
        public static CellValuePresenter FromCell(Cell cell)
        {
            var presenter = cell == null ? null : cell.Presenter;
            if (presenter != null)
            {
                presenter.ApplyTemplate();
            }
            return presenter;
        }

        /// <summary>The presenter showing the cell of <paramref name="field"/> in <paramref name="record"/>, or null.</summary>
        public static CellValuePresenter FromRecordAndField(DataRecord record, Field field)
        {
            return record == null ? null : FromCell(record.Cells[field]);
        }

        /// <summary>Puts the cell into edit mode (see <see cref="DataPresenterCommands.StartEditMode"/>).</summary>
        public bool StartEditMode()
        {
            var grid = Grid;
            return grid != null && grid.StartEditModeCore(Cell);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_editor != null)
            {
                _editor.Host = null;
                _editor = null;
            }
            AttachEditor(Utilities.GetDescendantFromType<ValueEditor>(this, true, d => d is DataItemPresenter));
        }

        internal void RefreshValue()
        {
            _refreshing = true;
            try
            {
                SetCurrentValue(ValueProperty, Cell.Value);
                FeedEditor();
            }
            finally
            {
                _refreshing = false;
            }
        }

        /// <summary>Writes the shown value to the cell; an unconvertible value is dropped and the cell value shown again.</summary>
        internal bool CommitValue()
        {
            if (Equals(Cell.Value, Value))
            {
                return true;
            }
            try
            {
                Cell.Value = Value;
                return true;
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException || ex is StackOverflowException))
            {
                // The value could not be converted to, or was refused by, the data item's property.
                RefreshValue();
                return false;
            }
        }

        internal void ApplyFieldSettings()
        {
            var style = Field.ResolveSetting(s => s.CellValuePresenterStyle);
            if (style != null)
            {
                Style = style;
            }
            else
            {
                ClearValue(StyleProperty);
            }
            Width = Field.Width.HasValue ? Field.Width.Value.Value : Field.ResolveSetting(s => s.CellWidth);
            Height = Field.ResolveSetting(s => s.CellHeight);
            if (_editor != null)
            {
                _editor.SetCurrentValue(ValueEditor.IsReadOnlyProperty, IsCellReadOnly());
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            var grid = Grid;
            if (grid != null)
            {
                grid.OnCellMouseDown(this, e);
            }
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            var grid = Grid;
            if (grid == null)
            {
                return;
            }
            if ((bool)e.NewValue)
            {
                grid.OnCellFocused(this);
            }
            else if (grid.EditCell == Cell)
            {
                // Leaving the cell ends its edit, keeping the edited value.
                grid.EndEditModeCore(true);
            }
        }

        private bool IsCellReadOnly()
        {
            var property = Record.GetProperty(Field);
            return !Field.AllowEditResolved || (property != null && property.IsReadOnly);
        }

        private void AttachEditor(ValueEditor editor)
        {
            if (editor == null || editor == _editor)
            {
                return;
            }
            _editor = editor;
            editor.Host = this;
            editor.SetCurrentValue(ValueEditor.IsReadOnlyProperty, IsCellReadOnly());
            FeedEditor();
        }

        /// <summary>An editor whose Value is not bound gets the cell value from its host.</summary>
        private void FeedEditor()
        {
            if (_editor != null && BindingOperations.GetBindingExpressionBase(_editor, ValueEditor.ValueProperty) == null)
            {
                _editor.SetCurrentValue(ValueEditor.ValueProperty, Value);
            }
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var presenter = (CellValuePresenter)d;
            if (presenter._refreshing || presenter.Cell == null)
            {
                return;
            }
            presenter.FeedEditor();
            // During an edit the value is held; it reaches the cell when the edit ends with its changes kept.
            if (!presenter.Cell.IsInEditMode)
            {
                presenter.CommitValue();
            }
        }
    }

    /// <summary>Shows a field's label in the header. Its DataContext is the field; clicking it sorts by the field.</summary>
    public class LabelPresenter : DataItemPresenter
    {
        internal LabelPresenter(Field field)
        {
            Field = field;
            DataContext = field;
            SetBinding(VisibilityProperty, new Binding("Visibility") { Source = field });
            SizeChanged += (s, e) => Field.SetMeasuredWidth(ActualWidth);
            ApplyFieldSettings();
        }

        internal void ApplyFieldSettings()
        {
            Content = Field.DisplayLabel;
            var style = Field.ResolveSetting(s => s.LabelPresenterStyle);
            if (style != null)
            {
                Style = style;
            }
            else
            {
                ClearValue(StyleProperty);
            }
            Width = Field.Width.HasValue ? Field.Width.Value.Value : Field.ResolveSetting(s => s.LabelWidth);
            Height = Field.ResolveSetting(s => s.LabelHeight);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var grid = Grid;
            if (!e.Handled && grid != null)
            {
                grid.SortByLabelClick(Field);
                e.Handled = true;
            }
        }
    }

    /// <summary>Base of the elements showing a whole record.</summary>
    public abstract class RecordPresenter : ContentControl
    {
        /// <summary>The record shown.</summary>
        public Record Record { get; internal set; }

        /// <summary>The presenter showing <paramref name="record"/>, or null when it is not shown.</summary>
        public static RecordPresenter FromRecord(Record record)
        {
            var dataRecord = record as DataRecord;
            return dataRecord == null ? null : dataRecord.Presenter;
        }
    }

    /// <summary>
    /// Shows a data record: its cell area, then (when expanded) the presenters of its child records.
    /// Its DataContext is the record.
    /// </summary>
    public class DataRecordPresenter : RecordPresenter
    {
        private readonly StackPanel _root = new StackPanel();
        private readonly StackPanel _children = new StackPanel { Margin = new Thickness(16, 0, 0, 0) };
        private ToggleButton _expander;

        public DataRecordPresenter()
        {
            Content = _root;
        }

        /// <summary>The data record shown.</summary>
        public DataRecord DataRecord
        {
            get { return Record as DataRecord; }
        }

        internal DataRecordCellArea CellArea { get; private set; }

        internal void Build(DataRecord record, Orientation orientation)
        {
            Record = record;
            DataContext = record;
            record.Presenter = this;
            _root.Children.Clear();
            _root.Orientation = orientation;
            _children.Orientation = orientation;
            var grid = record.Grid;
            var panel = new VirtualizingDataRecordCellPanel();
            var layout = record.FieldLayout;
            var hasExpander = DataPresenterBase.LayoutHasExpandableFields(layout);
            var fields = layout == null ? new List<Field>() : new List<Field>(layout.Fields);
            DataPresenterBase.AddSlots(panel, layout, fields.Count, hasExpander, orientation);
            if (hasExpander)
            {
                _expander = new ToggleButton { Content = "+", Width = 16, Focusable = false, VerticalAlignment = VerticalAlignment.Center };
                _expander.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { Source = record, Mode = BindingMode.TwoWay });
                panel.Children.Add(_expander);
            }
            for (var i = 0; i < fields.Count; i++)
            {
                var cell = record.GetCell(fields[i]);
                if (cell == null)
                {
                    continue;
                }
                var presenter = new CellValuePresenter(cell);
                presenter.SetBinding(VisibilityProperty, new Binding("Visibility") { Source = fields[i] });
                presenter.ApplyFieldSettings();
                DataPresenterBase.PlaceInSlot(presenter, i + (hasExpander ? 1 : 0), orientation);
                panel.Children.Add(presenter);
                grid.OnCellPresenterCreated(presenter);
            }
            CellArea = new DataRecordCellArea { Record = record, Content = panel };
            _root.Children.Add(CellArea);
            _root.Children.Add(_children);
            RefreshChildren();
        }

        internal IEnumerable<CellValuePresenter> CellPresenters
        {
            get
            {
                var panel = CellArea == null ? null : CellArea.Content as Panel;
                if (panel == null)
                {
                    yield break;
                }
                foreach (var child in panel.Children)
                {
                    var presenter = child as CellValuePresenter;
                    if (presenter != null)
                    {
                        yield return presenter;
                    }
                }
            }
        }

        /// <summary>Shows the child records when the record is expanded.</summary>
        internal void RefreshChildren()
        {
            var record = DataRecord;
            if (_expander != null)
            {
                _expander.Visibility = record.HasChildren ? Visibility.Visible : Visibility.Hidden;
            }
            _children.Visibility = record.IsExpanded ? Visibility.Visible : Visibility.Collapsed;
            var shown = new List<UIElement>();
            if (record.IsExpanded)
            {
                foreach (var expandable in record.ExpandableRecords)
                {
                    foreach (var child in expandable.ChildManager.List)
                    {
                        shown.Add(record.Grid.GetPresenter(child));
                    }
                }
            }
            DataPresenterBase.SyncChildren(_children, shown);
        }
    }

    /// <summary>The area of a record presenter that holds its cells. Its DataContext is the record.</summary>
    public class DataRecordCellArea : ContentControl
    {
        public DataRecord Record { get; internal set; }
    }

    /// <summary>The header area holding the field labels.</summary>
    public class HeaderLabelArea : ContentControl
    {
        internal Dictionary<Field, LabelPresenter> Labels { get; } = new Dictionary<Field, LabelPresenter>();
    }

    /// <summary>The panel laying out the cells of a record, one slot per field.</summary>
    public class VirtualizingDataRecordCellPanel : Grid
    {
    }
}
