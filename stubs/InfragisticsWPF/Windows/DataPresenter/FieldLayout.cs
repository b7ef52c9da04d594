// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): field layouts (the set of fields a
// record shows) and their sort descriptions.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Sorts records by the values of one field.</summary>
    public class FieldSortDescription
    {
        public FieldSortDescription()
        {
        }

        public FieldSortDescription(string fieldName, ListSortDirection direction, bool isGroupBy)
        {
            FieldName = fieldName;
            Direction = direction;
            IsGroupBy = isGroupBy;
        }

        /// <summary>The name of the field sorted by.</summary>
        public string FieldName { get; set; }

        public ListSortDirection Direction { get; set; }

        /// <summary>Grouping is not offered by the stand-in; such a description only sorts.</summary>
        public bool IsGroupBy { get; set; }
    }

    /// <summary>The sort descriptions of a layout, applied in order; any change re-sorts the records.</summary>
    public class FieldSortDescriptionList : ObservableCollection<FieldSortDescription>
    {
    }

    /// <summary>A set of fields. Records whose data items are assigned this layout show these fields.</summary>
    [ContentProperty("Fields")]
    public class FieldLayout : DependencyObject
    {
        private static int _nextId;

        private readonly FieldCollection _fields;
        private readonly FieldSortDescriptionList _sortedFields = new FieldSortDescriptionList();

        public FieldLayout()
        {
            Id = ++_nextId;
            _fields = new FieldCollection(this);
            _fields.CollectionChanged += OnFieldsChanged;
            _sortedFields.CollectionChanged += OnSortedFieldsChanged;
        }

        /// <summary>A key to find the layout by in <see cref="DataPresenterBase.FieldLayouts"/>.</summary>
        public object Key { get; set; }

        public FieldCollection Fields
        {
            get { return _fields; }
        }

        /// <summary>How the records of this layout are sorted.</summary>
        public FieldSortDescriptionList SortedFields
        {
            get { return _sortedFields; }
        }

        internal DataPresenterBase Grid { get; set; }

        internal int Id { get; private set; }

        /// <summary>For a layout the grid generated, the data item shape it was made for.</summary>
        internal string GeneratedFor { get; set; }

        /// <summary>The data item shapes fields were already generated for.</summary>
        internal System.Collections.Generic.HashSet<string> GeneratedSignatures { get; } = new System.Collections.Generic.HashSet<string>();

        private void OnFieldsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Grid != null)
            {
                Grid.OnLayoutFieldsChanged(this);
            }
        }

        private void OnSortedFieldsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Grid != null)
            {
                Grid.OnLayoutSortChanged(this);
            }
        }
    }

    /// <summary>The layouts of a grid, reachable by index or by key.</summary>
    public class FieldLayoutCollection : ObservableCollection<FieldLayout>
    {
        private readonly DataPresenterBase _owner;

        internal FieldLayoutCollection(DataPresenterBase owner)
        {
            _owner = owner;
        }

        /// <summary>The layout whose Key equals <paramref name="key"/>, or null.</summary>
        public FieldLayout this[string key]
        {
            get
            {
                foreach (var layout in this)
                {
                    if (Equals(layout.Key, key))
                    {
                        return layout;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, FieldLayout item)
        {
            item.Grid = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, FieldLayout item)
        {
            this[index].Grid = null;
            item.Grid = _owner;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Grid = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var layout in this)
            {
                layout.Grid = null;
            }
            base.ClearItems();
        }
    }
}
