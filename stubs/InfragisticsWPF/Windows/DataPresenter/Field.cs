// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): fields (the columns of a field layout),
// their widths and positions.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>A width given to a field, in pixels.</summary>
    [TypeConverter(typeof(FieldLengthConverter))]
    public struct FieldLength : IEquatable<FieldLength>
    {
        private readonly double _value;
        private readonly FieldLengthUnitType _unitType;

        public FieldLength(double pixels)
            : this(pixels, FieldLengthUnitType.Pixel)
        {
        }

        public FieldLength(double value, FieldLengthUnitType unitType)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || value < 0)
            {
                throw new ArgumentOutOfRangeException("value");
            }
            _value = value;
            _unitType = unitType;
        }

        public double Value
        {
            get { return _value; }
        }

        public FieldLengthUnitType UnitType
        {
            get { return _unitType; }
        }

        public bool Equals(FieldLength other)
        {
            return _value.Equals(other._value) && _unitType == other._unitType;
        }

        public override bool Equals(object obj)
        {
            return obj is FieldLength other && Equals(other);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode() ^ (int)_unitType;
        }

        public static bool operator ==(FieldLength left, FieldLength right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(FieldLength left, FieldLength right)
        {
            return !left.Equals(right);
        }

        /// <summary>The number of pixels, in invariant culture.</summary>
        public override string ToString()
        {
            return _value.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Reads a field width written in XAML as a number of pixels (Width="100").</summary>
    public class FieldLengthConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            return text != null ? new FieldLength(double.Parse(text, CultureInfo.InvariantCulture)) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Where a field is placed in its layout.</summary>
    public struct FieldPlacement
    {
        public FieldPlacement(int column)
        {
            Column = column;
        }

        /// <summary>The field's place among the fields of its layout, counted from 0.</summary>
        public int Column { get; private set; }
    }

    /// <summary>Base of the layout items: a named, sizable item that reports property changes.</summary>
    public abstract class FieldItem : DependencyObject, INotifyPropertyChanged
    {
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(
            "Width", typeof(FieldLength?), typeof(FieldItem), new PropertyMetadata(null));

        private string _name;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The name; for a field, the data item property it shows.</summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>The width set for the item; null lets the grid size it.</summary>
        public FieldLength? Width
        {
            get { return (FieldLength?)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>The position the item has in its layout.</summary>
        public abstract FieldPlacement ActualPosition { get; }

        /// <summary>The width the label of the item gets.</summary>
        public abstract double LabelWidthResolved { get; }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            RaisePropertyChanged(e.Property.Name);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>A field of a layout: shows the data item property of the same <see cref="FieldItem.Name"/>.</summary>
    public class Field : FieldItem
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
            "Label", typeof(object), typeof(Field), new PropertyMetadata(null));

        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register(
            "Visibility", typeof(Visibility), typeof(Field), new PropertyMetadata(Visibility.Visible));

        private FieldSettings _settings;
        private double _measuredWidth = double.NaN;

        /// <summary>The header text; null shows the name.</summary>
        public object Label
        {
            get { return GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>Collapsed or Hidden fields are not shown and are skipped by navigation.</summary>
        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        /// <summary>Settings of this field; unset values fall back to the grid's FieldSettings.</summary>
        public FieldSettings Settings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = new FieldSettings();
                    _settings.Changed += OnSettingsChanged;
                }
                return _settings;
            }
            set
            {
                if (_settings != null)
                {
                    _settings.Changed -= OnSettingsChanged;
                }
                _settings = value;
                if (_settings != null)
                {
                    _settings.Changed += OnSettingsChanged;
                }
                OnSettingsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The layout the field belongs to.</summary>
        public FieldLayout Owner { get; internal set; }

        /// <summary>The row and column set for the field's cell; this stand-in keeps them and lays fields out in their order.</summary>
        public int Row { get; set; }

        public int Column { get; set; }

        /// <summary>The index of the field in its layout's Fields.</summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.Fields.IndexOf(this); }
        }

        public override FieldPlacement ActualPosition
        {
            get { return new FieldPlacement(Index); }
        }

        /// <summary>Whether the field's cells may be edited (the field's, then the grid's AllowEdit; default true).</summary>
        public bool AllowEditResolved
        {
            get
            {
                var grid = Grid;
                return (_settings == null ? null : _settings.AllowEdit)
                    ?? (grid == null ? null : grid.FieldSettings.AllowEdit)
                    ?? true;
            }
        }

        /// <summary>The width the field's cells get: the set Width, the settings' CellWidth, else the shown width.</summary>
        public double CellWidthResolved
        {
            get
            {
                if (Width.HasValue)
                {
                    return Width.Value.Value;
                }
                var width = ResolveSetting(s => s.CellWidth);
                return double.IsNaN(width) ? (double.IsNaN(_measuredWidth) ? 0 : _measuredWidth) : width;
            }
        }

        /// <summary>The width the field's label gets: the set Width, the settings' LabelWidth, else the cell width.</summary>
        public override double LabelWidthResolved
        {
            get
            {
                if (Width.HasValue)
                {
                    return Width.Value.Value;
                }
                var width = ResolveSetting(s => s.LabelWidth);
                return double.IsNaN(width) ? CellWidthResolved : width;
            }
        }

        internal DataPresenterBase Grid
        {
            get { return Owner == null ? null : Owner.Grid; }
        }

        /// <summary>True once the field was found to hold a collection of child items.</summary>
        internal bool IsExpandable { get; set; }

        internal bool IsShown
        {
            get { return Visibility == Visibility.Visible && !IsExpandable; }
        }

        internal object DisplayLabel
        {
            get { return Label ?? Name; }
        }

        internal double ResolveSetting(Func<FieldSettings, double> read)
        {
            var own = _settings == null ? double.NaN : read(_settings);
            var grid = Grid;
            return PresenterSettings.Pick(own, grid == null ? double.NaN : read(grid.FieldSettings));
        }

        internal T ResolveSetting<T>(Func<FieldSettings, T> read) where T : class
        {
            var own = _settings == null ? null : read(_settings);
            var grid = Grid;
            return own ?? (grid == null ? null : read(grid.FieldSettings));
        }

        /// <summary>Called with the width the field's label was laid out at.</summary>
        internal void SetMeasuredWidth(double width)
        {
            if (_measuredWidth.Equals(width))
            {
                return;
            }
            _measuredWidth = width;
            if (!Width.HasValue)
            {
                RaisePropertyChanged("CellWidthResolved");
                RaisePropertyChanged("LabelWidthResolved");
            }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == WidthProperty)
            {
                RaisePropertyChanged("CellWidthResolved");
                RaisePropertyChanged("LabelWidthResolved");
            }
            // Presenters follow Visibility through bindings; other changes are applied to them here.
            var grid = Grid;
            if (grid != null && e.Property != VisibilityProperty)
            {
                grid.OnFieldChanged(this);
            }
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            var grid = Grid;
            if (grid != null)
            {
                grid.OnFieldChanged(this);
            }
        }
    }

    /// <summary>The fields of a layout, reachable by index or by name.</summary>
    public class FieldCollection : ObservableCollection<Field>
    {
        private readonly FieldLayout _owner;

        internal FieldCollection(FieldLayout owner)
        {
            _owner = owner;
        }

        /// <summary>The field with the given name (ordinal, case-sensitive first, then ignoring case), or null.</summary>
        public Field this[string name]
        {
            get
            {
                foreach (var field in this)
                {
                    if (string.Equals(field.Name, name, StringComparison.Ordinal))
                    {
                        return field;
                    }
                }
                foreach (var field in this)
                {
                    if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return field;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, Field item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, Field item)
        {
            this[index].Owner = null;
            item.Owner = _owner;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var field in this)
            {
                field.Owner = null;
            }
            base.ClearItems();
        }
    }
}
