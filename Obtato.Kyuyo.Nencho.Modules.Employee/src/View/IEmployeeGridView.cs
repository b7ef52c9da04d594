/*
 * Contracts for an employee grid view and a sort and filter bar. The grid view exposes its data
 * grid, column view model and parent window and is bound to a presenter. The bar is initialized
 * with a model and an employee selector and raises EmployeeReloadRequired.
 */
using System;
using System.Windows.Controls;

using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View {
    public delegate void EmployeeReloadRequiredEventHandler(object sender, EventArgs e);

    public interface IEmployeeGridView {
        XamDataGrid GetDataGrid();
        EmployeeGridColumnViewModel GetGridColumnViewModel();
        void BindPresenter(EmployeeGridPresenter presenter);
        System.Windows.Window GetParentWindow();
    }

    public interface IEmployeeSortFilterBarView {
        void Initialize(EmployeeSortFilterBarViewModel model, IEmployeeSelector selector);
        event EmployeeReloadRequiredEventHandler EmployeeReloadRequired;
    }

}
