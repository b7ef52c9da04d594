using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 自治体情報が変更された時に、提出先の絞り込みから無くなった自治体を外すクラスです。
    /// The year-end program's bootstrapper creates it once, beside SimeGroupUpdator.
    /// </summary>
    public class LocalGovernmentUpdator
    {
        private CommonMasterModel _commonMasterModel;
        private IEventAggregator _eventAggregator;
        private IEmployeeSelector _employeeSelector;

        public LocalGovernmentUpdator(CommonMasterModel commonMasterModel, IEventAggregator eventAggregator, IEmployeeSelector selector)
        {
            _commonMasterModel = commonMasterModel;
            _eventAggregator = eventAggregator;
            _employeeSelector = selector;

            _eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModifiedEventHandler);
        }

        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            // NenchoService reloads the local governments into the common master before it
            // publishes this kind.
            if (args.Kind == DataKind.LocalGovernment)
            {
                ResetFilters();
            }
        }

        protected virtual void ResetFilters()
        {
            if (!_employeeSelector.HasFilter(typeof(SubmitDestinationFilter)))
            {
                return;
            }

            _employeeSelector.SuspendNotification();

            SubmitDestinationFilter filter = _employeeSelector.GetFilter<SubmitDestinationFilter>(true);

            var removeIds = new List<long>();
            foreach (var id in filter.SubmitDestinations)
            {
                if (!this._commonMasterModel.LocalGovInfos.Exists((e) => e.ID == id))
                {
                    removeIds.Add(id);
                }
            }
            foreach (var id in removeIds)
            {
                filter.SubmitDestinations.Remove(id);
            }

            if (filter.SubmitDestinations.Count == 0)
            {
                _employeeSelector.RemoveFilter(typeof(SubmitDestinationFilter));
            }

            _employeeSelector.ResumeNotification(true, true);
        }
    }
}
