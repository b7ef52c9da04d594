/*
 * User control that shows a number string either as entered or masked, writing the result into the
 * XAML element _tg. Value and IsMasked are dependency properties whose change callbacks both call
 * UpdateDisplayText, so bindings, which bypass the CLR setters, still refresh the text. IsMasked
 * defaults to true, so a non-empty value shows masked until it is switched off. Default values do
 * not raise the callbacks, so _tg keeps its XAML text until either property changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// マイナンバー表示セットMyNumberDigits.xaml の相互作用ロジック
    /// </summary>
    public partial class MyNumberDigits : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(string),
            typeof(MyNumberDigits),
            new FrameworkPropertyMetadata(string.Empty, OnValueChanged));

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MyNumberDigits digits = d as MyNumberDigits;
            if (digits != null)
            {
                digits.UpdateDisplayText();
            }
        }

        public string Value
        {
            get
            {
                return (string)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
                // When the value actually differs, OnValueChanged has already recomputed the text,
                // so this call repeats it; setting an equal value recomputes only here.
                UpdateDisplayText();
            }
        }

        public static readonly DependencyProperty IsMaskedProperty = DependencyProperty.Register(
            "IsMasked",
            typeof(bool),
            typeof(MyNumberDigits),
            new FrameworkPropertyMetadata(true, OnIsMaskedChanged));

        private static void OnIsMaskedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MyNumberDigits digits = d as MyNumberDigits;
            if (digits != null)
            {
                digits.UpdateDisplayText();
            }
        }

        public bool IsMasked
        {
            get
            {
                return (bool)GetValue(IsMaskedProperty);
            }
            set
            {
                SetValue(IsMaskedProperty, value);
                UpdateDisplayText();
            }
        }

        public MyNumberDigits()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Cases in order: null or empty Value gives empty text whatever IsMasked is; otherwise a
        /// masked value gives a fixed run of twelve asterisks, regardless of the value's length;
        /// otherwise the raw value. Example: Value "12" with IsMasked true shows twelve asterisks,
        /// and shows "12" once IsMasked is false.
        /// </summary>
        private void UpdateDisplayText()
        {
            string newText = String.Empty;

            if (string.IsNullOrEmpty(this.Value))
            {
                newText = string.Empty;
            } else if (this.IsMasked)
            {
                newText = "************";
            }
            else
            {
                newText = this.Value;
            }

            // XAMLで参照したTextGroup要素のTextプロパティを更新
            this._tg.Text = newText;
        }
    }
}
