/*
 * A two-line text control that sits on a Canvas and stays transparent until it gets focus. On
 * focus it grows to EnlargeWidth/EnlargeHeight and shifts its Canvas position; on losing focus it
 * returns to the saved size and position. Dependency properties hold the two lines' text,
 * length-check settings, read-only state, single-line mode and edit font sizes, and their change
 * callbacks push values into textBox1 and textBox2. The constructor binds both boxes' read-only
 * state to the control and merges their IsFocused values into IsTextBoxesFocused through the
 * nested converter. The original and enlarged sizes are measured on the first focus and cached for
 * every later one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// WTextBox.xaml の相互作用ロジック
    /// </summary>
    public partial class WTextBox : UserControl
    {
        #region 依存プロパティ
        // ==========================================================================================
        // 依存プロパティ
        // ==========================================================================================
        /// <summary>
        /// 表示文字列（１行目）
        /// </summary>
        public string Text1
        {
            get { return (string)this.GetValue(Text1Property); }
            set { this.SetValue(Text1Property, value); }
        }
        /// <summary>
        /// Defaults to null; the change callback of IsReadOnly copies this value into
        /// textBox1.Text.
        /// </summary>
        public static readonly DependencyProperty Text1Property =
            DependencyProperty.Register("Text1", typeof(string), typeof(WTextBox), new UIPropertyMetadata(null));

        /// <summary>
        /// 表示文字列（２行目）
        /// </summary>
        public string Text2
        {
            get { return (string)this.GetValue(Text2Property); }
            set { this.SetValue(Text2Property, value); }
        }
        public static readonly DependencyProperty Text2Property =
            DependencyProperty.Register("Text2", typeof(string), typeof(WTextBox), new UIPropertyMetadata(null));

        /// <summary>
        /// 表示チェック文字列長（１行目）
        /// </summary>
        public int CheckLength1
        {
            get { return (int)this.GetValue(CheckLength1Property); }
            set { this.SetValue(CheckLength1Property, value); }
        }
        /// <summary>
        /// Defaults to Int32.MaxValue, the largest value an int can hold, so any text length is
        /// within it until a caller sets a smaller number.
        /// </summary>
        public static readonly DependencyProperty CheckLength1Property =
            DependencyProperty.Register("CheckLength1", typeof(int), typeof(WTextBox), new UIPropertyMetadata(Int32.MaxValue));

        /// <summary>
        /// 表示チェック文字列長（２行目）
        /// </summary>
        public int CheckLength2
        {
            get { return (int)this.GetValue(CheckLength2Property); }
            set { this.SetValue(CheckLength2Property, value); }
        }
        public static readonly DependencyProperty CheckLength2Property =
            DependencyProperty.Register("CheckLength2", typeof(int), typeof(WTextBox), new UIPropertyMetadata(Int32.MaxValue));

        /// <summary>
        /// 表示チェック文字タイプ（１行目）
        /// </summary>
        public LengthCheck LengthCheck1
        {
            get { return (LengthCheck)this.GetValue(LengthCheck1Property); }
            set { this.SetValue(LengthCheck1Property, value); }
        }
        /// <summary>
        /// Defaults to LengthCheck.All; the second line has its own setting in LengthCheck2.
        /// </summary>
        public static readonly DependencyProperty LengthCheck1Property =
            DependencyProperty.Register("LengthCheck1", typeof(LengthCheck), typeof(WTextBox), new UIPropertyMetadata(LengthCheck.All));

        /// <summary>
        /// 表示チェック文字タイプ（２行目）
        /// </summary>
        public LengthCheck LengthCheck2
        {
            get { return (LengthCheck)this.GetValue(LengthCheck2Property); }
            set { this.SetValue(LengthCheck2Property, value); }
        }
        public static readonly DependencyProperty LengthCheck2Property =
            DependencyProperty.Register("LengthCheck2", typeof(LengthCheck), typeof(WTextBox), new UIPropertyMetadata(LengthCheck.All));

        /// <summary>
        /// フォーカス状態
        /// </summary>
        public bool FocusOnLoad
        {
            get { return (bool)this.GetValue(FocusOnLoadProperty); }
            set { this.SetValue(FocusOnLoadProperty, value); }
        }
        /// <summary>
        /// Read only in UserControl_Loaded: when false, the control is made transparent at load and
        /// becomes visible once it gets focus.
        /// </summary>
        public static readonly DependencyProperty FocusOnLoadProperty =
            DependencyProperty.Register("FocusOnLoad", typeof(bool), typeof(WTextBox), new UIPropertyMetadata(false));

        /// <summary>
        /// 枠色
        /// </summary>
        public System.Windows.Media.Brush BorderColor
        {
            get { return (System.Windows.Media.Brush)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }
        /// <summary>
        /// Defaults to the shared Brushes.Black instance.
        /// </summary>
        public static readonly DependencyProperty BorderColorProperty =
            DependencyProperty.Register("BorderColor", typeof(System.Windows.Media.Brush), typeof(WTextBox), new UIPropertyMetadata(Brushes.Black));

        /// <summary>
        /// 変更禁止状態
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// Registered with IsReadOnlyPropertyChanged, so every change of this value refreshes both
        /// inner boxes.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(WTextBox), new UIPropertyMetadata(false, new PropertyChangedCallback(IsReadOnlyPropertyChanged)));
        /// <summary>
        /// Raised from IsReadOnlyPropertyChanged with this control as sender and EventArgs.Empty,
        /// before the inner boxes are rewritten.
        /// </summary>
        public event EventHandler IsReadOnlyChanged;

        /// <summary>
        /// 変更禁止状態の変更を受けて発生
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //変更禁止/可能状態の変更を受け、ハンドラを発生させる
            WTextBox item = d as WTextBox;
            // The property is registered on WTextBox, so d is always a WTextBox here. The null
            // test skips raising the event when nobody has subscribed.
            if (item.IsReadOnlyChanged != null)
            {
                item.IsReadOnlyChanged(item, EventArgs.Empty);
            }
            // Copies the new read-only state into both boxes, then resets their Text from Text1
            // and Text2, which replaces anything typed into the boxes that those properties do not
            // hold.
            item.textBox1.IsReadOnly = item.IsReadOnly;
            item.textBox2.IsReadOnly = item.IsReadOnly;
            item.textBox1.Text = item.Text1;
            item.textBox2.Text = item.Text2;
        }

        /// <summary>
        /// 2つのTextBoxのどちらかにフォーカスがあるかどうか
        /// </summary>
        public bool IsTextBoxesFocused
        {
            // Has no setter; the value comes only from the MultiBinding set up in the constructor.
            get { return (bool)this.GetValue(IsTextBoxesFocusedProperty); }
        }
        /// <summary>
        /// Registered without metadata, so it reads false until the binding is first evaluated.
        /// </summary>
        public static readonly DependencyProperty IsTextBoxesFocusedProperty =
            DependencyProperty.Register("IsTextBoxesFocused", typeof(bool), typeof(WTextBox));

        /// <summary>
        /// 拡張時の長手幅
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeWidth
        {
            get { return (double)this.GetValue(EnlargeWidthProperty); }
            set { this.SetValue(EnlargeWidthProperty, value); }
        }
        /// <summary>
        /// Defaults to NaN. When NaN is assigned to Width on focus, WPF sizes the control to its
        /// content. The LengthConverter attribute lets XAML give the value with units.
        /// </summary>
        public static readonly DependencyProperty EnlargeWidthProperty =
            DependencyProperty.Register("EnlargeWidth", typeof(double), typeof(WTextBox), new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// 拡張時の短手幅
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeHeight
        {
            get { return (double)this.GetValue(EnlargeHeightProperty); }
            set { this.SetValue(EnlargeHeightProperty, value); }
        }
        public static readonly DependencyProperty EnlargeHeightProperty =
            DependencyProperty.Register("EnlargeHeight", typeof(double), typeof(WTextBox), new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// オフセット（H方向）
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetH
        {
            get { return (double)this.GetValue(EnlargeOffsetHProperty); }
            set { this.SetValue(EnlargeOffsetHProperty, value); }
        }
        /// <summary>
        /// NaN means no offset is given, and the focus handler then keeps the enlarged control
        /// centred on its original spot.
        /// </summary>
        public static readonly DependencyProperty EnlargeOffsetHProperty =
            DependencyProperty.Register("EnlargeOffsetH", typeof(double), typeof(WTextBox), new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// オフセット（V方向）
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetV
        {
            get { return (double)this.GetValue(EnlargeOffsetVProperty); }
            set { this.SetValue(EnlargeOffsetVProperty, value); }
        }
        public static readonly DependencyProperty EnlargeOffsetVProperty =
            DependencyProperty.Register("EnlargeOffsetV", typeof(double), typeof(WTextBox), new FrameworkPropertyMetadata(double.NaN));

        /// <summary>
        /// 単一行か否かの判別
        /// </summary>
        public bool IsSingleLine
        {
            get { return (bool)this.GetValue(IsSingleLineProperty); }
            set { this.SetValue(IsSingleLineProperty, value); }
        }
        /// <summary>
        /// The callback runs only when the value changes, so the default false leaves the layout as
        /// declared in XAML.
        /// </summary>
        public static readonly DependencyProperty IsSingleLineProperty =
            DependencyProperty.Register("IsSingleLine", typeof(bool), typeof(WTextBox), new UIPropertyMetadata(false, new PropertyChangedCallback(IsSingleLinePropertyChanged)));

        /// <summary>
        /// 単一行指定の変更を受けて、textBox2の表示を切り替える
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsSingleLinePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WTextBox item = d as WTextBox;
            if (item != null)
            {
                // Example: true collapses textBox2 and gives textBox1 a RowSpan of 2, so it fills
                // both grid rows; false shows textBox2 again and sets the RowSpan back to 1.
                item.textBox2.Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
                item.textBox1.SetValue(Grid.RowSpanProperty, (bool)e.NewValue ? 2 : 1);
            }
        }

        /// <summary>
        /// Text1編集時のフォントサイズ
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double Text1EditFontSize
        {
            get { return (double)this.GetValue(Text1EditFontSizeProperty); }
            set { this.SetValue(Text1EditFontSizeProperty, value); }
        }
        /// <summary>
        /// Defaults to NaN. Because the callback fires only on change, the default leaves
        /// textBox1's font size as XAML or inheritance gives it.
        /// </summary>
        public static readonly DependencyProperty Text1EditFontSizeProperty =
            DependencyProperty.Register("Text1EditFontSize", typeof(double), typeof(WTextBox), new UIPropertyMetadata(double.NaN, new PropertyChangedCallback(Text1EditFontSizePropertyChanged)));

        /// <summary>
        /// Text1編集時のフォントサイズ変更
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void Text1EditFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WTextBox item = d as WTextBox;
            if (item != null)
            {
                // Setting NaN again after a number copies the control's FontSize at that moment
                // into textBox1 as a fixed value, so later FontSize changes on the control are not
                // followed.
                item.textBox1.FontSize = double.IsNaN((double)e.NewValue) ? item.FontSize : (double)e.NewValue;
            }
        }

        /// <summary>
        /// Text2編集時のフォントサイズ
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
        public double Text2EditFontSize
        {
            get { return (double)this.GetValue(Text2EditFontSizeProperty); }
            set { this.SetValue(Text2EditFontSizeProperty, value); }
        }
        public static readonly DependencyProperty Text2EditFontSizeProperty =
            DependencyProperty.Register("Text2EditFontSize", typeof(double), typeof(WTextBox), new UIPropertyMetadata(double.NaN, new PropertyChangedCallback(Text2EditFontSizePropertyChanged)));

        /// <summary>
        /// Text2編集時のフォントサイズ変更
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void Text2EditFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WTextBox item = d as WTextBox;
            if (item != null)
            {
                // Same rule as for Text1: NaN falls back to the control's current FontSize, and
                // any other value is used as given.
                item.textBox2.FontSize = double.IsNaN((double)e.NewValue) ? item.FontSize : (double)e.NewValue;
            }
        }

        /// <summary>
        /// ドロップシャドウ有無
        /// </summary>
        public bool DropShadow
        {
            get { return (bool)this.GetValue(DropShadowProperty); }
            set { this.SetValue(DropShadowProperty, value); }
        }
        /// <summary>
        /// Defaults to false, meaning no drop shadow.
        /// </summary>
        public static readonly DependencyProperty DropShadowProperty =
            DependencyProperty.Register("DropShadow", typeof(bool), typeof(WTextBox), new UIPropertyMetadata(false));

        /// <summary>
        /// 初期文字列（１行目）
        /// </summary>
        public string InitialText_Text1
        {
            // A plain CLR property rather than a dependency property, so it cannot be a binding
            // target and raises no change notification.
            get { return initialText_Text1; }
            set { initialText_Text1 = value; }
        }
        /// <summary>
        /// Backing field for InitialText_Text1; it stays null until the setter is called.
        /// </summary>
        private string initialText_Text1;

        /// <summary>
        /// 初期文字列（２行目）
        /// </summary>
        public string InitialText_Text2
        {
            get { return initialText_Text2; }
            set { initialText_Text2 = value; }
        }
        /// <summary>
        /// Backing field for InitialText_Text2; it stays null until the setter is called.
        /// </summary>
        private string initialText_Text2;

        /// <summary>
        /// 拡張前の幅
        /// </summary>
        private double tempWidth;

        /// <summary>
        /// 拡張前の高さ
        /// </summary>
        private double tempHeight;

        /// <summary>
        /// 拡張前の左位置
        /// </summary>
        private double tempLeft;

        /// <summary>
        /// 拡張前の上位置
        /// </summary>
        private double tempTop;

        /// <summary>
        /// 元の幅
        /// </summary>
        private double orgWidth = -1;

        /// <summary>
        /// 元の高さ
        /// </summary>
        private double orgHeight = -1;

        /// <summary>
        /// 設定した拡張幅
        /// </summary>
        private double enlargeWidth = -1;

        /// <summary>
        /// 設定した拡張高さ
        /// </summary>
        private double enlargeHeight = -1;
        #endregion

        #region コンストラクタ
        //========================================================================================
        // コンストラクタ
        //========================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WTextBox()
        {
            // Must run first because it creates border1, textBox1, textBox2 and stackPanel1, which
            // every line below uses.
            InitializeComponent();

            // デフォルトのDataContextを設定
            this.border1.DataContext = this;
            // Points the inner elements' DataContext at the control itself, so paths without an
            // explicit source resolve against its properties.
            this.textBox1.DataContext = this;
            this.textBox2.DataContext = this;

            // Each inner box gets its own Binding object whose Source is this control, so both
            // follow IsReadOnly without relying on DataContext.
            Binding myBinding1 = new Binding("IsReadOnly");
            myBinding1.Source = this;
            this.textBox1.SetBinding(TextBox.IsReadOnlyProperty, myBinding1);
            myBinding1 = new Binding("IsReadOnly");
            myBinding1.Source = this;
            this.textBox2.SetBinding(TextBox.IsReadOnlyProperty, myBinding1);

            // Binding order matters: values[0] in the converter is textBox1.IsFocused and
            // values[1] is textBox2.IsFocused. Example: false and true give true.
            MultiBinding myBinding3 = new MultiBinding();
            myBinding3.Bindings.Add(new Binding("IsFocused") { Source = textBox1 });
            myBinding3.Bindings.Add(new Binding("IsFocused") { Source = textBox2 });
            // One static converter instance serves every WTextBox; it keeps no state between
            // calls.
            myBinding3.Converter = tbisConv;
            this.SetBinding(IsTextBoxesFocusedProperty, myBinding3);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void InitializeFocus()
        {
            // Gives keyboard focus straight to the first line's text box rather than to the
            // control itself.
            Keyboard.Focus(this.textBox1);
        }
        #endregion

        #region イベントハンドリング
        //========================================================================================
        // イベントハンドリング
        //========================================================================================
        /// <summary>
        /// ユーザコントロール初期読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Opacity 0 only hides the parts. They still take up layout space and receive mouse
            // input, so clicking the spot can still focus the control.
            if (!FocusOnLoad)
            {
                // 未フォーカスの場合は、見えなくする
                HideControl();
            }
        }

        /// <summary>
        /// フォーカスを受けて、コントロールを表示
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Makes all four parts opaque. Nothing is resized here; the resizing happens in
            // UserControl_GotFocus.
            ShowControl();
        }

        /// <summary>
        /// ユーザコントロールフォーカス取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // 幅と高さ
            this.tempWidth = this.Width;
            // Saves the assigned Width and Height, which can be NaN for auto size, rather than the
            // rendered size, so LostFocus restores the same sizing mode.
            this.tempHeight = this.Height;
            // 保存した元のサイズ
            if (this.orgWidth < 0)
            {
                // orgWidth and orgHeight start at -1 and are filled only on the first focus, from
                // the rendered size; later focuses reuse those first values.
                this.orgWidth = this.ActualWidth;
            }
            if (this.orgHeight < 0)
            {
                this.orgHeight = this.ActualHeight;
            }
            // UpdateLayout forces a measure and arrange pass at once, so ActualWidth and
            // ActualHeight below already reflect the enlarged size.
            this.Width = this.EnlargeWidth;
            this.Height = this.EnlargeHeight;
            this.UpdateLayout();
            // 左上位置
            this.tempLeft = (double)this.GetValue(Canvas.LeftProperty);
            this.tempTop = (double)this.GetValue(Canvas.TopProperty);
            // Cached on the first focus only, like orgWidth, so a NaN EnlargeWidth is measured as
            // an auto size once and then reused.
            if (this.enlargeWidth < 0)
            {
                this.enlargeWidth = this.ActualWidth;
            }
            if (this.enlargeHeight < 0)
            {
                this.enlargeHeight = this.ActualHeight;
            }
            // オフセット未指定の場合は中心位置合わせ
            double newLeft = this.tempLeft + (double.IsNaN(EnlargeOffsetH) ? (this.orgWidth - this.enlargeWidth) / 2 : EnlargeOffsetH);
            double newTop = this.tempTop + (double.IsNaN(EnlargeOffsetV) ? (this.orgHeight - this.enlargeHeight) / 2 : EnlargeOffsetV);
            this.SetValue(Canvas.LeftProperty, newLeft);
            this.SetValue(Canvas.TopProperty, newTop);
            // A second layout pass applies the new Canvas position before the parts are made
            // visible.
            this.UpdateLayout();

            ShowControl();
        }

        /// <summary>
        /// ユーザコントロールフォーカス喪失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Hides the parts first, then puts back the Width, Height, Left and Top values saved
            // in UserControl_GotFocus, so the two handlers must run as a pair.
            HideControl();

            // 幅と高さ
            this.Width = this.tempWidth;
            this.Height = this.tempHeight;
            this.SetValue(Canvas.LeftProperty, this.tempLeft);
            this.SetValue(Canvas.TopProperty, this.tempTop);
            this.UpdateLayout();
        }
        #endregion

        #region サブ
        //========================================================================================
        // サブ
        //========================================================================================
        /// <summary>
        /// コントロール非表示
        /// </summary>
        private void HideControl()
        {
            // Hides by setting opacity to 0, so the parts stay in the visual tree.
            SetOpacity(0.0);
        }

        /// <summary>
        /// コントロール表示
        /// </summary>
        private void ShowControl()
        {
            // Shows by setting opacity back to 1.
            SetOpacity(1.0);
        }

        /// <summary>
        /// コントロールの透明度を設定
        /// </summary>
        /// <param name="rate">透明度(0～1.0)</param>
        private void SetOpacity(double rate)
        {
            // Sets opacity on each of the four parts instead of the UserControl, so the control's
            // own Opacity property is never changed.
            stackPanel1.Opacity = rate;
            border1.Opacity = rate;
            textBox1.Opacity = rate;
            textBox2.Opacity = rate;
        }
        #endregion

        #region コンバータクラス
        //========================================================================================
        // コンバータクラス
        //========================================================================================
        public class TextBoxIsFocusedConverter : IMultiValueConverter
        {
            /// <summary>
            /// Answers only when the target is bool and returns the OR of the two IsFocused values;
            /// any other target type gets null.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (targetType == typeof(bool))
                {
                    return (bool)values[0] || (bool)values[1];
                }
                return null;
            }

            /// <summary>
            /// Returns null, so the binding never pushes a value back into either text box.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }

        /// <summary>
        /// TextBoxIsFocusedConverterクラス
        /// </summary>
        private static readonly TextBoxIsFocusedConverter tbisConv = new TextBoxIsFocusedConverter();
        #endregion
    }
}
