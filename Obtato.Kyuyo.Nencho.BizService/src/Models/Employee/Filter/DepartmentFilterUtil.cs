/*
 * Keeps the list of department IDs in an employee selector's DepartmentFilter in step with a
 * department tree. GenerateRelatedDepartmentIdList walks a DepartmentModel and its SubDepartments
 * recursively, and the add and remove helpers call it in leaf-only mode, so the filter holds
 * terminal departments rather than parents. AppendAllChildDepartments and
 * RemoveAllChildDepartments pass each collected ID to AddDepartmentFilter or
 * RemoveDepartmentFilter one at a time. A selector with no DepartmentFilter is treated as showing
 * every department: RemoveDepartmentFilter first fills a filter with every leaf under the root,
 * and ReleaseDepartmentFilterIfAllSelected drops the filter again once its ID count reaches the
 * total number of terminal departments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Util.Filtering.Model;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Mibetra.Managed.BizLogic.Shinkokusho;
using Obtato.Kyuyo.Nencho.ServiceContract.Service;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    public static class DepartmentFilterUtil
    {
        /// <summary>
        /// Walks depth-first, adding a parent before its children. With ignoreIfParent true only
        /// departments with no SubDepartments are added: for root 1 with leaf 2 and child 3 holding
        /// leaf 4 it yields [2, 4], and with false it yields [1, 2, 3, 4].
        /// </summary>
        static void GenerateRelatedDepartmentIdList(DepartmentModel child, ref List<long> addIdList, bool ignoreIfParent = false)
        {
            if (child.SubDepartments.Count == 0 || ignoreIfParent == false)
            {
                addIdList.Add(child.ID);
            }

            foreach (var departmentModel in child.SubDepartments)
            {
                GenerateRelatedDepartmentIdList(departmentModel, ref addIdList, ignoreIfParent);
            }
        }

        public static void AppendAllChildDepartments(IEmployeeSelector selector, DepartmentModel rootDept)
        {
            var addIdList = new List<long>();
            GenerateRelatedDepartmentIdList(rootDept, ref addIdList, true);

            foreach (var id in addIdList)
            {
                AddDepartmentFilter(id, selector);
            }
        }

        public static void RemoveAllChildDepartments(IEmployeeSelector selector, DepartmentModel parentDept, DepartmentModel rootDept)
        {
            var removeIdList = new List<long>();
            GenerateRelatedDepartmentIdList(parentDept, ref removeIdList, true);

            foreach (var id in removeIdList)
            {
                // rootDept matters only on the first call, when no filter exists yet; later calls
                // find the filter already in place. Passing false keeps an emptied filter instead
                // of removing it.
                RemoveDepartmentFilter(id, selector, rootDept, false);
            }
        }

        public static void AddDepartmentFilter(long id, IEmployeeSelector selector)
        {
            DepartmentFilter filter = selector.GetFilter<DepartmentFilter>(true);
            // Skipping duplicates keeps each ID once, which the count comparison in
            // ReleaseDepartmentFilterIfAllSelected relies on.
            if (filter.DepartmentIds.Contains(id))
            {
                return;
            }

            filter.DepartmentIds.Add(id);
        }

        public static void ReleaseDepartmentFilterIfAllSelected(IEmployeeSelector selector, IDepartmentModelManager dptManager)
        {
            if (selector.HasFilter(typeof(DepartmentFilter)) == false)
            {
                return;
            }

            var filter = selector.GetFilter<DepartmentFilter>(true);
            // Equal counts are taken to mean every terminal department is selected, so the filter
            // is removed and no department restriction applies.
            if (filter.DepartmentIds.Count == dptManager.AllTerminalDepartmentsCount)
            {
                selector.RemoveFilter(typeof(DepartmentFilter));
            }
        }

        //filterを削除する。すべて削除された場合は、フィルターを解除するかどうか決める。
        public static void RemoveDepartmentFilter(long id, IEmployeeSelector selector, DepartmentModel rootDept, bool doRemoveFilterIfNoDepartment = false)
        {
            // Notifications are held until ResumeNotification, which runs on both exit paths, so
            // filling the filter and removing the ID are reported together.
            selector.SuspendNotification();

            //存在しないケースを許容する
            if (selector.HasFilter(typeof(DepartmentFilter)) == false)
            {
                // No filter means all departments are shown, so every leaf under rootDept is added
                // first; removing one ID then leaves all the others selected.
                AppendAllChildDepartments(selector, rootDept);
            }

            DepartmentFilter filter = selector.GetFilter<DepartmentFilter>(true);
            
            //変更する必要がない場合は変更しない
            if (filter.DepartmentIds.Contains(id) == false)
            {
                selector.ResumeNotification(true, false);
                return;
            }

            filter.DepartmentIds.Remove(id);

            // The filter is removed only when the caller asks for it and the list has become
            // empty.
            if (doRemoveFilterIfNoDepartment == true
                && filter.DepartmentIds.Count == 0)
            {
                selector.RemoveFilter(typeof(DepartmentFilter));
            }

            selector.ResumeNotification(true, false);
        }
    }
}
