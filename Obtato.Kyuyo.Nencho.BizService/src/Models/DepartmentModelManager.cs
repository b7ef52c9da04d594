/*
 * Builds and holds the department tree for the service, and keeps the employee selector's
 * department filter in step with it. Load deep-copies the department data from CommonMasterModel,
 * resolved from the Unity container. It then builds a DepartmentModel tree and a flat pre-order
 * list, and drops filter entries for departments that are gone since the last load. After that it
 * recounts leaf departments, reconciles the filter, and finally publishes
 * DepartmentModelLoadedEvent. RootDepartment and GetDepartment stay null-based until Load has run
 * once.
 */
#region using句
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using System.Windows.Threading;
using System.Xml.Linq;

using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;

using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Util.Managed;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
#endregion

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 部門モデル(復元を行わないため、モジュールからExportされることはない)。
    /// </summary>
    public class DepartmentModelManager : IDepartmentModelManager
    {
        /// <summary>
        /// Flat pre-order list, root first; Load replaces it wholesale, and until then it is empty.
        /// </summary>
        private List<DepartmentModel> _allDepartmentModel;
        private DepartmentModel _rootDepartment;


        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Number of departments without children, recomputed by CountAllTerminalDepartments.
        /// </summary>
        public int AllTerminalDepartmentsCount { get; private set; }
        public List<DepartmentModel> AllDepartmentModel
        {
            get
            {
                return _allDepartmentModel;
            }
        }
        public DepartmentModel RootDepartment
        {
            get
            {
                return _rootDepartment;
            }
        }

        #region メソッド
        public DepartmentModelManager(IUnityContainer container, IEventAggregator eventAggregator)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _allDepartmentModel = new List<DepartmentModel>();
        }
        /// <summary>
        /// Appends each descendant in depth-first pre-order, so every department follows its parent
        /// in the list.
        /// </summary>
        private void AppendChildDepartment(DepartmentModel target, ref List<DepartmentModel> targetDict)
        {
            foreach (var department in target.SubDepartments)
            {
                targetDict.Add(department);
                AppendChildDepartment(department, ref targetDict);
            }
        }
        /// <summary>
        /// Needs _rootDepartment to be set; the root is placed first, then its descendants.
        /// </summary>
        private List<DepartmentModel> GetAllDepartmentModel()
        {
            List<DepartmentModel> result = new List<DepartmentModel>();

            result.Add(_rootDepartment);

            AppendChildDepartment(_rootDepartment, ref result);
            return result;
        }

        /// <summary>
        /// Reset before counting so repeated calls don't add up; for root with A (child A1) and B,
        /// the leaves are A1 and B, giving 2.
        /// </summary>
        public void CountAllTerminalDepartments()
        {
            this.AllTerminalDepartmentsCount = 0;
            foreach (DepartmentModel department in _allDepartmentModel)
            {
                if (department.SubDepartments == null
                    || department.SubDepartments.Count == 0)
                {
                    this.AllTerminalDepartmentsCount++;
                }
            }
        }
        /// <summary>
        /// DB上にある部門情報をパースしてモデルに復元する
        /// 再ロードができるように、呼出メソッドを分けた
        /// </summary>
        public void Load()
        {
            var commonMasterModel = _container.Resolve<CommonMasterModel>();
            // Works on a fresh copy, so filling in 子部門 below does not change the shared
            // CommonMasterModel data.
            DepartmentInfoData roots = CopyDepartment(commonMasterModel.DepartmentInfo);

            if (roots.子部門 == null)
            {
                roots.子部門 = new List<DepartmentInfoData>();
            }
            
            // The root takes weight 1, and every descendant numbers upward from there.
            _rootDepartment = new DepartmentModel(roots, null, 1);
            var allDepartmentModel = GetAllDepartmentModel();

            AllTerminalDepartmentsCount = 0;

            // Compares the previous load's list (empty on the first load) with the new one before
            // replacing it; each department whose ID no longer exists is removed from the filter.
            foreach (var item in _allDepartmentModel)
            {
                //部門idで検索かける
                var result = allDepartmentModel.Exists(e => e.ID == item.ID);

                if (!result)
                {
                    //無くなってたときList<long>から探してあれば消す
                    RemoveDepartment(item);
                }
            }
            
            // Replaced only after the comparison above, and before counting, which reads this
            // field.
            this._allDepartmentModel = allDepartmentModel;

            this.CountAllTerminalDepartments();
            ReflectToEmployeeSelector();

            // Signals subscribers, with payload 0, that the tree, count and filter are all
            // updated.
            _eventAggregator.GetEvent<DepartmentModelLoadedEvent>().Publish(0);

        }
        /// <summary>
        /// Does nothing unless a DepartmentFilter is present; RootDepartment here is already the
        /// newly built root.
        /// </summary>
        private void RemoveDepartment(DepartmentModel model)
        {
            var employeeSelector = _container.Resolve<IEmployeeSelector>();
            if (!employeeSelector.HasFilter(typeof(DepartmentFilter)))
            {
                return;
            }            
            DepartmentFilterUtil.RemoveDepartmentFilter( model.ID, employeeSelector, RootDepartment , true);
        }

        /// <summary>
        /// A filter entry for a department that has children is replaced by handing that department
        /// to AppendAllChildDepartments. The filter may then be released if it covers every
        /// department. No filter means nothing to reconcile.
        /// </summary>
        private void ReflectToEmployeeSelector()
        {
            var employeeSelector = _container.Resolve<IEmployeeSelector>();
            DepartmentFilter filter = employeeSelector.GetFilter<
                DepartmentFilter>(false);

            if (filter == null)
            {
                return;
            }

            foreach (var department in GetAllDepartmentModel())
            {
                if (department.SubDepartments.Count > 0 &&
                    filter.DepartmentIds.Contains(department.ID))
                {
                    filter.DepartmentIds.Remove(department.ID);

                    DepartmentFilterUtil.AppendAllChildDepartments(employeeSelector,department)
;                  }
            }
            DepartmentFilterUtil.ReleaseDepartmentFilterIfAllSelected(
                employeeSelector,this);
       }
        /// <summary>
        /// Recursive deep copy of ID, 階層, 部門名称 and 子部門; a null child list stays null in the copy.
        /// </summary>
        public DepartmentInfoData CopyDepartment(
            DepartmentInfoData srcDept)
        {
            DepartmentInfoData dept
                = new DepartmentInfoData();

            dept.ID = srcDept.ID;
            dept.階層 = srcDept.階層;
            dept.部門名称 = srcDept.部門名称;

            if (srcDept.子部門 != null)
            {
                dept.子部門
                    = new List<DepartmentInfoData>();

                foreach (var srcChildDept
                    in srcDept.子部門)
                {
                    dept.子部門.Add(CopyDepartment(srcChildDept));
                }
            }

            return dept;
        }

        /// <summary>
        /// Returns null when no department has the ID; throws if Load has not yet set the root.
        /// </summary>
        public DepartmentModel GetDepartment(long departmentId)
        {
            return _rootDepartment.SearchDepartmentById(departmentId);
        }
        #endregion
    }
}
