/*
 * WNumBox pairs two numeric edit boxes, numBox1 and numBox2, for Num1 and Num2, and switches
 * between a compact look and an enlarged editing look. On load it hides the edit area unless
 * FocusOnLoad is set. On focus it stores its size and Canvas position, resizes to EnlargeWidth and
 * EnlargeHeight, and moves so it is centred on its old spot or shifted by EnlargeOffsetH and
 * EnlargeOffsetV. Losing focus restores the stored size and position and hides the edit area
 * again. IsReadOnly reaches both inner boxes through constructor bindings and through its change
 * callback, and IsNumBoxesFocused is computed from both boxes' HasFocus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Obtato.CommonApp.WPF.Control.Misc;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public partial class WNumBox : UserControl
    {
        #region 依存プロパティ
        // -----------------------
        // 依存プロパティ
        // -----------------------
        // 数値Num1
        public Decimal? Num1
        {
            get { return (Decimal?)GetValue(Num1Property); }
            set
            {
                // The CLR setter skips a write of the value already held. Bindings and XAML go
                // through SetValue directly.
                if (this.Num1 != value)
                    SetValue(Num1Property, value);
            }
        }
        /// <summary>
        /// With a null default, Num1 holds no number until a value is set.
        /// </summary>
        public static readonly DependencyProperty Num1Property =
            DependencyProperty.Register("Num1", typeof(Nullable<Decimal>), typeof(WNumBox), new UIPropertyMetadata(null));

        // 数値Num2
        public Decimal? Num2
        {
            get { return (Decimal?)GetValue(Num2Property); }
            set
            {
                if (this.Num2 != value)
                    SetValue(Num2Property, value);
            }
        }
        public static readonly DependencyProperty Num2Property =
            DependencyProperty.Register("Num2", typeof(Nullable<Decimal>), typeof(WNumBox), new UIPropertyMetadata(null));

        // 入力の長さの最大CheckLength1 
        public int CheckLength1
        {
            get { return (int)GetValue(CheckLength1Property); }
            set { SetValue(CheckLength1Property, value); }
        }
        /// <summary>
        /// The default is Int32.MaxValue, the largest int, so this limit stays as wide as the type
        /// allows until a caller sets a smaller one.
        /// </summary>
        public static readonly DependencyProperty CheckLength1Property =
            DependencyProperty.Register("CheckLength1", typeof(Int32), typeof(WNumBox), new UIPropertyMetadata(Int32.MaxValue));

        // 入力の長さの最大CheckLength2
        public int CheckLength2
        {
            get { return (int)GetValue(CheckLength2Property); }
            set { SetValue(CheckLength2Property, value); }
        }
        public static readonly DependencyProperty CheckLength2Property =
            DependencyProperty.Register("CheckLength2", typeof(Int32), typeof(WNumBox), new UIPropertyMetadata(Int32.MaxValue));

        // 数値Num1の正数のみ
        public bool PositiveOnly1
        {
            get { return (bool)GetValue(PositiveOnly1Property); }
            set { SetValue(PositiveOnly1Property, value); }
        }
        /// <summary>
        /// Defaults to false, so negative numbers are allowed for Num1 unless this is turned on.
        /// </summary>
        public static readonly DependencyProperty PositiveOnly1Property =
            DependencyProperty.Register("PositiveOnly1", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false));

        // 数値Num2の正数のみ
        public bool PositiveOnly2
        {
            get { return (bool)GetValue(PositiveOnly2Property); }
            set { SetValue(PositiveOnly2Property, value); }
        }
        public static readonly DependencyProperty PositiveOnly2Property =
            DependencyProperty.Register("PositiveOnly2", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false));

        // 数値Num1の有効小数点以下の桁数制限。-1で小数点以下の入力不可
        public int DecimalDigit1
        {
            get { return (int)GetValue(DecimalDigit1Property); }
            set { SetValue(DecimalDigit1Property, value); }
        }
        /// <summary>
        /// The default 0 sits between the -1 that the comment above describes and the positive
        /// digit counts.
        /// </summary>
        public static readonly DependencyProperty DecimalDigit1Property =
            DependencyProperty.Register("DecimalDigit1", typeof(int), typeof(WNumBox), new UIPropertyMetadata(0));

        // 数値Num2の有効小数点以下の桁数制限。-1で小数点以下の入力不可
        public int DecimalDigit2
        {
            get { return (int)GetValue(DecimalDigit2Property); }
            set { SetValue(DecimalDigit2Property, value); }
        }
        public static readonly DependencyProperty DecimalDigit2Property =
            DependencyProperty.Register("DecimalDigit2", typeof(int), typeof(WNumBox), new UIPropertyMetadata(0));

        // Loadイベント時のフォーカス
        public bool FocusOnLoad
        {
            get { return (bool)GetValue(FocusOnLoadProperty); }
            set { SetValue(FocusOnLoadProperty, value);
            }
        }
        /// <summary>
        /// Read only in UserControl_Loaded. When it is true, HideControl is skipped at load, so the
        /// edit area starts visible but not enlarged, because enlarging happens only in
        /// UserControl_GotFocus.
        /// </summary>
        public static readonly DependencyProperty FocusOnLoadProperty =
            DependencyProperty.Register("FocusOnLoad", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false));

        // BorderColor
        public Brush BorderColor
        {
            get { return (Brush)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        public static readonly DependencyProperty BorderColorProperty =
            DependencyProperty.Register("BorderColor", typeof(Brush), typeof(WNumBox), new UIPropertyMetadata(Brushes.Black));

        // Watermark1：値がNULLのとき表示する文字列
        public String Watermark1
        {
            get
            {
                return (String)GetValue(Watermark1Property);
            }
            set
            {
                SetValue(Watermark1Property, value);
            }
        }
        public static readonly DependencyProperty Watermark1Property =
             DependencyProperty.Register("Watermark1", typeof(String), typeof(WNumBox), new UIPropertyMetadata(""));

        // IsReadOnlyプロパティ
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// WPF runs the callback only when the effective value really changes, so setting the same
        /// IsReadOnly twice raises nothing.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false, new PropertyChangedCallback(IsReadOnlyPropertyChanged)));

        /// <summary>
        /// Raised from IsReadOnlyPropertyChanged with EventArgs.Empty, before the inner boxes are
        /// updated. Handlers therefore see the new IsReadOnly on this control while numBox1 and
        /// numBox2 may still hold the old one.
        /// </summary>
        public event EventHandler IsReadOnlyChanged;

        /// <summary>
        /// Assumes d is a WNumBox. Any other type would throw a NullReferenceException at the event
        /// check.
        /// </summary>
        private static void IsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WNumBox wNumBox = d as WNumBox;

            if (wNumBox.IsReadOnlyChanged != null)
                wNumBox.IsReadOnlyChanged(wNumBox, EventArgs.Empty);

            // The new value is also pushed here directly, alongside the bindings made in the
            // constructor, so both inner boxes get it inside this callback.
            wNumBox.numBox1.IsReadOnly = wNumBox.IsReadOnly;
            wNumBox.numBox2.IsReadOnly = wNumBox.IsReadOnly;
            // 値が存在しない場合は、変更がスルーされてしまうためここで作り直し
            wNumBox.numBox1.Value = wNumBox.Num1;
            wNumBox.numBox2.Value = wNumBox.Num2;
        }

        // IsNumBoxesFocusedプロパティ
        public bool IsNumBoxesFocused
        {
            // This CLR property has no setter. The value is supplied by the MultiBinding set in
            // the constructor.
            get { return (bool)GetValue(IsNumBoxesFocusedProperty); }
        }
        public static readonly DependencyProperty IsNumBoxesFocusedProperty =
            DependencyProperty.Register("IsNumBoxesFocused", typeof(bool), typeof(WNumBox));
        
        /// <summary>
        /// ORs the HasFocus of the two boxes, so IsNumBoxesFocused is true while either edit box
        /// has focus. ConvertBack returns null, so the binding works one way only.
        /// </summary>
        public class numBoxIsFocusedConverter : IMultiValueConverter
        {
            /// <summary>
            /// values[0] and values[1] are the HasFocus of numBox1 and numBox2, in the order the
            /// constructor adds them. Both must be bool, or the casts throw.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Any target type other than bool yields null.
                if (targetType == typeof(bool))
                {
                    return ((bool)values[0] || (bool)values[1]);
                }
                else
                    return null;
            }

            /// <summary>
            /// Returning null means IsNumBoxesFocused can never write back to the boxes' HasFocus.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }

        /// <summary>
        /// One converter instance is shared by every WNumBox. It keeps no state, so sharing it
        /// makes no difference to any box.
        /// </summary>
        private static readonly numBoxIsFocusedConverter nbisConv = new numBoxIsFocusedConverter();


        // Enlargeが幅の広さ指定。DependecyPropertyにはdoubleでなくLength
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeWidth
        {
            get { return (double)GetValue(EnlargeWidthProperty); }
            set { SetValue(EnlargeWidthProperty, value); }
        }

        /// <summary>
        /// UserControl_GotFocus copies this into Width. WPF treats a NaN Width as Auto, so by
        /// default the enlarged width follows the content. LengthConverter lets XAML write it as
        /// "Auto" or with units such as px, in, cm or pt.
        /// </summary>
        public static readonly DependencyProperty EnlargeWidthProperty =
            DependencyProperty.Register("EnlargeWidth", typeof(double), typeof(WNumBox), new FrameworkPropertyMetadata(double.NaN));

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeHeight
        {
            get { return (double)GetValue(EnlargeHeightProperty); }
            set { SetValue(EnlargeHeightProperty, value); }
        }

        /// <summary>
        /// Like EnlargeWidth, a NaN default means the height is auto-sized when the control is
        /// enlarged.
        /// </summary>
        public static readonly DependencyProperty EnlargeHeightProperty =
            DependencyProperty.Register("EnlargeHeight", typeof(double), typeof(WNumBox), new FrameworkPropertyMetadata(double.NaN));


        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetH
        {
            get { return (double)GetValue(EnlargeOffsetHProperty); }
            set { SetValue(EnlargeOffsetHProperty, value); }
        }

        /// <summary>
        /// NaN means centre the enlarged control horizontally over its compact spot. A number is
        /// added to the saved Canvas.Left as a plain offset.
        /// </summary>
        public static readonly DependencyProperty EnlargeOffsetHProperty =
            DependencyProperty.Register("EnlargeOffsetH", typeof(double), typeof(WNumBox), new FrameworkPropertyMetadata(double.NaN));

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetV
        {
            get { return (double)GetValue(EnlargeOffsetVProperty); }
            set { SetValue(EnlargeOffsetVProperty, value); }
        }

        /// <summary>
        /// NaN means centre vertically. A number is added to the saved Canvas.Top.
        /// </summary>
        public static readonly DependencyProperty EnlargeOffsetVProperty =
            DependencyProperty.Register("EnlargeOffsetV", typeof(double), typeof(WNumBox), new FrameworkPropertyMetadata(double.NaN));

        // IsSingleLineプロパティ
        public bool IsSingleLine
        {
            get { return (bool)GetValue(IsSingleLineProperty); }
            set { SetValue(IsSingleLineProperty, value); }
        }
        /// <summary>
        /// The callback runs only on a change, so the false default does not itself touch numBox2
        /// or numBox1's row span.
        /// </summary>
        public static readonly DependencyProperty IsSingleLineProperty =
            DependencyProperty.Register("IsSingleLine", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false, new PropertyChangedCallback(IsSingleLinePropertyChanged)));

        private static void IsSingleLinePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WNumBox numBox = d as WNumBox;
            if (numBox != null)
            {
                // In single-line mode the second box is collapsed and the first spans both rows.
                numBox.numBox2.Visibility = (bool)e.NewValue ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                // RowSpan 2 lets numBox1 stretch over the row that numBox2 vacates. Going back to
                // false restores a span of 1.
                numBox.numBox1.SetValue(Grid.RowSpanProperty, (bool)e.NewValue ? 2 : 1);
            }
        }

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double Num1EditFontSize
        {
            get { return (double)GetValue(Num1EditFontSizeProperty); }
            set { SetValue(Num1EditFontSizeProperty, value); }
        }
        /// <summary>
        /// The callback runs only when this value changes, so with the NaN default numBox1's font
        /// size is never set here. A later change to the control's FontSize is not copied over
        /// either.
        /// </summary>
        public static readonly DependencyProperty Num1EditFontSizeProperty =
            DependencyProperty.Register("Num1EditFontSize", typeof(double), typeof(WNumBox), new UIPropertyMetadata(double.NaN, new PropertyChangedCallback(Num1EditFontSizePropertyChanged)));

        private static void Num1EditFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WNumBox numBox = d as WNumBox;
            if (numBox != null)
            {
                // NaN means the box follows the control's own FontSize, read at the time of the
                // change.
                numBox.numBox1.FontSize = double.IsNaN((double)e.NewValue) ? numBox.FontSize : (double)e.NewValue;
            }
        }

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double Num2EditFontSize
        {
            get { return (double)GetValue(Num2EditFontSizeProperty); }
            set { SetValue(Num2EditFontSizeProperty, value); }
        }
        public static readonly DependencyProperty Num2EditFontSizeProperty =
            DependencyProperty.Register("Num2EditFontSize", typeof(double), typeof(WNumBox), new UIPropertyMetadata(double.NaN, new PropertyChangedCallback(Num2EditFontSizePropertyChanged)));

        private static void Num2EditFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WNumBox numBox = d as WNumBox;
            if (numBox != null)
            {
                // Same rule as for numBox1: NaN copies the control's current FontSize, and any
                // other value is used as given.
                numBox.numBox2.FontSize = double.IsNaN((double)e.NewValue) ? numBox.FontSize : (double)e.NewValue;
            }
        }

        //DropShadowプロパティ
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
        public static readonly DependencyProperty DropShadowProperty =
            DependencyProperty.Register("DropShadow", typeof(bool), typeof(WNumBox), new UIPropertyMetadata(false));
        #endregion
        #region 非依存プロパティ
        //-------------------------
        // 非依存プロパティ
        //-------------------------
        //コントロールの初期値を格納するNum1
        private Decimal? initialNum_Num1;
        /// <summary>
        /// Plain field-backed property with no change notification, so bindings to it do not see
        /// updates.
        /// </summary>
        public Decimal? InitialNum_Num1
        {
            get { return initialNum_Num1; }
            set { initialNum_Num1 = value; }
        }

        //コントロールの初期値を格納するNum2
        private Decimal? initialNum_Num2;
        public Decimal? InitialNum_Num2
        {
            get { return initialNum_Num2; }
            set { initialNum_Num2 = value; }
        }
        #endregion
        #region メンバ変数
        /// <summary>
        /// Width, Height and Canvas position from before enlarging, restored in LostFocus.
        /// </summary>
        private double tempWidth;
        private double tempHeight;
        private double tempLeft;
        private double tempTop;
        /// <summary>
        /// -1 means not yet measured. The first focus records the compact and enlarged sizes, and
        /// they are never re-measured later.
        /// </summary>
        private double orgWidth = -1;
        private double orgHeight = -1;
        private double enlargeWidth = -1;
        private double enlargeHeight = -1;
        #endregion
        #region コンストラクタ
        // -------------------------
        // コンストラクタ
        // -------------------------
        public WNumBox()
        {
            // Must come first, because it creates border1, numBox1, numBox2 and the other named
            // elements used below and in the event handlers.
            InitializeComponent();

            // Binding paths without an explicit source inside these three elements resolve against
            // this control's own properties.
            border1.DataContext = this;
            numBox1.DataContext = this;
            numBox2.DataContext = this;

            //  numBox1のIsReadOnlyプロパティをWNumBoxのIsReadOnlyプロパティにバインドする
            Binding binding = new Binding("IsReadOnly") { Source = this };
            // Explicit Source = this keeps the binding on WNumBox even if numBox1's DataContext is
            // replaced later.
            numBox1.SetBinding(NumBox.IsReadOnlyProperty, binding);

            //  numBox2のIsReadOnlyプロパティをWNumBoxのIsReadOnlyプロパティにバインドする
            binding = new Binding("IsReadOnly") { Source = this };
            numBox2.SetBinding(NumBox.IsReadOnlyProperty, binding);

            // IsNumBoxesFocusedを設定するためにバインド
            MultiBinding mb = new MultiBinding();
            // The order of these two bindings fixes which box is values[0] and which is values[1]
            // in the converter.
            mb.Bindings.Add(new Binding("HasFocus") { Source = numBox1 });
            mb.Bindings.Add(new Binding("HasFocus") { Source = numBox2 });
            mb.Converter = nbisConv;
            // IsNumBoxesFocused is bool, so the converter takes its OR branch rather than
            // returning null.
            this.SetBinding(IsNumBoxesFocusedProperty, mb);
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// Only numBox2 is flagged here, and numBox1 is left as it is.
        /// </summary>
        public void InitializeFocus()
        {
            numBox2.InitialFocus = true;
        }
        #endregion

        #region イベント
        // -------------------
        // イベント
        // -------------------
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts compact: the edit boxes are transparent and the first row is zero height,
            // leaving the static NumBlocks visible.
            if (!this.FocusOnLoad)
            {
                // UpdateLayout applies the zero-height row and the transparency at once, before
                // the first render pass.
                this.HideControl();
                this.UpdateLayout();
            }
        }

                
        /// <summary>
        /// Does not call base, so GotFocus routing to UserControl_GotFocus is still driven by the
        /// routed event itself.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Shows the edit area for any GotFocus that reaches this control, including focus
            // coming from the inner boxes.
            this.ShowControl();
            this.UpdateLayout();
        }

        /// <summary>
        /// 数値列にフォーカスした場合，大きくする
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            //編集中の値を保持
            tempWidth = this.Width;
            // These are the set Width and Height, possibly NaN (Auto), not the rendered size.
            // Restoring them in LostFocus returns the control to the same sizing mode.
            tempHeight = this.Height;

            //大きくする前のコントロール幅を保持
            if (orgWidth < 0)
            {
                // ActualWidth is used because Width may be NaN. It is captured once, on the first
                // focus, as the compact width.
                orgWidth = this.ActualWidth;
            }

            //大きくする前のコントロール高さを保持
            if (orgHeight < 0)
            {
                orgHeight = this.ActualHeight;
            }

            //小さい状態から大きい状態に切り替える
            this.Width = EnlargeWidth;
            // Assigning the default NaN switches the control to Auto height, and likewise for
            // Width above.
            this.Height = EnlargeHeight;
            // Layout must run before the enlarged ActualWidth/ActualHeight are read below.
            this.UpdateLayout();

            //大きくする前の座標位置を保持
            tempLeft = (double)GetValue(Canvas.LeftProperty);
            // An unset Canvas.Left or Top reads as NaN, and then the sums below are NaN as well.
            tempTop = (double)GetValue(Canvas.TopProperty);

            //大きくした後のコントロール幅を保持
            if (enlargeWidth < 0)
            {
                enlargeWidth = this.ActualWidth;
            }

            //大きくした後のコントロール高さを保持
            if (enlargeHeight < 0)
            {
                enlargeHeight = this.ActualHeight;
            }

            // オフセットが数値の場合はオフセット分だけ移動した場所に左上を配置
            // 数値でない場合は中央になるよう配置
            double left = tempLeft + (double.IsNaN(this.EnlargeOffsetH) ? (orgWidth - enlargeWidth) / 2 : this.EnlargeOffsetH);
            double top = tempTop + (double.IsNaN(this.EnlargeOffsetV) ? (orgHeight - enlargeHeight) / 2 : this.EnlargeOffsetV);

            //移動先の座標位置に新たなCanvasの左位置、上位置を設定する
            SetValue(Canvas.LeftProperty, left);
            // Moving the control's own Canvas position only has an effect when its parent lays out
            // children by Canvas.Left and Top.
            SetValue(Canvas.TopProperty, top);

            // Showing after the resize and move lets the final UpdateLayout lay out the edit area
            // at the enlarged size in one pass.
            this.ShowControl();
            this.UpdateLayout();
        }
                
        /// <summary>
        /// LostFocus also bubbles when focus moves between the inner boxes, so the control shrinks
        /// and then re-enlarges.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            HideControl();

            //保持した値で小さい時のユーザコントロールの状態に戻す
            Width = tempWidth;
            Height = tempHeight;
            // Restores the Canvas position saved by the most recent UserControl_GotFocus, undoing
            // the centring or offset move.
            SetValue(Canvas.LeftProperty, tempLeft);
            SetValue(Canvas.TopProperty, tempTop);

            // Forces layout now, so the shrunk size and hidden edit area apply before focus
            // settles elsewhere.
            this.UpdateLayout();
        }
        #endregion

        #region ユーザーコントロールを隠す・表示する
        // --------------------------
        // ユーザーコントロールを隠す・表示する
        // --------------------------
        private void HideControl()
        {
            // Opacity 0 only makes the elements invisible. They stay in the layout and can still
            // be hit-tested, so a click can still reach them and focus the control.
            SetOpacity(0);
            // A zero first row pushes numBox2 to fill the control, while numBox1 collapses out of
            // view.
            rowNumBox1.Height = new GridLength(0);
        }

       private void ShowControl()
        {
            // One star gives numBox1's row a proportional share of the height again, undoing the
            // zero height that HideControl set.
            rowNumBox1.Height = new GridLength(1, GridUnitType.Star);
            SetOpacity(1);
        }

        private void SetOpacity(double rate)
        {
            // Each of the four elements gets the same rate separately, so any other children of
            // the control keep their own opacity.
            this.stackPanel1.Opacity = rate;
            this.border1.Opacity = rate;
            this.numBox1.Opacity = rate;
            this.numBox2.Opacity = rate;
        }

        #endregion
    }
}
