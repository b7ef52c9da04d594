// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the cells of a data record and the
// value each reads from and writes to its data item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// The value of one field in one record. A field naming a property of the data item reads and writes that
    /// property; a field naming none keeps its value in the cell.
    /// </summary>
    public class Cell
    {
        private object _unboundValue;
        private WeakReference _presenter;

        internal Cell(DataRecord record, Field field)
        {
            Record = record;
            Field = field;
        }

        public DataRecord Record { get; private set; }

        public Field Field { get; private set; }

        /// <summary>The cell value; setting it converts the value to the property's type and writes it.</summary>
        public object Value
        {
            get
            {
                var property = Record.GetProperty(Field);
                if (property == null)
                {
                    return _unboundValue;
                }
                var value = property.GetValue(Record.DataItem);
                return value is DBNull ? null : value;
            }
            set
            {
                var property = Record.GetProperty(Field);
                if (property == null)
                {
                    _unboundValue = value;
                }
                else if (!property.IsReadOnly)
                {
                    property.SetValue(Record.DataItem, Coerce(value, property.PropertyType, Record.DataItem is System.Data.DataRowView));
                }
                OnValueChanged();
            }
        }

        /// <summary>Whether the cell is the grid's active cell; setting it activates or deactivates it.</summary>
        public bool IsActive
        {
            get { return Record.Grid.ActiveCell == this; }
            set
            {
                if (value)
                {
                    Record.Grid.ActiveCell = this;
                }
                else if (Record.Grid.ActiveCell == this)
                {
                    Record.Grid.ActiveCell = null;
                }
            }
        }

        /// <summary>Whether the cell is being edited.</summary>
        public bool IsInEditMode
        {
            get { return Record.Grid.EditCell == this; }
        }

        internal CellValuePresenter Presenter
        {
            get { return _presenter == null ? null : _presenter.Target as CellValuePresenter; }
            set { _presenter = value == null ? null : new WeakReference(value); }
        }

        internal void OnValueChanged()
        {
            var presenter = Presenter;
            if (presenter != null)
            {
                presenter.RefreshValue();
            }
        }

        internal static object Coerce(object value, Type targetType, bool dbNullForNull)
        {
            var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            var acceptsNull = !targetType.IsValueType || Nullable.GetUnderlyingType(targetType) != null;
            if (value == null || value is DBNull || (value is string text && text.Length == 0 && underlying != typeof(string) && (acceptsNull || dbNullForNull)))
            {
                if (dbNullForNull)
                {
                    return DBNull.Value;
                }
                return acceptsNull ? null : Activator.CreateInstance(targetType);
            }
            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }
            var converter = TypeDescriptor.GetConverter(underlying);
            if (converter.CanConvertFrom(value.GetType()))
            {
                return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            }
            return Convert.ChangeType(value, underlying, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>The cells of a record, reachable by position, field name or field.</summary>
    public class CellCollection : IEnumerable<Cell>
    {
        private readonly DataRecord _record;

        internal CellCollection(DataRecord record)
        {
            _record = record;
        }

        public int Count
        {
            get { return Fields.Count(); }
        }

        /// <summary>The cell of the field at <paramref name="index"/> among the layout's cell fields.</summary>
        public Cell this[int index]
        {
            get
            {
                var field = Fields.ElementAtOrDefault(index);
                if (field == null)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return _record.GetCell(field);
            }
        }

        /// <summary>The cell of the named field, or null when the layout has no such field.</summary>
        public Cell this[string fieldName]
        {
            get { return _record.GetCell(_record.FieldLayout == null ? null : _record.FieldLayout.Fields[fieldName]); }
        }

        /// <summary>The cell of <paramref name="field"/>, or null when the field is not in the record's layout.</summary>
        public Cell this[Field field]
        {
            get { return _record.GetCell(field); }
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            return Fields.Select(f => _record.GetCell(f)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IEnumerable<Field> Fields
        {
            get
            {
                return _record.FieldLayout == null
                    ? Enumerable.Empty<Field>()
                    : _record.FieldLayout.Fields.Where(f => !f.IsExpandable);
            }
        }
    }
}
