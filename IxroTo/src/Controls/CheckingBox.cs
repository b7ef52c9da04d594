using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Obtato.IxroTo.Controls
{
    /// <summary>
    /// 一覧のモジュール (DataContext) の選択を切り替えるチェックボックスです。選択は IsSelected、表示名は module_name、
    /// 切り替えの検証は Checking (<see cref="CheckingCommand"/>) にバインドします。検証が通らないとチェックは変わりません。
    /// </summary>
    public class CheckingBox : CheckBox
    {
        public static readonly DependencyProperty CheckingProperty =
            DependencyProperty.Register("Checking", typeof(ICommand), typeof(CheckingBox));

        public CheckingBox()
        {
            SetBinding(IsCheckedProperty, new Binding("IsSelected") { Mode = BindingMode.TwoWay });
            SetBinding(ContentProperty, new Binding("module_name"));
            SetBinding(CheckingProperty, new Binding("Checking"));
        }

        /// <summary>切り替えを検証するコマンド (引数はチェック後の値)</summary>
        public ICommand Checking
        {
            get { return (ICommand)GetValue(CheckingProperty); }
            set { SetValue(CheckingProperty, value); }
        }

        protected override void OnToggle()
        {
            if (Checking == null || Checking.CanExecute(IsChecked != true))
            {
                base.OnToggle();
            }
        }
    }
}
