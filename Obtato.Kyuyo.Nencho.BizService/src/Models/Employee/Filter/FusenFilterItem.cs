/*
 * Represents one fusen filter identified by a FusenFilterKey and answers which employees it
 * matches. The set of matching employee IDs is rebuilt from the label filter collection through
 * FusenFilterUtil, keeping only attached items of kind EmployeeID. IsDisplayable checks an
 * employee against that set, and IsDeletable reports whether the set is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Util.Collections;
using Obtato.Kyuyo.Util.Filtering.Model;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.LabelFilterContainerData;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    public class FusenFilterItem
    {
        protected FusenFilterKey _key;
        /// <summary>
        /// Starts empty in both constructors; ReflectLabelFilterModels clears it and fills it
        /// again.
        /// </summary>
        protected HashSet<long> _targetEmployeeIdSet = null;
        private LabelFilterModelCollection _labelFilterModelCollection;

        public FusenFilterKey Key { get { return _key; } }

        protected FusenFilterUtil _fusenFilterUtil = new FusenFilterUtil();

        /// <summary>
        /// Leaves the label collection null and never fills the set, so in this class IsDisplayable
        /// is false for every employee and IsDeletable is true.
        /// </summary>
        public FusenFilterItem(FusenFilterKey key)
        {
            _targetEmployeeIdSet = new HashSet<long>();
            _key = key;
        }

        public FusenFilterItem(LabelFilterModelCollection labelFilterModelCollection, FusenFilterKey key)
        {
            _targetEmployeeIdSet = new HashSet<long>();
            _labelFilterModelCollection = labelFilterModelCollection;
            _key = key;

            ReflectLabelFilterModels();
        }

        /// <summary>
        /// Call again after the label collection changes; clearing first stops items that were
        /// removed from staying in the set.
        /// </summary>
        public virtual void ReflectLabelFilterModels()
        {
            _targetEmployeeIdSet.Clear();

            FilteringConditionData.FilteringConditionAttachedItemData[] dataArray = _fusenFilterUtil.GenerateFilterConditionList(_labelFilterModelCollection, _key);

            foreach (var data in dataArray)
            {
                // Items of any other kind are skipped, so only employee IDs count toward a match.
                if (data.Kind != FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID) continue;

                if(_targetEmployeeIdSet.Contains(data.ItemKey)==false)
                {
                    _targetEmployeeIdSet.Add(data.ItemKey);
                }
            }
        }

        public virtual bool IsDisplayable(EmployeeModel employee)
        {
            if (_targetEmployeeIdSet.Contains(employee.Id) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the set holds no IDs, either because nothing matched or because the
        /// one-argument constructor was used.
        /// </summary>
        public virtual bool IsDeletable()
        {
            if (_targetEmployeeIdSet.Count() == 0)
            {
                return true;
            }
            return false;
        }
    }
}
