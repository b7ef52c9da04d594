/*
 * Exposes the employee grid view and the sort and filter bar view of this table.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable {
    public interface IMiniEmployeeTableView {
        IEmployeeGridView GetEmployeeGridView();
        IEmployeeSortFilterBarView GetEmployeeSortFilterBarView();
    }
}
