/*
 * Represents one procedure status as a checkable filter entry, handing the status and the selector
 * to the base class. Its display text comes from ShinkokushoStatusConverter, and the SetAllFilter
 * override fills the selector's HokenStatusFilter with all four statuses.
 */
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    /// <summary>
    /// 保険手続きを追加したり削除したり式場に組み込むためのクラス
    /// </summary>
    public class HokenStatusItem : CheckableFilterItemBase
        <Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter.HokenStatusFilter, EmployeeNenchoStatusData.ShinkokushoStatus>
    {
        public HokenStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus targetType, IEmployeeSelector selector)
            : base(targetType, selector)
        {
        }
        #region ICheckableItemの実装

        public override string Name
        {
            // Name is derived from RelatedData by the converter on every read, so no text is
            // stored in this class.
            get { return ShinkokushoStatusConverter.Convert(RelatedData); }
        }
        #endregion

        //全てフィルタに登録する申告書の状態一覧
        protected override void SetAllFilter()
        {
            // The filter is fetched from the selector with the argument true and then filled in
            // place: statuses are added to its existing Statuses collection, not put in a new one.
            Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter.HokenStatusFilter items =
                        _selector.GetFilter<Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter.HokenStatusFilter>(true);
            items.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.未処理);
            items.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.不要);
            items.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.途中);
            items.Statuses.Add(EmployeeNenchoStatusData.ShinkokushoStatus.完了);
        }
    }
}
