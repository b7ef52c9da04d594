/*
 * Backs the overpayment and shortfall list screen and its toolbar. 集計 drives the data flow. When
 * updatesOriginal is true, it first rebuilds a dictionary of initialized rows for every employee,
 * keyed by Id. It then keeps the rows for the employees the default selector currently returns,
 * recounts the overpayment and shortfall holders, appends a total row, and raises ModelCollection
 * change and DataSourceChanged. Sort and filter changes arrive through SortFilterModel and rerun
 * 集計 without rebuilding, so the cached rows are reused. Toolbar commands are forwarded to
 * KafusokuZeigakuIchiranPresenter resolved from the container, and the Can* flags follow 表示人数.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Exceptions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using System.Collections.Generic;
using System.Linq;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
    /// <summary>
    /// 過不足税額一覧画面のデータソースクラス。
    /// </summary>
    public class KafusokuZeigakuViewModel : NotifyPropertyChangedObject, IKafusokuZeigakuToolbarModel, IPrintableToolBarModel
    {
        #region フィールド
        /// <summary>コンテナー</summary>
        private IUnityContainer _container;

        /// <summary>表示人数</summary>
        private int _表示人数;

        /// <summary>過納税額者数</summary>
        private int _過納税額者数;

        /// <summary>不足税額の合計者数</summary>
        private int _不足税額者数;

        /// <summary>
        /// 集計対象の全員の集計結果が格納された集計情報モデルコレクション。
        /// </summary>
        private Dictionary<long, KafusokuZeigakuModel> targetTotalizeModels = new Dictionary<long, KafusokuZeigakuModel>();

        /// <summary>
        /// 画面に表示する集計情報モデルコレクション。
        /// </summary>
        private List<KafusokuZeigakuModel> modelList = new List<KafusokuZeigakuModel>();


        #endregion

        #region ctor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KafusokuZeigakuViewModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public KafusokuZeigakuViewModel(IUnityContainer container)
        {
            this._container = container;
            // EmployeeSelector must be resolved before SortFilterModel is built from it.
            this.EmployeeSelector = _container.Resolve<IEmployeeSelector>();
            this.SortFilterModel = new EmployeeGridSortFilterViewModel(EmployeeSelector);
            // This subscription links sort and filter changes to 集計(false).
            this.SortFilterModel.SortFilterChanged += new EmployeeSelectorUpdateEventHandler(SortFilterModel_SortFilterChanged);
            this.EmployeeGridViewModel = _container.Resolve<EmployeeGridViewModel>(); 
        }
        #endregion

        #region プロパティ
        public EmployeeGridSortFilterViewModel SortFilterModel { get; private set; }
        public EmployeeGridViewModel EmployeeGridViewModel { get; private set; }
        /// <summary>
        /// May be null; 集計 and ClearModels skip it when it is null.
        /// </summary>
        public EmployeeSortFilterBarViewModel SortFilterBarModel { get; set; }
        public IEmployeeSelector EmployeeSelector { get; private set; }
        /// <summary>
        /// 画面に表示する集計情報モデルコレクション。
        /// </summary>
        public ReadOnlyObservableCollection<KafusokuZeigakuModel> ModelCollection
        {
            // Each get copies modelList into a new collection, so callers get a snapshot,
            // including the total row, that later 集計 runs do not change.
            get { return new ReadOnlyObservableCollection<KafusokuZeigakuModel>(new ObservableCollection<KafusokuZeigakuModel>(this.modelList)); }
        }

        /// <summary>
        /// 集計対象ユーザーが存在するか
        /// </summary>
        public bool ExistsTargets
        {
            get
            {
                // True once StoreToAllTargetModelList has stored at least one employee;
                // ClearModels makes it false again.
                return targetTotalizeModels != null && targetTotalizeModels.Count > 0;
            }
        }

        /// <summary>
        /// 表示人数
        /// </summary>
        public int 表示人数
        {
            get
            {
                return this._表示人数;
            }
            set
            {
                // The label and the Can* flags are computed from 表示人数, so they are notified here
                // whenever it changes.
                if (this._表示人数 != value)
                {
                    this._表示人数 = value;
                    this.NotifyPropertyChanged(() => this.表示人数);
                    this.NotifyPropertyChanged(() => this.表示人数Label);
                    this.NotifyPropertyChanged(() => this.Can精算);
                    this.NotifyPropertyChanged(() => this.CanExport);
                    this.NotifyPropertyChanged(() => this.CanPrint);
                    this.NotifyPropertyChanged(() => this.CanDisplayList);                
                }
            }
        }

        /// <summary>
        /// 表示する人数に関するラベル文字列
        /// </summary>
        public string 表示人数Label
        {
            get
            {
                // 5 gives "5名".
                return this._表示人数.ToString() + "名";
            }
        }

        /// <summary>
        /// 過納税額の者の人数
        /// </summary>
        public int 過納税額者数
        {
            get
            {
                return _過納税額者数;
            }
            private set
            {
                if (this._過納税額者数 != value)
                {
                    this._過納税額者数 = value;
                    this.NotifyPropertyChanged(() => this.過納税額者数);
                    this.NotifyPropertyChanged(() => this.過納税額者数Label);
                }
            }
        }

        /// <summary>
        /// 過納税額に関するラベル文字列を返却する
        /// サーチ条件
        /// </summary>
        public string 過納税額者数Label
        {
            get
            {
                // For example "過納税額者数： 3名"; the exporter strips the trailing 名.
                return "過納税額者数： " + this._過納税額者数.ToString() + "名";
            }
        }

        /// <summary>
        /// 不足税額の合計者数
        /// </summary>
        public int 不足税額者数
        {
            get
            {
                return _不足税額者数;
            }
            set
            {
                if (this._不足税額者数 != value)
                {
                    this._不足税額者数 = value;
                    this.NotifyPropertyChanged(() => this.不足税額者数);
                    this.NotifyPropertyChanged(() => this.不足税額者数Label);
                }
            }
        }

        /// <summary>
        /// 不足税額に関するラベル文字列を返却する
        /// サーチ条件
        /// </summary>
        public string 不足税額者数Label
        {
            get
            {
                return "不足税額者数： " + this._不足税額者数.ToString() + "名";                
            }
        }
        /// <summary>
        /// 操作ツールバー可否設定行う。常に　 true　の場合、設定情報によって、ツールバー非表示の可否を決める。
        /// </summary>
        public bool Can集計
        {
            get { return true; }
        }
        /// <summary>
        /// 操作ツールバー可否設定行う。
        /// </summary>
        public bool Can精算
        {
            get 
            { 
                // 表示人数 is set before the total row is appended, so a list with no employee rows
                // keeps these disabled even though it holds the total row.
                return this.表示人数 > 0;
            }
        }
        /// <summary>
        /// 操作ツールバー可否設定行う。
        /// </summary>
        public bool CanExport
        {
            get
            {
                return this.表示人数 > 0;
            }
        }
        /// <summary>
        /// 操作ツールバー可否設定行う。
        /// </summary>
        public bool CanPrint
        {
            get
            {
                return this.表示人数 > 0;
            }
        }

        /// <summary>
        ///  一覧列表示設定状態を表示可否している
        /// </summary>
        public bool CanDisplayList
        {
            get
            {
                return this.表示人数 > 0;
            }
        }

        #endregion

        #region データソース更新通知

        /// <summary>
        /// 集計対象者が変更になった際通知されるイベント。
        /// </summary>
        public event EventHandler DataSourceChanged;

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 集計動作
        /// </summary>
        /// <param name="updatesOriginal">集計対象者が変更になったか</param>
        internal void 集計(bool updatesOriginal)
        {
            // Runs before FilteringModelCollection, so FilteredEmployeeNum first gets the previous
            // count and is set again after filtering.
            if (this.SortFilterBarModel != null)
            {
                SortFilterBarModel.IsUnSummarized = false;
                SortFilterBarModel.FilteredEmployeeNum = this.表示人数;
            }

            // With false, the cached rows are reused, so the tax figures are not recomputed on
            // sort or filter changes.
            if (updatesOriginal)
            {
                StoreToAllTargetModelList();
            }
            
            FilteringModelCollection();
            // Counted before CreateTotalModel appends the total row, so the total's amounts are
            // never counted as a person.
            CaluculateNumbersOfEmployee();

            //集計した集計表（画面用）に合計行（Total列）を追加する。
            CreateTotalModel();

            //イベント通知
            this.NotifyPropertyChanged(() => ModelCollection);
            // Raised after the ModelCollection notification, once the total row is in place.
            if (DataSourceChanged != null)
            {
                this.DataSourceChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// データをクリアする。
        /// </summary>
        internal void ClearModels()
        {
            this.modelList.Clear();
            // Setting 0 here raises the Can* notifications, which disables the toolbar actions.
            this.表示人数 = this.modelList.Count;
            this.targetTotalizeModels.Clear();

            // Both counts become 0 because modelList is now empty.
            CaluculateNumbersOfEmployee();

            this.NotifyPropertyChanged(() => ModelCollection);
            this.NotifyPropertyChanged(() => ExistsTargets);
            this.NotifyPropertyChanged(() => Can集計);

            if (this.SortFilterBarModel != null)
            {
                // Marks the bar as not summarized until the next 集計.
                this.SortFilterBarModel.IsUnSummarized = true;
                this.SortFilterBarModel.FilteredEmployeeNum = this.表示人数;
            }
        }

        /// <summary>
        /// 集計動作(勤怠・所得情報を取得できた前提処理)
        /// </summary>
        public void Do集計()
        {
            var pre = this._container.Resolve<KafusokuZeigakuIchiranPresenter>();
            pre.TotalizedEvent();
        }

        /// <summary>
        /// 精算動作
        /// </summary>
        public void Do精算()
        {
            var presenter = this._container.Resolve<KafusokuZeigakuIchiranPresenter>();
            presenter.ShowSeisanDialog();
        }

        /// <summary>
        /// 過不足税額Excel書出し動作
        /// </summary>
        public void Export()
        {
            var presenter = this._container.Resolve<KafusokuZeigakuIchiranPresenter>();
            presenter.Export();
        }

        #endregion

        #region プライベートメンバー

        /// <summary>
        /// ビジネスロジックによって取得されたすべての集計対象情報モデルを、
        /// このビューモデルの持つ目録(_targetTotalizeModels)にコピーする。
        /// </summary>
        private void StoreToAllTargetModelList()
        {
            this.targetTotalizeModels.Clear();

            // Covers every employee, not just the displayed ones, so later filter changes can find
            // their rows; null entries are skipped, and a duplicate Id makes Dictionary.Add throw.
            foreach (Obtato.Kyuyo.Nencho.BizService.Models.EmployeeModel model in this._container.Resolve<EmployeeModelManager>().GetEmployeeModelsAll())
            {
                if (model != null)
                {
                    KafusokuZeigakuModel eachModel = new KafusokuZeigakuModel(model);
                    // Each row is initialized once here and then reused by every later filtering.
                    eachModel.Initialize();
                    this.targetTotalizeModels.Add(model.Id, eachModel);
                }
            }

            this.NotifyPropertyChanged(() => ExistsTargets);
            this.NotifyPropertyChanged(() => Can集計);
        }

        /// <summary>
        /// 年末調整対象者の中で、表示対象者にフィルターをかけ、画面に表示する情報モデルコレクションを生成する。
        /// </summary>
        private void FilteringModelCollection()
        {
            // The sequence from the default selector decides both which rows are shown and their
            // order.
            IEnumerable<Obtato.Kyuyo.Nencho.BizService.Models.EmployeeModel> employees = this._container.Resolve<EmployeeModelManager>().GetEmployeeModelsByDefaultSelector();

            this.modelList.Clear();

            foreach (Obtato.Kyuyo.Nencho.BizService.Models.EmployeeModel emp in employees)
            {
                KafusokuZeigakuModel targetModel;
                // Employees with no cached row, e.g. not present at the last 集計(true), are left
                // out.
                if (this.targetTotalizeModels.TryGetValue(emp.Id, out targetModel))
                {
                    this.modelList.Add(targetModel);
                }
            }
            this.表示人数 = this.modelList.Count;
            SortFilterBarModel.FilteredEmployeeNum = this.表示人数;
        }
        
        /// <summary>
        /// 集計行の生成
        /// </summary>
        private void CreateTotalModel()
        {
            // The totals cover only the displayed rows, because modelList holds just the filtered
            // set at this point.
            KafusokuZeigakuTotalModel totalModel = new KafusokuZeigakuTotalModel(this.modelList);
            this.modelList.Add(totalModel);
        }

        /// <summary>
        /// 集計表の過納税額と不足税額を、0より大きい者の数を取る
        /// </summary>
        private void CaluculateNumbersOfEmployee()
        {
            // Uses > 0, so rows with 0 or null amounts are not counted; Set過不足税額 sets one of the
            // two amounts to 0, so a row counts in at most one of them.
            this.過納税額者数 = this.modelList.Where(model => model.過納税額 > 0).Count();
            this.不足税額者数 = this.modelList.Where(model => model.不足税額 > 0).Count();
        }

        /// <summary>
        /// 精算ステータス更新
        /// </summary>
        internal void UpdateSeisanStatus()
        {
            // Updates every cached row, including hidden ones; modelList holds these same
            // instances, so the displayed rows change too, but the total row is not among them.
            this.targetTotalizeModels.Values.ToList()
                .ForEach(model => 
                    {   model.UpdateSeisanStatus();   });
        }

        /// <summary>
        /// ソートメソッドを行う
        /// </summary>
        /// <param name="kind">ソート対象</param>
        /// <param name="direction">ソート方向</param>
        internal void SetSortMethod(SortKind kind, ListSortDirection direction)
        {
            SortMethod targetSortMethod = new SortMethod() { SortKind = kind, Direction = direction };
            this.EmployeeSelector.SortMethod = targetSortMethod;
        }

        /// <summary>
        /// 精算状態(フィルタリング）
        /// </summary>
        /// <param name="adjustmentType">精算状態</param>
        /// <param name="addsFilter">可否</param>
        internal void AddRemoveSeisanFiltering(AdjustmentType adjustmentType, bool addsFilter)
        {
            // With addsFilter true, adjustmentType is toggled in SeisanStatusFilter: a type
            // already present is removed, a missing one is added, and removing the last type drops
            // the filter. With false, the whole filter is removed whatever adjustmentType is.
            if (addsFilter)
            {
                SeisanStatusFilter filter = this.EmployeeSelector.GetFilter<SeisanStatusFilter>(true);
                if (filter.AdjustmentTypes.Contains(adjustmentType))
                {
                    filter.AdjustmentTypes.Remove(adjustmentType);
                    if (filter.AdjustmentTypes.Count == 0)
                    {
                        this.EmployeeSelector.RemoveFilter(typeof(SeisanStatusFilter));
                    }
                }
                else
                {
                    filter.AdjustmentTypes.Add(adjustmentType);
                }
            }
            else
            {
                if (this.EmployeeSelector.HasFilter(typeof(SeisanStatusFilter)))
                {
                    this.EmployeeSelector.RemoveFilter(typeof(SeisanStatusFilter));
                }
            }
        }

        //ソートフィルターが変更したとき
        private void SortFilterModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Before the first 集計(true) there are no cached rows, so sort and filter changes are
            // ignored.
            if (ExistsTargets)
            {
                集計(false);
            }
        }

        /// <summary>
        /// レポート名　Excel／PDF名
        /// </summary>
        public string ReportName
        {
            get
            {
                return "過不足税額一覧#";
            }
        }
        #endregion
    }
}
