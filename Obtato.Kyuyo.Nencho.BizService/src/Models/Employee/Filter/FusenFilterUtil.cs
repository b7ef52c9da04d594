using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// Groups the labels of a LabelFilterModelCollection under sticky-note filter keys: system
    /// labels by system code, user labels by the colour of their notes.
    /// </summary>
    public class FusenFilterUtil
    {
        /// <summary>
        /// Every filter key with the labels under it, system labels first. FusenFilterKey compares
        /// by reference in a dictionary, so each key is made once and looked up with
        /// FusenFilterKey.Equals.
        /// </summary>
        public Dictionary<FusenFilterKey, List<LabelFilterModel>> GeneteAllFusenFilter(LabelFilterModelCollection labelFilterModelCollection)
        {
            var result = new Dictionary<FusenFilterKey, List<LabelFilterModel>>();

            foreach (var label in labelFilterModelCollection.GetSystemLabelArray())
            {
                AddToGroup(result, FusenFilterKeyGenerator.GenerateSystemKey(label.SystemCode, label.Name), label);
            }

            foreach (var label in labelFilterModelCollection.GetUserLabelArray())
            {
                foreach (var colorId in label.ConditionDetails.Select(d => d.ColorId).Distinct())
                {
                    FusenColor color;
                    string name = FusenItem.FusenColors.TryGetValue(colorId, out color) ? color.Name : string.Empty;
                    AddToGroup(result, FusenFilterKeyGenerator.GenerateColorKey(colorId, name), label);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the system labels to groups, one group per system code.
        /// </summary>
        public void GenerateSystemCodeGroupedFusenFilter(LabelFilterModelCollection labelFilterModelCollection, ref Dictionary<FusenFilterKey, List<LabelFilterModel>> groups)
        {
            foreach (var label in labelFilterModelCollection.GetSystemLabelArray())
            {
                AddToGroup(groups, FusenFilterKeyGenerator.GenerateSystemKey(label.SystemCode, label.Name), label);
            }
        }

        /// <summary>
        /// The items attached through the labels that match the key.
        /// </summary>
        public LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData[] GenerateFilterConditionList(LabelFilterModelCollection labelFilterModelCollection, FusenFilterKey key)
        {
            var items = new List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>();

            switch (key.Kind)
            {
                case FusenFilterKind.SystemCode:
                    foreach (var label in labelFilterModelCollection.GetSystemLabelArray().Where(l => l.SystemCode == key.SystemCode))
                    {
                        items.AddRange(label.ConditionDetails);
                    }
                    break;
                case FusenFilterKind.Color:
                    foreach (var label in labelFilterModelCollection.GetUserLabelArray())
                    {
                        items.AddRange(label.ConditionDetails.Where(d => d.ColorId == key.ColorId));
                    }
                    break;
                case FusenFilterKind.Name:
                    foreach (var label in labelFilterModelCollection.GetUserLabelArray().Where(l => l.Name == key.Name))
                    {
                        items.AddRange(label.ConditionDetails);
                    }
                    break;
            }

            return items.ToArray();
        }

        /// <summary>
        /// Adds an item for the key to the selector's FusenFilter, creating the filter if needed. A
        /// key that already has an item is not added twice.
        /// </summary>
        public void AddFusenFilterItem(FusenFilterKey key, IEmployeeSelector selector, LabelFilterModelCollection labelFilterModelCollection)
        {
            var filter = selector.GetFilter<FusenFilter>(true);
            if (filter.FusenFilterItems.Any(item => item.Key.Equals(key))) return;

            filter.FusenFilterItems.Add(new FusenFilterItem(labelFilterModelCollection, key));
        }

        /// <summary>
        /// Removes the key's item from the selector's FusenFilter. A filter left empty is removed
        /// entirely, as LabelFilterModelCollection does, rather than left applied with no items.
        /// </summary>
        public void RemoveFusenFilterItem(FusenFilterKey key, IEmployeeSelector selector, LabelFilterModelCollection labelFilterModelCollection)
        {
            var filter = selector.GetFilter<FusenFilter>(false);
            if (filter == null) return;

            foreach (var item in filter.FusenFilterItems.Where(item => item.Key.Equals(key)).ToList())
            {
                filter.FusenFilterItems.Remove(item);
            }
            if (filter.FusenFilterItems.Count == 0)
            {
                selector.RemoveFilter(typeof(FusenFilter));
            }
        }

        private static void AddToGroup(Dictionary<FusenFilterKey, List<LabelFilterModel>> groups, FusenFilterKey key, LabelFilterModel label)
        {
            var found = groups.Keys.FirstOrDefault(k => k.Equals(key));
            if (found == null)
            {
                groups.Add(key, new List<LabelFilterModel> { label });
            }
            else
            {
                groups[found].Add(label);
            }
        }
    }
}
