/*
 * Coordinates the year-end adjustment main frame: a Unity-built presenter subscribes to aggregator
 * events and turns each into view model updates, view animations and calls on a visibility
 * controller. The view model and the controller are shared state, and the controller holds the
 * same view model instance. Most show/hide handlers pass the controller call as the callback of a
 * view animation, so the layout state changes when that callback runs. The employee name shown in
 * the frame is rebuilt from the current employee on view changes, employee selection and employee
 * data changes. The status bar is filled only after the common master has arrived.
 */
using System;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView {
    /// <summary>
    /// The base class receives "MainRegion" and "NenchoMainFrameView" along with the region manager
    /// and event aggregator; the int type argument is the presenter's argument type.
    /// </summary>
    public class NenchoMainFramePresenter : KyuyoPresenterBase<int, INenchoMainFrameView> {

        #region Events

        /// <summary>操作ヘルプ内容にセットするページ</summary>
        /// <param name="type">{NenchoNaviView.Contents}ナビ内の各ページのクラスタイプ</param>
        public delegate void NaviTitleNotifyMethodDelegate(Type type);
        /// <summary>年末調整ナビから給与本体側への特定イベント通知</summary>
        public event NaviTitleNotifyMethodDelegate NaviTitleNotifyEvent;

        #endregion


        #region Properties

        /// <summary>年調メイン画面用のViewModel</summary>
        public NenchoMainFrameViewModel NenchoMainFrameViewModel { get; set; }
        /// <summary>年調コマンド</summary>
        public NenchoCommands NenchoCommands { get; set; }
        /// <summary>給与の会社情報ほか</summary>
        public CommonMasterModel CommonMasterModel { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Kept after construction because UpdateEmployeeFullName resolves an EmployeeIterator from
        /// it on every call.
        /// </summary>
        IUnityContainer _container;
        internal NenchoMainFrameVisibilityController NenchoMainFrameVisibilityController;
        #endregion

        #region Constructor

        public NenchoMainFramePresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("MainRegion", "NenchoMainFrameView", regionManager, eventAggregator) {
            _container = container;
            // The view model must exist before the controller below, which is built around this
            // same instance.
            NenchoMainFrameViewModel = _container.Resolve<NenchoMainFrameViewModel>();
            NenchoCommands = _container.Resolve<NenchoCommands>();
            NenchoMainFrameVisibilityController = new NenchoMainFrameVisibilityController(NenchoMainFrameViewModel);

            // Subscribing last means no handler can run before the view model, commands and
            // controller are assigned.
            this.SubscribeEvents();
        }

        #endregion

        #region EventAggregator

        /// <summary>
        /// このPresenterが購読するイベントを定義する　
        /// </summary>
        void SubscribeEvents() {
            /*共通マスタ読込完了時*/
            this.EventAggregator.GetEvent<CommonMasterModelInitializedEvent>().Subscribe(this.CommonMasterModelInitializedEventHandler);

            /*年調ナビエリア表示／非表示イベント*/
            this.EventAggregator.GetEvent<ChangeNaviVisibilityEvent>().Subscribe(this.ChangeNaviVisibilityEventHandler);
            /*年調メイン画面View変更時イベント*/
            this.EventAggregator.GetEvent<ChangeViewEvent<string>>().Subscribe(this.ChangeViewEventHandler);

            /* 従業員選択エリア展開回復時イベント */
            this.EventAggregator.GetEvent<ExpandRestoreShinkokushoViewEvent>().Subscribe(this.ExpandRestoreShinkokushoViewEventHandler);
            /* 従業員選択エリアを閉じるイベント */
            this.EventAggregator.GetEvent<EmployeeSelectorVisibilityEvent>().Subscribe(this.EmployeeSelectorVisibilityEventHandler);

            /* 操作説明画面表示, 年末調整ナビの再表示  */
            this.EventAggregator.GetEvent<ShowNaviDetailPageEvent>().Subscribe(this.ShowNaviDetailPageEventHandler);
            /*Naviページトリガ*/
            this.EventAggregator.GetEvent<ShowNaviPageEvent>().Subscribe(this.ShowNaviPageEventHandler);
            /*従業員切り替え時の氏名表示更新用*/
            this.EventAggregator.GetEvent<EmployeeSelectedEvent>().Subscribe(this.EmployeeSelectedEventHandler);
            /*データ変更通知を受けて従業員氏名とステータスバーを更新する*/
            this.EventAggregator.GetEvent<DataModifiedEvent>().Subscribe(this.DataModifiedEventHandler);
        }

        /// <summary>共通マスタ読込完了時</summary>
        void CommonMasterModelInitializedEventHandler(CommonMasterModel commonMasterModel) {
            // Until this event arrives, CommonMasterModel is null and SetStatusBarItem does
            // nothing, so earlier data change events leave the status bar empty.
            this.CommonMasterModel = commonMasterModel;
            this.SetStatusBarItem();
        }

        /// <summary>NaviGridContainerならびにそのBackBufferの表示・非表示切り替え時</summary>
        void ChangeNaviVisibilityEventHandler(bool param) {
            // true animates the navi grid in and then calls 年調ナビ再表示; false animates it out and
            // then calls 年調ナビ隠す.
            if (param) {
                View.DoAnimationNenchoNaviGrid(param, () => { NenchoMainFrameVisibilityController.年調ナビ再表示(); });
            } else {
                View.DoAnimationNenchoNaviGrid(param, () => { NenchoMainFrameVisibilityController.年調ナビ隠す(); });
            }
        }

        /// <summary>ナビ項目内容変更時イベント</summary>
        void ChangeViewEventHandler(ChangeViewEventArg<string> arg) {
            // ViewName is set before the controller call, so 年調入力画面呼び出し sees the new view.
            this.NenchoMainFrameViewModel.ViewName = arg.PresenterArg;
            NenchoMainFrameVisibilityController.年調入力画面呼び出し();

            // Reads IsEmployeeSelectorVisible after the controller has updated it, so the column
            // follows the new view.
            View.ShowHideEmployeeSelectorColumn(NenchoMainFrameViewModel.IsEmployeeSelectorVisible);
            UpdateEmployeeFullName();
        }

        /// <summary>各ページで従業員情報を切り替えたときのイベント</summary>
        void EmployeeSelectedEventHandler(EmployeeSelectedEventArg arg) { UpdateEmployeeFullName(); }

        /// <summary>依存関係増やさず、更新関係のイベントをまとめて捌く</summary>
        void DataModifiedEventHandler(DataModifiedEventArgs args) {
            // Only employee changes refresh the name; every kind refreshes the status bar.
            if (args.Kind == DataKind.Employee) { UpdateEmployeeFullName(); }
            this.SetStatusBarItem();
        }

        /// <summary>表示する従業員氏名を更新する</summary>
        void UpdateEmployeeFullName() {
            // Resolved on each call instead of cached, so the employee it reports is the current
            // one at the time of the call.
            EmployeeIterator employeeIterator = this._container.Resolve<EmployeeIterator>();
            EmployeeModel employee = employeeIterator.CurrentEmployeeModel;  // 従業員1人分のデータを取得する
            StringUtil sutil = new StringUtil();
            // With no current employee the name is the empty string; otherwise family and personal
            // names are combined with false as the third argument.
            NenchoMainFrameViewModel.EmployeeFullName =
                (employee != null) ? sutil.CombineName(employee.FamilyName, employee.PersonalName, false) : string.Empty;
        }

        /// <summary>年調メイン画面展開・復元ボタン</summary>
        void ExpandRestoreShinkokushoViewEventHandler(int dummy) {
            // While the navi description is shown, the expand/restore button is ignored.
            if (NenchoMainFrameViewModel.IsNaviDetailVisible) { return; }
            // The expand button being visible means the input area is at normal size, so this
            // branch maximizes it by hiding the navi grid. On the declaration view the employee
            // selector is hidden too, and 入力画面最大化 then runs once per animation callback, twice in
            // total.
            if (NenchoMainFrameViewModel.IsExpandButtonVisible) {
                View.DoAnimationNenchoNaviGrid(false, () => { NenchoMainFrameVisibilityController.入力画面最大化(); });

                if (ViewUtil.IsShinkokushoView()) {
                    View.DoAnimationEmployeeSelectorGrid(false, () => { NenchoMainFrameVisibilityController.入力画面最大化(); });
                }
            } else {
                // The restore branch mirrors the one above: the grids animate back in and
                // 入力画面を元のサイズに戻す runs from each callback.
                View.DoAnimationNenchoNaviGrid(true, () => { NenchoMainFrameVisibilityController.入力画面を元のサイズに戻す(); });
                if (ViewUtil.IsShinkokushoView()) {
                    View.DoAnimationEmployeeSelectorGrid(true, () => { NenchoMainFrameVisibilityController.入力画面を元のサイズに戻す(); });
                }
            }
        }

        /// <summary>従業員選択エリア 表示・非表示</summary>

        void EmployeeSelectorVisibilityEventHandler(bool param) {
            if (param) {
                View.DoAnimationEmployeeSelectorGrid(param, () => { NenchoMainFrameVisibilityController.従業員選択再表示(); });
            } else {
                View.DoAnimationEmployeeSelectorGrid(param, () => { NenchoMainFrameVisibilityController.従業員選択を隠す(); });
            }
        }

        /// <summary>操作説明ページ表示</summary>
        void ShowNaviDetailPageEventHandler(Type dummy) {
            // The Type argument is not used; the event only triggers the description display.
            NenchoMainFrameVisibilityController.年調ナビ説明表示();
        }

        /// <summary>Naviページ切り替え時の処理 </summary>
        void ShowNaviPageEventHandler(Type pageType) {
            // A page type matching none of the four leaves NaviTitleStr unchanged, but
            // NaviTitleNotifyEvent is still raised with it.
            if (typeof(NenchoNaviPage) == pageType) {
                this.NenchoMainFrameViewModel.NaviTitleStr = "年末調整ナビ";
            } else if (typeof(NenchoMenuPage) == pageType) {
                this.NenchoMainFrameViewModel.NaviTitleStr = "年末調整メニュー";
            } else if (typeof(TaishokuNaviPage) == pageType) {
                this.NenchoMainFrameViewModel.NaviTitleStr = "退職者の源泉徴収票ナビ";
            } else if (typeof(TaishokuMenuPage) == pageType) {
                this.NenchoMainFrameViewModel.NaviTitleStr = "退職者の源泉徴収票メニュー";
            }

            // ナビ内での特定ページに応じた操作任意ヘルプ内容を表示するページ指示をするイベント　※年調側はさらにヘルプ内容指示をします。
            if (NaviTitleNotifyEvent != null) { NaviTitleNotifyEvent(pageType); }
        }

        #endregion

        #region IPresenter メンバ

        /// <summary>Presenterの中でのViewの初期化メソッド</summary>
        public override void Initialize() {
            // nop
        }

        /// <summary>Presenterの中でのViewのLoadメソッド</summary>
        public override void Load() {
            // nop
        }

        /// <summary>View表示後の処理</summary>
        protected override void DoAfterActivate() {

            // 年末調整メイン表示時は申告書画面を閉じる
            this.EventAggregator.GetEvent<ShinkokushoClosingEvent>().Publish(0);

            // The first activation shows the navi description without animation and sets the flag;
            // each later activation animates the navi grid in and calls 年調ナビ給与本体呼出表示.
            if (this.NenchoMainFrameViewModel.IsNenchoDisplayed) {
                View.DoAnimationNenchoNaviGrid(true, () => { NenchoMainFrameVisibilityController.年調ナビ給与本体呼出表示(); });
            } else {
                NenchoMainFrameVisibilityController.年調ナビ説明表示();
                NenchoMainFrameViewModel.IsNenchoDisplayed = true;
            }
        }
        #endregion

        /// <summary>StatusBarItemに表示する文字列をセットする</summary>
        void SetStatusBarItem() {
            // Guards handlers that fire before the common master has been loaded.
            if (this.CommonMasterModel == null) { return; }

            this.NenchoMainFrameViewModel.SetStatusBarItemLeft(this.CommonMasterModel.CompanyName);

            string y;
            // With the Japanese-era display setting, the year goes through
            // ConvertJapaneseCalendar; otherwise it is shown as the plain number, for example 2023
            // becomes "2023" in the center text.
            if (CommonMasterModel.PaymentRule.日付の表示形式 == CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦) {
                y = CommonBizLogic.ConvertJapaneseCalendar(CommonMasterModel.NenchoYear);
            } else {
                y = CommonMasterModel.NenchoYear.ToString();
            }
            this.NenchoMainFrameViewModel.SetStatusBarItemCenter(
                string.Format("年末調整の処理年度：{0}年分", y));

            // The right-hand item always shows the value from CommonBizDefinitions.製品バージョン,
            // whatever the company or year.
            this.NenchoMainFrameViewModel.SetStatusBarItemRight(
                CommonBizDefinitions.製品バージョン());
        }
    }
}
