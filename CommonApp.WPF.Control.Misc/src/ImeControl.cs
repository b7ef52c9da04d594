using System.Windows;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 入力要素の IME の設定（添付プロパティ）。UseIme で IME を使うか、Mode で変換モード、UseRoman でローマ字入力を決める。
    /// 設定は InputMethod の添付プロパティに移すので、NumBox などの中の入力ボックスにも引き継がれる。
    /// </summary>
    public static class ImeControl
    {
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.RegisterAttached("Mode", typeof(ImeConversionModeValues), typeof(ImeControl),
                new FrameworkPropertyMetadata(ImeConversionModeValues.DoNotCare, OnChanged));

        public static readonly DependencyProperty UseImeProperty =
            DependencyProperty.RegisterAttached("UseIme", typeof(bool), typeof(ImeControl),
                new FrameworkPropertyMetadata(false, OnChanged));

        public static readonly DependencyProperty UseRomanProperty =
            DependencyProperty.RegisterAttached("UseRoman", typeof(bool), typeof(ImeControl),
                new FrameworkPropertyMetadata(false, OnChanged));

        public static ImeConversionModeValues GetMode(DependencyObject obj) { return (ImeConversionModeValues)obj.GetValue(ModeProperty); }
        public static void SetMode(DependencyObject obj, ImeConversionModeValues value) { obj.SetValue(ModeProperty, value); }

        public static bool GetUseIme(DependencyObject obj) { return (bool)obj.GetValue(UseImeProperty); }
        public static void SetUseIme(DependencyObject obj, bool value) { obj.SetValue(UseImeProperty, value); }

        public static bool GetUseRoman(DependencyObject obj) { return (bool)obj.GetValue(UseRomanProperty); }
        public static void SetUseRoman(DependencyObject obj, bool value) { obj.SetValue(UseRomanProperty, value); }

        /// <summary>
        /// 画面要素のときだけ InputMethod に移す（DataGrid の列などは設定を持つだけ）
        /// </summary>
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement))
            {
                return;
            }
            bool useIme = GetUseIme(d);
            InputMethod.SetIsInputMethodEnabled(d, useIme);
            InputMethod.SetPreferredImeState(d, useIme ? InputMethodState.On : InputMethodState.Off);
            ImeConversionModeValues mode = GetMode(d);
            if (GetUseRoman(d))
            {
                mode = (mode & ~ImeConversionModeValues.DoNotCare) | ImeConversionModeValues.Roman;
            }
            InputMethod.SetPreferredImeConversionMode(d, mode);
        }
    }
}
