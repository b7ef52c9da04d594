/*
 * A Freezable that holds one bound value in Data, so elements outside the visual tree, such as
 * DataGrid columns, can reach a DataContext through a StaticResource to the proxy.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// バインドしたオブジェクトを転送する
    /// </summary>
    /// <remark>
    /// DataGridColumnでバインドする際にRelativeSourceでFindAncestor=UserControlなどとすると、
    /// 中途にあるDataGridのインスタンスの DataContext には到達しない、、ビジュアルツリーが完結していないようだ
    ///
    /// http://stackoverflow.com/questions/1598825/accessing-datagrid-datacontext-from-datagridtemplatecolumn-cellediting-event
    ///</remark>
    public class BindingProxy
        : Freezable
    {
        /// <summary>
        /// Freezable requires this override. It returns a new, empty proxy when WPF clones the
        /// object.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data",
                                        typeof(object),
                                        typeof(BindingProxy),
                                        new UIPropertyMetadata(null));

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
