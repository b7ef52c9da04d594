/*
 * Drives the screen for one statutory summary form. The constructor builds the view model and
 * registers it with the toolbar presenter's model, so toolbar commands reach it. When the view
 * loads, Load initializes the model and raises its change notification before the base handling
 * runs. Do集計 asks for confirmation, then runs the model's aggregation under a waiting dialog with
 * timing logs. The other members open the company-info dialog, show help and react to master-data
 * updates.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Microsoft.Practices.Composite.Regions;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView
{
    public class HouteiChoshoGokeihyoPresenter : ShinkokushoPresenterBase<IHouteiChoshoGokeihyoView>
    {
        #region プロパティ
        /// <summary>
        /// Created once in the constructor and not replaced here. The view uses it as its
        /// DataContext, so the view, the toolbar and this presenter share the same instance.
        /// </summary>
        public HouteiChoshoGokeihyoViewModel ViewModel { get; private set; }
        #endregion

        #region コンストラクタ
        public HouteiChoshoGokeihyoPresenter(IUnityContainer container
            , IRegionManager regionManager
            , IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "HouteiChoshoGokeihyoView", commonMasterModel, labelFilterModelCollection)
        {
            this.ViewModel = new HouteiChoshoGokeihyoViewModel(container);
            // Gives the toolbar model this view model as its HouteiChoshoGokeihyoToolbarModel.
            // This is how the toolbar reaches Can集計, Do集計 and the breakdown commands.
            var m = container.Resolve<ShinkokushoToolBarPresenter>();
            m.ShinkokushoToolBarModel.HouteiChoshoGokeihyoToolbarModel = this.ViewModel;
        }

        #endregion

        #region IInitializeable メンバ
        public override void Initialize()
        {
        }
        public override void Load()
        {
            // Order matters: the model is filled first and NotifyPropertyChanged is raised
            // afterwards, so bindings read the freshly initialized values.
            ViewModel.Model.Initialize();
            ViewModel.Model.NotifyPropertyChanged();
        }
        #endregion

        #region Veiw関連

        /// <summary>
        /// View.Loaded時のイベントハンドラから呼び出されます
        /// </summary>
        public override void ViewLoaded()
        {
            this.Load();
            base.ViewLoaded();
        }

        /// <summary>
        /// 会社情報入力ダイアログ表示
        /// </summary>
        public void ShowCompanyInfoInputDialog()
        {
            var models = new Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.Models.CompanyInfoInputDialogModel(_container);
            var presenter = _container.Resolve<Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.CompanyInfoInputDialogPresenter>();
            var view = _container.Resolve<Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.CompanyInfoInputDialogView>();
            // The dialog model is initialized before it is passed to the presenter and the view,
            // and the view is owned by the application's main window.
            models.Initialize();
            presenter.Initialize(models);
            view.Initialize(presenter, models, System.Windows.Application.Current.MainWindow);
            view.ShowView();
        }
        #endregion

        /// <summary>
        /// 集計
        /// </summary>
        public void Do集計()
        {
            // Any answer other than Yes leaves the data untouched and shows no waiting dialog.
            if (MessageUtil.Instance.MSG050() == MessageBoxResult.Yes)
            {

                // The using block disposes the waiting dialog after aggregation, even when 集計
                // throws. If it throws, the EndTime calls below are skipped.
                using (var w = new Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog.WaitingDialog())
                {
                    w.ShowProgressDialog();

                    NPerformanceLogger.StartTime(string.Format("{0}:{1}", "法定調書合計表", "Do集計"));
                    PerformanceLogger.StartTime("合計表画面集計");

                    ViewModel.Model.集計();

                    PerformanceLogger.EndTime("合計表画面集計");
                    NPerformanceLogger.EndTime(string.Format("{0}:{1}", "法定調書合計表", "Do集計"));
                }
            }
        }



        #region IPresenterBase メンバ
        protected override void ShowHelp()
        {
            //法定調書合計表（提出用）
            HelpManager.Instance.ShowHelp(HelpTopicID.法定調書合計表);

            OperationLogger.WriteHelpLog(OperationLogger.DISPID_法定調書合計表);
        }

        protected override void MasterDataUpdating()
        {
            Obtato.Kyuyo.Nencho.BizService.PresentationCommon.MessageUtil.MSG024();
        }
        #endregion

    }
}
