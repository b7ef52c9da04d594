using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 入力できるコンボボックス。入力欄（PART_EditableTextBox）は LimitTextBox で、CheckLength・LengthCheck・CodeCheck が
    /// そのまま渡る。UseIme・IMEConversionMode・UseRoman は ImeControl の設定として入力欄に引き継がれる。
    /// </summary>
    [TemplatePart(Name = "PART_EditableTextBox", Type = typeof(LimitTextBox))]
    public class EditableComboBox : ComboBox
    {
        public static readonly DependencyProperty CheckLengthProperty = LimitTextBox.CheckLengthProperty.AddOwner(typeof(EditableComboBox));
        public static readonly DependencyProperty LengthCheckProperty = LimitTextBox.LengthCheckProperty.AddOwner(typeof(EditableComboBox));
        public static readonly DependencyProperty CodeCheckProperty = LimitTextBox.CodeCheckProperty.AddOwner(typeof(EditableComboBox));

        public static readonly DependencyProperty UseImeProperty =
            DependencyProperty.Register("UseIme", typeof(bool), typeof(EditableComboBox), new FrameworkPropertyMetadata(false, OnImeChanged));

        public static readonly DependencyProperty IMEConversionModeProperty =
            DependencyProperty.Register("IMEConversionMode", typeof(ImeConversionModeValues), typeof(EditableComboBox),
                new FrameworkPropertyMetadata(ImeConversionModeValues.DoNotCare, OnImeChanged));

        public static readonly DependencyProperty UseRomanProperty =
            DependencyProperty.Register("UseRoman", typeof(bool), typeof(EditableComboBox), new FrameworkPropertyMetadata(false, OnImeChanged));

        static EditableComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EditableComboBox), new FrameworkPropertyMetadata(typeof(EditableComboBox)));
        }

        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        public LengthCheck LengthCheck
        {
            get { return (LengthCheck)GetValue(LengthCheckProperty); }
            set { SetValue(LengthCheckProperty, value); }
        }

        public CodeCheck CodeCheck
        {
            get { return (CodeCheck)GetValue(CodeCheckProperty); }
            set { SetValue(CodeCheckProperty, value); }
        }

        public bool UseIme
        {
            get { return (bool)GetValue(UseImeProperty); }
            set { SetValue(UseImeProperty, value); }
        }

        public ImeConversionModeValues IMEConversionMode
        {
            get { return (ImeConversionModeValues)GetValue(IMEConversionModeProperty); }
            set { SetValue(IMEConversionModeProperty, value); }
        }

        public bool UseRoman
        {
            get { return (bool)GetValue(UseRomanProperty); }
            set { SetValue(UseRomanProperty, value); }
        }

        private static void OnImeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var combo = (EditableComboBox)d;
            ImeControl.SetUseIme(combo, combo.UseIme);
            ImeControl.SetMode(combo, combo.IMEConversionMode);
            ImeControl.SetUseRoman(combo, combo.UseRoman);
        }
    }
}
