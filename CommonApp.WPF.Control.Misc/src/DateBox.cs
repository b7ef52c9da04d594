using System.Windows;
using System.Windows.Input;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 日付の入力コントロール。テンプレートの最初の要素の最初の子が DateBoxBase（PART_DateBoxBase）で、
    /// Date（双方向）と DateFormat はそのまま渡る。自身はタブ移動で止まらず、フォーカスを得ると入力へ渡す。
    /// </summary>
    [TemplatePart(Name = PartDateBoxBase, Type = typeof(DateBoxBase))]
    public class DateBox : System.Windows.Controls.Control
    {
        private const string PartDateBoxBase = "PART_DateBoxBase";

        public static readonly DependencyProperty DateProperty = DateBoxBase.DateProperty.AddOwner(typeof(DateBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty DateFormatProperty = DateBoxBase.DateFormatProperty.AddOwner(typeof(DateBox),
            new FrameworkPropertyMetadata(DEF.和暦));

        private DateBoxBase _box;

        static DateBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DateBox), new FrameworkPropertyMetadata(typeof(DateBox)));
            IsTabStopProperty.OverrideMetadata(typeof(DateBox), new FrameworkPropertyMetadata(false));
        }

        public System.DateTime? Date
        {
            get { return (System.DateTime?)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public DEF DateFormat
        {
            get { return (DEF)GetValue(DateFormatProperty); }
            set { SetValue(DateFormatProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _box = GetTemplateChild(PartDateBoxBase) as DateBoxBase;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this && _box != null)
            {
                _box.Focus();
                e.Handled = true;
            }
        }
    }
}
