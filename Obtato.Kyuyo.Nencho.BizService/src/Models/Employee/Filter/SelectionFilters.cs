using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// Base of the filters that keep a set of selected values (departments, closing-date groups,
    /// payment types, form statuses, note groups, ...): each subclass says whether an employee
    /// matches the set, and an empty set shows nobody. FilterFactory creates the subclasses; the
    /// selector and its dialogs edit the set through the IFilter members or the collection itself.
    /// </summary>
    public abstract class ValueSetFilterBase<T> : IFilter, INotifyPropertyChanged
    {
        private readonly string _propertyName;

        protected ValueSetFilterBase(string propertyName)
        {
            _propertyName = propertyName;
            Values = new ObservableCollection<T>();
            Values.CollectionChanged += new NotifyCollectionChangedEventHandler(Values_CollectionChanged);
        }

        protected ObservableCollection<T> Values { get; private set; }

        void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(_propertyName);
        }

        #region IFilter メンバ

        public abstract bool IsDisplayable(EmployeeModel employee);

        public int CountOfFilter()
        {
            return Values.Count;
        }

        public void ClearFilter()
        {
            Values.Clear();
        }

        public void AddFilter(object add)
        {
            Values.Add((T)add);
        }

        public bool Contains(object find)
        {
            return Values.Contains((T)find);
        }

        public void RemoveFilter(object remove)
        {
            Values.Remove((T)remove);
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }

    /// <summary>
    /// Shows the employees of the selected departments (leaf department IDs).
    /// </summary>
    public class DepartmentFilter : ValueSetFilterBase<long>
    {
        internal DepartmentFilter() : base("DepartmentIds") { }

        public ObservableCollection<long> DepartmentIds { get { return Values; } }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Contains(employee.DepartmentId);
        }
    }

    /// <summary>
    /// Shows the employees of the selected employee kinds (役員, 従業員, ...).
    /// </summary>
    public class EmployeeKindFilter : ValueSetFilterBase<EmployeeBasicInfoData.従業員区分Type>
    {
        internal EmployeeKindFilter() : base("EmployeeKind") { }

        public ObservableCollection<EmployeeBasicInfoData.従業員区分Type> EmployeeKind { get { return Values; } }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Contains(employee.EmployeeBasicInfoData.従業員区分);
        }
    }

    /// <summary>
    /// Shows the employees paid in the selected ways (月給制, 日給制, ...).
    /// </summary>
    public class PaymentTypeFilter : ValueSetFilterBase<EmployeeBasicInfoData.支給形態区分>
    {
        internal PaymentTypeFilter() : base("PaymentTypes") { }

        public ObservableCollection<EmployeeBasicInfoData.支給形態区分> PaymentTypes { get { return Values; } }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Contains(employee.PaymentType);
        }
    }

    /// <summary>
    /// Shows the employees of the selected closing-date groups.
    /// </summary>
    public class SimeGroupFilter : ValueSetFilterBase<long>
    {
        internal SimeGroupFilter() : base("SimeGroupIds") { }

        public ObservableCollection<long> SimeGroupIds { get { return Values; } }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Contains(employee.EmployeeBasicInfoData.締切グループID);
        }
    }

    /// <summary>
    /// Shows the employees whose payment report goes to one of the selected local governments.
    /// </summary>
    public class SubmitDestinationFilter : ValueSetFilterBase<long>
    {
        internal SubmitDestinationFilter() : base("SubmitDestinations") { }

        public ObservableCollection<long> SubmitDestinations { get { return Values; } }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Contains(employee.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId);
        }
    }

    /// <summary>
    /// Status filter on the dependant deduction declaration (扶養控除申告書の処理状態).
    /// </summary>
    public class FuyoStatusFilter : ShinkokushoStatusFilterBase
    {
        internal FuyoStatusFilter() : base() { }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Statuses.Contains(employee.EmployeeNenchoStatusData.扶養控除申告書の処理状態);
        }
    }

    /// <summary>
    /// Status filter on the insurance premium deduction declaration (保険料控除申告書の処理状態).
    /// </summary>
    public class HokenryoKojoStatusFilter : ShinkokushoStatusFilterBase
    {
        internal HokenryoKojoStatusFilter() : base() { }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Statuses.Contains(employee.EmployeeNenchoStatusData.保険料控除申告書の処理状態);
        }
    }

    /// <summary>
    /// Status filter on the basic, spouse and income adjustment deduction declaration
    /// (基配所控除等申告書の処理状態).
    /// </summary>
    public class HaigushaKojoStatusFilter : ShinkokushoStatusFilterBase
    {
        internal HaigushaKojoStatusFilter() : base() { }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Statuses.Contains(employee.EmployeeNenchoStatusData.基配所控除等申告書の処理状態);
        }
    }

    /// <summary>
    /// Status filter on the housing loan deduction input (住宅ローン等控除入力の処理状態).
    /// </summary>
    public class JutakuLoanStatusFilter : ShinkokushoStatusFilterBase
    {
        internal JutakuLoanStatusFilter() : base() { }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Statuses.Contains(employee.EmployeeNenchoStatusData.住宅ローン等控除入力の処理状態);
        }
    }

    /// <summary>
    /// Single true/false filter on whether the employee is a year-end adjustment target
    /// (EmployeeBizLogic.Is年調対象). A new instance shows the non-targets until IsNenchoTaisho is set.
    /// </summary>
    public class NenchoTargetFilter : IFilter, INotifyPropertyChanged
    {
        public bool IsNenchoTaisho
        {
            get
            {
                return _isNenchoTaisho;
            }
            set
            {
                if (_isNenchoTaisho != value)
                {
                    _isNenchoTaisho = value;
                    OnPropertyChanged("IsNenchoTaisho");
                }
            }
        }
        private bool _isNenchoTaisho;

        internal NenchoTargetFilter() { }

        #region IFilter メンバ

        public bool IsDisplayable(EmployeeModel employee)
        {
            return EmployeeBizLogic.Is年調対象(employee) == _isNenchoTaisho;
        }

        public int CountOfFilter()
        {
            return 1;
        }

        public void ClearFilter()
        {
        }

        public void AddFilter(object add)
        {
        }

        public bool Contains(object find)
        {
            return false;
        }

        public void RemoveFilter(object remove)
        {
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }

    /// <summary>
    /// Single-value filter on the withholding tax column (甲 or 乙). A new instance shows 甲.
    /// </summary>
    public class TaxKindFilter : IFilter, INotifyPropertyChanged
    {
        public EmployeeBasicInfoData.従業員税区分 TaxKind
        {
            get
            {
                return _taxKind;
            }
            set
            {
                if (_taxKind != value)
                {
                    _taxKind = value;
                    OnPropertyChanged("TaxKind");
                }
            }
        }
        private EmployeeBasicInfoData.従業員税区分 _taxKind;

        internal TaxKindFilter() { }

        #region IFilter メンバ

        public bool IsDisplayable(EmployeeModel employee)
        {
            return employee.TaxType == _taxKind;
        }

        public int CountOfFilter()
        {
            return 1;
        }

        public void ClearFilter()
        {
        }

        public void AddFilter(object add)
        {
        }

        public bool Contains(object find)
        {
            return false;
        }

        public void RemoveFilter(object remove)
        {
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }

    /// <summary>
    /// Shows the employees that carry a note of any of the selected note groups (FusenFilterItem).
    /// An empty list shows nobody; LabelFilterModelCollection removes the filter when it empties.
    /// </summary>
    public class FusenFilter : ValueSetFilterBase<FusenFilterItem>
    {
        private readonly LabelFilterModelCollection _labelFilterModelCollection;

        public ObservableCollection<FusenFilterItem> FusenFilterItems { get { return Values; } }

        internal FusenFilter(LabelFilterModelCollection labelFilterModelCollection)
            : base("FusenFilterItems")
        {
            _labelFilterModelCollection = labelFilterModelCollection;
        }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            return Values.Any(item => item.IsDisplayable(employee));
        }
    }
}
