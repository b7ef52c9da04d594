/*
 * Presenter for the 配偶者控除等申告書 screen that keeps one HaigushaViewModel for the employee held in
 * PresenterArg. Load fills that view model from PresenterArg and rebinds the view. Switching
 * employee saves first, and it reloads only if the save succeeded. ShowFuyoInputDialog saves
 * screen values and opens the dependent-input dialog; on OK it reloads dependent data and
 * recalculates the spouse deduction when the spouse-related values changed.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.CalcLibrary.ShinkokushoContainerDatas;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// 配偶者控除等申告書の画面Presenterを表すクラスです。
    /// </summary>
    public class HaigushaKojoPresenter : ShinkokushoPresenterBase<IHaigushaKojoView>
    {
        /// <summary>
        /// Get/Set HaigushaViewModel
        /// </summary>
        public HaigushaViewModel HaigushaViewModel { get; set; }

        public HaigushaKojoPresenter(IUnityContainer container, IRegionManager regionManager,
            IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "HaigushaKojoView", commonMasterModel,
                   labelFilterModelCollection)
        {
            // Built from base.PresenterArg as it stands during construction; Load later refills
            // the same view model from the current PresenterArg.
            HaigushaViewModel = createtHaigushaViewModel(container, base.EventAggregator, base.PresenterArg, commonMasterModel, labelFilterModelCollection);
        }
        /// <summary>
        /// 配偶者控除等申告書ビューモデルのインスタンスを生成します。
        /// </summary>
        protected HaigushaViewModel createtHaigushaViewModel(IUnityContainer container,IEventAggregator iEventAggregator, EmployeeModel employeeModel,
            CommonMasterModel commonMasterModel,LabelFilterModelCollection labelFilterModelCollection)
        {
            return new HaigushaViewModel(container, iEventAggregator, employeeModel, commonMasterModel, labelFilterModelCollection);
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
            // A removed employee is not loaded, so the view keeps its previous binding.
            if (base.PresenterArg.HasRemoved)
            {
                return;
            }
            HaigushaViewModel.Load(base.PresenterArg);
            base.View.BindData();
        }

        protected override bool doSave()
        {
            try
            {
                HaigushaViewModel.Save();
                return true;
            }
            catch (Exception)
            {
                // On failure the user sees MSG910 with the form name and the application exits;
                // returning false stops callers such as SelectEmployee from switching.
                MessageUtil.Instance.MSG910("配偶者控除等申告書");
                ExitApplication();
                return false;
            }
        }

        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // Nothing changes if saving the current employee fails; a null employee keeps the
            // current one loaded after the save.
            if (!Save()) return;
            if (arg.EmployeeModel == null) return;
            base.PresenterArg = arg.EmployeeModel;
            Load();
        }

        protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
            // Any status change only saves the screen data; nothing is reloaded.
            Save();
        }

        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(Obtato.Kyuyo.Nencho.BizService.PresentationCommon.HelpTopicID.配偶者控除等申告書);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_配偶者控除等申告書);
        }


        /// <summary>
        /// 扶養情報入力ダイアログ表示
        /// </summary>
        public virtual void ShowFuyoInputDialog()
        {
            // 画面情報をモデルに反映
            Save();

            var dialog = _container.Resolve<IFuyoInputDialogView>();
            var presenter = _container.Resolve<FuyoInputDialogPresenter>();
            presenter.FuyoInputDialogModel = new FuyoInputDialogModel(_container, PresenterArg, EventAggregator, CommonMasterModel,    
                                                                      LabelFilterModelCollection);
            // Hands the dialog the view model's current declaration model along with the employee
            // in PresenterArg.
            presenter.FuyoInputDialogModel.HaigushaKojoShinkokushoModel = HaigushaViewModel.HaigushaKojoShinkokusho;

            dialog.Initialize(presenter);

            // Snapshots of the spouse-related values taken before the dialog, compared after it
            // closes to decide whether to recalculate.
            bool bofdependDeductConfig = (HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig);
            bool bofHasHaigusha = (HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha);
            FuyoKojoShinkokushoContainerData.DependType dependType = (HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType);
            

            // A null dialog result counts as cancel, and then nothing is reloaded; the cast
            // requires View to be a HaigushaKojoView.
            if (dialog.ShowView(((HaigushaKojoView)View).GetParentWindow()) ?? false)
            {
                // 反映
                HaigushaViewModel.Reload扶養親族情報();
                bool bfChanged = false;
                bool bofDependDeductConfigN = HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
                // After the dialog, a spouse counts only while the dependent deduction setting is
                // on; for example, setting false with HasHaigusha true gives false here.
                bool bofHasHaigushaN = bofDependDeductConfigN  && (HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha);
                if (bofdependDeductConfig != bofDependDeductConfigN) bfChanged = true;
                if (bofHasHaigusha != bofHasHaigushaN) bfChanged = true;
                if (dependType != HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType) bfChanged = true;
                // If any one of the three values differs, the deduction is recalculated; otherwise
                // the reloaded dependent data is kept without recomputing.
                if (bfChanged)
                {
                    //再计算数据
                    PresenterArg.HaigushaKojoShinkokushoContainerData.input.Has配偶者 = bofHasHaigushaN;
                    // True only when a counted spouse has DependType 老人.
                    PresenterArg.HaigushaKojoShinkokushoContainerData.input.Is配偶者老人 =
                        (bofHasHaigushaN &&HaigushaViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType==
                        FuyoKojoShinkokushoContainerData.DependType.老人);
                    // Inputs are set before CalcHaigushaKojoShinkokusho, then the view model
                    // reloads the computed spouse deduction and notifies its deduction value.
                    PresenterArg.CalcHaigushaKojoShinkokusho();
                    HaigushaViewModel.HaigushaKojoShinkokusho.Load配偶者控除情報();
                    HaigushaViewModel.HaigushaKojoShinkokusho.配偶者控除.Notify控除();
                }
            }
        }

        /// <summary>
        /// ユーザー付箋を追加します。
        /// </summary>
        protected override void AddNewUserFusen()
        {
            // Delegates to the view, which passes the request on to its fusen layer.
            View.AddNewUserFusen();
        }
    }
}
