/*
 * Drives the per-employee year-end detail screen by rebuilding a view model from the current
 * employee (PresenterArg) and then asking the view to rebind to it. A reload happens when the view
 * is about to activate, when an employee is selected, when a label changes, and when a saved or
 * loaded employee event arrives while the view is active. Closing the screen or switching employee
 * saves first. A failed save is logged, reported and ends the application.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView
{
    /// <summary>
    /// 年調明細個人別プレゼンター
    /// </summary>
    public class NenchoMeisaiKojinPresenter : ShinkokushoPresenterBase<INenchoMeisaiKojinView>
    {
        /// <summary>
        /// モデル
        /// </summary>
        private NenchoMeisaiKojinViewModel nenchoMeisaiKojinViewModel = null;

        /// <summary>
        /// モデル
        /// </summary>
        public NenchoMeisaiKojinViewModel NenchoMeisaiKojinViewModel
        {
            get
            {
                // The first read builds the view model if none exists yet, so the view can bind
                // before Load has run.
                if (nenchoMeisaiKojinViewModel == null)
                {
                    nenchoMeisaiKojinViewModel = createNenchoMeisaiKojinViewModel();
                }

                return nenchoMeisaiKojinViewModel;
            }
            set
            {
                this.nenchoMeisaiKojinViewModel = value;
            }
        }

        private NenchoMeisaiKojinViewModel createNenchoMeisaiKojinViewModel()
        {
            // The assignment goes through the property setter, so the backing field holds the
            // returned instance.
            return NenchoMeisaiKojinViewModel = new NenchoMeisaiKojinViewModel(_container, PresenterArg, EventAggregator, CommonMasterModel, LabelFilterModelCollection);
        }

        #region コンストラクタ

        public NenchoMeisaiKojinPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "NenchoMeisaiKojinView", commonMasterModel, labelFilterModelCollection)
        {
            // Both subscriptions use the EmployeeDataModefied method group, and the compiler picks
            // the overload that matches each event's payload type.
            eventAggregator.GetEvent<ShinkokushoSavedEvent>().Subscribe(EmployeeDataModefied);
            eventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(EmployeeDataModefied);
        }

        #endregion

        private void EmployeeDataModefied(EmployeeModel changedEmployee)
        {
            // Inactive views skip the reload here and pick up changes in DoBeforeActivate when
            // they are shown.
            if (!this.IsViewActive)
            {
                return;
            }

            this.Load();
        }

        /// <summary>
        /// 従業員データが変更された
        /// </summary>
        /// <param name="param"></param>
        private void EmployeeDataModefied(int param)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            this.Load();
        }

        protected override void OnDataModified(DataModifiedEventArgs args)
        {
            // Changes reported by the view named "NenchoMeisaiIchiranView" are ignored, and every
            // other view's change goes to the base handling.
            if (args.ViewName == "NenchoMeisaiIchiranView")
            {
                return;
            }

            base.OnDataModified(args);
        }

        protected override void ChangeLabel(FusenModelModifiedEventArg arg)
        {
            // 一度再読み込み
            this.Load();
        }

        #region Override Methods

        /// <summary>
        /// ビューがアクティブになる前に実行する処理です。
        /// </summary>
        protected override void DoBeforeActivate()
        {
            this.Load();
        }

        /// <summary>
        /// クローズ
        /// </summary>
        protected override void Close()
        {
            base.Save();
        }

        /// <summary>
        /// 従業員が選択された
        /// </summary>
        /// <param name="arg"></param>
        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // The current employee is saved before anything else, even for a null selection, which
            // then keeps the old PresenterArg and skips the reload.
            base.Save();

            if (arg.EmployeeModel == null)
            {
                return;
            }

            // PresenterArg must be set before Load, because Load reads the employee from it.
            this.PresenterArg = arg.EmployeeModel;
            this.Load();
        }

        #endregion
        #region INenchoMeisaiKojinView members

        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.年調明細個人別);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_年調明細個人別);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Initialize()
        {
        }

        /// <summary>
        /// 読込
        /// </summary>
        public override void Load()
        {
            // 削除済みの場合はなにもしない
            if (PresenterArg.HasRemoved)
            {
                // A removed employee leaves the view model and the view untouched, so the screen
                // keeps the last bound data.
                return;
            }

            // Each load replaces the view model with a new instance instead of reloading the old
            // one.
            this.NenchoMeisaiKojinViewModel = createNenchoMeisaiKojinViewModel();

            this.NenchoMeisaiKojinViewModel.EmployeeModel = this.PresenterArg;
            this.NenchoMeisaiKojinViewModel.Load();
            // Binding comes after the model's Load so the view, input layer and toolbar receive
            // the loaded instance.
            View.BindData();
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override bool doSave()
        {
            try
            {
                NenchoMeisaiKojinViewModel.Save();
            }
            catch (Exception error)
            {
                // On failure the error is logged, a message naming this screen is shown and the
                // application exits, and false is still returned to the caller.
                Logger.Instance.Error(error.Message, error);

                MessageUtil.Instance.MSG910("年調明細個人別");

                this.ExitApplication();

                return false;
            }

            return true;
        }
        #endregion
    }
}
