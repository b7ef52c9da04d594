/*
 * Represents one department as a node of a check-box tree whose check state lives in a shared
 * employee selector's department filter rather than in the node. The constructor builds the whole
 * subtree recursively, giving each child the same container, selector and employee manager. A leaf
 * reads its state from the filter and writes it by adding or removing its own ID. A parent hands
 * its whole department to the filter helpers and derives a tri-state value from its children.
 * Counts and status marks are recomputed with throwaway selectors on every read, IsChecked changes
 * bubble upward, and refresh calls travel downward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;

using Infragistics.Windows.DataPresenter;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Department;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog;
using Obtato.Kyuyo.Nencho.BizService;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department {
    public class DepartmentTreeViewItemModel : NotifyPropertyChangedObject {
        #region property

        protected const string DepartmentDoneMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/DepartmentDone.png";
        protected const string DepartmentNotDoneMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/DepartmentNotDone.png";

        protected DepartmentModel _department;
        protected EmployeeModelManager _employeeModelManager;

        protected IUnityContainer _container;
        protected IEmployeeSelector _selector;


        public virtual long ID {
            get {
                return _department.ID;
            }
        }

        public virtual string Name{
            get {
                return _department.部門名;
            }
        }


        public virtual List<DepartmentTreeViewItemModel> SubDepartments{
            get {
                return _subDepartments;
            }
            set {
                // Lists are compared by reference, so assigning the same instance does nothing; a
                // new list replaces the children without subscribing to their changes.
                if (_subDepartments.Equals(value)) return;
                _subDepartments = value;

                NotifyPropertyChanged(() => SubDepartments);
            }
        }

        public virtual string DepartmentMark {
            get {
                if (GetEmployeeCountNeedsNencho() == 0) return DepartmentDoneMark;
                return DepartmentNotDoneMark;
            }
        }

        public virtual string HeadCount {
            get {
                int count = GetEmployeeCountNeedsNencho();
                int deptTotal = GetDepartmentEmployeeCount();

                // Each read runs two count queries. For example, 3 employees with tax not yet
                // calculated out of 10 in the department and its descendants gives (3人/10人).
                return "(" + count + "人" + "/" + deptTotal + "人" + ")";
            }
        }


        public virtual bool? IsChecked {
            get {
                return GetCheckStatus();
            }
            set {
                // A null value changes no filter but still raises the notification, so bindings
                // re-read the derived state.
                if (value == true)
                    SetMyFilter();
                else if (value == false)
                    RemoveMyFilter();

                NotifyPropertyChanged(() => IsChecked);
            }
        }
        #endregion

        #region PrivateFunction

        protected List<DepartmentTreeViewItemModel> _subDepartments = new List<DepartmentTreeViewItemModel>();

        // 子部門をもつか
        protected bool IsParent() {
            // Every entry in the child list counts, including a select-all item if one was
            // inserted.
            if (_subDepartments.Count > 0) {
                return true;
            }
            return false;
        }

        // 部署フィルタを設定
        protected void  SetMyFilter(){
            if (IsParent()) {
                DepartmentFilterUtil.AppendAllChildDepartments(_selector, _department);
            }
            else {
                DepartmentFilterUtil.AddDepartmentFilter(ID, _selector);
            }

            // This runs after either branch, so the check sees this department's additions.
            DepartmentFilterUtil.ReleaseDepartmentFilterIfAllSelected(_selector, _container.Resolve<IDepartmentModelManager>());
        }

        //　部署フィルタを解除
        protected void RemoveMyFilter() {
            if (IsParent()) {
                DepartmentFilterUtil.RemoveAllChildDepartments(_selector, _department, _container.Resolve<IDepartmentModelManager>().RootDepartment);
            }
            else {
                DepartmentFilterUtil.RemoveDepartmentFilter(ID, _selector, _container.Resolve<IDepartmentModelManager>().RootDepartment);
            }
        }

        //　フィルタの状態に応じて，自身の選択状態を取得（子部署を持たない部署を対象）
        protected bool? GetCheckStatusAsChild() {
            DepartmentFilter filter = _selector.GetFilter<DepartmentFilter>(false);
            // No department filter at all means no department is excluded, so every leaf reads as
            // checked.
            if (filter == null) {
                return true;
            }
            else if (filter.DepartmentIds.Contains(ID)) {
                return true;
            }
            return false;
        }

        //　子部署の状態に応じて，自身の選択状態を取得（親部署を対象）
        protected bool? GetCheckStatusAsParent() {
            // The reference value is the state of the last child that is not the select-all item,
            // and any child that differs gives null. For example, children true, true, false give
            // reference false; the first child differs, so the parent shows null (partly checked).
            bool? status = GetFirstChildDeptStatus();
            foreach (DepartmentTreeViewItemModel model in _subDepartments) {
                // The type match is exact, so only the select-all item is skipped and not other
                // subclasses.
                if (model.GetType() == typeof(AllEmployeeDepartmentTreeViewItemModel))
                    continue;
                if (model.IsChecked != status)
                    return null;
            }
            return status;
        }

        protected bool? GetCheckStatus() {
            if (IsParent()) {
                return GetCheckStatusAsParent();
            }
            else {
                return GetCheckStatusAsChild();
            }
        }

        #endregion

        #region constructor

        public DepartmentTreeViewItemModel(IUnityContainer container, IEmployeeSelector selector, DepartmentModel department, EmployeeModelManager employeeModelManager) {
            _container = container;
            _selector = selector;

            _department = department;
            _employeeModelManager = employeeModelManager;

            // Each child built here runs this same constructor, so the whole subtree exists before
            // the first notification.
            AppendSubDepartments(_department.SubDepartments);

            // With the default argument, only this node is notified, not its children.
            NotifyIsCheckedChangedWithChild();
        }

        #endregion

        protected void AppendSubDepartments(List<DepartmentModel> sourceList) {
            if (sourceList == null)
                return; 

            foreach (DepartmentModel model in sourceList) {
                DepartmentTreeViewItemModel childDeptModel = new DepartmentTreeViewItemModel(_container, _selector, model, _employeeModelManager);
                // A child's IsChecked change then refreshes this node's derived state.
                childDeptModel.PropertyChanged += new PropertyChangedEventHandler(childDeptModel_PropertyChanged);
                this.SubDepartments.Add(childDeptModel);
            }
        }

        protected virtual int GetEmployeeCountNeedsNencho() {
            // A new selector keeps the count from changing the shared filter that the check boxes
            // read.
            IEmployeeSelector selector = new EmployeeSelector(_container);
            // The department filter is requested with true before the helper adds departments, so
            // the selector carries one.
            selector.GetFilter<DepartmentFilter>(true);
            DepartmentFilterUtil.AppendAllChildDepartments(selector, _department);

            // This limits the count to employees whose tax is not yet calculated; a result of 0
            // selects the done mark.
            selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = false;

            return _employeeModelManager.GetEmployeeModelsCountBySelector(selector);
        }

        protected virtual int GetDepartmentEmployeeCount() {
            // The selector setup matches the one above but without the tax-status condition, which
            // gives the department total.
            IEmployeeSelector selector = new EmployeeSelector(_container);
            selector.GetFilter<DepartmentFilter>(true);
            DepartmentFilterUtil.AppendAllChildDepartments(selector, _department);

            return _employeeModelManager.GetEmployeeModelsCountBySelector(selector);
        }

        // 子部課の状態を調べ部課の状態とする
        private bool? GetFirstChildDeptStatus() {
            // The value starts as true, so a node with an empty list, or whose only child is the
            // select-all item, reports true.
            bool? status = true;

            // サブ部課の調査
            foreach (DepartmentTreeViewItemModel model in this._subDepartments) {
                if (model.GetType() == typeof(AllEmployeeDepartmentTreeViewItemModel))
                    continue;

                // Each pass overwrites the value, so the last counted child wins.
                status = model.IsChecked;
            }

            return status; // 本部課の状態におとしこむ
        }

        protected virtual bool CanReflectFilterStatus(){
            if (_subDepartments.Count > 0)
                return false;
            return true;
        }

        // IsCheckedが変更された時，自身に通知
        private void NotifyIsCheckedChanged() {
            NotifyPropertyChanged(() => IsChecked);
        }

        // IsCheckedが変更された時，自身，子要素に通知
        public void NotifyIsCheckedChangedWithChild(bool notifyChild = false) {
            // child
            if (notifyChild) {
                foreach (DepartmentTreeViewItemModel model in SubDepartments) {
                    model.NotifyIsCheckedChangedWithChild(true);
                }
            }

            NotifyIsCheckedChanged();
        }

        public void NotifyHeadCountChanged(bool notifyChild = false) {
            // Both properties are recomputed on read, so raising these makes the view rerun the
            // count queries.
            NotifyPropertyChanged(() => DepartmentMark);
            NotifyPropertyChanged(() => HeadCount);

            // child
            if (notifyChild) {
                foreach (DepartmentTreeViewItemModel model in SubDepartments) {
                    model.NotifyHeadCountChanged(true);
                }
            }
        }

        // 子部課のステータスが変更された場合，自身を更新
        private void childDeptModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Re-raising IsChecked here is heard by this node's own parent, so one leaf change
            // bubbles up to the root.
            if (e.PropertyName == "IsChecked") {
                NotifyIsCheckedChanged();
            }
        }
    }
}
