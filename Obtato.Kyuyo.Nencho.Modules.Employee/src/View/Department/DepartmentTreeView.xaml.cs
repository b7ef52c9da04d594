/*
 * Code-behind for the department tree control. Its DataContext is not set in the constructor; it
 * comes from Bind, which must be called before XAML bindings can resolve. Mouse enter and mouse
 * leave both call W7TreeViewItemUtils.SetIsEnabled with true.
 */
using System.Windows.Input;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Department
{
	/// <summary>
	/// DepartmentTreeView.xaml の相互作用ロジック
	/// </summary>
    public partial class DepartmentTreeView : UserControl
	{
        /// <summary>
        /// Holds the same instance that Bind places in DataContext.
        /// </summary>
        private DepartmentTreeViewModel _model;

        public DepartmentTreeView()
        {
            this.InitializeComponent();
        }

        // MyTreeViewModelをTreeViewのDataContextに参照渡しでセットする
        internal void Bind(DepartmentTreeViewModel model)
        {
            this._model = model;
            this.DataContext = _model;

        }
        private void DepartmentTreeView_MouseEnter(object sender, MouseEventArgs e)
        {
            // Both this handler and the leave handler pass true.
            W7TreeViewItemUtils.SetIsEnabled(this, true);
        }

        private void DepartmentTreeView_MouseLeave(object sender, MouseEventArgs e)
        {
            W7TreeViewItemUtils.SetIsEnabled(this, true);
        }

    }
}
