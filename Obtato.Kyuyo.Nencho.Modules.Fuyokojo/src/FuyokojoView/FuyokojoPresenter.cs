/*
 * Presenter for the 扶養控除等申告書 screen. It loads the selected employee's data through FuyokojoModel,
 * binds it to the view, and saves before the employee changes or a dialog opens. It also logs that
 * an employee's personal number (個人番号) was shown, at most once per employee until Initialize
 * resets the tracking. The visibility flag lives on BindData and is carried across each Load,
 * because loading rebuilds BindData.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView
{
     /// <summary>
    /// 扶養控除等申告書画面のPresenter
    /// </summary>
    public class FuyokojoPresenter : ShinkokushoPresenterBase<IFuyokojoView>
    {
        public Models.FuyokojoModel FuyokojoModel { get; set; }

        public FuyokojoPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator
            , CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "FuyokojoView", commonMasterModel, labelFilterModelCollection)
        {
            // Starting at -1L lets the first qualifying display be logged for any employee whose
            // Id is not -1.
            prevLoggedEmployeeId = -1L;

            FuyokojoModel = new Models.FuyokojoModel(container, this.EventAggregator, this.PresenterArg, commonMasterModel, labelFilterModelCollection);
            // The event is published with a view name, so each handler checks that name and
            // ignores notices meant for other screens.
            this.EventAggregator.GetEvent<MynumberVisibilityChangedEvent>().Subscribe(arg =>
            {
                if (arg.ViewName != "FuyokojoView")
                    return;

                this.FuyokojoModel.BindData.IsVisibleMynumber = arg.IsVisible;
                // Logging happens only when the number is switched to visible, never when it is
                // hidden.
                if (this.FuyokojoModel.BindData.IsVisibleMynumber)
                {
                    // 個人番号表示ログを登録する。
                    EntryMynumberLog();
                }
            });
        }

        #region 個人番号表示ログ登録

        /// <summary>
        /// 最終表示で設定された従業員ID
        /// </summary>
        private long prevLoggedEmployeeId;

        #endregion

        public override void Initialize()
        {
            // Clearing the last logged Id means the same employee is logged again the next time
            // the number is shown after re-initialisation.
            this.prevLoggedEmployeeId = -1L;
            // 表示中の従業員が初期化される度に非表示にする。
            if (this.FuyokojoModel.BindData != null)
                this.FuyokojoModel.BindData.IsVisibleMynumber = false;
        }

        public override void Load()
        {
            // Loading stops here when PresenterArg reports HasRemoved.
            if (this.PresenterArg.HasRemoved)
                return;

            // BindData作成前にIsVisibleMynumberを退避させる。
            bool visibleMynumber = this.FuyokojoModel.BindData == null ? false : this.FuyokojoModel.BindData.IsVisibleMynumber;

            // データの読み込み
            this.FuyokojoModel.Load(this.PresenterArg);
            this.FuyokojoModel.BindData.IsVisibleMynumber = visibleMynumber;

            // With no EmployeeModel loaded, the view is neither bound nor logged.
            if (this.FuyokojoModel.EmployeeModel == null)
                return;

            // BindData作成
            this.View.BindData();

            if (this.FuyokojoModel.BindData.IsVisibleMynumber)
            {
                // 個人番号表示ログを登録する。
                EntryMynumberLog();
            }
        }

        #region 個人番号表示ログ登録

        /// <summary>
        /// 個人番号表示ログを登録する。
        /// </summary>
        private void EntryMynumberLog()
        {
            // Both conditions must hold: the employee differs from the last one logged, and
            // BindData reports a number as entered. Showing employee 42 twice logs once; then
            // showing 43 logs again.
            if (this.prevLoggedEmployeeId != this.PresenterArg.Id && this.FuyokojoModel.BindData.IsEntriedMynumber)
            {
                EmployeeModel employee = this.PresenterArg;

                // The name is FamilyName followed directly by PersonalName, with no separator, and
                // is passed together with the employee code.
                this.Container.Resolve<IKyuyoService>().EntryLog_ShowMynumber(ViewNames.GetViewNameString(ViewName),
                    String.Format("{0}{1}", employee.FamilyName, employee.PersonalName), employee.Code);

                // The Id is recorded only after the service call returns, so an exception there
                // leaves the same employee eligible for logging again.
                this.prevLoggedEmployeeId = this.PresenterArg.Id;
            }
        }

        #endregion

        /// <summary>
        /// 社員選択変更時に呼ばれる。
        /// </summary>
        /// <param name="arg">イベント発生時のパラメータ</param>
        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // A failed save cancels the switch, and the current employee stays loaded.
            if (!this.Save())
                return;

            if (arg.EmployeeModel == null)
                return;

            this.PresenterArg = arg.EmployeeModel;
            this.Load();
        }

        /// <summary>
        /// 社員変更状態変更時に呼ばれる。
        /// </summary>
        /// <param name="arg">イベント発生時のパラメータ</param>
        protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
            // The Save result is not used here.
            this.Save();
        }

        #region リボン・メニュー用
        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.扶養控除申告書);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_扶養控除等申告書);
        }

        protected override bool doSave()
        {
            // Any exception from the model save is logged and reported, and then the application
            // is exited. False is returned so callers treat the save as failed.
            try
            {
                return this.FuyokojoModel.Save();
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("扶養控除等申告書");
                this.ExitApplication();
                return false;
            }
        }

        /// <summary>
        /// The order is to build the model, initialise the view with the presenter, apply the tab
        /// selection, save the screen, show the dialog modally, and reload only on a true result.
        /// </summary>
        private void ShowFuyoInputDialog(Action<IFuyoInputDialogView, IFuyoInputDialogPresenter> setTabAction)
        {
            // Viewを生成
            var view = this._container.Resolve<IFuyoInputDialogView>();
            // Presenterを生成
            var presenter = this._container.Resolve<FuyoInputDialogPresenter>();
            // Modelを生成
            var model = new Dialogs.FuyoInputDialog.Models.FuyoInputDialogModel(this._container, this.PresenterArg, this.EventAggregator, this.CommonMasterModel, this.LabelFilterModelCollection);

            presenter.FuyoInputDialogModel = model;
            view.Initialize(presenter);
            // ModelとViewのモードを切り替え
            setTabAction(view, presenter);

            // ダイアログ表示前に画面の状態保存
            this.Save();
            bool? dialogResult = view.ShowView((this.View as FuyokojoView).GetParentWindow());
            // A null or false result from the dialog leaves the screen as it is, without
            // reloading.
            if (dialogResult == true)
                // 再読み込み
                this.Load();
        }

        /// <summary>
        /// 扶養家族等入力ダイアログを表示
        /// </summary>
        public virtual void ShowFuyoInputDialog()
        {
            // An empty action leaves the dialog on whatever tab it opens with.
            Action<IFuyoInputDialogView, IFuyoInputDialogPresenter> action = (v, p) => {
                
            };
            ShowFuyoInputDialog(action);
        }

        /// <summary>
        /// 扶養家族等入力ダイアログを遺族年金に関するタブを選択して表示
        /// </summary>
        public virtual void ShowFuyoInputDialogDepRetirementTab()
        {
            Action<IFuyoInputDialogView, IFuyoInputDialogPresenter> action = (v, p) => {
                v.SelectTabItemDepRetirement(p);
            };
            ShowFuyoInputDialog(action);
        }

        protected override void AddNewUserFusen()
        {
            this.View.AddNewUserFusen();
        }
        #endregion
    }
}
