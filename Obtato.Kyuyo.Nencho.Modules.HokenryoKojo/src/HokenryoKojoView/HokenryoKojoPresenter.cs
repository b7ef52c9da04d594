using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView
{
    /// <summary>
    /// The insurance premium deduction form's presenter: it shows the form as "HokenryoKojoView" in
    /// the declaration frame's region and saves through HokenryoViewModel.
    /// </summary>
    public class HokenryoKojoPresenter : ShinkokushoPresenterBase<IHokenryoKojoView>
    {
        public HokenryoViewModel HokenryoViewModel { get; set; }

        public HokenryoKojoPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, ViewNames.HokenryoKojoView, commonMasterModel, labelFilterModelCollection)
        {
            HokenryoViewModel = new HokenryoViewModel(container, eventAggregator, null, commonMasterModel, labelFilterModelCollection);
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
            // A removed employee loads nothing, so the view keeps showing the previous data.
            if (this.PresenterArg.HasRemoved)
            {
                return;
            }

            HokenryoViewModel.Load(this.PresenterArg);
            this.View.BindData();
        }

        /// <summary>
        /// A failed save is fatal: the error is logged, a message is shown and the program ends.
        /// </summary>
        protected override bool doSave()
        {
            try
            {
                HokenryoViewModel.Save();
                return true;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910(ViewNames.HokenryoKojoViewNameString);
                ExitApplication();
                return false;
            }
        }

        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // If the save fails, the current employee stays loaded.
            if (!Save())
            {
                return;
            }
            if (arg.EmployeeModel == null)
            {
                return;
            }
            PresenterArg = arg.EmployeeModel;
            Load();
        }

        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.保険料控除等申告書);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_保険料控除申告書);
        }

        protected override void AddNewUserFusen()
        {
            View.AddNewUserFusen();
        }
    }
}
