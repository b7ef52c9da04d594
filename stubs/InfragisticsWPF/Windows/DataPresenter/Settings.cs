// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): settings objects set in XAML on the
// grid (FieldSettings, FieldLayoutSettings, ViewSettings) and on a field (Field.Settings).
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Base of the settings objects: tells its owner when any of its properties changed.</summary>
    public abstract class PresenterSettings : DependencyObject
    {
        internal event EventHandler Changed;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            var handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal static double Pick(double preferred, double fallback)
        {
            return double.IsNaN(preferred) ? fallback : preferred;
        }
    }

    /// <summary>
    /// Cell and label sizes, editing permission, sort comparer and presenter styles. Set on the grid they
    /// apply to every field; set on a field they override the grid's values. Unset sizes are NaN.
    /// </summary>
    public class FieldSettings : PresenterSettings
    {
        public static readonly DependencyProperty CellHeightProperty = Register("CellHeight", typeof(double), double.NaN);
        public static readonly DependencyProperty CellWidthProperty = Register("CellWidth", typeof(double), double.NaN);
        public static readonly DependencyProperty LabelHeightProperty = Register("LabelHeight", typeof(double), double.NaN);
        public static readonly DependencyProperty LabelWidthProperty = Register("LabelWidth", typeof(double), double.NaN);
        public static readonly DependencyProperty AllowEditProperty = Register("AllowEdit", typeof(bool?), null);
        public static readonly DependencyProperty AllowSummariesProperty = Register("AllowSummaries", typeof(bool?), null);
        public static readonly DependencyProperty AllowRecordFilteringProperty = Register("AllowRecordFiltering", typeof(bool?), null);
        public static readonly DependencyProperty AllowFixingProperty = Register("AllowFixing", typeof(AllowFieldFixing), AllowFieldFixing.Default);
        public static readonly DependencyProperty CellValuePresenterStyleProperty = Register("CellValuePresenterStyle", typeof(Style), null);
        public static readonly DependencyProperty LabelPresenterStyleProperty = Register("LabelPresenterStyle", typeof(Style), null);
        public static readonly DependencyProperty SortComparerProperty = Register("SortComparer", typeof(IComparer), null);

        public double CellHeight
        {
            get { return (double)GetValue(CellHeightProperty); }
            set { SetValue(CellHeightProperty, value); }
        }

        public double CellWidth
        {
            get { return (double)GetValue(CellWidthProperty); }
            set { SetValue(CellWidthProperty, value); }
        }

        public double LabelHeight
        {
            get { return (double)GetValue(LabelHeightProperty); }
            set { SetValue(LabelHeightProperty, value); }
        }

        public double LabelWidth
        {
            get { return (double)GetValue(LabelWidthProperty); }
            set { SetValue(LabelWidthProperty, value); }
        }

        /// <summary>Whether cells may enter edit mode; null leaves it to the grid (editable).</summary>
        public bool? AllowEdit
        {
            get { return (bool?)GetValue(AllowEditProperty); }
            set { SetValue(AllowEditProperty, value); }
        }

        /// <summary>Summaries are not offered by the stand-in; the value is kept.</summary>
        public bool? AllowSummaries
        {
            get { return (bool?)GetValue(AllowSummariesProperty); }
            set { SetValue(AllowSummariesProperty, value); }
        }

        /// <summary>Record filtering is not offered by the stand-in; the value is kept.</summary>
        public bool? AllowRecordFiltering
        {
            get { return (bool?)GetValue(AllowRecordFilteringProperty); }
            set { SetValue(AllowRecordFilteringProperty, value); }
        }

        /// <summary>Field fixing is not offered by the stand-in; the value is kept.</summary>
        public AllowFieldFixing AllowFixing
        {
            get { return (AllowFieldFixing)GetValue(AllowFixingProperty); }
            set { SetValue(AllowFixingProperty, value); }
        }

        /// <summary>Style given to the cell presenters of the field(s).</summary>
        public Style CellValuePresenterStyle
        {
            get { return (Style)GetValue(CellValuePresenterStyleProperty); }
            set { SetValue(CellValuePresenterStyleProperty, value); }
        }

        /// <summary>Style given to the label presenters of the field(s).</summary>
        public Style LabelPresenterStyle
        {
            get { return (Style)GetValue(LabelPresenterStyleProperty); }
            set { SetValue(LabelPresenterStyleProperty, value); }
        }

        /// <summary>Compares cell values when sorting; null compares the values themselves.</summary>
        public IComparer SortComparer
        {
            get { return (IComparer)GetValue(SortComparerProperty); }
            set { SetValue(SortComparerProperty, value); }
        }

        private static DependencyProperty Register(string name, Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(FieldSettings), new PropertyMetadata(defaultValue));
        }
    }

    /// <summary>Settings of the field layouts: field generation and selection behaviour.</summary>
    public class FieldLayoutSettings : PresenterSettings
    {
        public static readonly DependencyProperty AutoGenerateFieldsProperty = Register("AutoGenerateFields", typeof(bool?), null);
        public static readonly DependencyProperty AllowAddNewProperty = Register("AllowAddNew", typeof(bool?), null);
        public static readonly DependencyProperty AutoFitProperty = Register("AutoFit", typeof(bool?), null);
        public static readonly DependencyProperty SelectionTypeCellProperty = Register("SelectionTypeCell", typeof(SelectionType), SelectionType.Default);
        public static readonly DependencyProperty SelectionTypeRecordProperty = Register("SelectionTypeRecord", typeof(SelectionType), SelectionType.Default);

        /// <summary>Whether fields are made for data item properties no declared field names; null means yes.</summary>
        public bool? AutoGenerateFields
        {
            get { return (bool?)GetValue(AutoGenerateFieldsProperty); }
            set { SetValue(AutoGenerateFieldsProperty, value); }
        }

        /// <summary>The stand-in has no add-new record; the value is kept.</summary>
        public bool? AllowAddNew
        {
            get { return (bool?)GetValue(AllowAddNewProperty); }
            set { SetValue(AllowAddNewProperty, value); }
        }

        /// <summary>When true the records are fitted to the grid's width (no horizontal scroll bar).</summary>
        public bool? AutoFit
        {
            get { return (bool?)GetValue(AutoFitProperty); }
            set { SetValue(AutoFitProperty, value); }
        }

        /// <summary>How many cells the user may select with the mouse.</summary>
        public SelectionType SelectionTypeCell
        {
            get { return (SelectionType)GetValue(SelectionTypeCellProperty); }
            set { SetValue(SelectionTypeCellProperty, value); }
        }

        /// <summary>How many records the user may select with the mouse (Default: one).</summary>
        public SelectionType SelectionTypeRecord
        {
            get { return (SelectionType)GetValue(SelectionTypeRecordProperty); }
            set { SetValue(SelectionTypeRecordProperty, value); }
        }

        private static DependencyProperty Register(string name, Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(FieldLayoutSettings), new PropertyMetadata(defaultValue));
        }
    }

    /// <summary>
    /// Settings of the grid view. Orientation Vertical lists records one below the other (fields across);
    /// Horizontal lists records side by side (fields down).
    /// </summary>
    public class GridViewSettings : PresenterSettings
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            "Orientation", typeof(Orientation), typeof(GridViewSettings), new PropertyMetadata(Orientation.Vertical));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
    }
}
