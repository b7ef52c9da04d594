/*
 * Runs the screen for one employee's spouse and dependant deduction declaration. The presenter
 * builds a view model from the current employee, reloads it on Load and rebinds the view. It saves
 * before switching employees, on status changes and before opening the dependant dialog. Two event
 * subscriptions, filtered by the view name "KihaishoKojoView", handle toggling the my-number
 * display and the "no spouse deduction" flag. Revealing the my-number writes an operation log
 * entry at most once per employee id, and Initialize resets that guard. When the dependant dialog
 * closes with true, before and after snapshots decide whether the spouse flags are copied back
 * into the employee data and the view model.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView
{
    /// <summary>
    /// KihaishoKojoViewのPresenterクラスです。
    /// </summary>
    public class KihaishoKojoPresenter : ShinkokushoPresenterBase<IKihaishoKojoView>
    {

        /// <summary>
        ///  View用のModel
        /// </summary>
        public KihaishoKojoViewModel KihaishoViewModel
        {
            get;
            set;
        }

        public KihaishoKojoPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "KihaishoKojoView", commonMasterModel, labelFilterModelCollection)
        {
            // Starting at -1 means the first EntryMynumberLog call logs, unless the current
            // employee id is itself -1.
            prevLoggedEmployeeId = -1;
            // The view model is built from PresenterArg as the base constructor left it; later
            // employee switches call Load on this same instance instead of creating a new one.
            KihaishoViewModel = CreatetKihaishoKojoViewModel(
                container, EventAggregator, PresenterArg,
                commonMasterModel, labelFilterModelCollection);

            // マイナンバー表示/非表示イベントのサブスクライブ
            EventAggregator.GetEvent<MynumberVisibilityChangedEvent>().Subscribe(arg =>
            {
                // The events are shared through the aggregator, so messages meant for other views
                // are ignored.
                if (arg.ViewName != "KihaishoKojoView")
                {
                    return;
                }
                KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber = arg.IsVisible;
                if (KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber)
                {
                    // Only revealing the number is logged; hiding it writes nothing.
                    EntryMynumberLog();
                }
            });

            // 配偶者控除を受けるか変更時のイベントのサブスクライブ
            EventAggregator.GetEvent<WithoutHaigushaKojoChangedEvent>().Subscribe(arg =>
            {
                if (arg.ViewName != "KihaishoKojoView")
                {
                    return;
                }
                // An unchanged value returns early, which avoids a reload and a forced save.
                if (arg.配偶者控除を受けない == KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.配偶者控除を受けない)
                {
                    return;
                }
                // Order matters: the flag is stored first, the summary is then recalculated from
                // it, and the result is saved.
                KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.配偶者控除を受けない = arg.配偶者控除を受けない;
                KihaishoViewModel.ReloadNenchoSummaryData();
                KihaishoViewModel.ForceSave();
            });
        }

        /// <summary>
        /// マイナンバー操作ログの控え。次に操作ログを出力するとき、以前の社員とは
        /// </summary>
        private long prevLoggedEmployeeId;

        /// <summary>
        /// マイナンバー操作ログを出力します。
        /// </summary>
        private void EntryMynumberLog()
        {
            // Logs only when the employee differs from the last one logged and a number has been
            // entered; e.g. revealing twice for id 5 logs once, and then switching to id 7 logs
            // again.
            if (prevLoggedEmployeeId != PresenterArg.Id && KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsEntriedMynumber)
            {
                var employee = PresenterArg;
                // The display name is family name and personal name joined with no separator.
                this.Container.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>().EntryLog_ShowMynumber(ViewNames.GetViewNameString(ViewName), string.Format("{0}{1}", employee.FamilyName, employee.PersonalName), employee.Code);
                // Recorded only after the log call returns, so a throwing call leaves the guard
                // unchanged.
                prevLoggedEmployeeId = PresenterArg.Id;
            }
        }

        /// <summary>
        /// KihaishoKojoViewModelを生成します
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="commonMasterModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <returns></returns>
        protected KihaishoKojoViewModel CreatetKihaishoKojoViewModel(IUnityContainer container,
            IEventAggregator iEventAggregator,
            EmployeeModel employeeModel, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            return new KihaishoKojoViewModel(
                container, iEventAggregator, employeeModel,
                commonMasterModel, labelFilterModelCollection);
        }

        /// <summary>
        /// Initializeします
        /// </summary>
        public override void Initialize()
        {
            // Resetting the guard makes the next reveal log again, even for the same employee, and
            // the number starts hidden.
            prevLoggedEmployeeId = -1;
            if (KihaishoViewModel.KihaishoKojoShinkokusho != null)
            {
                KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber = false;
            }
        }

        public override void Load()
        {
            // For a removed employee nothing is loaded and the view keeps its previous binding.
            if (this.PresenterArg.HasRemoved)
            {
                // 削除されている社員だったので、何もしない。
                return;
            }

            // Visibility is captured before Load, which may replace KihaishoKojoShinkokusho; when
            // nothing has been loaded yet it counts as hidden.
            var isVisibleMynumberBefore = (this.KihaishoViewModel.KihaishoKojoShinkokusho != null ? this.KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber : false);
            // Viewモデルを再生成するとマイナンバー表示中の場合に再度認証画面が出てしまうので、Load()する
            KihaishoViewModel.Load(this.PresenterArg);
            // The captured visibility is restored so a displayed number stays displayed across the
            // reload.
            KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber = isVisibleMynumberBefore;

            // Binding happens after visibility is restored so the layers see the final state.
            this.View.BindData();
            if (KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.IsVisibleMynumber)
            {
                // If the number is still shown after switching employees, the new employee gets
                // their own log entry, since its id differs from the guard.
                EntryMynumberLog();
            }
        }

        /// <summary>
        /// 最新の情報に保存します
        /// </summary>
        /// <returns></returns>
        protected override bool doSave()
        {
            try
            {
                // Any exception from Save is logged, a message naming the declaration is shown,
                // and the application exits; false is returned after that.
                KihaishoViewModel.Save();
                return true;
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("基･配･所控除申告書");
                ExitApplication();
                return false;
            }
        }

        /// <summary>
        /// 社員切り替え
        /// </summary>
        /// <param name="arg"></param>
        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // 保存処理実行
            if (!Save())
            {
                // If the save fails, the current employee stays loaded.
                return;
            }
            if (arg.EmployeeModel == null)
            {
                // With no employee in the event, the current data is saved but nothing else
                // changes.
                return;
            }
            // PresenterArg is replaced before Load because Load reads the employee from it.
            PresenterArg = arg.EmployeeModel;
            Load();
        }

        protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
            // A status change only saves; the view is not reloaded.
            Save();
        }

#region ヘルプ

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.基配所控除等申告書);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_基配所控除等申告書);
        }

        #endregion
        #region 扶養者

        /// <summary>
        /// 扶養情報入力ダイアログを表示します。
        /// </summary>
        public virtual void ShowFuyoInputDialog()
        {
            // Pending edits are saved first. The three values below snapshot the dependant
            // settings so QueryDependentInfoUpdateState can compare them after the dialog.
            Save();
            var useDependentSettingOfBefore = KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
            var hasMateOfBefore = KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha;
            var dependTypeOfBefore = KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType;

            // Only a result of true counts; false or null means cancelled, and nothing is
            // reloaded.
            if (this.CreateFuyoInputView().ShowView((this.View as KihaishoKojoView).GetParentWindow()) == true)
            {
                KihaishoViewModel.Reload扶養親族情報();
                // When Updated is true, the new spouse presence and elderly flag go into the
                // employee's declaration input, and the deduction is recalculated there. The
                // result is then mirrored into the view model's input before the summary is
                // refreshed.
                var qu = this.QueryDependentInfoUpdateState(useDependentSettingOfBefore, hasMateOfBefore, dependTypeOfBefore);
                if (qu.Updated)
                {
                    PresenterArg.KihaishoKojoShinkokushoContainerData.input.Has配偶者 = qu.HasMate;
                    PresenterArg.KihaishoKojoShinkokushoContainerData.input.Is配偶者老人 = IsMateOld(qu.HasMate);
                    PresenterArg.CalcHaigushaKojoShinkokusho(); // 配偶者が配偶者控除を受けないに設定されている場合、それは解除される
                    KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.inputData.Has配偶者 = PresenterArg.KihaishoKojoShinkokushoContainerData.input.Has配偶者;
                    KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.inputData.Is配偶者老人 = PresenterArg.KihaishoKojoShinkokushoContainerData.input.Is配偶者老人;
                    KihaishoViewModel.ReloadNenchoSummaryData();
                }
            }
        }

        /// <summary>
        /// 扶養情報入力ダイアログを作成します。
        /// </summary>
        private Nencho.Dialogs.FuyoInputDialog.IFuyoInputDialogView CreateFuyoInputView()
        {
            // A new view and presenter are resolved on each call. The dialog model is built from
            // the current employee and shares the screen's current declaration model, so edits
            // there are visible here.
            var view = this._container.Resolve<Nencho.Dialogs.FuyoInputDialog.IFuyoInputDialogView>();
            var presenter = this._container.Resolve<Nencho.Dialogs.FuyoInputDialog.FuyoInputDialogPresenter>();
            presenter.FuyoInputDialogModel = new Nencho.Dialogs.FuyoInputDialog.Models.FuyoInputDialogModel(
                this._container, this.PresenterArg, this.EventAggregator,
                this.CommonMasterModel, this.LabelFilterModelCollection);
            presenter.FuyoInputDialogModel.KihaishoKojoShinkokushoModel = KihaishoViewModel.KihaishoKojoShinkokusho;
            view.Initialize(presenter);

            return view;
        }

        private bool IsMateOld(bool hasMate)
        {
            // True only when there is a spouse and the spouse's dependant type is Elderly; e.g.
            // hasMate false gives false whatever the type.
            return hasMate && KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly;
        }

        /// <summary>
        /// 画面の更新前と更新後から、扶養情報の更新が必要かどうか判定する
        /// </summary>
        /// <returns></returns>
        private AfterUpdateState QueryDependentInfoUpdateState(bool useDependentSettingOfBefore, bool hasMateOfBefore, FuyoKojoShinkokushoContainerData.DependType dependTypeOfBefore)
        {
            // Updated starts false and becomes true on the first of three differences checked in
            // order.
            AfterUpdateState ads = new AfterUpdateState(){ Updated = false };
            ads.UseDependentSetting = KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
            // HasMate is forced to false whenever the dependant setting is off, even if
            // HasHaigusha is true.
            ads.HasMate = ads.UseDependentSetting && KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha;

            // E.g. the setting stays on and HasHaigusha goes from true to false: the first check
            // is equal, but HasMate false differs from the earlier true, so Updated is true.
            if (useDependentSettingOfBefore != ads.UseDependentSetting)
            {
                ads.Updated = true;
            }
            else if (hasMateOfBefore != ads.HasMate)
            {
                ads.Updated = true;
            }
            else if (dependTypeOfBefore != KihaishoViewModel.EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType)
            {
                ads.Updated = true;
            }
            return ads;
        }

        #endregion

        #region 付箋処理
        /// <summary>
        /// 付箋を追加します
        /// </summary>
        protected override void AddNewUserFusen() 
        {
            // The presenter forwards the request; the view's sticky-note layer does the work.
            View.AddNewUserFusen();
        }
        #endregion


        /// <summary>
        /// 扶養情報の変化情報を保持するためのクラス
        /// </summary>
        public class AfterUpdateState
        {
            /// <summary>
            /// 配偶者がいる場合はtrue
            /// </summary>
            public bool HasMate { get; set; }

            /// <summary>
            /// 扶養情報により計算を行う場合はtrue
            /// </summary>
            public bool UseDependentSetting { get; set; }

            /// <summary>
            /// 扶養情報が更新された場合はtrue
            /// </summary>
            public bool Updated { get; set; }
        }
    }
}
