/*
 * Employee filters that share IFilter and INotifyPropertyChanged, where IsDisplayable decides
 * whether one employee passes. Collection-backed filters keep a set of allowed values: Add,
 * Remove, Contains and Clear edit that set, and CountOfFilter returns its size. Single-condition
 * filters compare one field with a flag or year. Their collection methods do nothing, Contains
 * returns false and CountOfFilter always returns 1. Constructors are internal, so code outside
 * this assembly obtains instances instead of creating them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// Passes employees whose 就業状況 appears in WorkingStatus. An empty collection passes nobody.
    /// </summary>
    public class WorkingStatusFilter : IFilter, INotifyPropertyChanged
    {
        public ObservableCollection<EmployeeBasicInfoData.就業状況区分> WorkingStatus
        {
            get
            {
                return _workingStatus;
            }
            set
            {
                _workingStatus = value;
                OnPropertyChanged("WorkingStatus");
            }
        }
        private ObservableCollection<EmployeeBasicInfoData.就業状況区分> _workingStatus;

        internal WorkingStatusFilter()
        {
            _workingStatus = new ObservableCollection<EmployeeBasicInfoData.就業状況区分>();
            // Forwards every add, remove and clear as a "WorkingStatus" property change, so
            // listeners see edits to the contents and not just replacement of the collection.
            _workingStatus.CollectionChanged += new NotifyCollectionChangedEventHandler(_workingStatus_CollectionChanged);
        }

        void _workingStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("WorkingStatus");
        }

        #region IFilter メンバ

        public bool IsDisplayable(EmployeeModel employee)
        {
            if (_workingStatus.Contains(employee.EmployeeBasicInfoData.就業状況))
            {
                return true;
            }
            return false;
        }

        public int CountOfFilter()
        {
            return _workingStatus.Count;
        }

        public void ClearFilter()
        {
            _workingStatus.Clear();
        }

        /// <summary>
        /// The argument is unboxed to the enum, so a boxed value of an incompatible type throws
        /// InvalidCastException. Duplicates are allowed, and Remove takes out only one occurrence
        /// at a time.
        /// </summary>
        public void AddFilter(object add)
        {
            _workingStatus.Add((EmployeeBasicInfoData.就業状況区分)add);
        }

        public bool Contains(object find)
        {
            return _workingStatus.Contains((EmployeeBasicInfoData.就業状況区分)find);
        }

        public void RemoveFilter(object remove)
        {
            _workingStatus.Remove((EmployeeBasicInfoData.就業状況区分)remove);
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
    /// Passes employees whose 前職情報入力の処理状態 is in Statuses. FilterBizLogic fills Statuses with 未処理
    /// and 途中.
    /// </summary>
    public class ZenshokuStatusFilter : ShinkokushoStatusFilterBase
    {
        #region IFilter メンバ
        internal ZenshokuStatusFilter() : base() { }

        public override bool IsDisplayable(EmployeeModel employee)
        {
            if (Statuses.Contains(employee.EmployeeNenchoStatusData.前職情報入力の処理状態))
            {
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Passes employees whose Has税額算出が行われた equals HasTaxCalculated, which starts as false.
    /// </summary>
    public class TaxCalculationStatusFilter : IFilter, INotifyPropertyChanged
    {
        public bool HasTaxCalculated
        {
            get
            {
                return _hasTaxCalculated;
            }
            set
            {
                // The notification fires only on an actual change, so setting the same value twice
                // raises one event.
                if (_hasTaxCalculated != value)
                {
                    _hasTaxCalculated = value;
                    OnPropertyChanged("HasTaxCalculated");
                }
            }
        }
        private bool _hasTaxCalculated;

        internal TaxCalculationStatusFilter() { }

        #region IFilter メンバ

        public bool IsDisplayable(EmployeeModel employee)
        {
            return _hasTaxCalculated == employee.EmployeeNenchoStatusData.Has税額算出が行われた;
        }

        /// <summary>
        /// Reports one active condition whatever the flag's value. Clear, Add and Remove leave the
        /// flag untouched.
        /// </summary>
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
    /// Passes employees whose 精算形態 is in AdjustmentTypes. As with WorkingStatusFilter, an empty
    /// collection passes nobody and edits are forwarded as an "AdjustmentTypes" change.
    /// </summary>
    public class SeisanStatusFilter : IFilter, INotifyPropertyChanged
    {
        public ObservableCollection<AdjustmentType> AdjustmentTypes
        {
            get
            {
                return _adjustmentTypes;
            }
            set
            {
                _adjustmentTypes = value;
                OnPropertyChanged("AdjustmentTypes");
            }
        }
        private ObservableCollection<AdjustmentType> _adjustmentTypes;

        internal SeisanStatusFilter()
        {
            _adjustmentTypes = new ObservableCollection<AdjustmentType>();
            _adjustmentTypes.CollectionChanged += new NotifyCollectionChangedEventHandler(_adjustmentTypes_CollectionChanged);
        }

        void _adjustmentTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("AdjustmentTypes");
        }

        #region IFilter メンバ

        public bool IsDisplayable(EmployeeModel employee)
        {
            return _adjustmentTypes.Contains(employee.EmployeeNenchoStatusData.精算形態);
        }

        public int CountOfFilter()
        {
            return _adjustmentTypes.Count;
        }

        public void ClearFilter()
        {
            _adjustmentTypes.Clear();
        }

        public void AddFilter(object add)
        {
            // A boxed value that is not an AdjustmentType throws InvalidCastException here.
            _adjustmentTypes.Add((AdjustmentType)add);
        }

        public bool Contains(object find)
        {
            return _adjustmentTypes.Contains((AdjustmentType)find);
        }

        public void RemoveFilter(object remove)
        {
            _adjustmentTypes.Remove((AdjustmentType)remove);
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
    /// Passes employees whose 入社年月日 falls in the year given at construction. The year has no
    /// setter, so a different year needs a new instance.
    /// </summary>
    public class EnteredThisYearFilter : IFilter, INotifyPropertyChanged
    {
        #region IFilter メンバ

        internal EnteredThisYearFilter(long nenchoYear)
        {
            _nenchoYear = nenchoYear;
        }
        private long _nenchoYear;

        /// <summary>
        /// Only the year component is compared, so any day within that year passes.
        /// </summary>
        public bool IsDisplayable(EmployeeModel employee)
        {
            if (employee.EmployeeBasicInfoData.入社年月日.Year == _nenchoYear)
            {
                return true;
            }
            return false;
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

        #endregion
    }

    /// <summary>
    /// Passes employees by whether their computed tax is zero. HaveWithheldTax true (the default)
    /// keeps non-zero results, and false keeps exactly zero.
    /// </summary>
    public class HavingWithheldTaxFilter : IFilter, INotifyPropertyChanged
    {
        public bool HaveWithheldTax
        {
            get
            {
                return _haveWithheldTax;
            }
            set
            {
                // Unlike TaxCalculationStatusFilter, this raises a change even when the value is
                // unchanged.
                _haveWithheldTax = value;
                OnPropertyChanged("HaveWithheldTax");
            }
        }
        private bool _haveWithheldTax = true;

        #region IFilter メンバ

        internal HavingWithheldTaxFilter() { }

        public bool IsDisplayable(EmployeeModel employee)
        {
            decimal 計算結果 = new decimal();
            // The tax is recomputed on every call. Employees for whom Is年調対象 holds use 確定年税額の計算
            // over NenchoSummaryData, and all others use 徴収税額の計算 over PaymentSummaryData.
            if (EmployeeBizLogic.Is年調対象(employee))
            {
                計算結果 = TaxCalculator.確定年税額の計算(employee.NenchoSummaryData);
            }
            else
            {
                計算結果 = TaxCalculator.徴収税額の計算(employee.PaymentSummaryData);
            }

            if (_haveWithheldTax)
            {
                return (計算結果 != 0);
            }
            else
            {
                return (計算結果 == 0);
            }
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
    /// Passes employees whose 税務署提出有無 equals DoSubmitGensenChoshuhyo, which defaults to true. With
    /// the default, only employees marked for submission pass.
    /// </summary>
    public class SubmitGensenChoshuhyoFilter : IFilter, INotifyPropertyChanged
    {
        public bool DoSubmitGensenChoshuhyo
        {
            get
            {
                return _doSubmitGensenChoshuhyo;
            }
            set
            {
                _doSubmitGensenChoshuhyo = value;
                OnPropertyChanged("DoSubmitGensenChoshuhyo");
            }
        }
        private bool _doSubmitGensenChoshuhyo = true;

        #region IFilter メンバ

        internal SubmitGensenChoshuhyoFilter() { }

        public bool IsDisplayable(EmployeeModel employee)
        {
            return employee.GensenChoshuhyoInfoData.税務署提出有無 == _doSubmitGensenChoshuhyo;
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
}
