/*
 * Keeps the per-employee statutory summary rows shown on the grid, plus a trailing total row.
 * DoTotalize(true) first loads every employee with withholding slip data into a table keyed by
 * employee ID. Each DoTotalize call then keeps only the employees that pass both the server's
 * aggregation and the on-screen selector, in the selector's order. It appends a total row and
 * notifies the view. Sort or filter changes re-run DoTotalize(false), which reuses the loaded
 * table and skips the reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using System.Collections.ObjectModel;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    public class HouteiJyugyoinbetsuModelCollection : NotifyPropertyChangedObject
    {
        IUnityContainer _container;
        /// <summary>
        /// The grid rows in display order; after DoTotalize its last element is always the total
        /// row.
        /// </summary>
        List<HouteiJyugyoinbetsuModel> _jyugyoinbetsuModelList = new List<HouteiJyugyoinbetsuModel>();
        /// <summary>
        /// Every loaded employee row keyed by employee ID, which lets filtering look rows up
        /// without rebuilding them.
        /// </summary>
        Dictionary<long, HouteiJyugyoinbetsuModel> _allJyugyoinbetsuModelTable = new Dictionary<long, HouteiJyugyoinbetsuModel>();

        /// <summary>従業員追加、削除や、フィルタが変更されるたびに発火するイベント</summary>
        internal event EventHandler DataSourceChanged;
        public EmployeeGridSortFilterViewModel SortFilterModel { get; private set; }
        public EmployeeSortFilterBarViewModel EmployeeSortFilterBarModel { get; set; }
        public EmployeeGridViewModel EmployeeGridViewModel { get; private set; }
        public IEmployeeSelector EmployeeSelector { get; private set; }
        public ReadOnlyObservableCollection<HouteiJyugyoinbetsuModel> DataSource
        {
            // Each read copies the current list, so callers get a snapshot that later totalizing
            // does not alter.
            get { return new ReadOnlyObservableCollection<HouteiJyugyoinbetsuModel>(new ObservableCollection<HouteiJyugyoinbetsuModel>(_jyugyoinbetsuModelList)); }
        }
        /// <summary>
        /// Greater than 1 rather than 0, because the total row is always present; this is true only
        /// when at least one employee row exists.
        /// </summary>
        public bool ExistsRecords { get { return _jyugyoinbetsuModelList.Count() > 1; } }
        public bool ExistsTargets { get { return _allJyugyoinbetsuModelTable.Count > 0; } }

        public HouteiJyugyoinbetsuModelCollection(IUnityContainer container)
        {
            _container = container;

            EmployeeSelector = new EmployeeSelector(_container);
            new EmployeeSelectorReflector().Reflect(_container.Resolve<IEmployeeSelector>(), EmployeeSelector);
            
            SortFilterModel = new EmployeeGridSortFilterViewModel(EmployeeSelector);
            // After construction, any sort or filter change re-totalizes through the handler
            // below.
            SortFilterModel.SortFilterChanged += SortFilterModel_SortFilterChanged;

            EmployeeGridViewModel = _container.Resolve<EmployeeGridViewModel>();
        }

        // 集計処理を行う
        internal void DoTotalize(bool doInitialize)
        {
            // True reloads employees and slip data from the services; false only re-filters the
            // rows already loaded.
            if (doInitialize)
                StoreToAllTargetModelList();

            FilteringModelCollection();
            AddTotalModel();

            // View反映
            NotifyPropertyChanged(() => DataSource);
            NotifyPropertyChanged(() => ExistsRecords);
            NotifyPropertyChanged(() => ExistsTargets);

            // Raised after the property notifications, so subscribers see the already-updated
            // DataSource.
            if (DataSourceChanged != null)
                DataSourceChanged(this, EventArgs.Empty);

            // EmployeeSortFilterBarModel must be assigned before DoTotalize runs, since it is
            // dereferenced here.
            EmployeeSortFilterBarModel.IsUnSummarized = false;
            EmployeeSortFilterBarModel.FilteredEmployeeNum = DataSource.Count - 1;   //合計行を除く
        }

        // 従業員Gridの対象従業員データを集計対象リストに格納するメソッド
        // 絞込、並び順による集計フィルタリングをかける前の、全対象従業員リストを作る
        internal void StoreToAllTargetModelList()
        {
            // The display list is replaced rather than cleared, so it is empty until
            // FilteringModelCollection refills it.
            _jyugyoinbetsuModelList = new List<HouteiJyugyoinbetsuModel>();
            _allJyugyoinbetsuModelTable.Clear();

            var empMgr = _container.Resolve<EmployeeModelManager>();
            var commonMaster = _container.Resolve<CommonMasterModel>();

            // 全て取得し 源泉徴収票情報をセット
            var allEmpList = empMgr.GetEmployeeModelsAll();
            // Slip data for all employees is fetched in one call for the adjustment year, and then
            // matched per employee below.
            var 源泉徴収票コンテナ情報 = GensenChoshuhyoBizLogic.GetGensenChoshuhyoContainerData(_container.Resolve<IKyuyoService>(), allEmpList, commonMaster.NenchoYear);
            
            // 登録
            foreach (var emp in allEmpList) 
            {
                if (emp == null)
                    continue;

                // If no slip entry matches the employee, Find yields null and the model
                // constructor throws ArgumentException.
                var 源泉徴収票情報 = 源泉徴収票コンテナ情報.源泉徴収票情報List.Find(m => (emp.Id == m.従業員ID));
                
                var model = new HouteiJyugyoinbetsuModel(emp, 源泉徴収票情報);
                // Dictionary.Add throws if two employees share an Id.
                _allJyugyoinbetsuModelTable.Add(emp.Id, model);    // 従業員Keyで参照できるDictも作る
            }
        }

        // 集計用対象従業員リストを、Grid用のリストにして、Gridの値を作る
        private void FilteringModelCollection()
        {
            // サーバー側処理_法定調書合計表に基づいて集計
            var 集計対象サーバ側従業員IDs = _container.Resolve<IKyuyoService>().CalculateGensenChoshuhyoGokeihyo().集計対象従業員IDs;
            var modelByMgr = _container.Resolve<EmployeeModelManager>();
            // Iterating this list keeps the manager's ordering in the result.
            var empListFiltered = modelByMgr.GetEmployeeModelsBySelector(EmployeeSelector);      // 並び順はEmployeeModelManager側で行われたので、これを回します。

            // 集計用データを作る
            _jyugyoinbetsuModelList.Clear();
            foreach (var emp in empListFiltered)
            {
                HouteiJyugyoinbetsuModel model;

                // サーバーが集計対象とした従業員IDと、画面上のフィルタを通ったIDが一致する従業員IDだけ、集計用データに作る
                long 該当する従業員ID = 集計対象サーバ側従業員IDs.Find(empId => empId == emp.Id);
                if (該当する従業員ID > 0 && _allJyugyoinbetsuModelTable.TryGetValue(該当する従業員ID, out model))
                    _jyugyoinbetsuModelList.Add(model);
            }
        }

        private void AddTotalModel()
        {
            // 最終行に「合計」モデルを追加する
            HouteiJyugyoinbetsuTotalModel totalModel = new HouteiJyugyoinbetsuTotalModel(_jyugyoinbetsuModelList);
            // The total is computed before the total row itself is appended, so it covers only
            // employee rows.
            totalModel.DoTotalize();
            _jyugyoinbetsuModelList.Add(totalModel);
        }

        // SortMethodのセット(データソート用)
        internal void SetSortMethod(ListSortDirection direction)
        {
            // Sorting is always by employee code; only the direction can vary.
            var sortMethodModel = new SortMethod() { SortKind = SortKind.従業員コード, Direction = direction };

            EmployeeSelector.SortMethod = sortMethodModel;
        }

        // 源泉徴収票提出有無の絞込み条件を追加／削除する
        internal void AddRemoveSubmitGensenChoshuhyoFiltering(bool submitsChosyuhyo, bool addsFilter)
        {
            if (addsFilter)
            {
                // 「提出あり」「提出なし」を設定する
                var filter = EmployeeSelector.GetFilter<SubmitGensenChoshuhyoFilter>(true);
                // Sets whether the filter keeps employees whose slip is submitted (true) or not
                // submitted (false).
                filter.DoSubmitGensenChoshuhyo = submitsChosyuhyo;
            }
            else
            {
                // 削除する
                if (EmployeeSelector.HasFilter(typeof(SubmitGensenChoshuhyoFilter)))
                {
                    EmployeeSelector.RemoveFilter(typeof(SubmitGensenChoshuhyoFilter));
                }
            }
        }

        // 源泉徴収税額有無の絞込み条件を追加／削除する
        internal void AddRemoveHavingWithheldTaxFiltering(bool haveWithheldTax, bool addsFilter)
        {
            if (addsFilter)
            {
                // 「あり」「なし」を設定する
                var filter = EmployeeSelector.GetFilter<HavingWithheldTaxFilter>(true);
                // Sets whether the filter keeps employees with withheld tax (true) or without it
                // (false).
                filter.HaveWithheldTax = haveWithheldTax;
            }
            else
            {
                // 削除する
                if (EmployeeSelector.HasFilter(typeof(HavingWithheldTaxFilter)))
                {
                    EmployeeSelector.RemoveFilter(typeof(HavingWithheldTaxFilter));
                }
            }
        }

        private void SortFilterModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Skips totalizing until an initial load has filled the table, because before that
            // there are no rows to filter.
            if (!ExistsTargets)
                return;

            DoTotalize(false);
        }
    }
}
