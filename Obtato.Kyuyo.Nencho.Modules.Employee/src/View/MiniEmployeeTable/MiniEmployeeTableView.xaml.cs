/*
 * Code-behind for the mini employee table view. It gives its presenter to the base view and
 * exposes the grid and sort/filter bar controls declared in XAML, which the presenter fetches in
 * DoAfterViewLoaded to connect them.
 */
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable
{
	/// <summary>
	/// EmployeeDataGridView.xaml の相互作用ロジック
	/// </summary>
    public partial class MiniEmployeeTableView : KyuyoViewBase, IMiniEmployeeTableView
	{
        public MiniEmployeeTableView( MiniEmployeeTablePresenter presenter ) : base( presenter )
		{
			this.InitializeComponent();
		}

        public IEmployeeGridView GetEmployeeGridView()
        {
            // Returns the XAML-named grid control, which exists only after InitializeComponent.
            return this._employeeGridView;
        }
        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return this._employeeSortFilterBar;
        }
	}
}
