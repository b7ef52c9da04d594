/*
 * Drives the year-end tax difference list through a single view model that is created in the
 * constructor and shared with the toolbar and the grid's DataContext. Load clears earlier results.
 * ViewLoaded binds the view model to the view. TotalizedEvent runs the totalling behind a waiting
 * dialog. Every DataSourceChanged from the view model makes the view pin its total row again. Sort
 * and filter requests from the grid, export, and the settlement dialog all work on that same view
 * model. After the settlement dialog closes, the presenter refreshes the settlement status itself
 * and ignores that dialog's data-modified notifications.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Export;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View
{
    public class KafusokuZeigakuIchiranPresenter : ShinkokushoPresenterBase<IKafusokuZeigakuView>
    {
        /// <summary>
        /// This is the only view model instance, and it lives as long as the presenter.
        /// </summary>
        KafusokuZeigakuViewModel localViewModel;

        public KafusokuZeigakuIchiranPresenter(
            IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "KafusokuZeigakuView", commonMasterModel, labelFilterModelCollection)
        {
            localViewModel = new KafusokuZeigakuViewModel(container);
            // The subscription is made in the constructor, so the total row is pinned again even
            // for data changes that happen before the view loads.
            localViewModel.DataSourceChanged += new EventHandler(LocalViewModel_DataSourceChanged);

            // 過不足年税額複数件対応
            // ToolBar情報をセット
            var toolbarPresenter = container.Resolve<ShinkokushoToolBarPresenter>();
            // The direct cast throws if the view model does not implement the toolbar interface.
            // The toolbar then acts on this presenter's own view model instance.
            toolbarPresenter.ShinkokushoToolBarModel.KafusokuZeigakuToolbarModel = (IKafusokuZeigakuToolbarModel)localViewModel;
        }


        /// <summary>
        /// 従業員フィルタインタフェース。
        /// </summary>
        public IEmployeeSelector EmployeeSelector { get { return this.localViewModel.EmployeeSelector; } }

        /// <summary>
        /// アイテムグリッドレイヤの DataContext に指定したいときに指定するもの。
        /// </summary>
        public KafusokuZeigakuViewModel ViewModel
        {
            get { return localViewModel; }
        }

        /// <summary>
        /// 初期化処理。
        /// </summary>
        public override void Initialize()
        {
        }

        /// <summary>
        /// ロード時の処理。
        /// </summary>
        public override void Load()
        {
            // Each load clears the models, so stale totals never show until totalling runs again.
            this.Reset集計();
        }
        
        /// <summary>
        /// 初回のみの View の読みこみ時に行われる処理。
        /// </summary>
        public override void ViewLoaded()
        {
            base.ViewLoaded();

            this.View.BindViewData(localViewModel);
        }

        /// <summary>
        /// 集計処理イベント。
        /// </summary>
        internal void TotalizedEvent()
        {
            // The using block closes the waiting dialog when totalling returns or throws, so the
            // dialog is gone before any message appears.
            using (var waitngCtx = new WaitingDialog())
            {
                waitngCtx.ShowProgressDialog(null); // 親ウインドウ特定しないのでnull
                localViewModel.集計(true);
            }
            // ExistsTargets is read after totalling has finished. If no employee matched, the user
            // gets MSG025 instead of an empty grid with no explanation.
            if (!localViewModel.ExistsTargets)
            {
                MessageUtil.MSG025();
            }
        }
        /// <summary>
        /// 集計を行ってないと判定できる状態に戻す。
        /// </summary>
        internal void Reset集計()
        {
            localViewModel.ClearModels();
        }

        /// <summary>
        /// 申告書テーブルが更新される特別なイベント時のアクションを定義します。
        /// </summary>
        protected override void MasterDataUpdating()
        {
            MessageUtil.MSG024();
        }

        internal void ExecuteNameSort(SortKind kind, System.ComponentModel.ListSortDirection dir)
        {
            localViewModel.SetSortMethod(kind, dir);
        }
        /// <summary>
        /// 清算入力フラグを絞り込むメニューの実際の絞り込み用メソッド。
        /// </summary>
        /// <param name="adjsutType"></param>
        /// <param name="addFilter"></param>
        internal void ExecuteFiltering(Obtato.Kyuyo.DataContract.AdjustmentType adjsutType, bool addFilter)
        {
            localViewModel.AddRemoveSeisanFiltering(adjsutType, addFilter);
        }

        void LocalViewModel_DataSourceChanged(object sender, EventArgs e)
        {
            this.View.FixTotalizeRecord();
        }


        internal void Export()
        {
            // The exporter gets the live view model, so it writes the current totals with any
            // sorting and filtering already applied.
            KafusokuZeigakuExporter exporter = new KafusokuZeigakuExporter(this._container, this.localViewModel);
            exporter.ExecExport();
        }

        internal void ShowSeisanDialog()
        {
            var presenter = new SeisanDialogPresenter(this._container);
            // The dialog is modal, so the status refresh below runs only after the user closes it.
            presenter.ShowDialog(Application.Current.MainWindow);

            this.localViewModel.UpdateSeisanStatus();
        }
        /// <summary>
        /// SeisanDialog のDataModified だけは無視するように変更。
        /// </summary>
        /// <param name="args"></param>
        protected override void OnDataModified(DataModifiedEventArgs args)
        {
            // Changes made in the settlement dialog skip the base handling. ShowSeisanDialog
            // refreshes the settlement status itself after that dialog closes.
            if (args.ViewName == "SeisanDialogView") return;
            base.OnDataModified(args);
        }

        protected override void ShowHelp()
        {
            // The list screen uses its own help topic and log display ID, which are separate from
            // the print preview's.
            HelpManager.Instance.ShowHelp(HelpTopicID.過不足年税額一覧);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_過不足税額一覧);
        }
    }
}
