/*
 * Drives the employee-breakdown dialog: ShowDialog creates the view, builds the model collection
 * and the sort/filter bar model, binds them, and blocks until the window closes. The view calls
 * back into DoTotalize and the sort and filter methods, and each of these forwards to the model
 * collection. The order inside ShowDialog matters. InitializeModel reaches into the view's
 * sort/filter bar, and the data-source handler uses the view's grid layer, so the view has to
 * exist first.
 */
using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View
{
    /// <summary>
    /// 法定調書内訳従業員別Presenter
    /// </summary>
    public class HouteiJyugyoinbetsuPresenter
    {
        #region フィールド
        /// <summary>
        /// This is the container given by the caller; the view registers this presenter into it
        /// before opening the print screen.
        /// </summary>
        private IUnityContainer _localContainer;
        private HouteiJyugyoinbetsuView _view;

        private HouteiJyugyoinbetsuModelCollection _modelCollection;
        #endregion

        #region コンストラクタ
        public HouteiJyugyoinbetsuPresenter(IUnityContainer container)
        {
            this._localContainer = container;

        }
        #endregion

        // 開発基盤からもらったコンテナを外部に見せるために定義しました
        public IUnityContainer Container
        {
            get { return this._localContainer; }
        }

        #region プロパティ


        public EmployeeSortFilterBarViewModel EmployeeSortFilterBarModel { get; set; }

        public HouteiJyugyoinbetsuModelCollection ViewModelCollection
        {
            get
            {
                return this._modelCollection;
            }
        }
        #endregion

        #region Public メソッド

        public void ShowDialog(Window owner)
        {


            // The matching EndTime is written in the view's Loaded handler. The measured span
            // therefore covers view construction, model setup and binding, up to the first
            // display.
            PerformanceLogger.StartTime("従業員別内訳");

            // 画面生成
            this._view = new HouteiJyugyoinbetsuView(this) { Owner = owner };

            this.InitializeModel();

            this._view.BindViewModel(this._modelCollection);

            // ShowDialog is modal and returns only after the window is closed.
            this._view.ShowDialog();
        }

        /// <summary>
        /// Modelのナビゲーションプロパティを初期化する
        /// </summary>
        private void InitializeModel()
        {
            // Each ShowDialog call creates a new collection that replaces the previous one, and
            // the handler below is attached to that new instance.
            this._modelCollection = new HouteiJyugyoinbetsuModelCollection(this._localContainer);
            this.EmployeeSortFilterBarModel = new EmployeeSortFilterBarViewModel(this._localContainer)
            {
                InitialExpandStatusOf1stSection = false,
                InitialExpandStatusOf2ndSection = true,
                IsUnSummarized = true
            };
            this._modelCollection.EmployeeSortFilterBarModel = this.EmployeeSortFilterBarModel; // ModelCollection生成時にEmployeeSortFilterBarModelが連結される処理は他のAppから持ってきたので本処理が実行されない

            // Each time the collection's data source changes, the grid layer recalculates its
            // total record.
            _modelCollection.DataSourceChanged += new System.EventHandler(ModelCollection_SortFilterChanged);

            //本対応、バグ#212834対応
            //並び順やフィルタを再設定しても、データの再検索したときにSummaryデータが並び順やフィルタがかかってしまいます。
            // データソースが変更されるとき、並び順やフィルタ設定が残りきりません。データソースが変更されるときを検出して、SortDescriptions、Filterをクリアします。
            this._view.SortFilterBar.Initialize(this.EmployeeSortFilterBarModel, this._modelCollection.EmployeeSelector);
        }

        /// <summary>
        /// 並び順やフィルタを再設定しても、データの再検索したときにSummaryデータが並び順やフィルタがかかってしまいます。
        /// データソースが変更されるとき、並び順やフィルタ設定が残りきりません。データソースが変更されるときを検出して、SortDescriptions、Filterをクリアします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModelCollection_SortFilterChanged(System.Object sender, System.EventArgs e)
        {
            // 集計値更新
            this._view.GridLayer.FixTotalizeRecord();
        }

        /// <summary>
        /// 集計処理実行
        /// </summary>
        internal void DoTotalize()
        {
            PerformanceLogger.StartTime("従業員別内訳集計");

            // 集計処理実行
            using (WaitingDialog progress = new WaitingDialog())
            {
                
                // The dialog is disposed when the using block ends, right after DoTotalize(true)
                // returns, whether that call returns normally or throws.
                progress.ShowProgressDialog(null);//画面表示
                this._modelCollection.DoTotalize(true);
            }

            PerformanceLogger.EndTime("従業員別内訳集計");

            // %0057対応、「データがありません。」メッセージを表示する。. 2012/12/19
            // コレクショがデータなければ、メッセージを表示する。
            if (this._modelCollection.ExistsTargets == false)
            {
                MessageUtil.MSG025();//「データがありません。」
            }
        }

        /// <summary>
        /// 並び順設定
        /// </summary>
        /// <param name="dir"></param>
        internal void ExecuteNameSort(ListSortDirection dir)
        {
            this._modelCollection.SetSortMethod(dir);
        }

        /// <summary>
        /// 源泉徴収額のないものフィルタリング設定
        /// </summary>
        /// <param name="havingWithheldTax"></param>
        internal void ExecuteHavingWithheldTaxFiltering(bool addFilter = false, bool havingWithheldTax = false)
        {
            // The arguments are forwarded in the opposite order from this method's parameters: the
            // filter value first, then the add/remove flag. With both defaults, the call passes
            // false, false.
            this._modelCollection.AddRemoveHavingWithheldTaxFiltering(havingWithheldTax, addFilter);
        }

        /// <summary>
        /// 源泉徴収額提出ありフィルタリング設定
        /// </summary>
        /// <param name="submits"></param>
        internal void ExecuteSubmitGensenChoshuhyoFiltering(bool addFilter = false, bool submits = false)
        {
            // This uses the same swapped argument order as the withheld-tax filter: the submit
            // value first, then the add/remove flag.
            this._modelCollection.AddRemoveSubmitGensenChoshuhyoFiltering(submits, addFilter);
        }
        #endregion
    }
}
