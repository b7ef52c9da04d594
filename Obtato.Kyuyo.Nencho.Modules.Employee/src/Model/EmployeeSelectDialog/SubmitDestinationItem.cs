/*
 * Checkbox entry for one local government submit destination in SubmitDestinationFilter, keyed by
 * its ID. Its select-all step fills the filter from a list of all destinations.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using static Obtato.Kyuyo.DataContract.ShinkokushoCommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class SubmitDestinationItem : CheckableFilterItemBase<SubmitDestinationFilter, long>
    {
        private Obtato.Kyuyo.DataContract.ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData _targetType;
        private List<Obtato.Kyuyo.DataContract.ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData> _allLocalGovInfos;

        public SubmitDestinationItem(LocalGovernmentInfoData targetType, IEmployeeSelector selector, List<LocalGovernmentInfoData> allLocalGovInfos)
            : base(targetType.ID, selector)
        {
            this._targetType = targetType;
            this._allLocalGovInfos = allLocalGovInfos;
        }

        public override string Name
        {
            get
            {
                // An entry whose ID equals CommonMasterModel.NullId stands for no destination and
                // shows 未設定 instead of its Name.
                if (_targetType.ID == CommonMasterModel.NullId)
                {
                    return "未設定";
                }
                else
                {
                    return _targetType.Name;
                }
            }
        }

        protected override void SetAllFilter()
        {
            SubmitDestinationFilter filter = _selector.GetFilter<SubmitDestinationFilter>(true);

            // Adds the ID of every entry in the list, including a NullId entry if the list holds
            // one. When CheckAllItemsSubmitDestination is given the same list, its total equals
            // the number of IDs added here.
            foreach (var s in _allLocalGovInfos)
            {
                filter.SubmitDestinations.Add(s.ID);
            }
        }
    }
}
