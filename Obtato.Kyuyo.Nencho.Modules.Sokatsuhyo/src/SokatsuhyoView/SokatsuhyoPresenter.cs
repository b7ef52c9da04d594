/*
 * Presenter for the 総括表 screen. It owns a single SokatsuhyoViewModel, created in the constructor,
 * and gives the same object to the toolbar model so both act on one instance. On load or refresh
 * the view model is initialized or updated first and then bound to the view. Data changes from the
 * annual tax dialog and master data updates both show MSG024, and the class also opens the company
 * info dialog and help.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView
{
    /// <summary>
    /// 給与支払報告書・総括表のプレゼンターを表現します。
    /// </summary>
    public class SokatsuhyoPresenter :
        ShinkokushoPresenterBase<ISokatsuhyoView>
    {
        /// <summary>
        /// Created once per presenter; the module registers the presenter as a singleton, so there
        /// is one such view model per container.
        /// </summary>
        private SokatsuhyoViewModel localViewModel = null;

        public SokatsuhyoPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator
                      , EmployeeGridViewModel employeeGridViewModel, IEmployeeSelector employeeSelector, CommonMasterModel commonMasterModel
                      , LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "SokatsuhyoView", commonMasterModel, labelFilterModelCollection)
        {
            localViewModel = new SokatsuhyoViewModel(container);
            // The toolbar presenter's model points at this same view model, so toolbar actions and
            // the screen work on shared state.
            container.Resolve<ShinkokushoToolBarPresenter>().ShinkokushoToolBarModel.SokatsuhyoToolbarModel = localViewModel;
        }

        public SokatsuhyoViewModel ViewModel
        {
            get
            {
                return localViewModel;
            }
        }

        public override void ViewLoaded()
        {
            // The view model is initialized before binding so the view binds to populated data;
            // the base ViewLoaded runs last.
            localViewModel.Initialize();
            View.BindViewData(localViewModel);

            base.ViewLoaded();
        }

        public override void Initialize()
        {
            // Unlike ViewLoaded, this only initializes the view model and does not rebind the
            // view.
            localViewModel.Initialize();
        }

        /// <summary>
        /// Overridden with an empty body, so the base Load logic is not run for this screen.
        /// </summary>
        public override void Load()
        {
        }

        /// <summary>
        /// データが更新された場合の処理
        /// </summary>
        /// <param name="args">更新されたデータの情報</param>
        protected override void OnDataModified(BizService.Events.DataModifiedEventArgs args)
        {
            // The base handling always runs first; the message is an addition on top of it.
            base.OnDataModified(args);

            //年税額画面でのデータ更新
            if (args.ViewName == "NenzeigakuDialogView" && args.Kind == BizService.Events.DataKind.Employee)
            {
                // Only a new calculation result from NenzeigakuDialogView shows this message. Other
                // updates just get the base handling.
                MessageUtil.MSG024();
            }
        }

        public void LoadAndBindData(bool restoreManualInput)
        {
            // The restoreManualInput flag is passed straight through to the view model's refresh.
            localViewModel.Do画面の更新(restoreManualInput);
            // Rebinding sets the DataContext again after the refresh.
            View.BindViewData(localViewModel);
        }

        public void Do事業所設定()
        {
            // A new dialog model is created each time the dialog opens, while the presenter and
            // view come from the container.
            var dialogModel = new Dialogs.CompanyInfoInputDialog.Models.CompanyInfoInputDialogModel(_container);
            var dialogPresenter = _container.Resolve<Dialogs.CompanyInfoInputDialog.CompanyInfoInputDialogPresenter>();
            var dialogView = _container.Resolve<Dialogs.CompanyInfoInputDialog.CompanyInfoInputDialogView>();

            // Setup order: initialize the model, then the presenter with that model, then the view
            // with both and the parent window, then show it.
            dialogModel.Initialize();
            dialogPresenter.Initialize(dialogModel);
            // The cast requires View to be a KyuyoViewBase, which SokatsuhyoView is; its parent
            // window becomes the dialog's owner.
            dialogView.Initialize(dialogPresenter, dialogModel,
                                  ((KyuyoViewBase)View).GetParentWindow());
            dialogView.ShowView();
        }

        /// <summary>
        /// ヘルプ処理を行います。
        /// </summary>
        protected override void ShowHelp()
        {
            // Shows this screen's help topic and records the help access in the operation log.
            HelpManager.Instance.ShowHelp(HelpTopicID.給与支払報告書_総括表);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_給与支払報告書_総括表);
        }

        protected override void MasterDataUpdating()
        {
            // A master data update shows the same MSG024 as a recalculation from the 年税額 dialog.
            MessageUtil.MSG024();
        }
    }
}
