/*
 * Shows a grid of per-employee detail rows and keeps it in step with the employee selection. The
 * constructor resolves the shared view model under a fixed registration name and subscribes to
 * aggregator events and to the employee selector. Each rebuild takes the employee manager's
 * default selection, passes it to the view model's CreateDataSource, binds the result to the view,
 * and copies the resulting EmployeeCount into the sort/filter bar model. DoBeforeActivate resets
 * three display flags and sets the field layouts before the first bind, and ViewLoaded wires the
 * filter bar after the base class has loaded. The row-edit methods open modal dialogs built from
 * container-resolved view/presenter pairs, then reload the row model and raise its change
 * notifications so the grid shows the new values.
 */
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Util.Excel;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;
using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog.Models;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog.Models;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.ExcelExport;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView
{
    /// <summary>
    /// Presenterクラス
    /// </summary>
    public class NenchoMeisaiIchiranPresenter : ShinkokushoPresenterBase<INenchoMeisaiIchiranView>
    {
        #region プロパティ
        /// <summary>
        /// Created in the constructor and kept for the presenter's lifetime;
        /// SetEmployeeSortFilterBar hands it to the bar view, and SetFilteredEmployeeNum writes the
        /// displayed count into it.
        /// </summary>
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;

        /// <summary>
        /// Viewに渡すモデルを返します。
        /// </summary>
        public NenchoMeisaiIchiranViewModel NenchoMeisaiIchiranViewModel { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">Unity コンテナ</param>
        public NenchoMeisaiIchiranPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "NenchoMeisaiIchiranView", commonMasterModel, labelFilterModelCollection)
        {
            // The instance is registered as the print-model interface, so the as cast gives null
            // if the registered object is not a NenchoMeisaiIchiranViewModel.
            NenchoMeisaiIchiranViewModel = container.Resolve<IModelCollectionForPrint>("年調明細一覧#") as NenchoMeisaiIchiranViewModel;

            //イベント購読
            SubscribeEvents();

            // _container comes from the base class, which received the same container passed in
            // here.
            _sortFilterBarViewModel = new EmployeeSortFilterBarViewModel(this._container);
        }
        #endregion

        #region Events
        /// <summary>
        /// Subscriptions are unconditional, so these handlers also run while the view is inactive;
        /// the handlers themselves check IsViewActive where it matters.
        /// </summary>
        private void SubscribeEvents()
        {
            //イベント購読
            EventAggregator.GetEvent<ExportEvent>().Subscribe(ExportEventOccured);
            EventAggregator.GetEvent<ShowPrintFrameEvent>().Subscribe(ShowPrintFrame);
            EventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(EmployeeDataModefied);
            EventAggregator.GetEvent<FusenModelModifiedEvent>().Subscribe(LabelFilterModifiedEventHandler);
            //従業員セレクタ部分の論理削除チェック等の変更分が反映できないのでイベント購読追加
            _container.Resolve<IEmployeeSelector>().EmployeeSelectorChanged -= NenchoMeisaiIchiranPresenter_EmployeeSelectorChanged;
            _container.Resolve<IEmployeeSelector>().EmployeeSelectorChanged += NenchoMeisaiIchiranPresenter_EmployeeSelectorChanged;
        }

        /// <summary>
        /// エクセルエクスポートボタン押下時の処理
        /// </summary>
        /// <param name="e"></param>
        public virtual void ExportEventOccured(RoutedEventArgs e)
        {
            // Each export builds a new exporter around the current view model, so it sees whatever
            // data the last CreateDataSource produced.
            new NenchoMeisaiIchiranExporter(_container, NenchoMeisaiIchiranViewModel).ExecExport();
        }

        /// <summary>
        /// 印刷なら、とアクティブになっているセルを解除
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void ShowPrintFrame(ShowPrintFrameEventArg arg)
        {
            // Unlike the label handler, this one does not check IsViewActive and runs for every
            // ShowPrintFrameEvent.
            View.SetCurrentCellNonActive();
        }

        /// <summary>
        /// 付箋の更新
        /// </summary>
        /// <param name="arg"></param>
        private void LabelFilterModifiedEventHandler(FusenModelModifiedEventArg arg)
        {
            // An inactive view skips the refresh; only records currently on screen are
            // re-notified, not the whole data source.
            if (IsViewActive)
            {
                View.ResendNotifyPropetyChangedForVisibleRecords();
            }
        }

        /// <summary>
        /// 従業員セレクタ部分の論理削除チェック等の変更分を反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void NenchoMeisaiIchiranPresenter_EmployeeSelectorChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Load returns at once when the view is inactive, so selector changes made while it is
            // hidden trigger no rebuild here.
            this.Load();
        }

        /// <summary>
        /// 他の年調や、給与で従業員データが変更された場合のイベント
        /// </summary>
        /// <param name="param">未使用</param>
        private void EmployeeDataModefied(int param)
        {
            // The int payload is ignored; any employee-loaded event leads to a full Load, subject
            // to the same active-view guard.
            this.Load();
        }
        #endregion

        #region IConnectable メンバ
        /// <summary>
        /// 初期化します。
        /// </summary>
        public override void Initialize()
        {
        }
        #endregion

        #region 表示までのイベント
        /// <summary>
        /// Viewのロードが完了したときに行われる処理
        /// </summary>
        public override void Load()
        {
            // Every caller of Load passes through this guard, including the two event handlers
            // above.
            if (!IsViewActive)
            {
                return;
            }

            //データのバインド
            BindToView();

            //帳票のロード情報のクリア
            NenchoMeisaiIchiranViewModel.ClearIsLoadedIchiranModel();

            //従業員総数（フィルター後）のセット
            SetFilteredEmployeeNum();
        }

        /// <summary>
        /// モデルをViewにバインドする
        /// </summary>
        public virtual void BindToView()
        {
            //DataContextにセットするListを作る
            NenchoMeisaiIchiranViewModel.CreateDataSource(_container.Resolve<IEmployeeModelManager>().GetEmployeeModelsByDefaultSelector());

            //表示モード
            NenchoMeisaiIchiranViewModel.Is画面表示モード = true;

            //バインド
            View.BindData();
        }
        #endregion

        #region protected メソッド

        /// <summary>
        /// 処理開始前に行われる処理
        /// </summary>
        protected override void DoBeforeActivate()
        {
            // The wait dialog is shown before the flags are reset and the data is bound; this
            // method does not close it.
            WaitingDialogUtil.DisplayWaitDialog(null);
         
            //「入力項目」チェックボックス
            NenchoMeisaiIchiranViewModel.Is入力項目のみ表示 = false;
            //「縦方向に従業員を表示」チェックボックス
            NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示 = false;
            //「手修正した合計額を強調する」チェックボックス
            NenchoMeisaiIchiranViewModel.Is手修正した合計額を強調する = true;
            

            // Field layouts are applied before BindToView, which ends in View.BindData.
            View.SetFieldLayouts();
            //データをバインドする
            BindToView();
        }

        /// <summary>
        /// 画面が閉じられた時に行われる処理
        /// </summary>
        protected override void Close()
        {
        }

        /// <summary>
        /// 従業員セレクタで送られた従業員が選択された時の処理
        /// </summary>
        /// <param name="arg">従業員</param>
        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // A null employee leaves PresenterArg and the grid unchanged.
            if (arg.EmployeeModel == null)
            {
                return;
            }

            // PresenterArg is stored for the base class, but BindToView still rebuilds from the
            // default selector and not from this single employee.
            PresenterArg = arg.EmployeeModel;

            //データをバインドする
            BindToView();

        }

        /// <summary>
        /// 従業員セレクタで申告書状態区分の設定が変わった時の処理
        /// </summary>
        /// <param name="arg">申告書状態</param>
        protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        protected override void ShowHelp()
        {
            //ヘルプを表示する
            HelpManager.Instance.ShowHelp(HelpTopicID.年調明細一覧);

            //操作ログの記録
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_年調明細一覧);
        }

        /// <summary>
        /// 付箋の名称を変更した時の処理
        /// </summary>
        /// <param name="arg">付箋</param>
        protected override void ChangeLabel(FusenModelModifiedEventArg arg)
        {
        }

        /// <summary>
        /// 保存を実行する
        /// </summary>
        /// <returns>保存が成功すればtrue</returns>
        protected override bool doSave()
        {
            try
            {
                return true;	
            }
            catch (System.Exception e)
            {
                Logger.Instance.Error(e.Message, e);
                MessageUtil.Instance.MSG910("年調明細一覧");
                ExitApplication();
                return false;
            }
        }
        #endregion

        #region 情報の変更

        /// <summary>
        /// 前職情報入力ダイアログを表示する
        /// </summary>
        /// <param name="ichiranModel">年調明細一覧モデル</param>
        public void ShowZenshokuInputDialog(NenchoMeisaiIchiranModel ichiranModel)
        {
            // The dialog's view and presenter come from the container, while the model is built
            // fresh for this row's employee.
            var view = _container.Resolve<IZenshokuInputDialogView>();
            var presenter = _container.Resolve<IZenshokuInputDialogPresenter>();
            var model = new ZenshokuInputDialogModel(
                _container, ichiranModel.EmployeeModel, EventAggregator, CommonMasterModel, LabelFilterModelCollection);

            //モデルにロード
            model.Load();

            //Presenter、Viewの結びつけ
            presenter.Model = model;
            // The model is loaded and attached to the presenter before the view is initialized
            // with that presenter.
            view.Initialize(presenter);

            //表示
            var result = view.ShowView(((KyuyoViewBase)View).GetParentWindow());

            //Viewを表示して、OKを押されたときはSaveを呼び出す。
            //OKを押されていなければキャンセルする。
            if (result == true)
            {
                //モデルの保存を行う
                ichiranModel.Save();
                // Save writes the dialog's changes, Load re-reads the row, and NotifyAllValues
                // raises change notifications so bound cells refresh.
                ichiranModel.Load();
                //変更通知
                ichiranModel.NotifyAllValues();
                // These label setters run after the reload, so they work from the values just
                // saved.
                ichiranModel.SetLabelSL115();
                ichiranModel.SetLabelSL116();
                ichiranModel.SetLabelSL119();
                ichiranModel.SetLabelSL120();
                ichiranModel.SetLabelSL116();
                ichiranModel.SetLabelSL119();
            }
            else
            {
                // Any result other than true goes to Cancel, and the row model is neither saved
                // nor reloaded.
                presenter.Cancel();
            }

        }

        /// <summary>
        /// 住宅借入金入力ダイアログを表示する
        /// </summary>
        /// <param name="ichiranModel">年調明細一覧モデル</param>
        public void ShowJutakuLoanInputDialog(NenchoMeisaiIchiranModel ichiranModel)
        {
            // Follows the same build, load, show, then save-or-cancel sequence as the
            // former-employer dialog, without the label updates.
            var view = _container.Resolve<IJutakuLoanInputDialogView>();
            var presenter = _container.Resolve<IJutakuLoanInputDialogPresenter>();
            var model = new JutakuLoanInputDialogModel(
                _container, ichiranModel.EmployeeModel, EventAggregator, CommonMasterModel, LabelFilterModelCollection);

            //モデルにロード
            model.Load();

            //Presenter、Viewの結びつけ
            presenter.Model = model;
            view.Initialize(presenter);

            //表示
            var result = view.ShowView(((KyuyoViewBase)View).GetParentWindow());

            //Viewを表示して、OKを押されたときはSaveを呼び出す。
            //OKを押されていなければキャンセルする。
            if (result == true)
            {
                //モデルの保存を行う
                ichiranModel.Save();
                // The reload comes after Save so the row shows the saved values before
                // notifications are raised.
                ichiranModel.Load();
                //変更通知
                ichiranModel.NotifyAllValues();
            }
            else
            {
                // A cancelled or closed dialog leaves the row untouched.
                presenter.Cancel();
            }

        }

        /// <summary>
        /// 扶養親族台帳入力ダイアログを表示する
        /// </summary>
        /// <param name="ichiranModel">年調明細一覧モデル</param>
        public void ShowFuyoShinzokuInputDialog(NenchoMeisaiIchiranModel ichiranModel)
        {
            // The base Save runs before this dialog opens; the other two dialogs do not save
            // first.
            Save();

            var view = _container.Resolve<IFuyoInputDialogView>();
            var presenter = _container.Resolve<IFuyoInputDialogPresenter>();
            var model = new FuyoInputDialogModel(
                _container, ichiranModel.EmployeeModel, EventAggregator, CommonMasterModel, LabelFilterModelCollection);

            // The model is handed over through FuyoInputDialogModel, and Load is not called on it
            // here.
            presenter.FuyoInputDialogModel = model;
            view.Initialize(presenter);
            // The result is not checked; the reload below runs whether the dialog was accepted or
            // cancelled.
            var result = view.ShowView(((KyuyoViewBase)View).GetParentWindow());

            //extra系の再ロード
            if (ichiranModel.EmployeeModel.Parent.Contains(ichiranModel.EmployeeModel.Id))
            {
                // The reload runs only while the employee's Id is still contained in its Parent
                // collection.
                ichiranModel.Load();
                ichiranModel.NotifyAllValues();
            }
        }
        #endregion
        #region 付箋説明表示

        /// <summary>
        /// 付箋の説明を表示する
        /// </summary>
        public void ShowFusenSetsumei(NenchoMeisaiIchiranModel nenchoMeisaiIchiranModel)
        {
            // まずは閉じる
            View.FusenSetsumei.IsOpen = false;
            
            //付箋名称を設定し表示する
            NenchoMeisaiIchiranViewModel.ShowFusenSetsumei(nenchoMeisaiIchiranModel);
            
            //付箋説明を表示
            View.FusenSetsumei.IsOpen = true;
        }

        /// <summary>
        /// 付箋説明を閉じる
        /// </summary>
        public void CloseFusenSetsumei()
        {
            // Closing the popup only clears IsOpen; the text set by ShowFusenSetsumei stays in the
            // view model.
            View.FusenSetsumei.IsOpen = false;
        }
        #endregion

        #region EmployeeSortFilterBar
        /// <summary>
        /// Viewのロードが完了したときに行われる処理
        /// </summary>
        public override void ViewLoaded()
        {
            //ビューのロード（EventDataが生成されるのはここ）
            base.ViewLoaded();

            //EventDataから情報を読み出してフィルタとソートを作るクラスである、
            //EmployeeSortFilterBarPresenterの初期化
            SetEmployeeSortFilterBar();
        }

        /// <summary>
        /// 従業員のフィルタ、ソートを行なうためのView、Presenter関連の初期化
        /// </summary>
        private void SetEmployeeSortFilterBar()
        {
            // The handler is removed before it is added, so repeated ViewLoaded calls do not stack
            // reload handlers on the bar view.
            IEmployeeSortFilterBarView filterBarView = this.View.GetEmployeeSortFilterBarView();
            filterBarView.EmployeeReloadRequired -= filterBarView_EmployeeReloadRequired;
            filterBarView.EmployeeReloadRequired += filterBarView_EmployeeReloadRequired;

            // The count is written before Initialize, so the bar starts with the current filtered
            // total.
            SetFilteredEmployeeNum();

            // The bar receives the same model instance that SetFilteredEmployeeNum updates, plus
            // the shared employee selector.
            this.View.GetEmployeeSortFilterBarView().Initialize(this._sortFilterBarViewModel, _container.Resolve<IEmployeeSelector>());
        }

        /// <summary>
        /// 従業員が再読み込みされたときの実行処理
        /// </summary>
        private void filterBarView_EmployeeReloadRequired(object sender, System.EventArgs e)
        {

            // Unlike Load, this path only rebuilds the data source; it neither calls View.BindData
            // nor clears the loaded-row flags.
            NenchoMeisaiIchiranViewModel.CreateDataSource(_container.Resolve<IEmployeeModelManager>().GetEmployeeModelsByDefaultSelector());

            //従業員総数（フィルター後）のセット
            SetFilteredEmployeeNum();
        }

        /// <summary>
        /// 従業員総数（フィルター後）のセット
        /// </summary>
        private void SetFilteredEmployeeNum()
        {            
            // When EmployeeCount holds a value it is copied as is, for example 12 gives 12; when
            // it is null the count becomes 0.
            if (NenchoMeisaiIchiranViewModel.EmployeeCount.HasValue)
            {
                this._sortFilterBarViewModel.FilteredEmployeeNum = NenchoMeisaiIchiranViewModel.EmployeeCount.Value;
            }
            else
            {
                //必要ないかもしれないが、一応セットしておく
                this._sortFilterBarViewModel.FilteredEmployeeNum = 0;
            }
        }
        #endregion

    }
}
