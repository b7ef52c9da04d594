/*
 * Acts as the presenter for the Shinkokusho toolbar. It resolves the shared models from the Unity
 * container, builds the toolbar model and subscribes to aggregator events. View changes, employee
 * selection and save events all end in RefreshToolBar, which recomputes which toolbar controls are
 * visible from the selected tab and the login user's My Number permission. Print requests remember
 * the current display window so that a later print-button callback can put focus back on that
 * window's button. Public methods called from the view publish events that tell other modules
 * about My Number visibility, the spouse-deduction toggle and the taxable-amount transfer.
 */
using System;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView
{
    /// <summary>
    /// 新国税ツールバーのプレゼンター
    /// </summary>
    public class ShinkokushoToolBarPresenter : KyuyoPresenterBase<ShinkokushoToolBarPresenterArg, IShinkokushoToolBarView>
    {
        private IUnityContainer _container;

        /// <summary>
        /// 新国税ツールバーのプレゼンターのコンストラクタ
        /// </summary>
        public ShinkokushoToolBarPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("ShinkokushoToolBarRegion", "ShinkokushoToolBarView", regionManager, eventAggregator)
        {
            _container = container;
            // These must be resolved before the model is built, because the model constructor
            // receives CommonMasterModel and LabelFilterModelCollection.
            this.CommonMasterModel = _container.Resolve<CommonMasterModel>();
            this.LabelFilterModelCollection = _container.Resolve<LabelFilterModelCollection>();
            this.NenchoCommands = _container.Resolve<NenchoCommands>();
            this.EmployeeIterator = _container.Resolve<EmployeeIterator>();

            // The model gets a fresh, empty ShinkokushoToolBarPresenterArg and this presenter
            // itself rather than an argument supplied from outside.
            ShinkokushoToolBarModel = new ShinkokushoToolBarModel(_container, this, new ShinkokushoToolBarPresenterArg(), this.EventAggregator, CommonMasterModel, LabelFilterModelCollection);

            // Subscription comes last because every handler dereferences ShinkokushoToolBarModel,
            // which only exists once the line above has run.
            this.SubscribeEvents();
        }

        #region プロパティ

        public NenchoCommands NenchoCommands { get; set; }

        /// <summary>
        /// 新国税ツールバーモデル
        /// </summary>
        public ShinkokushoToolBarModel ShinkokushoToolBarModel { get; set; }

        /// <summary>
        /// 共通マスタモデル
        /// </summary>
        public CommonMasterModel CommonMasterModel { get; set; }
        
        /// <summary>
        /// ラベルフィルタモデルコレクション
        /// </summary>
        public LabelFilterModelCollection LabelFilterModelCollection { get; set; }

        /// <summary>
        /// 従業員の前後順反復子
        /// </summary>
        public EmployeeIterator EmployeeIterator { get; private set; }
        #endregion

        #region プライベートプロパティ

        /// <summary>
        /// フィルタが表示されているか
        /// </summary>
        private bool isNaviDetainVisible { get; set; }
        #endregion

        #region イニシャライザ・ロード

        public override void Initialize()
        {
        }

        public override void Load()
        {
        }
        #endregion

        #region 印刷ボタン
        /// <summary>
        /// Holds the window whose print button should get focus when PrintButtonCallBackEvent
        /// arrives. It is set only by SetupPrintButtonCallBackEvent and PrintEventHandler.
        /// </summary>
        private DispWindow dispWindow
        {
            get;
            set;
        }

        public void SetupPrintButtonCallBackEvent()
        {
            dispWindow = ShinkokushoToolBarModel.CurrentDispWindow;
        }
        #endregion

        #region サブスクライバ
        /// <summary>
        /// イベントをサブスクライブします。
        /// </summary>
        private void SubscribeEvents()
        {
            this.EventAggregator.GetEvent<ChangeViewEvent<EmployeeModel>>().Subscribe(this.ChangeViewEventHandler);
            // Integer-typed view changes only update ViewName, and they skip the name
            // "ShinkokushoView". No toolbar refresh follows.
            this.EventAggregator.GetEvent<ChangeViewEvent<int>>().Subscribe((e) =>
            {
                if (e.ViewName != "ShinkokushoView")
                {
                    ShinkokushoToolBarModel.ViewName = e.ViewName;
                }
            });
            this.EventAggregator.GetEvent<EmployeeSelectedEvent>().Subscribe(this.EmployeeSelectedEventHandler);
            this.EventAggregator.GetEvent<ShinkokushoSavedEvent>().Subscribe(this.ShinkokushoSavedEventHandler);
            this.EventAggregator.GetEvent<PrintEvent>().Subscribe(this.PrintEventHandler);
            this.EventAggregator.GetEvent<PrintButtonCallBackEvent>().Subscribe((e) =>
            {
                // Focuses the print button for whichever window was captured by the last print or
                // setup call.
                View.SetPrintButtonFocus(dispWindow);
            });
        }

        /// <summary>
        /// ビュー切り替えイベントをハンドルします。
        /// </summary>
        private void ChangeViewEventHandler(ChangeViewEventArg<EmployeeModel> eventArg)
        {
            this.ShinkokushoToolBarModel.ViewName = eventArg.ViewName;
            // Each view switch hides My Number first. RefreshToolBar never sets this flag to true.
            this.ShinkokushoToolBarModel.IsVisibleMynumber = false;
            this.ShinkokushoToolBarModel.EmployeeModel = eventArg.PresenterArg;
            this.RefreshToolBar();
        }
        /// <summary>
        /// 従業員切り替えイベントをハンドルします。
        /// </summary>
        private void EmployeeSelectedEventHandler(EmployeeSelectedEventArg arg)
        {
            // A null employee is ignored, so the model keeps its previous employee and the toolbar
            // is not refreshed.
            if (arg.EmployeeModel == null)
            {
                return;
            }
            this.ShinkokushoToolBarModel.EmployeeModel = arg.EmployeeModel;
            RefreshToolBar();
        }

        /// <summary>
        /// 新国税更新イベントをハンドルします。
        /// </summary>
        private void ShinkokushoSavedEventHandler(EmployeeModel arg)
        {
            this.RefreshToolBar();
        }

        /// <summary>
        /// 印刷イベントをハンドルします。
        /// </summary>
        private void PrintEventHandler(int dummy)
        {
            // NavigationDetail が表示されている場合は、印刷しない
            if (ViewUtil.IsNaviDetailVisible)
            {
                return;
            }
            // The window is captured immediately before printing so that the callback focuses the
            // button of the window actually printed.
            dispWindow = ShinkokushoToolBarModel.CurrentDispWindow;
            this.ShinkokushoToolBarModel.DoPrint();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 国税ツールバーを最新の状態に更新します。
        /// </summary>
        protected void RefreshToolBar()
        {
            // Status is notified before any visibility flag is recomputed.
            this.ShinkokushoToolBarModel.NotifyShinnkokushoStatus();
            // The container resolves the service on each refresh and reads the current login
            // user's My Number permission. The same check appears in IsEnableMynumberPrint and
            // ShowMynumber.
            if (!this._container.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>().GetLoginUserInfo().マイナンバー取り扱い可否)
            {
                this.ShinkokushoToolBarModel.IsVisibleMynumber = false;
            }

            // A new container model is created on every refresh and stored in the field, replacing
            // the previous one.
            mynumberContainer = new MynumberIchiranContainerModel(_container, 0);
            // タブが選択されている場合で、マイナンバー登録済の場合に表示する
            this.ShinkokushoToolBarModel.IsVisibleMynumberCheckBox
                = mynumberContainer.IsRegisterMynumberExceptSalaryPayer()
                && (ShinkokushoToolBarModel.IsSelectedFuyokojoTab
                || ShinkokushoToolBarModel.IsSelectedKihaishoKojoTab);


            ShinkokushoToolBarModel.IsVisible課税支給額転記Button = this.ShinkokushoToolBarModel.IsSelectedKihaishoKojoTab;

            //配偶者控除を受けないチェックボックスは基配所控除タブ選択時のみ表示する。
            ShinkokushoToolBarModel.IsVisible配偶者控除を受けない = ShinkokushoToolBarModel.IsSelectedKihaishoKojoTab;
            // Notification for the spouse checkbox happens only while it is visible.
            if (ShinkokushoToolBarModel.IsVisible配偶者控除を受けない)
            {
                ShinkokushoToolBarModel.Notify配偶者控除を受けない();
            }
        }

        protected MynumberIchiranContainerModel mynumberContainer;

        public bool IsEnableMynumberPrint
        {
            get
            {
                // The value is fetched anew on each read, so it reflects the user info that the
                // service returns now.
                return _container.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>().GetLoginUserInfo().マイナンバー取り扱い可否;
            }
        }

        public void ShowMynumber()
        {
            var viewNameString = ShinkokushoToolBarModel.ViewName;
            // Without permission, a message naming the current view is shown, the model flag is
            // reset and nothing is published. With permission, MSG062 is shown and the model's
            // current flag is broadcast.
            if (!_container.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>().GetLoginUserInfo().マイナンバー取り扱い可否)
            {
                MessageUtil.MSG063(ViewNames.GetViewNameString(viewNameString));
                this.ShinkokushoToolBarModel.IsVisibleMynumber = false;

                return;
            }
            else
            {
                MessageUtil.MSG062();
            }

            this.EventAggregator.GetEvent<MynumberVisibilityChangedEvent>().Publish(
                new MynumberVisibilityChangedEventArg(
                        viewNameString,
                        this.ShinkokushoToolBarModel.IsVisibleMynumber
                        )
                    );
        }

        public void HideMynumber()
        {
            var viewNameString = ShinkokushoToolBarModel.ViewName;
            // Publishes false without changing the model's IsVisibleMynumber, so a later
            // ShowMynumber broadcasts whatever the model still holds.
            this.EventAggregator.GetEvent<MynumberVisibilityChangedEvent>().Publish(
                new MynumberVisibilityChangedEventArg(
                        viewNameString,
                        false
                        )
                    );
        }

        public void RecalcKihaisho(bool isChecked)
        {
            // Broadcasts the checkbox state together with the current view name, so subscribers
            // can tell which view to recalculate.
            this.EventAggregator.GetEvent<WithoutHaigushaKojoChangedEvent>().Publish(
                new WithoutHaigushaKojoChangedEventArg(
                        this.ShinkokushoToolBarModel.ViewName,
                        isChecked
                        )
                    );
        }

        public void KazeigakuTenkiTarget()
        {
            // Uses the aggregator resolved from the container rather than the EventAggregator that
            // the base class holds.
            var eventAggregator = this._container.Resolve<IEventAggregator>();
            // The closing event is published before the transfer request.
            eventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);

            eventAggregator.GetEvent<KazeigakuTenkiTargetEvent>().Publish(
                new KazeigakuTenkiTargetEventArg()
                {
                    Owner = System.Windows.Application.Current.MainWindow
                }
            );
        }

        #endregion
    }
}
