/*
 * Base presenter for the report (shinkokusho) screens: each subclass shows its view in the fixed
 * ShinkokushoReportRegion, keeps the DI container and the shared master and label models, and
 * subscribes to ten aggregator events on construction. Each handler first returns when
 * IsViewActive is false, so only the presenter of the active view reacts. Most handlers lead to
 * virtual hooks whose default is Save. Save checks CanSave, creates and disposes a
 * DummyFocusManager on the toolbar's dummy input element, calls the overridable doSave and
 * publishes ShinkokushoSavedEvent on success. Data and department events lead to Load instead, and
 * master-data events lead to a message call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Controls;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Views;
using Obtato.Kyuyo.Util.Extensions;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// 申告書プレゼンタ基底です。
    /// </summary>
    /// <typeparam name="TIView">The type of the _ view.</typeparam>
    public abstract class ShinkokushoPresenterBase<TIView> : KyuyoPresenterBase<EmployeeModel, TIView>
    {
        /// <summary>
        /// DIコンテナ
        /// </summary>
        protected IUnityContainer _container;

        /// <summary>
        /// 共通マスタ情報。
        /// </summary>
        public CommonMasterModel CommonMasterModel { get; set; }

        /// <summary>
        /// DIのインスタンスを取得するプロパティ。
        /// </summary>
        public IUnityContainer Container
        {
            get
            {
                return this._container;
            }
        }

        /// <summary>
        /// ラベル情報。
        /// </summary>
        public LabelFilterModelCollection LabelFilterModelCollection { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShinkokushoPresenterBase{TIView}" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="viewName">Name of the view.</param>
        /// <param name="commonMasterModel">共通マスタ情報。</param>
        /// <param name="labelFilterModelCollection">ラベル情報。</param>
        public ShinkokushoPresenterBase(
            IUnityContainer container,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            string viewName,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base("ShinkokushoReportRegion", viewName, regionManager, eventAggregator)
        {
            // The base call puts every subclass in the same ShinkokushoReportRegion, with viewName
            // telling them apart; the container is kept for later Resolve calls in Save and
            // OnDataModified.
            this._container = container;
            // Subscribing in the constructor means each instance listens from the moment it is
            // created.
            this.SubscribeEvents();

            //共通情報取得。
            this.CommonMasterModel = commonMasterModel;

            //ラベル情報取得。
            this.LabelFilterModelCollection = labelFilterModelCollection;
        }

        /// <summary>
        /// イベント登録
        /// </summary>
        private void SubscribeEvents()
        {
            this.EventAggregator.GetEvent<ShinkokushoClosingEvent>().Subscribe(this.ShinkokushoClosingEventHandler);
            this.EventAggregator.GetEvent<ShowPrintFrameEvent>().Subscribe(this.ShowPrintFrameEventHandler);
            this.EventAggregator.GetEvent<EmployeeSelectedEvent>().Subscribe(this.EmployeeSelectedEventHandler);
            this.EventAggregator.GetEvent<ShinkokushoStatusChangedEvent>().Subscribe(this.ShinkokushoStatusChangedEventHandler);
            this.EventAggregator.GetEvent<AddNewUserFusenEvent>().Subscribe(this.AddNewUserFusenEventHandler);
            // DepartmentModelLoadedEvent is routed to DepartmentModifiedEventHandler, which
            // reloads through Load rather than saving.
            this.EventAggregator.GetEvent<DepartmentModelLoadedEvent>().Subscribe(this.DepartmentModifiedEventHandler);
            this.EventAggregator.GetEvent<DataModifiedEvent>().Subscribe(this.DataModifiedEventHandler);
            // MasterDataUpdatingEvent leads to MasterDataUpdating, whose default calls
            // MessageUtil.MSG012 instead of saving.
            this.EventAggregator.GetEvent<MasterDataUpdatingEvent>().Subscribe(this.MasterDataUpdateEventHandler);
            this.EventAggregator.GetEvent<MainWindowClosingEvent>().Subscribe(this.MainWindowClosingEventEventHandler);
            this.EventAggregator.GetEvent<FusenItemDeletedEvent>().Subscribe(this.FusenItemDeletedEventHandler);
        }

        #region Event Handlers

        /// <summary>
        /// 申告書を閉じるイベント処理
        /// </summary>
        /// <param name="dummy">Dummy.</param>
        [ExcludeFromCodeCoverage]
        protected virtual void ShinkokushoClosingEventHandler(int dummy)
        {
            // Every instance of this base subscribes to the same events, and this check keeps
            // presenters of inactive views from closing or saving.
            if (!this.IsViewActive)
            {
                return;
            }

            // Close defaults to Save, so an override that does not call base.Close also drops that
            // save.
            this.Close();
        }

        /// <summary>
        /// プレビューまたは印刷通知処理(帳票ごとに固有処理発生する可能性ある)
        /// サブクラスがオーバーライドする場合以下のことを注意する
        /// 1.仕様で設定が必要な場合only情報を保存してからイベント伝播するように実装する
        /// </summary>
        /// <param name="arg">プレビューまたは印刷通知イベント引数</param>
        [ExcludeFromCodeCoverage]
        protected virtual void ShowPrintFrameEventHandler(ShowPrintFrameEventArg arg)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // The default reaction to print or preview is only a save; Save's own CanSave check
            // decides whether anything is written.
            this.Save();
        }

        /// <summary>
        /// 画面閉じるイベント処理
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected virtual void Close()
        {
            this.Save();
        }

        /// <summary>
        /// 従業員切り替えイベント処理
        /// </summary>
        /// <param name="arg">従業員切り替えイベントの引数</param>
        [ExcludeFromCodeCoverage]
        protected virtual void EmployeeSelectedEventHandler(EmployeeSelectedEventArg arg)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // Switching employee goes through SelectEmployee, whose base version ignores arg and
            // only saves.
            this.SelectEmployee(arg);
        }

        /// <summary>
        /// 従業員切り替え時処理
        /// </summary>
        /// <param name="arg">従業員切り替えイベントの引数</param>
        protected virtual void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            this.Save();
        }

        /// <summary>
        /// 申告書ステータス変更イベント処理
        /// </summary>
        /// <param name="arg">申告書ステータス変更イベントの引数</param>
        [ExcludeFromCodeCoverage]
        protected virtual void ShinkokushoStatusChangedEventHandler(ShinkokushoStatusChangedEventArg arg)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // The base ChangeState ignores arg and only saves.
            this.ChangeState(arg);
        }

        /// <summary>
        /// 申告書のステータス変更時処理
        /// </summary>
        /// <param name="arg">申告書ステータス変更イベントの引数</param>
        protected virtual void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
            this.Save();
        }

        /// <summary>
        /// 付箋帳票ラベル変更処理
        /// </summary>
        /// <param name="arg">付箋ラベル表示変更イベントの引数</param>
        protected virtual void ChangeLabel(FusenModelModifiedEventArg arg)
        {
            // No subscription in this class calls ChangeLabel; its default also only saves.
            this.Save();
        }

        /// <summary>
        /// 付箋追加イベント処理
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected virtual void AddNewUserFusenEventHandler(int dummy)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // The hook runs before Save, so a fusen added by an override goes into the same save;
            // the base hook is empty, which leaves only the save.
            this.AddNewUserFusen();

            this.Save();
        }

        /// <summary>
        /// ユーザー付箋追加
        /// </summary>
        protected virtual void AddNewUserFusen()
        {
        }

        /// <summary>
        /// 保存ができる場合は、
        /// trueを、できないとき
        /// falseを返します。
        /// </summary>
        /// <returns></returns>
        protected virtual bool CanSave()
        {
            // Without a PresenterArg there is nothing to save.
            if (this.PresenterArg == null)
            {
                return false;
            }

            // When PresenterArg.HasRemoved is true, the save is skipped as well.
            if (this.PresenterArg.HasRemoved)
            {
                return false;
            }

            return true;
        }

        #region Save

        /// <summary>
        /// 申告書情報を保存します。
        /// </summary>
        public bool Save()
        {
            // When CanSave is false, Save still returns true and publishes nothing, so true means
            // "no failure" rather than "data written".
            if (!CanSave())
            {
                return true;
            }

            // The toolbar view is resolved from the container on every save; when
            // GetDummyInputElement returns null the focus step is skipped.
            var toolBarView = this._container.Resolve<IShinkokushoToolBarView>();
            var inputElement = toolBarView.GetDummyInputElement();

            // The using block has an empty body, so the manager is both created and disposed
            // before doSave is called.
            if (inputElement != null)
            {
                // このスコープを出ると、フォーカスを元に戻す
                using (new DummyFocusManager(inputElement))
                {
                }
            }

            // doSave is the subclass hook that writes data. Example: with a non-null PresenterArg
            // whose HasRemoved is false and no override, doSave returns true, so Save publishes
            // ShinkokushoSavedEvent and returns true.
            var result = this.doSave();

            if (result)
            {
                // Subscribers receive the same PresenterArg that was saved; when the result is
                // false, nothing is published and false is returned.
                this.EventAggregator.GetEvent<ShinkokushoSavedEvent>().Publish(this.PresenterArg);
            }

            return result;
        }

        /// <summary>
        /// 保存ができる場合は、保存した結果をtrueを、失敗した場合はfalseを返します。
        /// </summary>
        /// <returns></returns>
        protected virtual bool doSave()
        {
            // The base default has nothing to write and reports success, so Save still publishes
            // ShinkokushoSavedEvent.
            return true;
        }
        #endregion

        /// <summary>
        /// 画面をポータルに戻します。
        /// </summary>
        public virtual void BackToPortal()
        {
            // 何もしない
        }

        /// <summary>
        /// 部署情報更新イベントハンドラ
        /// </summary>
        /// <param name="dummy">Dummy.</param>
        [ExcludeFromCodeCoverage]
        protected virtual void DepartmentModifiedEventHandler(int dummy)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // Reloads the view's data through the base Load.
            this.Load();
        }

        /// <summary>
        /// データ更新イベントハンドラ
        /// </summary>
        /// <param name="args">データ更新イベント引数</param>
        [ExcludeFromCodeCoverage]
        protected void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // 年調から更新された場合は再読込は無用
            if (args.Modifier == DataModifier.Nencho && args.ViewName == this.ViewName)
            {
                // Both conditions must hold to skip: a Nencho change from another view, or any
                // non-Nencho change from this view, still reaches OnDataModified.
                return;
            }

            // Only changes that pass both checks are logged, together with the view name and args.
            Common.Logger.Instance.Info(string.Format("DataModifiedEvent処理({0}) - {1}", this.ViewName, args));

            // DataModifiedEventHandler is not virtual, so subclasses change the reaction only by
            // overriding OnDataModified.
            this.OnDataModified(args);
        }

        /// <summary>
        /// データ更新された際に呼び出されます。
        /// デフォルトはLoadを呼び出します。
        /// </summary>
        /// <param name="args">データ更新イベント引数</param>
        [ExcludeFromCodeCoverage]
        protected virtual void OnDataModified(DataModifiedEventArgs args)
        {
            // The default resolves the toolbar view again and, if it has a dummy input element,
            // focuses it before calling Load; an override can replace the reload entirely.
            var toolBarView = this._container.Resolve<IShinkokushoToolBarView>();
            var inputElement = toolBarView.GetDummyInputElement();

            if (inputElement != null)
            {
                inputElement.Focus();
            }

            this.Load();
        }

        /// <summary>
        /// 付箋削除イベント処理
        /// </summary>
        /// <param name="dummy">The dummy.</param>
        [ExcludeFromCodeCoverage]
        protected virtual void FusenItemDeletedEventHandler(int dummy)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // Deleting a fusen is followed by a save through the usual CanSave and doSave path.
            this.Save();
        }

        /// <summary>
        /// MainWindowClosingイベントを処理する
        /// </summary>
        /// <param name="dummy">Dummy.</param>
        protected virtual void MainWindowClosingEventEventHandler(int dummy)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // MainWindowClosing is the overridable step, and its default saves when the main
            // window closes.
            MainWindowClosing();
        }

        protected virtual void MainWindowClosing()
        {
            Save();
        }

        [ExcludeFromCodeCoverage]
        protected void MasterDataUpdateEventHandler(int dummy)
        {
            if (!this.IsViewActive)
            {
                return;
            }

            // MasterDataUpdateEventHandler is not virtual, so subclasses change the reaction only
            // by overriding MasterDataUpdating.
            MasterDataUpdating();
        }

        [ExcludeFromCodeCoverage]
        protected virtual void MasterDataUpdating()
        {
            // The default neither saves nor reloads; it only calls MessageUtil.MSG012.
            MessageUtil.MSG012();
        }
        #endregion
    }
}
