/*
 * Holds the employee list's current sort order and a set of filters keyed by their runtime type,
 * and answers whether an employee passes every registered filter. Each change to the sort order,
 * to the set of filters, or to a registered filter's properties (relayed through its
 * PropertyChanged event) becomes an EmployeeSelectorChanged event named "SortMethod" or "Filters".
 * SuspendNotification turns these events off while many changes are made, and ResumeNotification
 * can then raise both events once. Filters created on demand come from a FilterFactory built from
 * objects resolved out of the Unity container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.DataContract;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 従業員絞り込みクラス
    /// </summary>
    public class EmployeeSelector : IEmployeeSelector
    {
        /// <summary>
        /// While true, NotifyEmployeeSelectorChanged drops every event instead of queuing it.
        /// SuspendNotification sets it and ResumeNotification clears it.
        /// </summary>
        private bool _doSuspendNotification;

        // ソート情報
        private SortMethod _sortMethod;
        /// <summary>
        /// The setter raises a "SortMethod" event only when the new value differs from the current
        /// one by !=. Changing Direction or SortKind on the existing instance raises nothing here.
        /// </summary>
        public SortMethod SortMethod
        {
            get { return _sortMethod; }
            set
            {
                if (value != _sortMethod)
                {
                    _sortMethod = value;
                    NotifyEmployeeSelectorChanged("SortMethod", false);
                }
            }
        }

        // フィルター情報
        private Dictionary<Type, IFilter> _filters;

        // コンテナ
        private IUnityContainer _container;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EmployeeSelector()
        {
            // Starts with no filters and sorts by employee code ascending. Unlike the container
            // overload, it assigns neither _container nor _filterFactory.
            _filters = new Dictionary<Type, IFilter>();
            _sortMethod = new SortMethod()
            {
                SortKind = SortKind.従業員コード,
                Direction = ListSortDirection.Ascending
            };
        }

        // フィルターファクトリ
        protected FilterFactory _filterFactory;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public EmployeeSelector(IUnityContainer container)
        {
            _container = container;
            // The common master and the label filter collection both come from the container and
            // are handed to the factory, which later builds the filters requested through
            // AddEmptyFilter.
            CommonMasterModel commonMaster = _container.Resolve<CommonMasterModel>();
            _filterFactory = new FilterFactory(
                _container.Resolve<LabelFilterModelCollection>(),
                commonMaster);
            _sortMethod = new SortMethod()
            {
                SortKind = SortKind.従業員コード,
                Direction = ListSortDirection.Ascending
            };
            _filters = new Dictionary<Type, IFilter>();
        }

        /// <summary>
        /// フィルターの登録状況を確認する
        /// </summary>
        /// <returns></returns>
        public bool HasAnyFilter()
        {
            // True when at least one filter of any type is registered.
            return _filters.Count() > 0;
        }

        /// <summary>
        /// 指定したフィルターの登録状況を確認する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool HasFilter(Type type)
        {
            // Keys are the exact runtime types that AddFilter registered, so a base class or
            // interface type of a registered filter is not found here.
            if (!_filters.ContainsKey(type))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したフィルターを取得する。未登録の場合は空のフィルターを登録して返す。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doAddIfNotExist"></param>
        /// <returns></returns>
        public T GetFilter<T>(bool doAddIfNotExist = true) where T : IFilter
        {
            // When T is not registered and doAddIfNotExist is false, the caller gets default(T),
            // which is null for a class. Otherwise a new empty filter is created and registered,
            // raising a "Filters" event unless notifications are suspended.
            if (!HasFilter(typeof(T)))
            {
                if (!doAddIfNotExist)
                {
                    return default(T);
                }
                AddEmptyFilter<T>();
            }
            // The lookup by typeof(T) finds the entry made by AddEmptyFilter only when the factory
            // returned an object whose runtime type is exactly T.
            return (T)_filters[typeof(T)];
        }

        /// <summary>
        /// フィルターを追加する。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public T AddEmptyFilter<T>() where T : IFilter
        {
            IFilter filter = _filterFactory.Create(typeof(T));
            // Registration goes through AddFilter with overwrite on, so an existing filter of the
            // same type is replaced rather than causing an exception.
            AddFilter(filter);
            return (T)filter;
        }

        /// <summary>
        /// フィルターを登録する。
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="doOverwriteIfExist"></param>
        public void AddFilter(IFilter filter, bool doOverwriteIfExist = true)
        {
            // The filter's runtime type is its key, so at most one filter per type is kept.
            Type type = filter.GetType();
            if (HasFilter(type))
            {
                if (!doOverwriteIfExist)
                {
                    throw new Exception("このフィルターは既に存在するため、追加できません。 type:" + type.ToString());
                }
                // Replacing detaches the old filter's handler first, so its later property changes
                // raise no events. A replace therefore raises two "Filters" events: one from the
                // removal and one below.
                RemoveFilter(type);
            }
            _filters.Add(type, filter);
            // += and -= each use a new delegate to the same method. Delegate equality compares
            // target and method, so RemoveFilter detaches this subscription.
            filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
            NotifyEmployeeSelectorChanged("Filters", false);
        }

        /// <summary>
        /// フィルターを削除する。
        /// </summary>
        /// <param name="type"></param>
        public void RemoveFilter(Type type)
        {
            if (!HasFilter(type))
            {
                // Removing a type that isn't registered throws, so callers such as the reflector
                // check HasFilter first.
                throw new Exception("このフィルターは存在していないため、削除できません。 type:" + type.ToString());
            }
            _filters[type].PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
            _filters.Remove(type);
            NotifyEmployeeSelectorChanged("Filters", false);
        }

        /// <summary>
        /// 全てのフィルターを削除する。
        /// </summary>
        public void RemoveAllFilters()
        {
            // Handlers are detached before Clear so the cleared filters stop reporting to this
            // selector. The "Filters" event below is raised even when nothing was registered.
            foreach(var filter in _filters)
            {
                filter.Value.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
            }

            _filters.Clear();
            NotifyEmployeeSelectorChanged("Filters", false);
        }

        /// <summary>
        /// 指定した従業員が表示対象かどうかを示す値を返す
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public bool IsDisplayable(EmployeeModel employee)
        {
            // Every registered filter must accept the employee, and the loop stops at the first
            // rejection. With no filters, every employee is displayable.
            foreach (IFilter filter in _filters.Values)
            {
                if (!filter.IsDisplayable(employee))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 従業員絞込み条件の変更イベント
        /// </summary>
        public event EmployeeSelectorUpdateEventHandler EmployeeSelectorChanged;

        /// <summary>
        /// 従業員絞込み条件変更を通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NotifyEmployeeSelectorChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Events raised while suspended are discarded, not deferred.
            if (_doSuspendNotification)
            {
                return;
            }
            if (EmployeeSelectorChanged != null)
            {
                EmployeeSelectorChanged(sender, e);
            }
        }

        /// <summary>
        /// 従業員絞込み条件変更を通知する（引数を生成する）
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="isFiredByDataUpdate"></param>
        public void NotifyEmployeeSelectorChanged(string propertyName, bool isFiredByDataUpdate)
        {
            NotifyEmployeeSelectorChanged(this, new EmployeeSelectorUpdateEventArgs()
            {
                PropertyName = propertyName,
                IsFiredByDataUpdate = isFiredByDataUpdate
            });
        }

        /// <summary>
        /// 通知を抑制する。
        /// データ編集で、短時間に調整値を何度も変化させる場合を想定。
        /// </summary>
        public void SuspendNotification()
        {
            _doSuspendNotification = true;
        }

        /// <summary>
        /// 通知抑制を再開する。
        /// </summary>
        public void ResumeNotification(bool doNotifyMessageImmedietely, bool isFiredByDataUpdate = false)
        {
            _doSuspendNotification = false;
            // With doNotifyMessageImmedietely true, one "SortMethod" event and then one "Filters"
            // event are raised after the flag is cleared, whether or not anything changed during
            // the suspension. With false, changes made while suspended are never announced.
            if (doNotifyMessageImmedietely)
            {
                NotifyEmployeeSelectorChanged("SortMethod", isFiredByDataUpdate);
                NotifyEmployeeSelectorChanged("Filters", isFiredByDataUpdate);
            }
        }

        /// <summary>
        /// 各フィルターのプロパティ更新を受けてフィルター条件の変更を通知する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on any registered filter is reported as a "Filters" change with
            // IsFiredByDataUpdate false, whatever property name e carries.
            NotifyEmployeeSelectorChanged("Filters",false);
        }
    }
}
