/*
 * Turns the state of an employee selector (the current sort and the filter set for each column)
 * into bindable values for an employee grid's header controls: an on or off filter icon path per
 * column, a flag per sort key and direction, and a flag per filter option. Every getter computes
 * its value on read from the injected IEmployeeSelector and caches nothing. The constructor
 * subscribes to the selector's change event, and the handler announces every property name as
 * changed and then passes the same event on through SortFilterChanged. Because values are read
 * lazily, a property only refreshes in a bound view if its name appears in
 * NotifyAllPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model
{
    /// <summary>
    /// Holds no sort or filter state of its own, so the selector passed to the constructor is the
    /// single source that every getter reads.
    /// </summary>
    public class EmployeeGridSortFilterViewModel : Nencho.BizService.Models.NotifyPropertyChangedObject
    {
        #region Constants
        /// <summary>
        /// Both values use the WPF pack resource path form, "/AssemblyName;component/path", so they
        /// can be bound straight to an image source. GetFilterMark returns one or the other.
        /// </summary>
        private const string FilterOffMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/FilterOff.png";
        private const string FilterOnMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/FilterOn.png";
        #endregion

        #region Fields
        /// <summary>
        /// Set once in the constructor and never replaced, so the change subscription and every
        /// getter work on this one selector.
        /// </summary>
        private readonly IEmployeeSelector _selector;
        #endregion

        #region Methods
        /// <summary>
        /// Picks the icon by filter type alone, through HasFilter(Type), and ignores what the
        /// filter contains. A filter that is set but allows every option still shows FilterOnMark.
        /// </summary>
        protected virtual string GetFilterMark<T>() where T : IFilter
        {
            if (_selector.HasFilter(typeof(T)))
            {
                return FilterOnMark;
            }

            return FilterOffMark;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each mark property maps one column to one filter type. A new filterable column needs a
        /// property here and its name added to NotifyAllPropertyChanged.
        /// </summary>
        public virtual string NenchoCalculationFilterMark { get { return GetFilterMark<NenchoTargetFilter>(); } }
        public virtual string FuyoKojoStatusFilterMark { get { return GetFilterMark<FuyoStatusFilter>(); } }
        public virtual string HokenryoKojoStatusFilterMark { get { return GetFilterMark<HokenryoKojoStatusFilter>(); } }
        /// <summary>
        /// This property reads HaigushaKojoStatusFilter, and the matching option flags below are
        /// the Kihaisho* properties. Searching by the filter type name will not find them under
        /// that name.
        /// </summary>
        public virtual string KihaishoKojoStatusFilterMark { get { return GetFilterMark<HaigushaKojoStatusFilter>(); } }
        public virtual string JutakuLoanStatusFilterMark { get { return GetFilterMark<JutakuLoanStatusFilter>(); } }
        public virtual string ZenshokuStatusFilterMark { get { return GetFilterMark<ZenshokuStatusFilter>(); } }
        /// <summary>
        /// HasCalculatedFilterMark follows TaxCalculationStatusFilter, and SeisanHouhoFilterMark
        /// below follows SeisanStatusFilter. Their property names do not match their filter type
        /// names.
        /// </summary>
        public virtual string HasCalculatedFilterMark { get { return GetFilterMark<TaxCalculationStatusFilter>(); } }
        public virtual string SubmitGensenChoshuhyoFilterMark { get { return GetFilterMark<SubmitGensenChoshuhyoFilter>(); } }
        public virtual string SeisanHouhoFilterMark { get { return GetFilterMark<SeisanStatusFilter>(); } }
        public virtual string HavingWithheldTaxFilterMark { get { return GetFilterMark<HavingWithheldTaxFilter>(); } }

        /// <summary>
        /// Each flag pair asks IsSortOf about one SortKind. For a given kind, at most one of Asc
        /// and Desc is true, because the selector holds a single SortMethod with one direction.
        /// </summary>
        public bool IsNameSortAsc { get { return IsSortOf(SortKind.従業員名, ListSortDirection.Ascending); } }
        public bool IsNameSortDesc { get { return IsSortOf(SortKind.従業員名, ListSortDirection.Descending); } }
        public bool IsCodeSortAsc { get { return IsSortOf(SortKind.従業員コード, ListSortDirection.Ascending); } }
        public bool IsCodeSortDesc { get { return IsSortOf(SortKind.従業員コード, ListSortDirection.Descending); } }
        public bool IsDepartmentSortAsc { get { return IsSortOf(SortKind.所属部門, ListSortDirection.Ascending); } }
        public bool IsDepartmentSortDesc { get { return IsSortOf(SortKind.所属部門, ListSortDirection.Descending); } }
        public bool IsWorkingStatusSortAsc { get { return IsSortOf(SortKind.就業状況, ListSortDirection.Ascending); } }
        public bool IsWorkingStatusSortDesc { get { return IsSortOf(SortKind.就業状況, ListSortDirection.Descending); } }
        public bool IsPaymentTypeSortAsc { get { return IsSortOf(SortKind.支給形態, ListSortDirection.Ascending); } }
        public bool IsPaymentTypeSortDesc { get { return IsSortOf(SortKind.支給形態, ListSortDirection.Descending); } }
        public bool IsShimeDateGroupSortAsc { get { return IsSortOf(SortKind.締切日グループ, ListSortDirection.Ascending); } }
        public bool IsShimeDateGroupSortDesc { get { return IsSortOf(SortKind.締切日グループ, ListSortDirection.Descending); } }
        public bool IsEntranceDateSortAsc { get { return IsSortOf(SortKind.入社年月日, ListSortDirection.Ascending); } }
        public bool IsEntranceDateSortDesc { get { return IsSortOf(SortKind.入社年月日, ListSortDirection.Descending); } }
        public bool IsTaishokuDateSortAsc { get { return IsSortOf(SortKind.退職年月日, ListSortDirection.Ascending); } }
        public bool IsTaishokuDateSortDesc { get { return IsSortOf(SortKind.退職年月日, ListSortDirection.Descending); } }
        public bool IsReportDestinationSortAsc { get { return IsSortOf(SortKind.報告書提出先, ListSortDirection.Ascending); } }
        public bool IsReportDestinationSortDesc { get { return IsSortOf(SortKind.報告書提出先, ListSortDirection.Descending); } }

        /// <summary>
        /// Compares the selector's single current SortMethod with the asked-for kind and direction.
        /// For example, if SortMethod is (従業員コード, Descending), only IsCodeSortDesc reads true.
        /// </summary>
        private bool IsSortOf(SortKind kind, ListSortDirection direction)
        {
            SortMethod method = _selector.SortMethod;
            // A null SortMethod means there is no sort, so every Is*Sort* flag is then false
            // instead of throwing.
            return method != null && method.SortKind == kind && method.Direction == direction;
        }

        /// <summary>
        /// The "All" flag is the negation of HasFilter for the type, so it is true exactly when no
        /// FuyoStatusFilter is set. The per-status flags go through GetFilter instead, and they
        /// read false whenever that returns null.
        /// </summary>
        public bool DoShowAllFuyoShinkokuStatus { get { return !_selector.HasFilter(typeof(FuyoStatusFilter)); } }
        public bool DoShowNotStartedFuyoShinkokuStatus
        {
            get
            {
                // Each status flag tests membership in the filter's Statuses collection, so
                // several can be true together. For example, Statuses = {未処理, 完了} makes NotStarted
                // and Done true, Doing and NotRequired false, and DoShowAllFuyoShinkokuStatus
                // false.
                return HasFilter<FuyoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.未処理));
            }
        }
        public bool DoShowDoneFuyoShinkokuStatus
        {
            get
            {
                return HasFilter<FuyoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.完了));
            }
        }
        public bool DoShowDoingFuyoShinkokuStatus
        {
            get
            {
                return HasFilter<FuyoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.途中));
            }
        }
        public bool DoShowNotRequiredFuyoShinkokuStatus
        {
            get
            {
                return HasFilter<FuyoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.不要));
            }
        }

        /// <summary>
        /// Same scheme as the Fuyo group: "All" is true only with no HokenryoKojoStatusFilter set,
        /// and each status flag checks Statuses membership.
        /// </summary>
        public bool DoShowAllHokenryoKojoShinkokuStatus { get { return !_selector.HasFilter(typeof(HokenryoKojoStatusFilter)); } }
        public bool DoShowNotStartedHokenryoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HokenryoKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.未処理));
            }
        }
        public bool DoShowDoneHokenryoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HokenryoKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.完了));
            }
        }
        public bool DoShowDoingHokenryoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HokenryoKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.途中));
            }
        }
        public bool DoShowNotRequiredHokenryoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HokenryoKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.不要));
            }
        }

        /// <summary>
        /// The Kihaisho* group reads HaigushaKojoStatusFilter, for both the "All" flag and the four
        /// status flags.
        /// </summary>
        public bool DoShowAllKihaishoKojoShinkokuStatus { get { return !_selector.HasFilter(typeof(HaigushaKojoStatusFilter)); } }
        public bool DoShowNotStartedKihaishoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HaigushaKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.未処理));
            }
        }
        public bool DoShowDoneKihaishoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HaigushaKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.完了));
            }
        }
        public bool DoShowDoingKihaishoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HaigushaKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.途中));
            }
        }
        public bool DoShowNotRequiredKihaishoKojoShinkokuStatus
        {
            get
            {
                return HasFilter<HaigushaKojoStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.不要));
            }
        }

        /// <summary>
        /// Same four-status membership scheme, applied to JutakuLoanStatusFilter.
        /// </summary>
        public bool DoShowAllJutakuLoanShinkokuStatus { get { return !_selector.HasFilter(typeof(JutakuLoanStatusFilter)); } }
        public bool DoShowNotStartedJutakuLoanShinkokuStatus
        {
            get
            {
                return HasFilter<JutakuLoanStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.未処理));
            }
        }
        public bool DoShowDoneJutakuLoanShinkokuStatus
        {
            get
            {
                return HasFilter<JutakuLoanStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.完了));
            }
        }
        public bool DoShowDoingJutakuLoanShinkokuStatus
        {
            get
            {
                return HasFilter<JutakuLoanStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.途中));
            }
        }
        public bool DoShowNotRequiredJutakuLoanShinkokuStatus
        {
            get
            {
                return HasFilter<JutakuLoanStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.不要));
            }
        }

        /// <summary>
        /// The target filter carries one boolean rather than a collection. So when GetFilter
        /// returns a filter, exactly one of DoShowNenchoTaisho and DoNotShowNenchoTaisho is true.
        /// </summary>
        public bool DoShowAllNenchoTaishoStatus { get { return !_selector.HasFilter(typeof(NenchoTargetFilter)); } }
        public bool DoShowNenchoTaisho
        {
            // The lambda's parameter is typed as NenchoTargetFilter by HasFilter<T>, so it can
            // read IsNenchoTaisho with no cast.
            get { return HasFilter<NenchoTargetFilter>(filter => filter.IsNenchoTaisho); }
        }
        public bool DoNotShowNenchoTaisho
        {
            get { return HasFilter<NenchoTargetFilter>(filter => !filter.IsNenchoTaisho); }
        }

        /// <summary>
        /// Same two-way boolean pattern as the target filter: with a filter present,
        /// DoSubmitGensenChoshuhyo decides which one of the pair is true.
        /// </summary>
        public bool DoShowAllSubmitGensenChoshuhyoStatus { get { return !_selector.HasFilter(typeof(SubmitGensenChoshuhyoFilter)); } }
        public bool DoShowSubmitGensenChoshuhyo
        {
            get
            {
                return HasFilter<SubmitGensenChoshuhyoFilter>(filter => filter.DoSubmitGensenChoshuhyo);
            }
        }
        public bool DoNotShowSubmitGensenChoshuhyo
        {
            get
            {
                return HasFilter<SubmitGensenChoshuhyoFilter>(filter => !filter.DoSubmitGensenChoshuhyo);
            }
        }

        /// <summary>
        /// With a HavingWithheldTaxFilter present, HaveWithheldTax makes exactly one of the Show
        /// and NotShow flags true. With none present, both are false and the "All" flag is true.
        /// </summary>
        public bool DoShowAllHavingWithheldTaxStatus { get { return !_selector.HasFilter(typeof(HavingWithheldTaxFilter)); } }
        public bool DoShowHavingWithheldTaxFilter
        {
            get
            {
                return HasFilter<HavingWithheldTaxFilter>(filter => filter.HaveWithheldTax);
            }
        }
        public bool DoNotShowHavingWithheldTaxFilter
        {
            get
            {
                return HasFilter<HavingWithheldTaxFilter>(filter => !filter.HaveWithheldTax);
            }
        }

        /// <summary>
        /// Settlement flags test membership in AdjustmentTypes rather than Statuses. Any mix of the
        /// four AdjustmentType values can be true at once, including なし alongside the others.
        /// </summary>
        public bool DoShowAllSeisanStatus { get { return !_selector.HasFilter(typeof(SeisanStatusFilter)); } }
        public bool DoShowDoneByKyuyoSeisanStatus
        {
            get
            {
                // For example, AdjustmentTypes = {給与精算, なし} makes DoShowDoneByKyuyoSeisanStatus
                // and DoShowNotDoneSeisanStatus true, and the Shoyo and Genkin flags false.
                return HasFilter<SeisanStatusFilter>(filter => filter.AdjustmentTypes.Contains(AdjustmentType.給与精算));
            }
        }
        public bool DoShowDoneByShoyoSeisanStatus
        {
            get
            {
                return HasFilter<SeisanStatusFilter>(filter => filter.AdjustmentTypes.Contains(AdjustmentType.賞与精算));
            }
        }
        public bool DoShowGenkinSeisanStatus
        {
            get
            {
                return HasFilter<SeisanStatusFilter>(filter => filter.AdjustmentTypes.Contains(AdjustmentType.現金精算));
            }
        }
        public bool DoShowNotDoneSeisanStatus
        {
            get
            {
                return HasFilter<SeisanStatusFilter>(filter => filter.AdjustmentTypes.Contains(AdjustmentType.なし));
            }
        }

        /// <summary>
        /// Tax calculation is a two-way boolean filter. Note that the NotDone flag is declared
        /// first and reads the negated HasTaxCalculated.
        /// </summary>
        public bool DoShowAllTaxCalculationStatus { get { return !_selector.HasFilter(typeof(TaxCalculationStatusFilter)); } }
        public bool DoShowNotDoneTaxCalculationStatus
        {
            get
            {
                // With a filter present, exactly one of DoShowNotDoneTaxCalculationStatus and
                // DoShowDoneTaxCalculationStatus is true.
                return HasFilter<TaxCalculationStatusFilter>(filter => !filter.HasTaxCalculated);
            }
        }
        public bool DoShowDoneTaxCalculationStatus
        {
            get
            {
                return HasFilter<TaxCalculationStatusFilter>(filter => filter.HasTaxCalculated);
            }
        }

        /// <summary>
        /// Same four-status membership scheme, applied to ZenshokuStatusFilter.
        /// </summary>
        public bool DoShowAllZenshokuShinkokuStatus { get { return !_selector.HasFilter(typeof(ZenshokuStatusFilter)); } }
        public bool DoShowNotStartedZenshokuShinkokuStatus
        {
            get
            {
                return HasFilter<ZenshokuStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.未処理));
            }
        }
        public bool DoShowDoneZenshokuShinkokuStatus
        {
            get
            {
                return HasFilter<ZenshokuStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.完了));
            }
        }
        public bool DoShowDoingZenshokuShinkokuStatus
        {
            get
            {
                return HasFilter<ZenshokuStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.途中));
            }
        }
        public bool DoShowNotRequiredZenshokuShinkokuStatus
        {
            get
            {
                return HasFilter<ZenshokuStatusFilter>(filter => filter.Statuses.Contains(EmployeeNenchoStatusData.ShinkokushoStatus.不要));
            }
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Shared by every option flag. It fetches the typed filter and applies the flag's
        /// predicate to it, turning a missing filter into false, so the predicates never see null.
        /// </summary>
        private bool HasFilter<T>(Predicate<T> condition) where T : IFilter
        {
            // The false argument is passed through unchanged to the selector, and every option
            // flag uses the same value.
            T filter = _selector.GetFilter<T>(false);

            // A missing filter of this type means "not filtered on this column", so each specific
            // option reads false while the matching "All" flag reads true.
            if (filter == null)
            {
                return false;
            }

            return condition(filter);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Requires a non-null selector, since it is dereferenced right away to attach the change
        /// handler.
        /// </summary>
        public EmployeeGridSortFilterViewModel(IEmployeeSelector selector)
        {
            _selector = selector;
            // Without this subscription none of the computed properties would ever be announced as
            // changed, and bound controls would keep their first values.
            _selector.EmployeeSelectorChanged += new EmployeeSelectorUpdateEventHandler(_selector_PropertyChanged);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised after the property notifications, with the selector's own sender and event args
        /// passed on unchanged.
        /// </summary>
        public event EmployeeSelectorUpdateEventHandler SortFilterChanged;
        #endregion

        #region EventMethods
        /// <summary>
        /// Announces every bindable property in one pass, because any selector change can affect
        /// any sort flag, icon or option flag. Property names are string literals, so renaming or
        /// adding a property means editing this list by hand.
        /// </summary>
        private void NotifyAllPropertyChanged()
        {
            // Filter icon paths come first, one per column filter type.
            NotifyPropertyChanged("NenchoCalculationFilterMark");
            NotifyPropertyChanged("FuyoKojoStatusFilterMark");
            NotifyPropertyChanged("SeimeiHokenStatusFilterMark");
            NotifyPropertyChanged("HokenryoKojoStatusFilterMark");
            NotifyPropertyChanged("KihaishoKojoStatusFilterMark");
            NotifyPropertyChanged("SubmitGensenChoshuhyoFilterMark");
            NotifyPropertyChanged("JutakuLoanStatusFilterMark");
            NotifyPropertyChanged("ZenshokuStatusFilterMark");
            NotifyPropertyChanged("HasCalculatedFilterMark");
            NotifyPropertyChanged("SeisanHouhoFilterMark");
            NotifyPropertyChanged("HavingWithheldTaxFilterMark");

            // Sort flags, two per SortKind, one for each direction.
            NotifyPropertyChanged("IsNameSortAsc");
            NotifyPropertyChanged("IsNameSortDesc");
            NotifyPropertyChanged("IsCodeSortAsc");
            NotifyPropertyChanged("IsCodeSortDesc");
            NotifyPropertyChanged("IsDepartmentSortAsc");
            NotifyPropertyChanged("IsDepartmentSortDesc");
            NotifyPropertyChanged("IsWorkingStatusSortAsc");
            NotifyPropertyChanged("IsWorkingStatusSortDesc");
            NotifyPropertyChanged("IsPaymentTypeSortAsc");
            NotifyPropertyChanged("IsPaymentTypeSortDesc");
            NotifyPropertyChanged("IsShimeDateGroupSortAsc");
            NotifyPropertyChanged("IsShimeDateGroupSortDesc");
            NotifyPropertyChanged("IsReportDestinationSortAsc");
            NotifyPropertyChanged("IsReportDestinationSortDesc");
            NotifyPropertyChanged("IsEntranceDateSortAsc");
            NotifyPropertyChanged("IsEntranceDateSortDesc");
            NotifyPropertyChanged("IsTaishokuDateSortAsc");
            NotifyPropertyChanged("IsTaishokuDateSortDesc");

            // Then the "All" flag and the option flags, grouped by filter type.
            NotifyPropertyChanged("DoShowAllNenchoTaishoStatus");
            NotifyPropertyChanged("DoShowNenchoTaisho");
            NotifyPropertyChanged("DoNotShowNenchoTaisho");

            NotifyPropertyChanged("DoShowAllSubmitGensenChoshuhyoStatus");
            NotifyPropertyChanged("DoShowSubmitGensenChoshuhyo");
            NotifyPropertyChanged("DoNotShowSubmitGensenChoshuhyo");

            NotifyPropertyChanged("DoShowAllHavingWithheldTaxStatus");
            NotifyPropertyChanged("DoShowHavingWithheldTaxFilter");
            NotifyPropertyChanged("DoNotShowHavingWithheldTaxFilter");

            NotifyPropertyChanged("DoShowAllFuyoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotStartedFuyoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoneFuyoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoingFuyoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotRequiredFuyoShinkokuStatus");

            NotifyPropertyChanged("DoShowAllHokenryoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotStartedHokenryoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoneHokenryoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoingHokenryoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotRequiredHokenryoKojoShinkokuStatus");

            NotifyPropertyChanged("DoShowAllKihaishoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotStartedKihaishoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoneKihaishoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowDoingKihaishoKojoShinkokuStatus");
            NotifyPropertyChanged("DoShowNotRequiredKihaishoKojoShinkokuStatus");

            NotifyPropertyChanged("DoShowAllJutakuLoanShinkokuStatus");
            NotifyPropertyChanged("DoShowNotStartedJutakuLoanShinkokuStatus");
            NotifyPropertyChanged("DoShowDoneJutakuLoanShinkokuStatus");
            NotifyPropertyChanged("DoShowDoingJutakuLoanShinkokuStatus");
            NotifyPropertyChanged("DoShowNotRequiredJutakuLoanShinkokuStatus");

            NotifyPropertyChanged("DoShowAllZenshokuShinkokuStatus");
            NotifyPropertyChanged("DoShowNotStartedZenshokuShinkokuStatus");
            NotifyPropertyChanged("DoShowDoneZenshokuShinkokuStatus");
            NotifyPropertyChanged("DoShowDoingZenshokuShinkokuStatus");
            NotifyPropertyChanged("DoShowNotRequiredZenshokuShinkokuStatus");

            NotifyPropertyChanged("DoShowAllTaxCalculationStatus");
            NotifyPropertyChanged("DoShowNotDoneTaxCalculationStatus");
            NotifyPropertyChanged("DoShowDoneTaxCalculationStatus");

            NotifyPropertyChanged("DoShowAllSeisanStatus");
            NotifyPropertyChanged("DoShowDoneByKyuyoSeisanStatus");
            NotifyPropertyChanged("DoShowDoneByShoyoSeisanStatus");
            NotifyPropertyChanged("DoShowGenkinSeisanStatus");
            NotifyPropertyChanged("DoShowNotDoneSeisanStatus");
        }
        /// <summary>
        /// Runs on each selector change. It first raises the property notifications and then relays
        /// the event, so any SortFilterChanged handler reading this object gets the same values
        /// that bound views were just told to refresh.
        /// </summary>
        private void _selector_PropertyChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // The notifications are raised every time, whether or not anything subscribes to
            // SortFilterChanged.
            NotifyAllPropertyChanged();
            // When there are no subscribers the event field is null, so this check skips the
            // relay.
            if (SortFilterChanged != null)
            {
                SortFilterChanged(sender, e);
            }
        }
        #endregion
    }
}
