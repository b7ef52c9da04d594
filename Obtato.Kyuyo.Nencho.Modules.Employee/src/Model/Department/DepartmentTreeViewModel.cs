/*
 * Builds and owns the department check-box tree for the view, rooted at the department manager's
 * root department. The root node itself is not shown: the view gets its children, headed by a
 * select-all item, and only when there are at least two top-level departments. All nodes share one
 * employee selector, and any change to it makes the whole tree re-read its check states. Head
 * counts refresh only when UpdateHeadCount is called. SetView binds the view and Initialize builds
 * the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Department;

using Obtato.Kyuyo.Nencho.Modules.Employee.View;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department {
    public class DepartmentTreeViewModel : NotifyPropertyChangedObject {

        private CommonMasterModel _commonMasterModel;
        private EmployeeModelManager _employeeModelManager;

        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private IEmployeeSelector _selector;

        private DepartmentTreeView _view;

        private IDepartmentModelManager _deptManager;

        public DepartmentTreeViewItemModel TreeItemBaseModel { get; set; }

        public List<DepartmentTreeViewItemModel> DataSource {
            get {
                if (IsTreeViewVisible() == false) return null;

                return TreeItemBaseModel.SubDepartments;
            }
        }

        private bool IsTreeViewVisible() {
            if (TreeItemBaseModel == null)
                return false;

            // Zero or one top-level department hides the tree. When the select-all item is
            // inserted, the list has at least three entries, so it stays visible.
            if (TreeItemBaseModel.SubDepartments.Count <= 1)
                return false;

            return true;
        }

        public DepartmentTreeViewModel(IUnityContainer container, IEmployeeSelector selector, CommonMasterModel commonMasterModel, IDepartmentModelManager departmentManager, EmployeeModelManager employeeModelManager, IEventAggregator eventAggregator) {
            _container = container;
            _selector = selector;

            _commonMasterModel = commonMasterModel;
            _deptManager = departmentManager;
            _employeeModelManager = employeeModelManager;

            _eventAggregator = eventAggregator;

            // The handler is subscribed before any tree exists, which is why it checks for null.
            _selector.EmployeeSelectorChanged += new EmployeeSelectorUpdateEventHandler(_selector_PropertyChanged);
        }

        public void SetView(DepartmentTreeView view) {
            _view = view;
            _view.Bind(this);
        }

        public void Initialize() {
            SetDepartmentTree();
        }

        private void SetDepartmentTree() {
            TreeItemBaseModel
                = new DepartmentTreeViewItemModel(_container, _selector, _deptManager.RootDepartment, _employeeModelManager);

            // The select-all item gets the root's ID and wraps the root node, so its state mirrors
            // the root's. It is inserted directly, so it is not among the children the root
            // listens to.
            if (TreeItemBaseModel.SubDepartments != null && TreeItemBaseModel.SubDepartments.Count > 1)
                TreeItemBaseModel.SubDepartments.Insert(0,
                    new AllEmployeeDepartmentTreeViewItemModel(_container, _selector,

                    new DepartmentModel(new Obtato.Kyuyo.DataContract.CommonMasterContainerData.DepartmentInfoData() {
                        ID = TreeItemBaseModel.ID,
                        部門名称 = "全選択（解除）"
                    },
                    _deptManager.RootDepartment, 0), _employeeModelManager, TreeItemBaseModel));

            // The tree is a new object after each build, so bindings must re-read DataSource.
            NotifyPropertyChanged(() => DataSource);
        }

        public void UpdateHeadCount() {
            if (TreeItemBaseModel != null) {
                TreeItemBaseModel.NotifyHeadCountChanged(true);
            }
        }

        private void _selector_PropertyChanged(object sender, EmployeeSelectorUpdateEventArgs e) {
            if (TreeItemBaseModel != null) {
                // Check states refresh from the root down, including the select-all item.
                TreeItemBaseModel.NotifyIsCheckedChangedWithChild(true);
            }
        }
    }
}
