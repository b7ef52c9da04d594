// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): records (one per data item, plus one per
// expandable child collection), their collections and the record manager that keeps them in step with the
// data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>A row of a data presenter.</summary>
    public abstract class Record : INotifyPropertyChanged
    {
        private FixedRecordLocation _fixedLocation;

        internal Record(DataPresenterBase grid, RecordManager manager)
        {
            Grid = grid;
            RecordManager = manager;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The record's place in its record manager's list (the order shown), counted from 0.</summary>
        public int Index { get; internal set; }

        /// <summary>The record manager holding the record and its siblings.</summary>
        public RecordManager RecordManager { get; private set; }

        public abstract RecordType RecordType { get; }

        public bool IsDataRecord
        {
            get { return RecordType == RecordType.DataRecord; }
        }

        /// <summary>Whether the record has child records.</summary>
        public abstract bool HasChildren { get; }

        /// <summary>The child records (never null).</summary>
        public abstract RecordCollection ViewableChildRecords { get; }

        /// <summary>Whether the record is in the grid's SelectedItems.Records.</summary>
        public bool IsSelected
        {
            get { return Grid.SelectedItems.Records.Contains(this); }
            set
            {
                if (value)
                {
                    Grid.SelectedItems.Records.Add(this);
                }
                else
                {
                    Grid.SelectedItems.Records.Remove(this);
                }
            }
        }

        /// <summary>Whether the record is the grid's active record; setting it activates or deactivates it.</summary>
        public bool IsActive
        {
            get { return Grid.ActiveRecord == this; }
            set
            {
                if (value)
                {
                    Grid.ActiveRecord = this;
                }
                else if (Grid.ActiveRecord == this)
                {
                    Grid.ActiveRecord = null;
                }
            }
        }

        /// <summary>Where the record is kept; records fixed to the bottom are shown after all others.</summary>
        public FixedRecordLocation FixedLocation
        {
            get { return _fixedLocation; }
            set
            {
                if (_fixedLocation == value)
                {
                    return;
                }
                _fixedLocation = value;
                RaisePropertyChanged("FixedLocation");
                RecordManager.Arrange();
                Grid.OnRecordOrderChanged();
            }
        }

        /// <summary>Moves the record to where the current sort puts it.</summary>
        public void RefreshSortPosition()
        {
            RecordManager.Arrange();
            Grid.OnRecordOrderChanged();
        }

        internal DataPresenterBase Grid { get; private set; }

        internal void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>The record of one data item.</summary>
    public class DataRecord : Record
    {
        private readonly List<ExpandableFieldRecord> _expandableRecords = new List<ExpandableFieldRecord>();
        private readonly Dictionary<Field, Cell> _cells = new Dictionary<Field, Cell>();
        private readonly CellCollection _cellCollection;
        private readonly RecordCollection _childRecords;
        private bool _isExpanded;
        private bool _isDeleted;
        private PropertyDescriptorCollection _properties;

        internal DataRecord(DataPresenterBase grid, RecordManager manager, object dataItem, int dataItemIndex, FieldLayout layout)
            : base(grid, manager)
        {
            DataItem = dataItem;
            DataItemIndex = dataItemIndex;
            FieldLayout = layout;
            _cellCollection = new CellCollection(this);
            _childRecords = new RecordCollection(_expandableRecords);
            var notifying = dataItem as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged += OnDataItemPropertyChanged;
            }
        }

        public override RecordType RecordType
        {
            get { return RecordType.DataRecord; }
        }

        /// <summary>The data item the record shows.</summary>
        public object DataItem { get; private set; }

        /// <summary>The item's position in the data source, counted from 0.</summary>
        public int DataItemIndex { get; internal set; }

        /// <summary>The cells of the record, one per (non-expandable) field of its layout.</summary>
        public CellCollection Cells
        {
            get { return _cellCollection; }
        }

        /// <summary>The layout the record uses.</summary>
        public FieldLayout FieldLayout { get; private set; }

        /// <summary>The data record this record is a child of, or null at the top level.</summary>
        public DataRecord ParentDataRecord
        {
            get { return RecordManager.ParentRecord == null ? null : RecordManager.ParentRecord.ParentDataRecord; }
        }

        public override bool HasChildren
        {
            get { return _expandableRecords.Any(r => r.HasChildren); }
        }

        /// <summary>One expandable field record per field holding a child collection.</summary>
        public override RecordCollection ViewableChildRecords
        {
            get { return _childRecords; }
        }

        /// <summary>Whether the child records are shown.</summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
                Grid.OnRecordExpansionChanged(this);
            }
        }

        /// <summary>True once the data item left the data source (or its data row was deleted).</summary>
        public bool IsDeleted
        {
            get
            {
                if (_isDeleted)
                {
                    return true;
                }
                var row = DataItem as System.Data.DataRowView;
                return row != null && (row.Row.RowState == System.Data.DataRowState.Deleted || row.Row.RowState == System.Data.DataRowState.Detached);
            }
        }

        internal List<ExpandableFieldRecord> ExpandableRecords
        {
            get { return _expandableRecords; }
        }

        internal DataRecordPresenter Presenter { get; set; }

        internal PropertyDescriptor GetProperty(Field field)
        {
            if (field == null || string.IsNullOrEmpty(field.Name))
            {
                return null;
            }
            if (_properties == null)
            {
                _properties = TypeDescriptor.GetProperties(DataItem);
            }
            return _properties.Find(field.Name, false) ?? _properties.Find(field.Name, true);
        }

        internal Cell GetCell(Field field)
        {
            if (field == null || field.Owner != FieldLayout || field.IsExpandable)
            {
                return null;
            }
            Cell cell;
            if (!_cells.TryGetValue(field, out cell))
            {
                cell = new Cell(this, field);
                _cells.Add(field, cell);
            }
            return cell;
        }

        internal void MarkDeleted()
        {
            _isDeleted = true;
            var notifying = DataItem as INotifyPropertyChanged;
            if (notifying != null)
            {
                notifying.PropertyChanged -= OnDataItemPropertyChanged;
            }
            foreach (var child in _expandableRecords)
            {
                child.ChildManager.Detach();
            }
        }

        private void OnDataItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isDeleted)
            {
                return;
            }
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                foreach (var cell in _cells.Values)
                {
                    cell.OnValueChanged();
                }
                foreach (var child in _expandableRecords)
                {
                    child.ChildManager.SetSource(child.ReadChildren());
                }
                return;
            }
            foreach (var cell in _cells.Values)
            {
                if (string.Equals(cell.Field.Name, e.PropertyName, StringComparison.OrdinalIgnoreCase))
                {
                    cell.OnValueChanged();
                }
            }
            foreach (var child in _expandableRecords)
            {
                if (string.Equals(child.Field.Name, e.PropertyName, StringComparison.OrdinalIgnoreCase))
                {
                    child.ChildManager.SetSource(child.ReadChildren());
                }
            }
        }
    }

    /// <summary>The record standing for a field that holds a collection; its children are that collection's records.</summary>
    public class ExpandableFieldRecord : Record
    {
        private readonly RecordCollection _children;

        internal ExpandableFieldRecord(DataPresenterBase grid, DataRecord parent, Field field)
            : base(grid, parent.RecordManager)
        {
            ParentDataRecord = parent;
            Field = field;
            ChildManager = new RecordManager(grid, this);
            _children = new RecordCollection(ChildManager.List);
        }

        public override RecordType RecordType
        {
            get { return RecordType.ExpandableFieldRecord; }
        }

        /// <summary>The field holding the child collection.</summary>
        public Field Field { get; private set; }

        /// <summary>The data record whose field this is.</summary>
        public DataRecord ParentDataRecord { get; private set; }

        public override bool HasChildren
        {
            get { return ChildManager.List.Count > 0; }
        }

        /// <summary>The records of the child collection.</summary>
        public override RecordCollection ViewableChildRecords
        {
            get { return _children; }
        }

        internal RecordManager ChildManager { get; private set; }

        internal IEnumerable ReadChildren()
        {
            var property = ParentDataRecord.GetProperty(Field);
            return property == null ? null : property.GetValue(ParentDataRecord.DataItem) as IEnumerable;
        }
    }

    /// <summary>A read-only list of records.</summary>
    public class RecordCollection : IReadOnlyList<Record>
    {
        private readonly IReadOnlyList<Record> _inner;

        internal RecordCollection(IReadOnlyList<Record> inner)
        {
            _inner = inner;
        }

        public int Count
        {
            get { return _inner.Count; }
        }

        public Record this[int index]
        {
            get { return _inner[index]; }
        }

        public IEnumerator<Record> GetEnumerator()
        {
            return _inner.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Keeps the data records of one collection (the grid's data source, or a child collection) in step with it:
    /// records are made for new items, dropped for removed ones, and ordered by the layout's sort.
    /// </summary>
    public class RecordManager
    {
        private readonly DataPresenterBase _grid;
        private readonly List<DataRecord> _records = new List<DataRecord>();
        private readonly ReadOnlyCollection<DataRecord> _view;
        private IEnumerable _source;

        internal RecordManager(DataPresenterBase grid, ExpandableFieldRecord parentRecord)
        {
            _grid = grid;
            ParentRecord = parentRecord;
            _view = new ReadOnlyCollection<DataRecord>(_records);
        }

        /// <summary>The records in the order shown (sorted, records fixed to the bottom last).</summary>
        public ReadOnlyCollection<DataRecord> Sorted
        {
            get { return _view; }
        }

        /// <summary>The records currently shown, in the order shown.</summary>
        public ReadOnlyCollection<DataRecord> Current
        {
            get { return _view; }
        }

        internal ExpandableFieldRecord ParentRecord { get; private set; }

        internal List<DataRecord> List
        {
            get { return _records; }
        }

        internal void SetSource(IEnumerable source)
        {
            if (ReferenceEquals(source, _source) && source != null)
            {
                Sync();
                return;
            }
            Unsubscribe();
            _source = source;
            var collection = source as INotifyCollectionChanged;
            if (collection != null)
            {
                collection.CollectionChanged += OnSourceCollectionChanged;
            }
            var bindingList = source as IBindingList;
            if (bindingList != null && collection == null)
            {
                bindingList.ListChanged += OnSourceListChanged;
            }
            Sync();
        }

        /// <summary>Drops all records and stops following the source.</summary>
        internal void Detach()
        {
            Unsubscribe();
            _source = null;
            foreach (var record in _records)
            {
                record.MarkDeleted();
            }
            _records.Clear();
        }

        /// <summary>Brings the records in line with the source's items.</summary>
        internal void Sync()
        {
            _grid.BeginRecordUpdate();
            try
            {
                var existing = new Dictionary<object, Queue<DataRecord>>(ReferenceComparer.Instance);
                foreach (var record in _records)
                {
                    var key = record.DataItem ?? NullKey;
                    Queue<DataRecord> queue;
                    if (!existing.TryGetValue(key, out queue))
                    {
                        queue = new Queue<DataRecord>();
                        existing.Add(key, queue);
                    }
                    queue.Enqueue(record);
                }
                var updated = new List<DataRecord>();
                var index = 0;
                if (_source != null)
                {
                    foreach (var item in _source)
                    {
                        Queue<DataRecord> queue;
                        DataRecord record;
                        if (existing.TryGetValue(item ?? NullKey, out queue) && queue.Count > 0)
                        {
                            record = queue.Dequeue();
                            record.DataItemIndex = index;
                        }
                        else
                        {
                            record = _grid.CreateDataRecord(this, item, index);
                        }
                        updated.Add(record);
                        index++;
                    }
                }
                foreach (var queue in existing.Values)
                {
                    foreach (var removed in queue)
                    {
                        _grid.OnRecordRemoved(removed);
                        removed.MarkDeleted();
                    }
                }
                _records.Clear();
                _records.AddRange(updated);
                Arrange();
                _grid.OnRecordOrderChanged();
            }
            finally
            {
                _grid.EndRecordUpdate();
            }
        }

        /// <summary>Orders the records by their layout's sort, keeps records fixed to the bottom last, renumbers them.</summary>
        internal void Arrange()
        {
            var layout = _records.Count == 0 ? null : _records[0].FieldLayout;
            var ordered = _grid.SortRecords(_records, layout).ToList();
            var scrolling = ordered.Where(r => r.FixedLocation != FixedRecordLocation.FixedToBottom);
            var fixedToBottom = ordered.Where(r => r.FixedLocation == FixedRecordLocation.FixedToBottom);
            var arranged = scrolling.Concat(fixedToBottom).ToList();
            _records.Clear();
            _records.AddRange(arranged);
            for (var i = 0; i < _records.Count; i++)
            {
                _records[i].Index = i;
            }
        }

        private static readonly object NullKey = new object();

        private void Unsubscribe()
        {
            var collection = _source as INotifyCollectionChanged;
            if (collection != null)
            {
                collection.CollectionChanged -= OnSourceCollectionChanged;
            }
            var bindingList = _source as IBindingList;
            if (bindingList != null)
            {
                bindingList.ListChanged -= OnSourceListChanged;
            }
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Sync();
        }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            // A changed item keeps its record; its cells follow through the item's PropertyChanged.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                var item = e.NewIndex >= 0 && e.NewIndex < ((IList)sender).Count ? ((IList)sender)[e.NewIndex] : null;
                var record = _records.FirstOrDefault(r => ReferenceEquals(r.DataItem, item));
                if (record != null)
                {
                    foreach (var cell in record.Cells)
                    {
                        cell.OnValueChanged();
                    }
                }
                return;
            }
            Sync();
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
