/*
 * Exposes the employee grid view and the sort and filter bar view of this table.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.WorkProgressTable {
    public interface IWorkProgressTableView {
        IEmployeeGridView GetEmployeeGridView();
        IEmployeeSortFilterBarView GetEmployeeSortFilterBarView();
    }
}
