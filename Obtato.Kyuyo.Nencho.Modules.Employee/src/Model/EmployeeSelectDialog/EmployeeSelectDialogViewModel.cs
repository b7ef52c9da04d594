/*
 * Backs the employee selection dialog by keeping a working employee selector of its own. The
 * dialog's combo boxes, check boxes, radio pairs, sort choices, department tree and note list all
 * read and write that selector. Reflesh copies a caller's selector into it, sets the check boxes
 * from which filters are present, and rebuilds the sort list, tree, note list and combo items.
 * ReflectToCommonEmployeeSelector goes the other way: it turns the check boxes into added or
 * removed filters, then copies the working selector into the caller's selector. Changes on the
 * working selector, and each combo being switched on or off, are passed on as property change
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog.FilterSelection;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable;
using YDataContract = Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    /// <summary>
    /// 従業員情報を選択するための画面のViewModelです。
    /// </summary>
    public class EmployeeSelectDialogViewModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Unityコンテナへの参照
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// 抽出条件の内容を別の抽出条件へ反映するリフレクタ
        /// </summary>
        protected EmployeeSelectorReflector _reflector = new EmployeeSelectorReflector();

        /// <summary>
        /// UI上の従業員選択部が参照している共通抽出条件。
        /// </summary>
        /// <remarks>
        /// UI上の従業員選択部には、X-OfficeやFullなどの違いはありません。
        /// </remarks>
        private IEmployeeSelector _selector;

        /// <summary>
        /// 従業員セレクトダイアログのViewです。
        /// </summary>
        private Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable.EmployeeSelectDialogView _view;

        /// <summary>
        /// 部門TreeView上の操作を行うモデルクラスのインスタンス
        /// </summary>
        private Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department.DepartmentTreeViewModel _departmentTreeViewModel;

        /// <summary>
        /// 付箋一覧ListView上の操作を行うモデルクラスのインスタンス
        /// </summary>
        private Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen.FusenListBoxViewModel _fusenListBoxViewModel;


        /// <summary>
        /// 従業員セレクトのフィルタ選択部で選択される項目をランダムアクセスで管理するコンテナ
        /// </summary>
        protected Dictionary<Type, IComboSelection> _comboSelectionItems
            = new Dictionary<Type, IComboSelection>();
        /// <summary>
        /// Each selection property looks up the combo entry stored under its combo type. The
        /// constructor stores all thirteen types, so these lookups succeed on any instance that has
        /// finished construction.
        /// </summary>
        public IComboSelection PaymentTypeSelection
        {
            get { return _comboSelectionItems[typeof(PaymentTypeComboBoxSelection)]; }
        }
        public IComboSelection EmployeeKindSelection
        {
            get { return _comboSelectionItems[typeof(EmployeeKindComboBoxSelection)]; }
        }
        public IComboSelection WorkingStatusSelection
        {
            get { return _comboSelectionItems[typeof(WorkingStatusComboBoxSelection)]; }
        }

        public IComboSelection SubmitDestinationSelection
        {
            get { return _comboSelectionItems[typeof(SubmitDestinationComboBoxSelection)]; }
        }
        public IComboSelection SimeGroupSelection
        {
            get { return _comboSelectionItems[typeof(SimeGroupComboBoxSelection)]; }
        }
        public IComboSelection FuyoStatusSelection
        {
            get { return _comboSelectionItems[typeof(FuyoStatusComboBoxSelection)]; }
        }
        public IComboSelection HokenryoKojoStatusSelection
        {
            get { return _comboSelectionItems[typeof(HokenryoKojoStatusComboBoxSelection)]; }
        }
        public IComboSelection KihaishoKojoStatusSelection
        {
            // Returns the entry stored under HaigushaKojoStatusComboBoxSelection, so a binding to
            // this property reaches that combo even though the property and key names differ.
            get { return _comboSelectionItems[typeof(HaigushaKojoStatusComboBoxSelection)]; }
        }
        public IComboSelection ZenshokuStatusSelection
        {
            get { return _comboSelectionItems[typeof(ZenshokuStatusComboBoxSelection)]; }
        }
        public IComboSelection JutakuLoanStatusSelection
        {
            get { return _comboSelectionItems[typeof(JutakuLoanStatusComboBoxSelection)]; }
        }
        public IComboSelection SeisanStatusSelection
        {
            get { return _comboSelectionItems[typeof(SeisanStatusComboBoxSelection)]; }
        }
        public IComboSelection DepartmentSelection
        {
            get { return _comboSelectionItems[typeof(DepartmentComboBoxSelection)]; }
        }
        public IComboSelection FusenSelection
        {
            get { return _comboSelectionItems[typeof(FusenComboBoxSelection)]; }
        }

        /// <summary>
        /// 製品グレードがProであるかどうかを返します。
        /// </summary>
        public virtual bool IsPro
        {
            // Resolves the common master model from the container on every read, so the grade is
            // checked each time rather than kept in a field.
            get { return _container.Resolve<CommonMasterModel>().製品グレード == YDataContract.ProductKind.Pro; }
        }

        /// <summary>
        /// 部門検索に関連する項目が選択可能であるかどうかを返します。
        /// </summary>
        public virtual bool IsDepartmentAvailable
        {
            // Department features depend only on the product grade. GenerateSortStyleItems reads
            // this to decide whether the department sort is offered.
            get { return IsPro; }
        }

        /// <summary>
        /// 締切グループに関連する項目が選択可能であるかどうかを返します。
        /// </summary>
        public virtual bool IsSimeGroupAvailable
        {
            // Like the department flag, this follows the grade alone and decides whether
            // GenerateSortStyleItems adds the closing group sort.
            get { return IsPro; }
        }

        /// <summary>
        /// 選択されている並び替え順を取得・設定します。
        /// </summary>
        public SortStyleItem SelectedSort
        {
            get
            {
                // Searches the list built by GenerateSortStyleItems, so Reflesh must have run
                // first. Null comes back when the selector's sort kind is not in the list, for
                // example a department sort while the grade is not Pro.
                return FindSortStyleItem(_selector.SortMethod.SortKind);
            }
            set
            {
                // Only the kind is copied from the chosen item; the direction is kept apart and
                // set through the Asc/Desc pair below.
                _selector.SortMethod.SortKind = value.SortKind;
                NotifyPropertyChanged(() => SelectedSort);
            }
        }

        /// <summary>
        /// 選択されているソート順をASCとする場合にtrue。
        /// </summary>
        public bool IsSelectingAsc
        {
            get
            {
                // Ascending and descending are read from the same direction value, so at most one
                // of the pair is true at a time.
                return _selector.SortMethod.Direction == System.ComponentModel.ListSortDirection.Ascending;
            }
            set
            {
                // Two radio buttons bind to this pair. Only a true value is acted on, so the false
                // that the unchecked button writes cannot overwrite the direction the checked
                // button has just set. Both properties are notified because one change flips both
                // buttons.
                if (value == true)
                {
                    _selector.SortMethod.Direction = System.ComponentModel.ListSortDirection.Ascending;
                    NotifyPropertyChanged(() => IsSelectingAsc);
                    NotifyPropertyChanged(() => IsSelectingDesc);
                }
            }
        }

        /// <summary>
        /// 選択されているソート順をDESCとする場合にtrue。
        /// </summary>
        public bool IsSelectingDesc
        {
            get
            {
                return _selector.SortMethod.Direction == System.ComponentModel.ListSortDirection.Descending;
            }
            set
            {
                // Same rule as the ascending setter: only the button being checked writes the
                // direction, and both buttons are notified.
                if (value == true)
                {
                    _selector.SortMethod.Direction = System.ComponentModel.ListSortDirection.Descending;
                    NotifyPropertyChanged(() => IsSelectingAsc);
                    NotifyPropertyChanged(() => IsSelectingDesc);
                }
            }
        }

        /// <summary>
        /// 従業員税区分チェックボックスを有効にする場合にtrue
        /// </summary>
        private bool _isEnableTaxKind;
        public bool IsEnableTaxKind
        {
            get { return _isEnableTaxKind; }
            set
            {
                // Notifies only on a real change. This flag belongs to the first section, so that
                // section's summary is raised too.
                if (_isEnableTaxKind != value)
                {
                    _isEnableTaxKind = value;
                    NotifyPropertyChanged(() => IsEnableTaxKind);
                    NotifyPropertyChanged(() => HasValidFilterOn1stSection);
                }
            }
        }

        /// <summary>
        /// 年調対象区分チェックボックスを有効にする場合にtrue
        /// </summary>
        private bool _isEnableNenchoTarget;
        public bool IsEnableNenchoTarget
        {
            get { return _isEnableNenchoTarget; }
            set
            {
                // This flag and the three below count toward the second section, so each raises
                // that section's summary when it changes.
                if (_isEnableNenchoTarget != value)
                {
                    _isEnableNenchoTarget = value;
                    NotifyPropertyChanged(() => IsEnableNenchoTarget);
                    NotifyPropertyChanged(() => HasValidFilterOn2ndSection);
                }
            }
        }

        /// <summary>
        /// 年税額計算チェックボックスを有効にする場合にtrue
        /// </summary>
        private bool _isEnableTaxCalculation;
        public bool IsEnableTaxCalculation
        {
            get { return _isEnableTaxCalculation; }
            set
            {
                if (_isEnableTaxCalculation != value)
                {
                    _isEnableTaxCalculation = value;
                    NotifyPropertyChanged(() => IsEnableTaxCalculation);
                    NotifyPropertyChanged(() => HasValidFilterOn2ndSection);
                }
            }
        }

        /// <summary>
        /// 源泉徴収対象異動チェックボックスを有効にする場合にtrue
        /// </summary>
        private bool _isEnableHavingWithheldTax;
        public bool IsEnableHavingWithheldTax
        {
            get { return _isEnableHavingWithheldTax; }
            set
            {
                if (_isEnableHavingWithheldTax != value)
                {
                    _isEnableHavingWithheldTax = value;
                    NotifyPropertyChanged(() => IsEnableHavingWithheldTax);
                    NotifyPropertyChanged(() => HasValidFilterOn2ndSection);
                }
            }
        }

        /// <summary>
        /// 源泉徴収票対象異動チェックボックスを有効にする場合にtrue
        /// </summary>
        private bool _isEnableSubmitGensenChoshuhyo;
        public bool IsEnableSubmitGensenChoshuhyo
        {
            get { return _isEnableSubmitGensenChoshuhyo; }
            set
            {
                if (_isEnableSubmitGensenChoshuhyo != value)
                {
                    _isEnableSubmitGensenChoshuhyo = value;
                    NotifyPropertyChanged(() => IsEnableSubmitGensenChoshuhyo);
                    NotifyPropertyChanged(() => HasValidFilterOn2ndSection);
                }
            }
        }

        /// <summary>
        /// 1段目の詳細検索オプション部の表示状態を取得・設定します。
        /// </summary>
        private bool _is1stSectionExpanded;
        public bool Is1stSectionExpanded
        {
            get { return _is1stSectionExpanded; }
            set
            {
                if (_is1stSectionExpanded != value)
                {
                    _is1stSectionExpanded = value;
                    NotifyPropertyChanged(() => Is1stSectionExpanded);
                }
            }
        }

        /// <summary>
        /// 2段目の詳細検索オプション部の表示状態を取得・設定します。
        /// </summary>
        private bool _is2ndSectionExpanded;
        public bool Is2ndSectionExpanded
        {
            get { return _is2ndSectionExpanded; }
            set
            {
                if (_is2ndSectionExpanded != value)
                {
                    _is2ndSectionExpanded = value;
                    NotifyPropertyChanged(() => Is2ndSectionExpanded);
                }
            }
        }


        /// <summary>
        /// 1段目の詳細検索オプション部に有効な抽出条件があるかどうかを返します。
        /// </summary>
        public bool HasValidFilterOn1stSection
        {
            get
            {
                // True as soon as any first-section condition is on. For example, checking only
                // the tax kind box makes this true while every combo stays disabled. Combo changes
                // reach it through item_IsEnableChanged, and the tax kind flag through its own
                // setter.
                return 
                    // 基本情報
                    (DepartmentSelection.IsEnabled)
                    || (PaymentTypeSelection.IsEnabled)
                    || (WorkingStatusSelection.IsEnabled)
                    || (IsEnableTaxKind)
                    || (EmployeeKindSelection.IsEnabled)
                    || (SubmitDestinationSelection.IsEnabled)
                    || (SimeGroupSelection.IsEnabled);
            }
        }

        /// <summary>
        /// 2段目の詳細検索オプション部に有効な抽出条件があるかどうかを返します。
        /// </summary>
        public bool HasValidFilterOn2ndSection
        {
            get
            {
                // Same rule for the second section: any one of these eleven enabled combos or
                // checked flags makes it true. All of them must be off for it to be false.
                return 
                    // 付箋・年調情報
                    (FusenSelection.IsEnabled)
                    || (IsEnableNenchoTarget)
                    // 扶養控除情報
                    || (FuyoStatusSelection.IsEnabled)
                    // 保険料控除申告書
                    || (HokenryoKojoStatusSelection.IsEnabled)
                    || (KihaishoKojoStatusSelection.IsEnabled)
                    || (JutakuLoanStatusSelection.IsEnabled)
                    || (ZenshokuStatusSelection.IsEnabled)
                    // 年末調整
                    || (IsEnableTaxCalculation)
                    || (SeisanStatusSelection.IsEnabled)
                    || (IsEnableHavingWithheldTax)
                    || (IsEnableSubmitGensenChoshuhyo);
            }
        }

        /// <summary>
        /// 選択されている税区分が甲欄であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingKouRan
        {
            get
            {
                // With no tax kind filter, the 甲 button reads as checked and the 乙 button as
                // unchecked, so 甲 is shown as the default choice.
                if (!_selector.HasFilter(typeof(TaxKindFilter)))
                {
                    return true;
                }
                // The HasFilter test above guards this read, so the stored tax kind is compared
                // only when the filter exists.
                return _selector.GetFilter<TaxKindFilter>(true).TaxKind == YDataContract.EmployeeBasicInfoData.従業員税区分.甲;
            }
            set
            {
                if (value == true)
                {
                    // Writes into the tax kind filter and leaves IsEnableTaxKind alone. That flag
                    // is turned into adding or removing the filter only in
                    // ReflectEnableCheckBoxToFilter.
                    _selector.GetFilter<TaxKindFilter>(true).TaxKind = YDataContract.EmployeeBasicInfoData.従業員税区分.甲;
                    NotifyPropertyChanged(() => IsSelectingKouRan);
                    NotifyPropertyChanged(() => IsSelectingOtsuRan);
                }
            }
        }

        /// <summary>
        /// 選択されている税区分が乙欄であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingOtsuRan
        {
            get
            {
                if (!_selector.HasFilter(typeof(TaxKindFilter)))
                {
                    return false;
                }
                return _selector.GetFilter<TaxKindFilter>(true).TaxKind == YDataContract.EmployeeBasicInfoData.従業員税区分.乙;
            }
            set
            {
                if (value == true)
                {
                    // Mirrors the 甲 setter. Both radio properties are raised because they are read
                    // from the same stored tax kind.
                    _selector.GetFilter<TaxKindFilter>(true).TaxKind = YDataContract.EmployeeBasicInfoData.従業員税区分.乙;
                    NotifyPropertyChanged(() => IsSelectingKouRan);
                    NotifyPropertyChanged(() => IsSelectingOtsuRan);
                }
            }
        }

        /// <summary>
        /// 選択された年調対象区分の目的状態が「対象」にするかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingHasCalculation
        {
            get
            {
                // With no target filter, 対象 reads as checked and 非対象 as unchecked.
                if (!_selector.HasFilter(typeof(NenchoTargetFilter)))
                {
                    return true;
                }
                return _selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = true;
                    NotifyPropertyChanged(() => IsSelectingHasCalculation);
                    NotifyPropertyChanged(() => IsSelectingHasNotCalculation);
                }
            }
        }

        /// <summary>
        /// 選択された年調対象区分の目的状態が「非対象」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingHasNotCalculation
        {
            get
            {
                if (!_selector.HasFilter(typeof(NenchoTargetFilter)))
                {
                    return false;
                }
                // The 非対象 state is the negation of the stored flag, so exactly one of this pair is
                // true whenever the filter exists.
                return !_selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho;
            }
            set
            {
                if (value == true)
                {
                    // Stores false in the same flag the 対象 setter stores true in, so the two
                    // buttons cannot disagree once written.
                    _selector.GetFilter<NenchoTargetFilter>(true).IsNenchoTaisho = false;
                    NotifyPropertyChanged(() => IsSelectingHasCalculation);
                    NotifyPropertyChanged(() => IsSelectingHasNotCalculation);
                }
            }
        }

        /// <summary>
        /// 選択された税額計算対意の目的状態が「未実施」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingHasNotTaxCalculated
        {
            get
            {
                // Here the default is 未実施: with no filter it reads as checked and 実施済 reads as
                // unchecked.
                if (_selector.HasFilter(typeof(TaxCalculationStatusFilter))
                    == false)
                {
                    return true;
                }

                // Comparing with false makes this the exact opposite of the 実施済 getter whenever
                // the filter exists.
                return _selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated == false;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = false;
                    NotifyPropertyChanged(() => IsSelectingHasNotTaxCalculated);
                    NotifyPropertyChanged(() => IsSelectingHasTaxCalculated);
                }
            }
        }

        /// <summary>
        /// 選択された税額計算対意の目的状態が「実施済」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingHasTaxCalculated
        {
            get
            {
                if (_selector.HasFilter(typeof(TaxCalculationStatusFilter))
                    == false)
                {
                    return false;
                }

                // Reads the stored flag directly; the guard above sends the no-filter case to
                // false.
                return _selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<TaxCalculationStatusFilter>(true).HasTaxCalculated = true;
                    NotifyPropertyChanged(() => IsSelectingHasNotTaxCalculated);
                    NotifyPropertyChanged(() => IsSelectingHasTaxCalculated);
                }
            }
        }

        /// <summary>
        /// 選択された源泉徴収対象異動目的状態が「有」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingHavingWithheldTax
        {
            get
            {
                // With no filter, 有 reads as checked and 無 as unchecked.
                if (_selector.HasFilter(typeof(HavingWithheldTaxFilter))
                    == false)
                {
                    return true;
                }
                return _selector.GetFilter<HavingWithheldTaxFilter>(true).HaveWithheldTax;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<HavingWithheldTaxFilter>(true).HaveWithheldTax = true;
                    NotifyPropertyChanged(() => IsSelectingHavingWithheldTax);
                    NotifyPropertyChanged(() => IsSelectingNotHavingWithheldTax);
                }
            }
        }

        /// <summary>
        /// 選択された源泉徴収対象異動目的状態が「無」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingNotHavingWithheldTax
        {
            get
            {
                if (_selector.HasFilter(typeof(HavingWithheldTaxFilter))
                    == false)
                {
                    return false;
                }
                // Negation of the same flag, so 有 and 無 are never both true when the filter
                // exists.
                return !_selector.GetFilter<HavingWithheldTaxFilter>(true).HaveWithheldTax;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<HavingWithheldTaxFilter>(true).HaveWithheldTax = false;
                    NotifyPropertyChanged(() => IsSelectingHavingWithheldTax);
                    NotifyPropertyChanged(() => IsSelectingNotHavingWithheldTax);
                }
            }
        }

        /// <summary>
        /// 選択された源泉徴収票対象異動目的状態が「要」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingDoSubmitGensenChoshuhhyo
        {
            get
            {
                // With no filter, 要 reads as checked and 否 as unchecked.
                if (_selector.HasFilter(typeof(SubmitGensenChoshuhyoFilter))
                    == false)
                {
                    return true;
                }
                return _selector.GetFilter<SubmitGensenChoshuhyoFilter>(true).DoSubmitGensenChoshuhyo;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<SubmitGensenChoshuhyoFilter>(true).DoSubmitGensenChoshuhyo = true;
                    NotifyPropertyChanged(() => IsSelectingDoSubmitGensenChoshuhhyo);
                    NotifyPropertyChanged(() => IsSelectingDoNotSubmitGensenChoshuhhyo);
                }
            }
        }

        /// <summary>
        /// 選択された源泉徴収票対象異動目的状態が「否」であるかどうかを取得・設定します。
        /// </summary>
        public bool IsSelectingDoNotSubmitGensenChoshuhhyo
        {
            get
            {
                if (_selector.HasFilter(typeof(SubmitGensenChoshuhyoFilter))
                    == false)
                {
                    return false;
                }
                // Negation of the stored flag, matching the 要 getter so that exactly one of the
                // pair is true.
                return !_selector.GetFilter<SubmitGensenChoshuhyoFilter>(true).DoSubmitGensenChoshuhyo;
            }
            set
            {
                if (value == true)
                {
                    _selector.GetFilter<SubmitGensenChoshuhyoFilter>(true).DoSubmitGensenChoshuhyo = false;
                    NotifyPropertyChanged(() => IsSelectingDoSubmitGensenChoshuhhyo);
                    NotifyPropertyChanged(() => IsSelectingDoNotSubmitGensenChoshuhhyo);
                }
            }
        }

        /// <summary>
        /// 「OK」ボタンを有効にする場合にtrue
        /// </summary>
        public bool IsOkButtonEnabled
        {
            get
            {
                // 「全て」が選択されている有効なコンボボックスが一つでもあれば、無効にする
                var ComboAllSelected = _comboSelectionItems.Values.FirstOrDefault(e => e.IsEnabled && e.IsNoSelection);
                // Example: the department combo is enabled and its IsNoSelection is true, so it is
                // found and OK is disabled. A combo that is disabled but has no selection does not
                // count, so OK is enabled only when every enabled combo has a selection.
                if (ComboAllSelected != null)
                {
                    return false;
                }
                return true;
            }
        }

        private ObservableCollection<ICheckableItem> _taxKindItems;
        public ObservableCollection<ICheckableItem> TaxKindItems
        {
            get { return _taxKindItems; }
            set { _taxKindItems = value; }
        }

        /// <summary>
        /// Replaced through the field by GenerateSortStyleItems on each Reflesh, with no change
        /// notification. SelectedSort and FindSortStyleItem read this list.
        /// </summary>
        private List<SortStyleItem> _sortStyleItems;
        public List<SortStyleItem> SortStyleItems
        {
            get { return _sortStyleItems; }
            set { _sortStyleItems = value; }
        }


        /// <summary>
        /// Unityコンテナを指定して、
        /// <see cref="EmployeeSelectDialogViewModel"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public EmployeeSelectDialogViewModel(IUnityContainer container)
        {
            // Kept because IsPro, GenerateDepartmentTreeView and GenerateFusenListView resolve
            // services from it later.
            _container = container;

            // The dialog edits its own selector. A caller's selector is copied in by Reflesh and
            // out by ReflectToCommonEmployeeSelector, so edits stay here until then. The selector
            // must exist before the combos are built, because three of them take it in their
            // constructors.
            _selector = new EmployeeSelector(container);
            // Subscribing here lets every selector change refresh the combo texts, the radio
            // states and the OK button.
            _selector.EmployeeSelectorChanged += _selector_PropertyChanged;

            // コンボボックス系の初期化
            _comboSelectionItems.Add(typeof(PaymentTypeComboBoxSelection), new PaymentTypeComboBoxSelection());
            _comboSelectionItems.Add(typeof(EmployeeKindComboBoxSelection), new EmployeeKindComboBoxSelection());
            _comboSelectionItems.Add(typeof(WorkingStatusComboBoxSelection), new WorkingStatusComboBoxSelection(_selector));
            // The submit destination and closing group combos take the common master model instead
            // of the selector.
            _comboSelectionItems.Add(typeof(SubmitDestinationComboBoxSelection), new SubmitDestinationComboBoxSelection(_container.Resolve<CommonMasterModel>()));
            _comboSelectionItems.Add(typeof(SimeGroupComboBoxSelection), new SimeGroupComboBoxSelection(_container.Resolve<CommonMasterModel>()));
            _comboSelectionItems.Add(typeof(FuyoStatusComboBoxSelection), new FuyoStatusComboBoxSelection());
            _comboSelectionItems.Add(typeof(HokenryoKojoStatusComboBoxSelection), new HokenryoKojoStatusComboBoxSelection());
            _comboSelectionItems.Add(typeof(HaigushaKojoStatusComboBoxSelection), new HaigushaKojoStatusComboBoxSelection());
            _comboSelectionItems.Add(typeof(JutakuLoanStatusComboBoxSelection), new JutakuLoanStatusComboBoxSelection());
            _comboSelectionItems.Add(typeof(ZenshokuStatusComboBoxSelection), new ZenshokuStatusComboBoxSelection());
            _comboSelectionItems.Add(typeof(SeisanStatusComboBoxSelection), new SeisanStatusComboBoxSelection());
            // The department combo is the only one that is also given the container.
            _comboSelectionItems.Add(typeof(DepartmentComboBoxSelection), new DepartmentComboBoxSelection(_container, _selector));
            _comboSelectionItems.Add(typeof(FusenComboBoxSelection), new FusenComboBoxSelection(_selector));

            //　全てのIsEnableChangedイベントへ登録
            foreach (var comboItem in _comboSelectionItems.Values)
            {
                // Any combo being switched on or off re-evaluates both section summaries and the
                // OK button through item_IsEnableChanged.
                comboItem.IsEnableChanged += item_IsEnableChanged;
            }
        }

        /// <summary>
        /// Attached to every combo's IsEnableChanged. It raises notifications only and changes no
        /// state.
        /// </summary>
        public void item_IsEnableChanged(object sender, EventArgs e)
        {
            NotifyPropertyChanged(() => HasValidFilterOn1stSection);
            NotifyPropertyChanged(() => HasValidFilterOn2ndSection);
            NotifyPropertyChanged(() => IsOkButtonEnabled);
        }

        /// <summary>
        /// 抽出条件の<see cref="IEmployeeSelector.EmployeeSelectorChanged"/>イベントを処理するハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _selector_PropertyChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Each combo is asked to refresh its text, whatever part of the selector changed.
            foreach (var item in _comboSelectionItems.Values)
            {
                item.NotifyTextChanged();
            }

            // All ten radio properties are raised because their values come from filters on the
            // selector rather than from fields of this class.
            NotifyPropertyChanged(() => IsSelectingKouRan);
            NotifyPropertyChanged(() => IsSelectingOtsuRan);
            NotifyPropertyChanged(() => IsSelectingHasCalculation);
            NotifyPropertyChanged(() => IsSelectingHasNotCalculation);
            NotifyPropertyChanged(() => IsSelectingHasNotTaxCalculated);
            NotifyPropertyChanged(() => IsSelectingHasTaxCalculated);
            NotifyPropertyChanged(() => IsSelectingHavingWithheldTax);
            NotifyPropertyChanged(() => IsSelectingNotHavingWithheldTax);
            NotifyPropertyChanged(() => IsSelectingDoSubmitGensenChoshuhhyo);
            NotifyPropertyChanged(() => IsSelectingDoNotSubmitGensenChoshuhhyo);

            // A selector change can alter a combo's selection state, so OK is re-evaluated as
            // well.
            NotifyPropertyChanged(() => IsOkButtonEnabled);
        }

        /// <summary>
        /// 依存Viewを設定します。
        /// </summary>
        /// <param name="view"></param>
        public void SetView(EmployeeSelectDialogView view)
        {
            // Must be called before Reflesh, because the department tree and note list attach to
            // controls taken from this view.
            _view = view;
        }


        protected virtual void InitEnableCheckBoxes(IEmployeeSelector selector)
        {
            // Each check box starts checked exactly when the given selector already holds its
            // filter. Reflesh passes the caller's selector here, and UncheckAllFilters passes the
            // working one.
            IsEnableTaxKind = selector.HasFilter(typeof(TaxKindFilter));
            IsEnableNenchoTarget = selector.HasFilter(typeof(NenchoTargetFilter));
            IsEnableTaxCalculation = selector.HasFilter(typeof(TaxCalculationStatusFilter));
            IsEnableHavingWithheldTax = selector.HasFilter(typeof(HavingWithheldTaxFilter));
            IsEnableSubmitGensenChoshuhyo = selector.HasFilter(typeof(SubmitGensenChoshuhyoFilter));

            // Each combo sets its enabled state from the same selector that the check boxes were
            // read from.
            foreach (var p in _comboSelectionItems.Values)
            {
                p.InitEnable(selector);
            }
        }

        protected virtual void InitSelectionOfComboBoxes()
        {
            // Selectionを初期化する。
            // コンボボックスの選択の初期化処理を呼び出す方法はこれしか無いので...
            foreach (var comboSelection in _comboSelectionItems.Values)
            {
                // Gives every combo a selection of index 0 through its selection handler, with
                // this view model as the sender.
                comboSelection.SelectionChanged(this, 0);
            }
        }

        /// <summary>
        /// ジェネリクスを利用して、<paramref name="enableProperty"/> が false の場合、
        /// <paramref name="targetSelector"/> から <typeparamref name="FilterType"/> のフィルタを削除し、
        /// true の場合は <paramref name="targetSelector"/> に <typeparamref name="FilterType"/> を追加します。
        /// </summary>
        /// <typeparam name="FilterType">制御対象のフィルタの型</typeparam>
        /// <param name="targetSelector">制御対象の抽出条件</param>
        /// <param name="enableProperty">有効にするかどうか</param>
        protected virtual void AddOrRemoveFilterByEnabledStatus<FilterType>(
            IEmployeeSelector targetSelector, bool enableProperty)
            where FilterType : IFilter
        {
            // Filterが有効にされていない場合
            if (enableProperty == false)
            {
                // Filterがあれば削除
                if (targetSelector.HasFilter(typeof(FilterType)))
                {
                    // Worked cases: unchecked with the filter present removes it; unchecked with
                    // it absent changes nothing and returns.
                    targetSelector.RemoveFilter(typeof(FilterType));
                }
                return;
            }

            // Filterが有効にされている場合、Filterがなければ追加
            if (targetSelector.HasFilter(typeof(FilterType)))
            {
                // Checked with the filter present keeps it along with the values the radio buttons
                // wrote into it. Only checked with the filter absent adds an empty filter.
                return;
            }
            targetSelector.AddEmptyFilter<FilterType>();
        }


        /// <summary>
        /// <see cref="AddOrRemoveFilterByEnabledStatus"/>メソッドを呼び出して、
        /// 指定した従業員抽出条件に各EnabledPropertyを適用する。
        /// </summary>
        /// <remarks>
        /// 新たに従業員セレクタの詳細条件を対応するたびに
        /// このメソッドの処理を追記する必要があります。
        /// </remarks>
        /// <param name="targetSelector"></param>
        protected virtual void ReflectEnableCheckBoxToFilter(IEmployeeSelector targetSelector)
        {
            // 基本情報
            AddOrRemoveFilterByEnabledStatus<TaxKindFilter>(
                targetSelector, IsEnableTaxKind);

            // 年末調整
            AddOrRemoveFilterByEnabledStatus<NenchoTargetFilter>(
                targetSelector, IsEnableNenchoTarget);
            // The five check boxes map one to one onto five filter types. The combos look after
            // their own filters in the loop below.
            AddOrRemoveFilterByEnabledStatus<TaxCalculationStatusFilter>(
                targetSelector, IsEnableTaxCalculation);
            AddOrRemoveFilterByEnabledStatus<HavingWithheldTaxFilter>(
                targetSelector, IsEnableHavingWithheldTax);
            AddOrRemoveFilterByEnabledStatus<SubmitGensenChoshuhyoFilter>(
                targetSelector, IsEnableSubmitGensenChoshuhyo);

            // This loop only removes the filters of disabled combos; it adds none.
            foreach (var p in _comboSelectionItems.Values)
            {
                p.RemoveFilterIfDisabled(targetSelector);
            }
        }

        /// <summary>
        /// 抽出条件に内容物を充填します。
        /// </summary>
        /// <param name="targetSelector">従業員の抽出条件</param>
        public void Reflesh(IEmployeeSelector targetSelector)
        {
            // 指定された抽出条件の内容を、画面の抽出条件に書き込む
            _reflector.Reflect(targetSelector, _selector);

            // チェックボックスについて、ロード時の描画の有効、無効状態を設定
            InitEnableCheckBoxes(targetSelector);

            // Runs after the working selector has been filled, so the tree and note list are built
            // over the copied conditions. The sort list is rebuilt on every call and follows the
            // current grade.
            GenerateSortStyleItems();
            GenerateDepartmentTreeView();
            GenerateFusenListView();

            // Combo items are generated last, from the working selector that now holds the copied
            // conditions.
            foreach (var p in _comboSelectionItems.Values)
            {
                p.GenerateItems(_selector);
            }
        }

        /// <summary>
        /// すべてのチェックボックスを外し、コンボボックス系の選択を初期化します。
        /// </summary>
        internal void UncheckAllFilters()
        {
            // Clears the working selector first, so InitEnableCheckBoxes then sets the check boxes
            // from the emptied selector.
            _selector.RemoveAllFilters();

            // チェックボックスについて、ロード時の描画の有効、無効状態を設定
            InitEnableCheckBoxes(_selector);
            // コンボボックスの全て選択は出来ないようにしたので、
            // 実際に全て選択を試みるのをやめて、初期化処理を実行する。
            // PropertyChangedを通知しなくても描画には反映されます。
            InitSelectionOfComboBoxes();
        }

        /// <summary>
        /// 画面で構築した抽出条件を、指定した抽出条件へ反映します。
        /// </summary>
        public void ReflectToCommonEmployeeSelector(IEmployeeSelector target)
        {
            // チェックボックスで設定される情報を、抽出条件に書き込む
            ReflectEnableCheckBoxToFilter(_selector);

            // 画面の抽出条件の内容を、指定された抽出条件に書き込む
            _reflector.Reflect(_selector, target);
        }


        #region 主な内部処理 一覧表示専用ダイアログ用

        private SortStyleItem FindSortStyleItem(SortKind search)
        {
            // Returns null when no item has the requested kind.
            return _sortStyleItems.FirstOrDefault(e => e.SortKind == search);
        }


        public void ShowHelp()
        {
            // Opens the help topic, then writes the help access to the operation log under the
            // same screen.
            HelpManager.Instance.ShowHelp(HelpTopicID.従業員セレクト);

            OperationLogger.WriteHelpLog(OperationLogger.DISPID_従業員セレクト);
        }

        private void GenerateSortStyleItems()
        {
            // A new list replaces the old one on each call, and items are shown in the order they
            // are added. Without Pro there are seven entries. With Pro there are nine: the
            // department sort goes in third and the closing group sort goes last.
            _sortStyleItems = new List<SortStyleItem>();
            _sortStyleItems.Add(new SortStyleItem() { Name = "コード順", SortKind = SortKind.従業員コード });
            _sortStyleItems.Add(new SortStyleItem() { Name = "フリガナ順", SortKind = SortKind.従業員名 });
            
            if (IsDepartmentAvailable)
            {
                _sortStyleItems.Add(new SortStyleItem() { Name = "所属部門順", SortKind = SortKind.所属部門 });
            }

            _sortStyleItems.Add(new SortStyleItem() { Name = "支給形態順", SortKind = SortKind.支給形態 });
            _sortStyleItems.Add(new SortStyleItem() { Name = "就業状況順", SortKind = SortKind.就業状況 });

            _sortStyleItems.Add(new SortStyleItem() { Name = "報告書提出先順", SortKind = SortKind.報告書提出先 });

            _sortStyleItems.Add(new SortStyleItem() { Name = "入社年月日順", SortKind = SortKind.入社年月日 });
            _sortStyleItems.Add(new SortStyleItem() { Name = "退職年月日順", SortKind = SortKind.退職年月日 });
            if (IsSimeGroupAvailable)
            {
                _sortStyleItems.Add(new SortStyleItem() { Name = "締切日グループ順", SortKind = SortKind.締切日グループ });
            }
        }

        private void GenerateDepartmentTreeView()
        {
            // A new tree model is created on each Reflesh over the working selector. The as cast
            // yields null if the resolved employee manager is not an EmployeeModelManager.
            _departmentTreeViewModel = new Obtato.Kyuyo.Nencho.Modules.Employee.Model.Department.DepartmentTreeViewModel(
                _container,
                _selector,
                _container.Resolve<CommonMasterModel>(),
                _container.Resolve<IDepartmentModelManager>(),
                _container.Resolve<IEmployeeModelManager>() as EmployeeModelManager,
                _container.Resolve<IEventAggregator>());
            // Attaches to the tree control of the view given to SetView, then initializes.
            _departmentTreeViewModel.SetView(_view._myTreeView);
            _departmentTreeViewModel.Initialize();
        }

        private void GenerateFusenListView()
        {
            // The note list model is built the same way over the working selector and replaced on
            // each Reflesh.
            _fusenListBoxViewModel = new Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen.FusenListBoxViewModel(
                _container,
                _selector,
                _container.Resolve<CommonMasterModel>(),
                _container.Resolve<IEventAggregator>());
            // Attaches to the list box of the view given to SetView, then initializes.
            _fusenListBoxViewModel.SetView(_view._myFusenListBox);
            _fusenListBoxViewModel.Initialize();
        }

        #endregion 主な内部処理
    }
}
