/*
 * Keeps the employee selector's closing-group filter in step with the common master. The
 * constructor subscribes to DataModifiedEvent, and only a PaymentCloseDate change leads on to
 * ResetFilters. ResetFilters drops every group ID in the SimeGroupFilter that no longer appears in
 * the master's SimeGroupList, and it removes the filter outright once no IDs remain. All edits to
 * the selector happen between SuspendNotification and ResumeNotification.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 締グループを取得する従業員を選択するクラスです。
    /// </summary>
    public class SimeGroupUpdator
    {
        private CommonMasterModel _commonMasterModel;
        private IEventAggregator _eventAggregator;
        private IEmployeeSelector _employeeSelector;

        /// <summary>
        /// 締グループを取得する従業員を選択するクラスを初期化します。
        /// </summary>
        /// <param name="commonMasterModel">共通マスター。締グループの取得に利用されます。</param>
        /// <param name="eventAggregator">イベント集約クラス。変更を通知するイベントの購読に使用されます。</param>
        public SimeGroupUpdator(CommonMasterModel commonMasterModel, IEventAggregator eventAggregator, IEmployeeSelector selector)
        {
            _commonMasterModel = commonMasterModel;
            _eventAggregator = eventAggregator;
            _employeeSelector = selector;

            // The subscription is made after all three fields are assigned, so a handler call
            // never sees an unset selector or master.
            _eventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModifiedEventHandler);
        }

        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            // Every other data kind falls to the default branch and is ignored.
            switch (args.Kind)
            {
                case DataKind.PaymentCloseDate:
                    // The 0 fills the handler's unused parameter.
                    SimeGroupModifiedEventHandler(0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 締グループ情報が変更された時に呼び出されるイベントハンドラです。
        /// </summary>
        protected virtual void SimeGroupModifiedEventHandler(int dummy)
        {
            ResetFilters();
        }

        protected virtual void ResetFilters()
        {
            // Returning here, before SuspendNotification, means no suspend is left without a
            // matching resume.
            if (!_employeeSelector.HasFilter(typeof(SimeGroupFilter)))
            {
                return;
            }

            _employeeSelector.SuspendNotification();

            SimeGroupFilter filter = _employeeSelector.GetFilter<SimeGroupFilter>(true);

            // The loop below removes from filter.SimeGroupIds, so it walks a separate copy rather
            // than the collection it edits.
            var removeIds = new System.Collections.Generic.HashSet<long>();
            foreach (var id in filter.SimeGroupIds)
            {
                removeIds.Add(id);
            }
            foreach (var id in removeIds)
            {
                // Example: the filter holds IDs {1, 2, 3} and the master lists groups 1 and 3, so
                // only ID 2 is removed.
                if (!this._commonMasterModel.SimeGroupInfo.SimeGroupList.Exists((e) => e.締切グループID == id))
                {
                    filter.SimeGroupIds.Remove(id);
                }
            }

            // A filter left with no IDs is removed rather than kept empty.
            if (filter.SimeGroupIds.Count == 0)
            {
                _employeeSelector.RemoveFilter(typeof(SimeGroupFilter));
            }

            // Notification resumes only after every removal and the possible filter removal are
            // done.
            _employeeSelector.ResumeNotification(true, true);
        }
    }
}
