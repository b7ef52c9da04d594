/*
 * Hosts three stacked NumBox editors that are hidden after loading unless FocusOnLoad is set, grow
 * and move on a Canvas when focused, and return to their saved size and place when focus leaves.
 * Per-box settings such as value, length, sign, decimals and font size are dependency properties,
 * and the constructor makes the control the DataContext of the border and the three boxes.
 * IsReadOnly reaches each box through bindings and again in its change callback. IsNumBoxesFocused
 * is fed by a MultiBinding that ORs the boxes' HasFocus. The got-focus handler saves the size and
 * Canvas position before enlarging, and the lost-focus handler puts them back, so the two are
 * meant to run in pairs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.CommonApp.WPF.Control;


namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// Interaction logic for TNumBox.xaml
    /// </summary>
    public partial class TNumBox : UserControl
    {

        /// <summary>
        /// Width and Height as they were just before the last got-focus enlargement, put back on
        /// lost-focus; until the first got-focus they are 0.
        /// </summary>
        private double tempWidth;
        private double tempHeight;
        /// <summary>
        /// Canvas.Left and Canvas.Top read on got-focus after resizing and restored on lost-focus;
        /// they are NaN if the attached property was never set on this control.
        /// </summary>
        private double tempLeft;
        private double tempTop;

        /// <summary>
        /// Value of the first box; null stands for an empty box and is the default.
        /// </summary>
        public static readonly DependencyProperty Num1Property
            = DependencyProperty.Register("Num1", typeof(decimal?), typeof(TNumBox)
                , new UIPropertyMetadata(null));
        public decimal? Num1
        {
            get
            {
                return (decimal?)GetValue(Num1Property);
            }
            set
            {
                // The equality check only guards assignments through this wrapper; bindings and
                // direct SetValue calls reach the dependency property without it.
                if (Num1 != value)
                {
                    SetValue(Num1Property, value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Num1, for the second box.
        /// </summary>
        public static readonly DependencyProperty Num2Property
            = DependencyProperty.Register("Num2", typeof(decimal?), typeof(TNumBox)
                , new UIPropertyMetadata(null));
        public decimal? Num2
        {
            get
            {
                return (decimal?)GetValue(Num2Property);
            }
            set
            {
                if (Num2 != value)
                {
                    SetValue(Num2Property, value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Num1, for the third box.
        /// </summary>
        public static readonly DependencyProperty Num3Property
            = DependencyProperty.Register("Num3", typeof(decimal?), typeof(TNumBox)
                , new UIPropertyMetadata(null));
        public decimal? Num3
        {
            get
            {
                return (decimal?)GetValue(Num3Property);
            }
            set
            {
                if (Num3 != value)
                {
                    SetValue(Num3Property, value);
                }
            }
        }

        /// <summary>
        /// Defaults to int.MaxValue, the largest int value, for each of the three boxes.
        /// </summary>
        public static readonly DependencyProperty CheckLength1Property
           = DependencyProperty.Register("CheckLength1", typeof(int), typeof(TNumBox)
               , new UIPropertyMetadata(int.MaxValue));
        public int CheckLength1
        {
            get
            {
                return (int)GetValue(CheckLength1Property);
            }
            set
            {
                SetValue(CheckLength1Property, value);
            }
        }

        public static readonly DependencyProperty CheckLength2Property
           = DependencyProperty.Register("CheckLength2", typeof(int), typeof(TNumBox)
               , new UIPropertyMetadata(int.MaxValue));
        public int CheckLength2
        {
            get
            {
                return (int)GetValue(CheckLength2Property);
            }
            set
            {
                SetValue(CheckLength2Property, value);
            }
        }

        public static readonly DependencyProperty CheckLength3Property
           = DependencyProperty.Register("CheckLength3", typeof(int), typeof(TNumBox)
               , new UIPropertyMetadata(int.MaxValue));
        public int CheckLength3
        {
            get
            {
                return (int)GetValue(CheckLength3Property);
            }
            set
            {
                SetValue(CheckLength3Property, value);
            }
        }

        /// <summary>
        /// Defaults to false for each of the three boxes.
        /// </summary>
        public static readonly DependencyProperty PositiveOnly1Property
            = DependencyProperty.Register("PositiveOnly1", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false));
        public bool PositiveOnly1
        {
            get
            {
                return (bool)GetValue(PositiveOnly1Property);
            }
            set
            {
                SetValue(PositiveOnly1Property, value);
            }
        }

        public static readonly DependencyProperty PositiveOnly2Property
            = DependencyProperty.Register("PositiveOnly2", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false));
        public bool PositiveOnly2
        {
            get
            {
                return (bool)GetValue(PositiveOnly2Property);
            }
            set
            {
                SetValue(PositiveOnly2Property, value);
            }
        }

        public static readonly DependencyProperty PositiveOnly3Property
            = DependencyProperty.Register("PositiveOnly3", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false));
        public bool PositiveOnly3
        {
            get
            {
                return (bool)GetValue(PositiveOnly3Property);
            }
            set
            {
                SetValue(PositiveOnly3Property, value);
            }
        }


        /// <summary>
        /// Defaults to 0 for each of the three boxes.
        /// </summary>
        public static readonly DependencyProperty DecimalDigit1Property
            = DependencyProperty.Register("DecimalDigit1", typeof(int), typeof(TNumBox)
            , new UIPropertyMetadata(0));
        public int DecimalDigit1
        {
            get
            {
                return (int)GetValue(DecimalDigit1Property);
            }
            set
            {
                SetValue(DecimalDigit1Property, value);
            }
        }

        public static readonly DependencyProperty DecimalDigit2Property
            = DependencyProperty.Register("DecimalDigit2", typeof(int), typeof(TNumBox)
            , new UIPropertyMetadata(0));
        public int DecimalDigit2
        {
            get
            {
                return (int)GetValue(DecimalDigit2Property);
            }
            set
            {
                SetValue(DecimalDigit2Property, value);
            }
        }

        public static readonly DependencyProperty DecimalDigit3Property
            = DependencyProperty.Register("DecimalDigit3", typeof(int), typeof(TNumBox)
            , new UIPropertyMetadata(0));
        public int DecimalDigit3
        {
            get
            {
                return (int)GetValue(DecimalDigit3Property);
            }
            set
            {
                SetValue(DecimalDigit3Property, value);
            }
        }

        /// <summary>
        /// Read in UserControl_Loaded: when false the boxes are hidden right after loading, when
        /// true they stay visible.
        /// </summary>
        public static readonly DependencyProperty FocusOnLoadProperty
            = DependencyProperty.Register("FocusOnLoad", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false));
        public bool FocusOnLoad
        {
            get
            {
                return (bool)GetValue(FocusOnLoadProperty);
            }
            set
            {
                SetValue(FocusOnLoadProperty, value);
            }
        }


        /// <summary>
        /// The default is the shared, frozen Brushes.Black, so every instance starts with the same
        /// brush object until it is given another one.
        /// </summary>
        public static readonly DependencyProperty BorderColorProperty
            = DependencyProperty.Register("BorderColor", typeof(Brush), typeof(TNumBox)
            , new UIPropertyMetadata(Brushes.Black));
        public Brush BorderColor
        {
            get
            {
                return (Brush)GetValue(BorderColorProperty);
            }
            set
            {
                SetValue(BorderColorProperty, value);
            }
        }


        /// <summary>
        /// Watermark text exists only for the first two boxes and defaults to the empty string.
        /// </summary>
        public static readonly DependencyProperty Watermark1Property
            = DependencyProperty.Register("Watermark1", typeof(string), typeof(TNumBox)
            , new UIPropertyMetadata(string.Empty));
        public string Watermark1
        {
            get
            {
                return (string)GetValue(Watermark1Property);
            }
            set
            {
                SetValue(Watermark1Property, value);
            }
        }

        public static readonly DependencyProperty Watermark2Property
            = DependencyProperty.Register("Watermark2", typeof(string), typeof(TNumBox)
            , new UIPropertyMetadata(string.Empty));
        public string Watermark2
        {
            get
            {
                return (string)GetValue(Watermark2Property);
            }
            set
            {
                SetValue(Watermark2Property, value);
            }
        }

        /// <summary>
        /// Registered with a change callback that raises IsReadOnlyChanged and pushes the new flag
        /// into all three boxes.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty
            = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false, IsReadOnlyPropertyChanged));
        public bool IsReadOnly
        {
            get
            {
                return (bool)GetValue(IsReadOnlyProperty);
            }
            set
            {
                SetValue(IsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Raised from IsReadOnlyPropertyChanged before the boxes are updated, so a handler sees
        /// the new IsReadOnly on this control while the boxes still hold the old flag.
        /// </summary>
        public event EventHandler IsReadOnlyChanged;

        /// <summary>
        /// Runs only when the value actually changes; it copies IsReadOnly into each box directly,
        /// on top of the bindings the constructor sets.
        /// </summary>
        private static void IsReadOnlyPropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox obj = d as TNumBox;

            if (obj.IsReadOnlyChanged != null)
            {
                obj.IsReadOnlyChanged(obj, EventArgs.Empty);
            }
            obj.numBox1.IsReadOnly = obj.IsReadOnly;
            obj.numBox2.IsReadOnly = obj.IsReadOnly;
            obj.numBox3.IsReadOnly = obj.IsReadOnly;

            // Re-assigns each box's Value from Num1..Num3 after the read-only switch, so the boxes
            // show the control's current numbers.
            obj.numBox1.Value = obj.Num1;
            obj.numBox2.Value = obj.Num2;
            obj.numBox3.Value = obj.Num3;
        }

        /// <summary>
        /// Registered with no metadata, so it defaults to false; it has only a getter, and its
        /// value comes from the MultiBinding set in the constructor.
        /// </summary>
        public static readonly DependencyProperty IsNumBoxesFocusedProperty
           = DependencyProperty.Register("IsNumBoxesFocused", typeof(bool), typeof(TNumBox));
        public bool IsNumBoxesFocused
        {
            get
            {
                return (bool)GetValue(IsNumBoxesFocusedProperty);
            }
        }


        /// <summary>
        /// Assigned to Width on got-focus; the default NaN makes that Width automatic, and the
        /// LengthConverter lets XAML give values such as Auto or sizes with unit suffixes.
        /// </summary>
        public static readonly DependencyProperty EnlargeWidthProperty
            = DependencyProperty.Register("EnlargeWidth", typeof(double), typeof(TNumBox)
            , new FrameworkPropertyMetadata(Double.NaN));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double EnlargeWidth
        {
            get
            {
                return (double)GetValue(EnlargeWidthProperty);
            }
            set
            {
                SetValue(EnlargeWidthProperty, value);
            }
        }

        /// <summary>
        /// Assigned to Height on got-focus, with the same NaN default and XAML conversion as
        /// EnlargeWidth.
        /// </summary>
        public static readonly DependencyProperty EnlargeHeightProperty
            = DependencyProperty.Register("EnlargeHeight", typeof(double), typeof(TNumBox)
            , new FrameworkPropertyMetadata(Double.NaN));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double EnlargeHeight
        {
            get
            {
                return (double)GetValue(EnlargeHeightProperty);
            }
            set
            {
                SetValue(EnlargeHeightProperty, value);
            }
        }

        /// <summary>
        /// Horizontal shift added to Canvas.Left when enlarging; NaN, the default, means centering
        /// the enlarged control over its original width instead.
        /// </summary>
        public static readonly DependencyProperty EnlargeOffsetHProperty
           = DependencyProperty.Register("EnlargeOffsetH", typeof(double), typeof(TNumBox)
           , new FrameworkPropertyMetadata(Double.NaN));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double EnlargeOffsetH
        {
            get
            {
                return (double)GetValue(EnlargeOffsetHProperty);
            }
            set
            {
                SetValue(EnlargeOffsetHProperty, value);
            }
        }

        /// <summary>
        /// Vertical shift added to Canvas.Top when enlarging; NaN, the default, means centering
        /// over the original height.
        /// </summary>
        public static readonly DependencyProperty EnlargeOffsetVProperty
           = DependencyProperty.Register("EnlargeOffsetV", typeof(double), typeof(TNumBox)
           , new FrameworkPropertyMetadata(Double.NaN));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double EnlargeOffsetV
        {
            get
            {
                return (double)GetValue(EnlargeOffsetVProperty);
            }
            set
            {
                SetValue(EnlargeOffsetVProperty, value);
            }
        }

        /// <summary>
        /// The -1 marks a value not yet measured; each is measured once, on the first got-focus,
        /// and never reset, so later changes to the enlarge properties or the original size do not
        /// change the centering.
        /// </summary>
        private double orgWidth = -1;
        private double orgHeight = -1;
        private double enlargeWidth = -1;
        private double enlargeHeight = -1;


        /// <summary>
        /// Registered with a callback that collapses the second and third boxes and lets the first
        /// span all three rows.
        /// </summary>
        public static readonly DependencyProperty IsSingleLineProperty
            = DependencyProperty.Register("IsSingleLine", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false, IsSingleLinePropertyChanged));
        public bool IsSingleLine
        {
            get
            {
                return (bool)GetValue(IsSingleLineProperty);
            }
            set
            {
                SetValue(IsSingleLineProperty, value);
            }
        }

        /// <summary>
        /// Example: setting true collapses numBox2 and numBox3 and sets numBox1's Grid.RowSpan to
        /// 3; setting false makes both visible again and resets the span to 1.
        /// </summary>
        private static void IsSingleLinePropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox tNumBox = d as TNumBox;
            if (tNumBox != null)
            {
                tNumBox.numBox3.Visibility =
                    (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
                tNumBox.numBox2.Visibility =
                    (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
                tNumBox.numBox1.SetValue(Grid.RowSpanProperty,
                    (bool)e.NewValue ? 3 : 1);
            }
        }

        /// <summary>
        /// Two-line layout; its callback writes numBox3's visibility and numBox1's row span just as
        /// IsSingleLine does, so whichever of the two changed last decides those values.
        /// </summary>
        public static readonly DependencyProperty IsDouobleLineProperty
            = DependencyProperty.Register("IsDouobleLine", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false, IsDouobleLinePropertyChanged));
        public bool IsDouobleLine
        {
            get
            {
                return (bool)GetValue(IsDouobleLineProperty);
            }
            set
            {
                SetValue(IsDouobleLineProperty, value);
            }
        }

        /// <summary>
        /// True collapses numBox3 and lets numBox1 and numBox2 each span two rows; false shows
        /// numBox3 and restores spans of 1.
        /// </summary>
        private static void IsDouobleLinePropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox tNumBox = d as TNumBox;
            if (tNumBox != null)
            {
                tNumBox.numBox3.Visibility =
                    (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
                tNumBox.numBox1.SetValue(Grid.RowSpanProperty,
                    (bool)e.NewValue ? 2 : 1);
                tNumBox.numBox2.SetValue(Grid.RowSpanProperty,
                    (bool)e.NewValue ? 2 : 1);
            }
        }


        /// <summary>
        /// Font size for the first box only; NaN, the default, means using the control's own
        /// FontSize.
        /// </summary>
        public static readonly DependencyProperty Num1EditFontSizeProperty
           = DependencyProperty.Register("Num1EditFontSize", typeof(double), typeof(TNumBox)
            , new UIPropertyMetadata(double.NaN, Num1EditFontSizePropertyChanged));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double Num1EditFontSize
        {
            get
            {
                return (double)GetValue(Num1EditFontSizeProperty);
            }
            set
            {
                SetValue(Num1EditFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Callbacks run only on a change, so the default NaN never reaches here; when a value is
        /// later set back to NaN, the control's FontSize at that moment is copied once, and later
        /// FontSize changes are not followed.
        /// </summary>
        private static void Num1EditFontSizePropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox tNumBox = d as TNumBox;
            if (tNumBox != null)
            {
                tNumBox.numBox1.FontSize = double.IsNaN((double)e.NewValue) 
                    ? tNumBox.FontSize : (double)e.NewValue;
            }
        }


        /// <summary>
        /// Same pattern as Num1EditFontSize, for the second box.
        /// </summary>
        public static readonly DependencyProperty Num2EditFontSizeProperty
            = DependencyProperty.Register("Num2EditFontSize", typeof(double), typeof(TNumBox)
            , new UIPropertyMetadata(double.NaN, Num2EditFontSizePropertyChanged));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double Num2EditFontSize
        {
            get
            {
                return (double)GetValue(Num2EditFontSizeProperty);
            }
            set
            {
                SetValue(Num2EditFontSizeProperty, value);
            }
        }

        private static void Num2EditFontSizePropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox tNumBox = d as TNumBox;
            if (tNumBox != null)
            {
                tNumBox.numBox2.FontSize = double.IsNaN((double)e.NewValue) 
                    ? tNumBox.FontSize : (double)e.NewValue;
            }
        }

        /// <summary>
        /// Same pattern as Num1EditFontSize, for the third box.
        /// </summary>
        public static readonly DependencyProperty Num3EditFontSizeProperty
            = DependencyProperty.Register("Num3EditFontSize", typeof(double), typeof(TNumBox)
            , new UIPropertyMetadata(double.NaN, Num3EditFontSizePropertyChanged));
        [System.ComponentModel.TypeConverter(typeof(System.Windows.LengthConverter))]
        public double Num3EditFontSize
        {
            get
            {
                return (double)GetValue(Num3EditFontSizeProperty);
            }
            set
            {
                SetValue(Num3EditFontSizeProperty, value);
            }
        }

        private static void Num3EditFontSizePropertyChanged(DependencyObject d
            , DependencyPropertyChangedEventArgs e)
        {
            TNumBox tNumBox = d as TNumBox;
            if (tNumBox != null)
            {
                tNumBox.numBox3.FontSize = double.IsNaN((double)e.NewValue) 
                    ? tNumBox.FontSize : (double)e.NewValue;
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static readonly DependencyProperty DropShadowProperty
            = DependencyProperty.Register("DropShadow", typeof(bool), typeof(TNumBox)
            , new UIPropertyMetadata(false));
        public bool DropShadow
        {
            get
            {
                return (bool)GetValue(DropShadowProperty);
            }
            set
            {
                SetValue(DropShadowProperty, value);
            }
        }

        /// <summary>
        /// Creates the XAML parts first, because everything below refers to border1 and the three
        /// boxes.
        /// </summary>
        public TNumBox()
        {
            InitializeComponent();

            border1.DataContext = this;
            numBox1.DataContext = this;
            numBox2.DataContext = this;
            numBox3.DataContext = this;

            // Each box gets its own Binding with this control as Source, so a change to IsReadOnly
            // here reaches the box's NumBox.IsReadOnly.
            System.Windows.Data.Binding b = new System.Windows.Data.Binding("IsReadOnly") { Source = this };
            numBox1.SetBinding(Obtato.CommonApp.WPF.Control.Misc.NumBox.IsReadOnlyProperty, b);

            b = new System.Windows.Data.Binding("IsReadOnly") { Source = this };
            numBox2.SetBinding(Obtato.CommonApp.WPF.Control.Misc.NumBox.IsReadOnlyProperty, b);

            b = new System.Windows.Data.Binding("IsReadOnly") { Source = this };
            numBox3.SetBinding(Obtato.CommonApp.WPF.Control.Misc.NumBox.IsReadOnlyProperty, b);

            // The order of the three Bindings fixes the indexes 0, 1 and 2 that the converter
            // reads.
            System.Windows.Data.MultiBinding b2 = new MultiBinding();
            b2.Bindings.Add(new System.Windows.Data.Binding("HasFocus") { Source = numBox1 });
            b2.Bindings.Add(new System.Windows.Data.Binding("HasFocus") { Source = numBox2 });
            b2.Bindings.Add(new System.Windows.Data.Binding("HasFocus") { Source = numBox3 });
            b2.Converter = nbisConv;

            // Binds this control's own IsNumBoxesFocused, so it becomes true while any of the
            // three boxes reports HasFocus.
            this.SetBinding(IsNumBoxesFocusedProperty, b2);
        }

        /// <summary>
        /// One static converter serves every instance; it holds no state, so sharing it is enough.
        /// </summary>
        private static readonly numBoxIsFocusedConverter nbisConv = new numBoxIsFocusedConverter();
        public class numBoxIsFocusedConverter : System.Windows.Data.IMultiValueConverter
        {
            /// <summary>
            /// ORs the three HasFocus values, for example (false, true, false) gives true; it
            /// expects exactly three values, each one a bool, and returns null when the target type
            /// is not bool.
            /// </summary>
            public object Convert(object[] values,
                Type targetType,
                object parameter,
                System.Globalization.CultureInfo culture)
            {
                if (targetType == typeof(bool))
                {
                    return (bool)values[0] || (bool)values[1] || (bool)values[2];
                }
                return null;
            }

            /// <summary>
            /// Returning null means no value flows back from IsNumBoxesFocused to the boxes; the
            /// binding only runs from boxes to property.
            /// </summary>
            public object[] ConvertBack(object value,
                Type[] targetTypes,
                object parameter,
                System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }

        #region user defined property for initial value for numbox

        /// <summary>
        /// Plain CLR properties over private fields, not dependency properties, so they cannot be
        /// binding targets; each starts as null.
        /// </summary>
        private System.Nullable<decimal> initialNum_Num1 = null;
        public System.Nullable<decimal> InitialNum_Num1
        {
            get { return initialNum_Num1; }
            set { initialNum_Num1 = value; }
        }


        private System.Nullable<decimal> initialNum_Num2 = null;
        public System.Nullable<decimal> InitialNum_Num2
        {
            get { return initialNum_Num2; }
            set { initialNum_Num2 = value; }
        }

        private System.Nullable<decimal> initialNum_Num3 = null;
        public System.Nullable<decimal> InitialNum_Num3
        {
            get { return initialNum_Num3; }
            set { initialNum_Num3 = value; }
        }
        #endregion


        /// <summary>
        /// receives NUmBox control's initial focus property
        /// </summary>
        public void InitializeFocus()
        {
            // Only the third box is flagged; the first two are left as they are.
            numBox3.InitialFocus = true;
        }

        /// <summary>
        /// Unless FocusOnLoad is set, hides the boxes once loaded; UpdateLayout runs measure and
        /// arrange at once, so the collapsed rows take effect without waiting for the next layout
        /// pass.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!FocusOnLoad)
            {
                HideControl();
                this.UpdateLayout();
            }
        }


        /// <summary>
        /// Shows the boxes and refreshes layout whenever this control gets focus.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            ShowControl();
            this.UpdateLayout();
        }


        /// <summary>
        /// Saves Width and Height, measures the original size once, applies the enlarge size, then
        /// lays out again so ActualWidth and ActualHeight reflect the new size before the enlarged
        /// size is measured.
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            tempWidth = this.Width;
            tempHeight = this.Height;

            if (orgWidth < 0)
            {
                orgWidth = this.ActualWidth;
            }
            if (orgHeight < 0)
            {
                orgHeight = this.ActualHeight;
            }
            this.Width = EnlargeWidth;
            this.Height = EnlargeHeight;
            this.UpdateLayout();

            // Read after the resize, so the saved position is what lost-focus restores.
            tempLeft = (double)GetValue(Canvas.LeftProperty);
            tempTop = (double)GetValue(Canvas.TopProperty);

            if (enlargeWidth < 0)
            {
                enlargeWidth = this.ActualWidth;
            }
            if (enlargeHeight < 0)
            {
                enlargeHeight = this.ActualHeight;
            }

            // Example: orgWidth 100, enlargeWidth 160 and Left 50 give 50 + (100 - 160) / 2 = 20,
            // so the enlarged control sits centered over the old spot; a set EnlargeOffsetH is
            // added as it stands instead.
            double nextLeft = tempLeft
                + (Double.IsNaN(EnlargeOffsetH) ? (orgWidth - enlargeWidth) / 2 : EnlargeOffsetH);
            double nextTop = tempTop
                + (Double.IsNaN(EnlargeOffsetV) ? (orgHeight - enlargeHeight) / 2 : EnlargeOffsetV);

            // Setting Canvas.Left and Canvas.Top only moves the control when its parent is a
            // Canvas.
            this.SetValue(Canvas.LeftProperty, nextLeft);
            this.SetValue(Canvas.TopProperty, nextTop);

            ShowControl();
            this.UpdateLayout();
        }

        /// <summary>
        /// Hides the boxes and puts back the size and Canvas position saved by the got-focus
        /// handler.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            HideControl();

            this.Width = tempWidth;
            this.Height = tempHeight;
            this.SetValue(Canvas.LeftProperty, tempLeft);
            this.SetValue(Canvas.TopProperty, tempTop);

            this.UpdateLayout();
        }

        /// <summary>
        /// Collapses only the first two grid rows; the third row's height is not touched, and
        /// opacity 0 leaves elements hit-testable in WPF, so the control can still take clicks and
        /// gain focus.
        /// </summary>
        private void HideControl()
        {
            SetOpacity(0);

            this.rowNumBox1.Height = new GridLength(0);
            this.rowNumBox2.Height = new GridLength(0);
        }

        /// <summary>
        /// Restores equal star heights for the first two rows before making the parts opaque again.
        /// </summary>
        private void ShowControl()
        {
            this.rowNumBox1.Height = new GridLength(1, GridUnitType.Star);
            this.rowNumBox2.Height = new GridLength(1, GridUnitType.Star);

            SetOpacity(1);
        }


        /// <summary>
        /// Applies one opacity to the panel, the border and all three boxes; the callers pass 0 or
        /// 1.
        /// </summary>
        private void SetOpacity(double rate)
        {
            stackPanel1.Opacity = rate;
            border1.Opacity = rate;
            numBox1.Opacity = rate;
            numBox2.Opacity = rate;
            numBox3.Opacity = rate;
        }

    }
}
