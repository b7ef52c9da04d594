/*
 * Checkbox entry for one SimeGroup in SimeGroupFilter, keyed by its 締切グループID and labelled with its
 * 締切グループ名称.
 */
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class SimeGroupItem : CheckableFilterItemBase<SimeGroupFilter, long>
    {
        private Obtato.Kyuyo.DataContract.CommonMasterContainerData.SimeGroup _simeGroup;
        /// <summary>
        /// Source of the IDs that SetAllFilter adds. An empty SimeGroupList adds nothing.
        /// </summary>
        private SimeGroupInfoData _allSimeGroup;

        public SimeGroupItem(SimeGroup simeGroup, IEmployeeSelector selector, SimeGroupInfoData allSimeGroup)
            : base(simeGroup.締切グループID, selector)
        {
            this._allSimeGroup = allSimeGroup;
            this._simeGroup = simeGroup;
        }

        public override string Name
        {
            get { return _simeGroup.締切グループ名称; }
        }

        protected override void SetAllFilter()
        {
            SimeGroupFilter filter = _selector.GetFilter<SimeGroupFilter>(true);

            // Adds one ID per group in list order, including this item's own group when it is
            // listed.
            foreach (var s in _allSimeGroup.SimeGroupList)
            {
                filter.SimeGroupIds.Add(s.締切グループID);
            }
        }
    }
}
