/*
 * A select-all entry for the department tree that mirrors the check state of the tree's root item
 * instead of keeping its own. Checking it drops the whole department filter from the shared
 * selector, while unchecking passes the value to the root item, which clears its children's
 * filters. Its counts cover every employee rather than one department. It redraws its check box
 * whenever the root item raises any property change.
 */
using System.ComponentModel;
using System.Windows;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department {
    public class AllEmployeeDepartmentTreeViewItemModel : DepartmentTreeViewItemModel {

        #region property
        
        protected const string AllDoneMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/AllDone.png";
        protected const string AllNotDoneMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/AllNotDone.png";

        private DepartmentTreeViewItemModel _treeItemBaseModel;

        public override bool? IsChecked {
            get {
                return _treeItemBaseModel.IsChecked;
            }
            set {
                bool? oldValue = _treeItemBaseModel.IsChecked;
                if (oldValue == value) return;

                // With no department filter, each leaf reports itself checked, so removing the
                // filter checks the whole tree at once. A null value goes to the root item, whose
                // setter leaves the filter as it is.
                if (value == true)
                    _selector.RemoveFilter(typeof(DepartmentFilter));
                else
                    _treeItemBaseModel.IsChecked = value;

                NotifyPropertyChanged(() => IsChecked);
            }
        }

        public override string DepartmentMark {
            get {
                if (GetEmployeeCountNeedsNencho() == 0) return AllDoneMark;
                return AllNotDoneMark;
            }
        }

        #endregion

        #region constructor
        public AllEmployeeDepartmentTreeViewItemModel(IUnityContainer container, IEmployeeSelector selector, DepartmentModel department, EmployeeModelManager employeeModelManager, DepartmentTreeViewItemModel treeItemBase)
            : base(container, selector, department, employeeModelManager) {
            _treeItemBaseModel = treeItemBase;
            _treeItemBaseModel.PropertyChanged += new PropertyChangedEventHandler(_treeItemBaseModel_PropertyChanged);
        }
        #endregion

        protected override int GetEmployeeCountNeedsNencho() {
            // A fresh selector keeps the count from touching the shared filter. Only the
            // not-yet-calculated tax status condition is set, so employees of every department are
            // counted.
            IEmployeeSelector selector = new EmployeeSelector(_container);
            selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = false;
            return _employeeModelManager.GetEmployeeModelsCountBySelector(selector);
        }

        protected override int GetDepartmentEmployeeCount() {
            return _employeeModelManager.GetEmployeeModelsCountAll();
        }

        protected override bool CanReflectFilterStatus() {
            return false;
        }

        // _treeItemBaseModelのIsCheckedが変更された時, AllEmployeeModelのIsCheckedも変更
        private void _treeItemBaseModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            NotifyPropertyChanged(() => IsChecked);
        }
    }
}
