/*
 * Select-all entry for submit destinations whose total is the number of local government entries
 * in the list given at construction.
 */
using System.Collections.Generic;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class CheckAllItemsSubmitDestination<FilterType, EnumType> : CheckAllItemsBase<FilterType, EnumType>
        where FilterType : IFilter
    {
        List<Obtato.Kyuyo.DataContract.ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData> _allLocalGovInfos;

        public CheckAllItemsSubmitDestination(IEmployeeSelector selector, List<Obtato.Kyuyo.DataContract.ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData> allLocalGovInfos)
            : base(selector)
        {
            // Only the list reference is stored, so the total follows later changes to that list.
            // A null list fails only when the count is read.
            this._allLocalGovInfos = allLocalGovInfos;
        }

        protected override int GetTotalFilterCount()
        {
            return _allLocalGovInfos.Count;
        }
    }
}
