/*
 * Copies one employee selector's sort order and filter settings onto another, so the target ends
 * up with the same handled filter types and selection values as the source. Reflect suspends the
 * target's notifications, copies the sort direction and kind, then runs one protected virtual
 * method per filter type. Each method first calls RemoveFilterIfNotExist: a type the source lacks
 * is removed from the target. For a type the source has, the filter is fetched on both sides, with
 * GetFilter creating an empty one on the target if needed, and its values are copied. Finally the
 * target resumes notifications and raises its change events once.
 */
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// EmployeeSelector間でプロパティをコピーするユーティリティ
    /// </summary>
    public class EmployeeSelectorReflector
    {
        /// <summary>
        /// フィルターの登録状況
        /// </summary>
        protected enum FilterExistStatus
        {
            /// <summary>
            /// RemoveFilterIfNotExist returns this to tell its caller whether the source has a
            /// filter of the type. On NotExist the caller stops; on Exist it copies values.
            /// </summary>
            Exist,
            NotExist,
        }

        /// <summary>
        /// Mirrors only absence: if the source lacks T, the target's T filter is removed when
        /// present, which raises a "Filters" change on the target that stays held back while
        /// Reflect has notifications suspended. When the source has T, nothing changes here and the
        /// caller must copy the settings. The check uses the exact type T, matching HasFilter's
        /// keys.
        /// </summary>
        protected virtual FilterExistStatus RemoveFilterIfNotExist<T>(IEmployeeSelector from, IEmployeeSelector to) where T : IFilter
        {
            // 反映元で未登録あれば、反映先の同じタイプのフィルターを削除
            if (!from.HasFilter(typeof(T)))
            {
                // もしあれば、自身のフィルターを削除
                if (to.HasFilter(typeof(T)))
                {
                    to.RemoveFilter(typeof(T));
                }
                return FilterExistStatus.NotExist;
            }
            return FilterExistStatus.Exist;
        }

        /// <summary>
        /// 所属部門
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectDepartment(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Department IDs are copied by clearing the target's collection and adding each source
            // ID, so the target's collection object is refilled, not replaced. An empty source
            // list leaves the target filter registered with no IDs.
            if (RemoveFilterIfNotExist<DepartmentFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            DepartmentFilter fromFilter = from.GetFilter<DepartmentFilter>();
            // GetFilter on the target adds an empty DepartmentFilter when none is registered. This
            // is how a filter present only in the source gets created on the target.
            DepartmentFilter toFilter = to.GetFilter<DepartmentFilter>();
            toFilter.DepartmentIds.Clear();
            foreach(long departmentId in fromFilter.DepartmentIds)
            {
                toFilter.DepartmentIds.Add(departmentId);
            }
        }

        /// <summary>
        /// 従業員区分
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectEmployeeKind(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Uses the same clear-and-refill copy as departments. EmployeeKind elements are added
            // as they are, with no per-element conversion.
            if (RemoveFilterIfNotExist<EmployeeKindFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            EmployeeKindFilter fromFilter = from.GetFilter<EmployeeKindFilter>();
            EmployeeKindFilter toFilter = to.GetFilter<EmployeeKindFilter>();
            toFilter.EmployeeKind.Clear();
            foreach(var employeeData in fromFilter.EmployeeKind)
            {
                toFilter.EmployeeKind.Add(employeeData);
            }
        }

        /// <summary>
        /// 本年中入社
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectEnteredThisYear(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Only the presence of this filter is mirrored; no settings are read from the source
            // filter.
            if (RemoveFilterIfNotExist<EnteredThisYearFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            // AddEmptyFilter overwrites by default, so even a target filter that is already
            // registered is replaced by a fresh empty one on every Reflect. The resulting
            // "Filters" changes stay suppressed until Reflect resumes notifications.
            to.AddEmptyFilter<EnteredThisYearFilter>();
        }

        /// <summary>
        /// 付箋
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectFusen(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Fusen items are cleared and refilled, so stale target items are dropped before the
            // source's items are appended in source order.
            if (RemoveFilterIfNotExist<FusenFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            FusenFilter fromFilter = from.GetFilter<FusenFilter>();
            FusenFilter toFilter = to.GetFilter<FusenFilter>();
            toFilter.FusenFilterItems.Clear();
            foreach (var item in fromFilter.FusenFilterItems)
            {
                toFilter.FusenFilterItems.Add(item);
            }
        }

        /// <summary>
        /// 給与賞与扶養報告書
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectFuyoStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Statuses are replaced as a whole: if the target had statuses A and B and the source
            // has only B, the target ends with just B.
            if (RemoveFilterIfNotExist<FuyoStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            FuyoStatusFilter fromFilter = from.GetFilter<FuyoStatusFilter>();
            FuyoStatusFilter toFilter = to.GetFilter<FuyoStatusFilter>();
            toFilter.Statuses.Clear();
            foreach (var status in fromFilter.Statuses)
            {
                toFilter.Statuses.Add(status);
            }
        }

        /// <summary>
        /// 給与賞与扶養報告書 有住宅ローン控除
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectHavingWithheld(IEmployeeSelector from, IEmployeeSelector to)
        {
            // The source's single value is copied by assignment, so unlike the list-based filters
            // there is nothing to clear first.
            if (RemoveFilterIfNotExist<HavingWithheldTaxFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            HavingWithheldTaxFilter fromFilter = from.GetFilter<HavingWithheldTaxFilter>();
            HavingWithheldTaxFilter toFilter = to.GetFilter<HavingWithheldTaxFilter>();
            toFilter.HaveWithheldTax = fromFilter.HaveWithheldTax;
        }

        /// <summary>
        /// 保険料控除申告書
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectHokenryoKojoStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // The source's statuses are appended after Clear, so any duplicates in the source list
            // stay duplicated in the target.
            if (RemoveFilterIfNotExist<HokenryoKojoStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            HokenryoKojoStatusFilter fromFilter = from.GetFilter<HokenryoKojoStatusFilter>();
            HokenryoKojoStatusFilter toFilter = to.GetFilter<HokenryoKojoStatusFilter>();
            toFilter.Statuses.Clear();
            foreach (var status in fromFilter.Statuses)
            {
                toFilter.Statuses.Add(status);
            }
        }

        /// <summary>
        /// 配偶者控除等申告書
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectHaigushaKojoStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Clearing first matters here: without it, the source statuses would be added on top
            // of whatever the target already held.
            if (RemoveFilterIfNotExist<HaigushaKojoStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            HaigushaKojoStatusFilter fromFilter = from.GetFilter<HaigushaKojoStatusFilter>();
            HaigushaKojoStatusFilter toFilter = to.GetFilter<HaigushaKojoStatusFilter>();
            toFilter.Statuses.Clear();
            foreach (var status in fromFilter.Statuses)
            {
                toFilter.Statuses.Add(status);
            }
        }

        /// <summary>
        /// 住宅借入金等特別控除申告書
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectJutakuLoanStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // After the copy, the target's statuses follow the source's enumeration order.
            if (RemoveFilterIfNotExist<JutakuLoanStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            JutakuLoanStatusFilter fromFilter = from.GetFilter<JutakuLoanStatusFilter>();
            JutakuLoanStatusFilter toFilter = to.GetFilter<JutakuLoanStatusFilter>();
            toFilter.Statuses.Clear();
            foreach (var status in fromFilter.Statuses)
            {
                toFilter.Statuses.Add(status);
            }
        }

        /// <summary>
        /// 年調対象
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectNenchoTargetStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // IsNenchoTaisho is assigned directly from the source; this method does not interpret
            // the value.
            if (RemoveFilterIfNotExist<NenchoTargetFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            NenchoTargetFilter fromFilter = from.GetFilter<NenchoTargetFilter>();
            NenchoTargetFilter toFilter = to.GetFilter<NenchoTargetFilter>();
            toFilter.IsNenchoTaisho = fromFilter.IsNenchoTaisho;
        }

        /// <summary>
        /// 支給形態
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectPaymentType(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Payment types use the clear-and-refill copy; each loop variable is an element of the
            // source's PaymentTypes, added unchanged.
            if (RemoveFilterIfNotExist<PaymentTypeFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            PaymentTypeFilter fromFilter = from.GetFilter<PaymentTypeFilter>();
            PaymentTypeFilter toFilter = to.GetFilter<PaymentTypeFilter>();
            toFilter.PaymentTypes.Clear();
            foreach (var type in fromFilter.PaymentTypes)
            {
                toFilter.PaymentTypes.Add(type);
            }
        }

        /// <summary>
        /// 清算所得
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectSeisanStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // AdjustmentTypes is copied the same way. A source filter with an empty collection
            // yields a target filter that is registered but empty.
            if (RemoveFilterIfNotExist<SeisanStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            SeisanStatusFilter fromFilter = from.GetFilter<SeisanStatusFilter>();
            SeisanStatusFilter toFilter = to.GetFilter<SeisanStatusFilter>();
            toFilter.AdjustmentTypes.Clear();
            foreach (var type in fromFilter.AdjustmentTypes)
            {
                toFilter.AdjustmentTypes.Add(type);
            }
        }

        /// <summary>
        /// 締日グループ
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectSimeGroup(IEmployeeSelector from, IEmployeeSelector to)
        {
            // The foreach declares long, so each element is converted to long before it is added,
            // as with department IDs.
            if (RemoveFilterIfNotExist<SimeGroupFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            SimeGroupFilter fromFilter = from.GetFilter<SimeGroupFilter>();
            SimeGroupFilter toFilter = to.GetFilter<SimeGroupFilter>();
            toFilter.SimeGroupIds.Clear();
            foreach (long id in fromFilter.SimeGroupIds)
            {
                toFilter.SimeGroupIds.Add(id);
            }
        }

        /// <summary>
        /// 提出先
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectSubmitDestination(IEmployeeSelector from, IEmployeeSelector to)
        {
            // The target's destinations are cleared even when the source list is empty, so
            // afterwards the target list equals the source list.
            if (RemoveFilterIfNotExist<SubmitDestinationFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            SubmitDestinationFilter fromFilter = from.GetFilter<SubmitDestinationFilter>();
            SubmitDestinationFilter toFilter = to.GetFilter<SubmitDestinationFilter>();
            toFilter.SubmitDestinations.Clear();
            foreach (long id in fromFilter.SubmitDestinations)
            {
                toFilter.SubmitDestinations.Add(id);
            }
        }

        /// <summary>
        /// 計算実行
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectTaxCalculation(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Only HasTaxCalculated is copied from the source filter.
            if (RemoveFilterIfNotExist<TaxCalculationStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            TaxCalculationStatusFilter fromFilter = from.GetFilter<TaxCalculationStatusFilter>();
            TaxCalculationStatusFilter toFilter = to.GetFilter<TaxCalculationStatusFilter>();
            toFilter.HasTaxCalculated = fromFilter.HasTaxCalculated;
        }

        /// <summary>
        /// 源泉徴収票提出
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectSubmitGensenChoshuhyo(IEmployeeSelector from, IEmployeeSelector to)
        {
            // DoSubmitGensenChoshuhyo is the only value copied; everything else in the target
            // filter is left as it was created or as it was before.
            if (RemoveFilterIfNotExist<SubmitGensenChoshuhyoFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            SubmitGensenChoshuhyoFilter fromFilter = from.GetFilter<SubmitGensenChoshuhyoFilter>();
            SubmitGensenChoshuhyoFilter toFilter = to.GetFilter<SubmitGensenChoshuhyoFilter>();
            toFilter.DoSubmitGensenChoshuhyo = fromFilter.DoSubmitGensenChoshuhyo;
        }

        /// <summary>
        /// 税金区分
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectTaxKind(IEmployeeSelector from, IEmployeeSelector to)
        {
            // TaxKind is a single value rather than a list, so the target takes the source's value
            // outright.
            if (RemoveFilterIfNotExist<TaxKindFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            TaxKindFilter fromFilter = from.GetFilter<TaxKindFilter>();
            TaxKindFilter toFilter = to.GetFilter<TaxKindFilter>();
            toFilter.TaxKind = fromFilter.TaxKind;
        }

        /// <summary>
        /// 就業状態区分
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectWorkingStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Working statuses use the clear-and-refill copy, so statuses the target had but the
            // source lacks are dropped.
            if (RemoveFilterIfNotExist<WorkingStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            WorkingStatusFilter fromFilter = from.GetFilter<WorkingStatusFilter>();
            WorkingStatusFilter toFilter = to.GetFilter<WorkingStatusFilter>();
            toFilter.WorkingStatus.Clear();
            foreach (var status in fromFilter.WorkingStatus)
            {
                toFilter.WorkingStatus.Add(status);
            }
        }

        /// <summary>
        /// 前職兼務控除申告書
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        protected virtual void ReflectZenshokuStatus(IEmployeeSelector from, IEmployeeSelector to)
        {
            // This is the last per-type method Reflect calls, and it uses the same statuses copy
            // as the other report filters.
            if (RemoveFilterIfNotExist<ZenshokuStatusFilter>(from, to) == FilterExistStatus.NotExist)
            {
                return;
            }
            ZenshokuStatusFilter fromFilter = from.GetFilter<ZenshokuStatusFilter>();
            ZenshokuStatusFilter toFilter = to.GetFilter<ZenshokuStatusFilter>();
            toFilter.Statuses.Clear();
            foreach (var status in fromFilter.Statuses)
            {
                toFilter.Statuses.Add(status);
            }
        }

        /// <summary>
        /// 反映
        /// </summary>
        public virtual void Reflect(IEmployeeSelector from, IEmployeeSelector to)
        {
            // Suspending first means the removals, additions and value changes below raise no
            // events on the target. ResumeNotification(true) at the end then raises one
            // "SortMethod" event and one "Filters" event.
            to.SuspendNotification();

            // The target's existing SortMethod object is changed in place, so the property setter
            // and the event it raises are not used. The resumed notification covers the sort
            // change instead.
            to.SortMethod.Direction = from.SortMethod.Direction;
            to.SortMethod.SortKind = from.SortMethod.SortKind;

            // Filter types that no method here handles stay on the target untouched. Each method
            // is virtual, so a subclass can change how its type is copied.
            ReflectDepartment(from, to);
            ReflectEmployeeKind(from, to);
            ReflectEnteredThisYear(from, to);
            ReflectFusen(from, to);
            ReflectFuyoStatus(from, to);
            ReflectHavingWithheld(from, to);
            ReflectHokenryoKojoStatus(from, to);
            ReflectHaigushaKojoStatus(from, to);
            ReflectJutakuLoanStatus(from, to);
            ReflectNenchoTargetStatus(from, to);
            ReflectPaymentType(from, to);
            ReflectSeisanStatus(from, to);
            ReflectSimeGroup(from, to);
            ReflectSubmitDestination(from, to);
            ReflectSubmitGensenChoshuhyo(from, to);
            ReflectTaxCalculation(from, to);
            ReflectTaxKind(from, to);
            ReflectWorkingStatus(from, to);
            ReflectZenshokuStatus(from, to);

            // 通知を再開して変更を通知する
            to.ResumeNotification(true);
        }
    }
}
