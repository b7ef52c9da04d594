// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the records and cells selected in a grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// A selection list. Enumeration runs over a copy, so records may be deselected while walking the list.
    /// </summary>
    public class SelectionCollection<T> : IEnumerable<T> where T : class
    {
        private readonly List<T> _items = new List<T>();
        private readonly Action<IList<T>> _changed;

        internal SelectionCollection(Action<IList<T>> changed)
        {
            _changed = changed;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(T item)
        {
            if (item == null || _items.Contains(item))
            {
                return;
            }
            _items.Add(item);
            _changed(new[] { item });
        }

        public bool Remove(T item)
        {
            if (!_items.Remove(item))
            {
                return false;
            }
            _changed(new[] { item });
            return true;
        }

        public void Clear()
        {
            if (_items.Count == 0)
            {
                return;
            }
            var removed = _items.ToList();
            _items.Clear();
            _changed(removed);
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal List<T> Items
        {
            get { return _items; }
        }
    }

    /// <summary>The selected records and cells of a grid; enumerating it yields the records, then the cells.</summary>
    public class SelectionHolder : IEnumerable
    {
        internal SelectionHolder(Action<IList<Record>> recordsChanged, Action<IList<Cell>> cellsChanged)
        {
            Records = new SelectionCollection<Record>(recordsChanged);
            Cells = new SelectionCollection<Cell>(cellsChanged);
        }

        public SelectionCollection<Record> Records { get; private set; }

        public SelectionCollection<Cell> Cells { get; private set; }

        public IEnumerator GetEnumerator()
        {
            return Records.Cast<object>().Concat(Cells).ToList().GetEnumerator();
        }
    }
}
