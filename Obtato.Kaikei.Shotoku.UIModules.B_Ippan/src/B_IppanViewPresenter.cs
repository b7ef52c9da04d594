/*
 * Presenter for a tabbed multi-page view that edits the 青色申告決算書_一般用 section of a 所得税申告書.
 * SetBindData and GetBindData move that section between the whole return and BindData, and
 * ForEachModifiableControl hands each change-notifying object in it to a caller's action.
 * Side-view events switch the tab, resolve the matching page from the Unity container and queue a
 * light-up of a named spot. Open and close events for the detail entry area show or remove a mask
 * on the view. The mask's dismiss callback publishes a close request.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View
{
    public class B_IppanViewPresenter : ViewPresenter<Data.青色申告決算書_一般用, Obtato.Kaikei.Shotoku.Models.KessanshoModel.青色申告決算書_一般用_Model, IB_IppanView>, IB_IppanViewPresenter
    {
        /// <summary>
        /// Fetched once in the constructor so the mask callback can publish without going back to
        /// the aggregator.
        /// </summary>
        private ShosaiCloseRequestEvent shosaiCloseRequestEvent;

        public B_IppanViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // Five subscriptions share one handler and differ only in the Parameter[0] key they
            // accept, so other side-view traffic is filtered out before the handler runs. The
            // handler also reads Parameter[1], and Parameter[2] when a page is found, so
            // publishers must supply at least three entries.
            eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    new Predicate<SideViewEventArgs>(p => p.Parameter[0] == "B_IppanPage1"));
            eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    new Predicate<SideViewEventArgs>(p => p.Parameter[0] == "B_IppanPage2"));
            eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    new Predicate<SideViewEventArgs>(p => p.Parameter[0] == "B_IppanPage3"));
            eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    new Predicate<SideViewEventArgs>(p => p.Parameter[0] == "B_IppanPage4"));
            eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    new Predicate<SideViewEventArgs>(p => p.Parameter[0] == "B_IppanPageX"));
            // These two subscriptions have no filter, so every publication of these events reaches
            // this presenter.
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShosaiOpenEvent>().Subscribe(ShosaiOpenEventHandler, ThreadOption.UIThread, true);
            shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
        }

        // 詳細画面が閉じられた
        private void ShosaiCloseEventHandler(string notUse)
        {
            // The `is` test fails while _view is null or of another type, so the event is ignored
            // in that case.
            if (_view is IB_IppanView)
            {
                (_view as IB_IppanView).CloseShosaiMask();
            }
        }

        /// <summary>
        /// 詳細入力欄呼び出しイベント。
        /// マスクのクリックイベントを登録します
        /// </summary>
        public void ShosaiOpenEventHandler(IInputElement notUse)
        {
            if (_view is IB_IppanView)
            {
                // 詳細画面が閉じられた際の着火イベント
                Action MaskOffCallback = delegate()
                {
                    shosaiCloseRequestEvent.Publish(null);
                };
                (_view as IB_IppanView).OpenShosaiMask(MaskOffCallback);
            }
        }

        /// <summary>
        /// 申告書からViewのバインドに使用するDataオブジェクトを切り出す
        /// </summary>
        /// <param name="data"></param>
        protected override void SetBindData(ref Data.所得税申告書 data)
        {
            // Only this section is exposed to the view. GetBindData writes BindData back to the
            // same member, so changes made through BindData reach the return when it runs.
            BindData = data.青色申告決算書_一般用;
        }

        /// <summary>
        /// Viewのバインドに使用したDataオブジェクトを元の申告書に戻す
        /// </summary>
        /// <param name="data"></param>
        protected override void GetBindData(ref Data.所得税申告書 data)
        {
            data.青色申告決算書_一般用 = BindData;
        }

        /// <summary>
        /// Only element 0 of Page2 and of Page3 is visited, together with its child collections. An
        /// empty collection contributes nothing, and other elements of Page2 or Page3 are never
        /// passed to the action. The V3.0 and V1.2 objects are obtained through AsV30 and AsV12 as
        /// they stand.
        /// </summary>
        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {
            action(BindData.Page1);
            action(BindData.Page2[0]);
            foreach (var d in BindData.Page2[0].給料賃金)
                action(d);
            foreach (var d in BindData.Page2[0].専従者給与)
                action(d);
            action(BindData.Page3[0]);
            foreach (var d in BindData.Page3[0].税理士等の報酬)
                action(d);
            foreach (var d in BindData.Page3[0].地代家賃)
                action(d);
            foreach (var d in BindData.Page3[0].特殊事情)
                action(d);
            foreach (var d in BindData.Page3[0].利子割引料)
                action(d);
            action(BindData.AsV30().Page3追加差額_V3_0);
            foreach (var d in BindData.Page3[0].AsV12().売上金額)
                action(d);
            foreach (var d in BindData.Page3[0].AsV12().仕入金額)
                action(d);
            action(BindData.Page4);
        }

        /// <summary>
        /// サイドビューの指示で該当ページを表示し、ライトアップする
        /// </summary>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // ひとまずユーザーコントロールの駆動方法がフレームワーク内で定まるまで暫定対処とする
            var view = _view as IB_IppanView;
            // Without an IB_IppanView there is no tab to select, so the event is dropped.
            if (view == null)
                return;

            PageView page = null;
            // Any Parameter[1] other than "ToggleNavigation" is ignored entirely.
            if (e.Parameter[1] == "ToggleNavigation")
            {
                // For example, {"B_IppanPage3", "ToggleNavigation", "S"} selects tab "3ページ",
                // resolves IB_IppanPage3 and lights up spot "S".
                switch (e.Parameter[0])
                {
                    case "B_IppanPage1":
                        view.SelectTabItem("1ページ");
                        // `as PageView` yields null if the resolved object is not a PageView, and
                        // then no light-up is queued.
                        page = _container.Resolve<IB_IppanPage1>() as PageView;
                        break;
                    case "B_IppanPage2":
                        view.SelectTabItem("2ページ");
                        page = _container.Resolve<IB_IppanPage2>() as PageView;
                        break;
                    case "B_IppanPage3":
                        view.SelectTabItem("3ページ");
                        page = _container.Resolve<IB_IppanPage3>() as PageView;
                        break;
                    case "B_IppanPage4":
                        view.SelectTabItem("4ページ");
                        page = _container.Resolve<IB_IppanPage4>() as PageView;
                        break;
                    case "B_IppanPageX":
                        // B_IppanPageX keeps the current tab and picks the page from its header.
                        // The selected item must be a LazyView, and a header other than the four
                        // page names leaves page null.
                        switch ((view.SelectedTabItem as LazyView).Header as string)
                        {
                            case "1ページ":
                                page = _container.Resolve<IB_IppanPage1>() as PageView;
                                break;
                            case "2ページ":
                                page = _container.Resolve<IB_IppanPage2>() as PageView;
                                break;
                            case "3ページ":
                                page = _container.Resolve<IB_IppanPage3>() as PageView;
                                break;
                            case "4ページ":
                                page = _container.Resolve<IB_IppanPage4>() as PageView;
                                break;
                        }
                        break;
                    default:
                        break;
                }

                if (page != null)
                {
                    // 準備が完了してから実施する
                    page.Dispatcher.BeginInvoke(new Action(() =>
                    {
                         page.LightBoxLayer.Lightup(e.Parameter[2]);
                    }), System.Windows.Threading.DispatcherPriority.Render);
                }
            }
        }

        /// <summary>
        /// Read-only view of the base BindData through the interface. B_IppanPage4Presenter reads
        /// it in its constructor.
        /// </summary>
        Data.青色申告決算書_一般用 IB_IppanViewPresenter.BindData
        {
            get { return base.BindData; }
        }

        void IB_IppanViewPresenter.Initialize(IB_IppanView view)
        {
            base.Initialize(view);
        }
    }
}
