/*
 * Code-behind for the work progress table screen that exposes its named grid and sort/filter bar
 * elements to WorkProgressTablePresenter through IWorkProgressTableView. When the view finishes
 * loading, its Loaded handler ends the 進捗一覧 performance timing entry.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.WorkProgressTable
{
	/// <summary>
	/// WorkProgressTableView.xaml の相互作用ロジック
	/// </summary>
    public partial class WorkProgressTableView : KyuyoViewBase, IWorkProgressTableView
	{
        public WorkProgressTableView(WorkProgressTablePresenter presenter)
            :base(presenter)
        {
			InitializeComponent();
        }
        public IEmployeeGridView GetEmployeeGridView()
        {
            // Returns the XAML-named element, so it is valid only after InitializeComponent.
            return _employeeGridView;
        }
        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return _employeeSortFilterBar;
        }

        private void KyuyoViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            PerformanceLogger.EndTime("進捗一覧");
        }
    }
}
