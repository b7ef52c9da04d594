/*
 * A numeric input box that is hidden by opacity while it has no focus and is shown enlarged over
 * its Canvas position while it has focus. The constructor binds the inner textBox1's IsReadOnly to
 * this control and mirrors textBox1's focus into IsNumBoxFocused. On load, border1 and textBox1
 * are hidden unless FocusOnLoad is set. On focus, the size and Canvas position are saved, the box
 * is resized to EnlargeWidth/EnlargeHeight and shifted, and then shown. On losing focus it is
 * hidden and the saved values are put back, so UserControl_GotFocus must have run before
 * UserControl_LostFocus.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using System;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// 数値テキストボックスコントロールです。
    /// ユーザーが小数点・マイナスを含めて何桁入力できるのかCheckLengthで指定できます。
    /// 詳しくはプロパティを参照してください。
    /// </summary>
    public partial class LNumBox : UserControl
    {
        /// <summary>
        /// Width, Height and Canvas.Left/Top as they were just before the last focus;
        /// UserControl_GotFocus writes them and UserControl_LostFocus restores them.
        /// </summary>
        double tempWidth;
        double tempHeight;
        double tempLeft;
        double tempTop;
        /// <summary>
        /// Actual size before and after enlarging, measured on the first focus only; -1 means not
        /// yet measured, so every later focus reuses the first measurements even if the layout has
        /// changed since.
        /// </summary>
        private double orgWidth = -1;
        private double orgHeight = -1;
        private double enlargeWidth = -1;
        private double enlargeHeight = -1;

        public LNumBox()
        {
            this.InitializeComponent();
            // Makes this control the binding source for border1 and textBox1, so their bindings
            // resolve against its dependency properties.
            this.border1.DataContext = this;
            this.textBox1.DataContext = this;

            Binding binding = new Binding("IsReadOnly")
            {
                Source = this
            };
            // The inner box's IsReadOnly follows this control's IsReadOnly.
            this.textBox1.SetBinding(Obtato.CommonApp.WPF.Control.Misc.NumBoxBase.IsReadOnlyProperty, binding);

            Binding binding2 = new Binding("IsFocused")
            {
                Source = this.textBox1
            };

            // IsNumBoxFocused has only a getter, so its value comes through this binding from
            // textBox1.IsFocused rather than from code.
            this.SetBinding(LNumBox.IsNumBoxFocusedProperty, binding2);

        }

        /// <summary>
        /// Numeric値を返します
        /// </summary>
        public Nullable<decimal> Value
        {
            get { return (Nullable<decimal>)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// <para>整数と小数点も含めた長さ。既定は20（=整数18桁/小数点2桁以下）</para>
        /// <para>地消区分専用画面でのみ使用されるので他のビューでは20以外を指定しないように</para>
        /// </summary>
        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        /// <summary>
        /// 表へ戻るボタンから戻って来た時に、ユーザーがNumBoxから入力を開始出来るように 予めフォーカスを合わせるかどうか
        /// </summary>
        public bool FocusOnLoad
        {
            get { return (bool)GetValue(FocusOnLoadProperty); }
            set { SetValue(FocusOnLoadProperty, value); }
        }

        /// <summary>
        /// 枠線の色を指定できます
        /// </summary>
        public Brush BorderColor
        {
            get { return (Brush)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        /// <summary>
        /// 入力可・不可を切り替えます
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public event EventHandler IsReadOnlyChanged;
        /// <summary>
        /// Raises IsReadOnlyChanged, then copies the new value straight to textBox1.
        /// </summary>
        private static void IsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LNumBox numBox = d as LNumBox;
            if (numBox.IsReadOnlyChanged != null)
            {
                numBox.IsReadOnlyChanged(numBox, EventArgs.Empty);
            }
            numBox.textBox1.IsReadOnly = numBox.IsReadOnly;
        }

        /// <summary>
        /// NumBoxがフォーカスを持っているかどうかを取得します
        /// </summary>
        public bool IsNumBoxFocused
        {
            get { return (bool)GetValue(IsNumBoxFocusedProperty); }
        }

        /// <summary>
        /// フォーカスを取った時に拡大する枠の幅を指定できます
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double EnlargeWidth
        {
            get { return (double)GetValue(EnlargeWidthProperty); }
            set { SetValue(EnlargeWidthProperty, value); }
        }

        /// <summary>
        /// フォーカスを取った時に拡大する枠の高さを指定できます
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double EnlargeHeight
        {
            get { return (double)GetValue(EnlargeHeightProperty); }
            set { SetValue(EnlargeHeightProperty, value); }
        }

        /// <summary>
        /// フォーカスを取った時のX軸補正を指定できます
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetH
        {
            get { return (double)GetValue(EnlargeOffsetHProperty); }
            set { SetValue(EnlargeOffsetHProperty, value); }
        }

        /// <summary>
        /// フォーカスを取った時のY軸補正を指定できます
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double EnlargeOffsetV
        {
            get { return (double)GetValue(EnlargeOffsetVProperty); }
            set { SetValue(EnlargeOffsetVProperty, value); }
        }

        /// <summary>
        /// 入力部分のフォントサイズを設定する事で、わざと表示されない大きさにして
        /// （=NumBox内は編集不可にして）、
        /// パッと見たらNumBoxのようにラベルを置いてデータバインドを行うことが出来る
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double TextEditFontSize
        {
            get { return (double)GetValue(TextEditFontSizeProperty); }
            set { SetValue(TextEditFontSizeProperty, value); }
        }

        private static void TextEditFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LNumBox box = d as LNumBox;
            if (box != null)
            {
                // NaN, the default, means no separate size: the inner box takes this control's
                // FontSize as it is at that moment.
                box.textBox1.FontSize = double.IsNaN((double)e.NewValue) ? box.FontSize : (double)e.NewValue;
            }
        }

        /// <summary>
        /// 各枠線部分にドロップシャドーを入れる場合はtrueを、入れない場合はfalseを指定します
        /// </summary>
        public bool DropShadow
        {
            get { return (bool)GetValue(DropShadowProperty); }
            set { SetValue(DropShadowProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(Nullable<decimal>), typeof(LNumBox), new UIPropertyMetadata(null));

        public static readonly DependencyProperty CheckLengthProperty =
            DependencyProperty.Register("CheckLength", typeof(int), typeof(LNumBox), new UIPropertyMetadata(20));

        public static readonly DependencyProperty FocusOnLoadProperty =
            DependencyProperty.Register("FocusOnLoad", typeof(bool), typeof(LNumBox), new UIPropertyMetadata(false));

        public static readonly DependencyProperty BorderColorProperty =
            DependencyProperty.Register("BorderColor", typeof(Brush), typeof(LNumBox), new UIPropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(LNumBox), new UIPropertyMetadata(false, new PropertyChangedCallback(IsReadOnlyPropertyChanged)));

        /// <summary>
        /// NumBoxがフォーカスを持っているかどうかを表すDependencyPropertyです
        /// </summary>
        public static readonly DependencyProperty IsNumBoxFocusedProperty =
            DependencyProperty.Register("IsNumBoxFocused", typeof(bool), typeof(LNumBox));

        /// <summary>
        /// The NaN defaults matter: a Width or Height of NaN means automatic size in WPF, and NaN
        /// offsets make UserControl_GotFocus centre the enlarged box on its original spot.
        /// </summary>
        public static readonly DependencyProperty EnlargeWidthProperty =
            DependencyProperty.Register("EnlargeWidth", typeof(double), typeof(LNumBox), new FrameworkPropertyMetadata(Double.NaN));

        public static readonly DependencyProperty EnlargeHeightProperty =
            DependencyProperty.Register("EnlargeHeight", typeof(double), typeof(LNumBox), new FrameworkPropertyMetadata(Double.NaN));

        public static readonly DependencyProperty EnlargeOffsetHProperty =
            DependencyProperty.Register("EnlargeOffsetH", typeof(double), typeof(LNumBox), new FrameworkPropertyMetadata(Double.NaN));

        public static readonly DependencyProperty EnlargeOffsetVProperty =
            DependencyProperty.Register("EnlargeOffsetV", typeof(double), typeof(LNumBox), new FrameworkPropertyMetadata(Double.NaN));

        public static readonly DependencyProperty TextEditFontSizeProperty =
            DependencyProperty.Register("TextEditFontSize", typeof(double), typeof(LNumBox), new UIPropertyMetadata(double.NaN, TextEditFontSizePropertyChanged));

        public static readonly DependencyProperty DropShadowProperty =
            DependencyProperty.Register("DropShadow", typeof(bool), typeof(LNumBox), new UIPropertyMetadata(false));

        /// <summary>
        /// A plain field-backed property, not a dependency property, so it cannot be a binding
        /// target and raises no change notification.
        /// </summary>
        private string initialText_Text;
        public string InitialText_Text
        {
            get { return initialText_Text; }
            set { initialText_Text = value; }
        }

        /// <summary>
        /// コントロールを初期化して、入力フォーカスを合わせます。
        /// <para>LNumBoxは入力受け付け初期状態だとSystem.Windows.Controls.Control.Focus()が効かないので代わりに呼んでください</para>
        /// </summary>
        public void InitializeFocus()
        {
            // Focus goes to the inner textBox1 rather than to the UserControl; the bubbling
            // GotFocus then reaches this control, and OnGotFocus shows it.
            System.Windows.Input.Keyboard.Focus(this.textBox1);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Hidden only by opacity, so the control keeps its layout space and still takes mouse
            // input and focus, which lets a click show it again.
            if (!this.FocusOnLoad)
            {
                this.HideControl();
            }
        }

        /// <summary>
        /// GotFocus bubbles, so this runs for focus on this control or on any element inside it,
        /// and shows the box without resizing it.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            this.ShowControl();
        }
               
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // Saves the requested Width/Height, which may be NaN for automatic, rather than the
            // actual size, so LostFocus restores the same setting.
            this.tempWidth = this.Width;
            this.tempHeight = this.Height;

            if (this.orgWidth < 0)
            {
                this.orgWidth = this.ActualWidth;
            }
            if (this.orgHeight < 0)
            {
                this.orgHeight = this.ActualHeight;
            }

            // If EnlargeWidth/EnlargeHeight are left at NaN, the box becomes auto-sized.
            this.Width = this.EnlargeWidth; 
            this.Height = this.EnlargeHeight; 
                
            // Layout must run here so that ActualWidth/ActualHeight below reflect the enlarged
            // size.
            this.UpdateLayout();

            // The position before the shift, kept for LostFocus to restore.
            this.tempLeft = (double)this.GetValue(Canvas.LeftProperty);
            this.tempTop = (double)this.GetValue(Canvas.TopProperty);
            
            if (this.enlargeWidth < 0)
            {
                this.enlargeWidth = this.ActualWidth;
            }
            if (this.enlargeHeight < 0)
            {
                this.enlargeHeight = this.ActualHeight;
            }

            // Without an offset, the box moves by half its growth so that it stays centred. For
            // example, an original width of 100 and an enlarged width of 160 give (100 - 160) / 2
            // = -30, which moves Left 30 units to the left. A set EnlargeOffsetH is added as it is
            // instead.
            var newLeft = tempLeft + (Double.IsNaN(this.EnlargeOffsetH)
                ? (this.orgWidth - this.enlargeWidth) / 2
                : this.EnlargeOffsetH);
            var newTop = tempTop + (Double.IsNaN(this.EnlargeOffsetV)
                ? (this.orgHeight - this.enlargeHeight) / 2
                : this.EnlargeOffsetV);

            this.SetValue(Canvas.LeftProperty, newLeft);
            this.SetValue(Canvas.TopProperty, newTop);

            this.UpdateLayout();

            this.ShowControl();
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Restores the size and position saved in the last UserControl_GotFocus; the cached
            // measurements in orgWidth and the other fields stay for the next focus.
            this.HideControl();

            this.Width = this.tempWidth; 
            this.Height = this.tempHeight; 
            this.SetValue(Canvas.LeftProperty, this.tempLeft);
            this.SetValue(Canvas.TopProperty, this.tempTop);
            
            this.UpdateLayout();

        }
        private void HideControl()
        {
            this.SetOpacity(0);
        }
        private void ShowControl()
        {
            this.SetOpacity(1);
        }
        /// <summary>
        /// Only border1 and textBox1 change opacity; the UserControl itself stays fully opaque and
        /// hit-testable.
        /// </summary>
        private void SetOpacity(double rate)
        {
            this.border1.Opacity = rate;
            this.textBox1.Opacity = rate;
        }
    }
}
