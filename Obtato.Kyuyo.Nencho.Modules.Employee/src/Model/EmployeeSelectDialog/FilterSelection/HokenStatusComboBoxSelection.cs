/*
 * Builds the insurance-procedure filter choices for the employee selection dialog: a check-all
 * entry followed by one HokenStatusItem per procedure status, all given the same selector. Every
 * item's SelectionChanged is routed to the base class handler, so a toggle on any entry reaches
 * one place.
 */
using System.Collections.ObjectModel;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog.FilterSelection
{
    /// <summary>
    /// 保険手続きコンボボックスのセレクション
    /// </summary>
    public class HokenStatusComboBoxSelection : EnumerableComboSelectionBase<HokenStatusFilter>
    {
        /// <summary>
        /// Each call replaces Items with a fresh collection, so entries from an earlier call are no
        /// longer listed.
        /// </summary>
        public override void GenerateItems(IEmployeeSelector selector)
        {
            //アイテムの初期化
            Items = new ObservableCollection<ICheckableItem>();
            //"すべて"選択なし状態のアイテムを追加
            Items.Add(new CheckAllEnumerableItem<HokenStatusFilter, EmployeeNenchoStatusData.ShinkokushoStatus>(selector));
            Items.Add(new HokenStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus.未処理, selector));
            Items.Add(new HokenStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus.完了, selector));
            Items.Add(new HokenStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus.不要, selector));
            Items.Add(new HokenStatusItem(EmployeeNenchoStatusData.ShinkokushoStatus.途中, selector));
            //setting handler for common event
            foreach (ICheckableItem item in Items)
            {
                // Wiring runs only after all five items are added, so the check-all item and each
                // status item get the same handler.
                item.SelectionChanged += new SelectionChangedEventHandler(this.SelectionChanged);
            }           
        }
    }
}
