/*
 * Presenter for the farm-income blue-return statement view. The constructor subscribes one handler
 * to the side-view event five times, once per page key, along with open and close handlers for the
 * detail mask. Opening the mask hands the view a callback that publishes a close request, so a
 * click or Escape on the mask becomes a ShosaiCloseRequestEvent. GetBindData and SetBindData move
 * the statement between the shared tax-return DTO and BindData. ForEachModifiableControl visits
 * every change-notifying object of pages 1 to 4 so the base class can apply watching logic.
 * Side-view navigation switches tabs and lights up a named spotlight on the target page.
 */
#region using

using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Common.Parameter;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.BindingValidator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Mediator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Repository;
using Obtato.Kaikei.Shotoku.Library.Models.Common;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic;
using Obtato.Kaikei.Shotoku.Library.Service.ValueObject;
using Obtato.Kaikei.Shotoku.Library.Service.PrintLogic;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.ListView;
using Obtato.CommonApp.Print.OutputDevice.Model;
using Obtato.CommonApp.Print.OutputDevice.Service;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View
{
    // プレゼンタ
    /// <summary>
    /// 農業所得用青色申告決算書プレゼンター
    /// </summary>
    public class B_NogyoViewPresenter : ViewPresenter<Data.青色申告決算書_農業所得用, 青色申告決算書_農業所得用_Model, IB_NogyoView>, IB_NogyoViewPresenter
    {
        #region private
        /// <summary>
        /// 詳細を終了します
        /// </summary>
        private ShosaiCloseRequestEvent shosaiCloseRequestEvent;
        #endregion

        #region プロパティ
        /// <summary>
        /// Exposes the base class's BindData through the interface; the page 4 presenter reads it
        /// once in its constructor.
        /// </summary>
        Data.青色申告決算書_農業所得用 IB_NogyoViewPresenter.BindData { get { return this.BindData; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public B_NogyoViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // Fetched once and reused for all five subscriptions below.
            SideViewEvent sideViewEvent;

            sideViewEvent = eventAggregator.GetEvent<SideViewEvent>();
            // The third argument keeps a strong reference, so the handler stays subscribed for the
            // event's lifetime. The filter passes only events whose first parameter names this
            // page.
            sideViewEvent.Subscribe(SideViewEventHandler,
                ThreadOption.UIThread,
                true,
                p => p.Parameter[0] == "B_NogyoPage1");
            sideViewEvent.Subscribe(SideViewEventHandler,
                ThreadOption.UIThread,
                true,
                p => p.Parameter[0] == "B_NogyoPage2");
            sideViewEvent.Subscribe(SideViewEventHandler,
                ThreadOption.UIThread,
                true,
                p => p.Parameter[0] == "B_NogyoPage3");
            sideViewEvent.Subscribe(SideViewEventHandler,
                ThreadOption.UIThread,
                true,
                p => p.Parameter[0] == "B_NogyoPage4");
            // "B_NogyoPageX" means "whichever page tab is currently selected"; the handler
            // resolves it from the selected header. Because the five filters are mutually
            // exclusive, each event reaches the handler at most once.
            sideViewEvent.Subscribe(SideViewEventHandler,
                ThreadOption.UIThread,
                true,
                p => p.Parameter[0] == "B_NogyoPageX");

            // Closing the mask from elsewhere only hides it; see ShosaiCloseEventHandler.
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(
                ShosaiCloseEventHandler,
                ThreadOption.UIThread, // UIスレッドを指定する
                true);
            eventAggregator.GetEvent<ShosaiOpenEvent>().Subscribe(
                ShosaiOpenEventHandler,
                ThreadOption.UIThread, // UIスレッドを指定する
                true);


            // Cached so the callback built in ShosaiOpenEventHandler can publish without another
            // lookup.
            this.shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="view">関連づけをされているビュー</param>
        void IB_NogyoViewPresenter.Initialize(IB_NogyoView view)
        {
            // Forwards to the base Initialize, which takes the same view.
            this.Initialize(view);
        }

        /// <param name="notUse"></param>
        private void ShosaiCloseEventHandler(string notUse)
        {
            // ビューへのキャスト
            var view = this._view as IB_NogyoView;

            // The string argument is ignored. If no view is attached, or it is not an
            // IB_NogyoView, nothing happens.
            if (view is IB_NogyoView)
            {
                (this._view as IB_NogyoView).CloseShosaiMask();
            }
        }

        /// <param name="notUse"></param>
        public void ShosaiOpenEventHandler(IInputElement notUse)
        {
            // ビューへのキャスト
            var view = this._view as IB_NogyoView;

            // The IInputElement argument is ignored; only the view's presence matters.
            if (view is IB_NogyoView)
            {
                // The view runs this after hiding the mask on a click or Escape, which turns a
                // local dismissal into a published close request with a null payload.
                Action action = () =>
                {
                    this.shosaiCloseRequestEvent.Publish(null);
                };
                (this._view as IB_NogyoView).OpenShosaiMask(action);
            }
        }
        #endregion

        #region protectedメソッド


        /// <summary>
        /// 画面データを取得します
        /// </summary>
        /// <param name="data">格納先のDTOオブジェクト 所得税申告書クラス</param>
        protected override void GetBindData(ref Data.所得税申告書 data)
        {

            // Writes the presenter's current statement into the DTO property so the caller's tax
            // return carries this screen's data.
            data.青色申告決算書_農業所得用 = this.BindData;

        }

        /// <summary>
        /// 渡ってきた画面データをセットします
        /// </summary>
        /// <param name="data">設定元</param>
        protected override void SetBindData(ref 所得税申告書 data)
        {
            // Replaces BindData with the DTO's statement. Page presenters that copied BindData in
            // their constructors, such as the page 4 presenter, keep the object they read at that
            // time.
            this.BindData = data.青色申告決算書_農業所得用;

        }


        /// <summary>
        /// データバインド時に変更監視対象のコントロールに対して指定した処理を実施します。
        /// </summary>
        /// <param name="action">実施する処理</param>
        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {
            // Page1 and Page4 are single objects, while Page2 and Page3 are indexed and only
            // element [0] is visited. Each page object is passed before its row collections. An
            // empty Page2 or Page3 would throw at the index.
            action(this.BindData.Page1);

            /////////////////
            // Page2
            /// ///////////
            /// 

            ///收集金額内訳_田畑
            action(this.BindData.Page2[0]);
            // Each row of each collection gets the action; an empty collection adds nothing.
            foreach (Data.青色申告決算書_農業所得用Page2収入金額内訳_田畑 targetData in this.BindData.Page2[0].収入金額内訳_田畑)
            {
                action(targetData);
            }

            ///收集金額内訳_果樹
            foreach (Data.青色申告決算書_農業所得用Page2収入金額内訳_果樹 targetData in this.BindData.Page2[0].収入金額内訳_果樹)
            {
                action(targetData);
            }

            ///收集金額内訳_特殊施設
            foreach (Data.青色申告決算書_農業所得用Page2収入金額内訳_特殊施設 targetData in this.BindData.Page2[0].収入金額内訳_特殊施設)
            {
                action(targetData);
            }

            ///收集金額内訳_畜産物その他
            foreach (Data.青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他 targetData in this.BindData.Page2[0].収入金額内訳_畜産物その他)
            {
                action(targetData);
            }

            ///收集金額内訳_雑収入
            foreach (Data.青色申告決算書_農業所得用Page2収入金額内訳_雑収入 targetData in this.BindData.Page2[0].収入金額内訳_雑収入)
            {
                action(targetData);
            }

            ///未収穫農産物
            foreach (Data.青色申告決算書_農業所得用Page2未収穫農産物 targetData in this.BindData.Page2[0].未収穫農産物)
            {
                action(targetData);
            }

            ///販売用動物
            foreach (Data.青色申告決算書_農業所得用Page2販売用動物 targetData in this.BindData.Page2[0].販売用動物)
            {
                action(targetData);
            }

            ///種苗飼肥料農薬諸材料
            foreach (Data.青色申告決算書_農業所得用Page2種苗飼肥料農薬諸材料 targetData in this.BindData.Page2[0].種苗飼肥料農薬諸材料)
            {
                action(targetData);
            }
            
            ///その他
            foreach (Data.青色申告決算書_農業所得用Page2その他 targetData in this.BindData.Page2[0].その他)
            {
                action(targetData);
            }
            
            ///雇人費内訳
            foreach (Data.青色申告決算書_農業所得用Page2雇人費内訳 targetData in this.BindData.Page2[0].雇人費内訳)
            {
                action(targetData);
            }

            ///専従者給与
            foreach (Data.青色申告決算書_農業所得用Page2専従者給与 targetData in this.BindData.Page2[0].専従者給与)
            {
                action(targetData);
            }




            ///////////
            //Page3
            //////////
            action(this.BindData.Page3[0]);

            ///育成費用
            foreach (Data.青色申告決算書_農業所得用Page3育成費用 targetData in this.BindData.Page3[0].育成費用)
            {
                // Page 3 row collections follow the same pattern as page 2's.
                action(targetData);
            }

            ///地代賃借
            foreach (Data.青色申告決算書_農業所得用Page3地代賃借 targetData in this.BindData.Page3[0].地代賃借)
            {
                action(targetData);
            }

            ///利子割引料 
            foreach (Data.青色申告決算書_農業所得用Page3利子割引料 targetData in this.BindData.Page3[0].利子割引料)
            {
                action(targetData);
            }

            ///税理士等の報酬
            foreach (Data.青色申告決算書_農業所得用Page3税理士等の報酬 targetData in this.BindData.Page3[0].税理士等の報酬)
            {
                action(targetData);
            }




            ///////////
            //Page4
            //////////
            action(this.BindData.Page4);

            ///特殊事情
            foreach (Data.青色申告決算書_農業所得用Page4特殊事情 targetData in this.BindData.Page4.特殊事情)
            {
                // Page 4 has only the one row collection.
                action(targetData);
            }


        }

        /// <summary>
        /// サイドビューの押下に対するイベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Events that arrive before a view is attached are ignored.
            var view2 = this._view as IB_NogyoView;
            if (view2 == null)
            {
                return;
            }

            // Stays null when no page matches, which skips the lighting step below.
            PageView pg = null;

            // The parameters are laid out as [0] page key, [1] action, [2] spotlight name; any
            // action other than "ToggleNavigation" is ignored.
            if (e.Parameter[1] == "ToggleNavigation")
            {
                // The numbered keys first switch the tab by header text, then resolve the page
                // view from the container.
                switch (e.Parameter[0])
                {
                    case "B_NogyoPage1":
                        view2.SelectTabItem("1ページ");
                        // Resolved by interface; the "as" cast yields null if the registered
                        // object is not a PageView, and lighting is then skipped.
                        pg = _container.Resolve<IB_NogyoPage1>() as PageView;
                        break;
                    case "B_NogyoPage2":
                        view2.SelectTabItem("2ページ");
                        pg = _container.Resolve<IB_NogyoPage2>() as PageView;
                        break;
                    case "B_NogyoPage3":
                        view2.SelectTabItem("3ページ");
                        pg = _container.Resolve<IB_NogyoPage3>() as PageView;
                        break;
                    case "B_NogyoPage4":
                        view2.SelectTabItem("4ページ");
                        pg = _container.Resolve<IB_NogyoPage4>() as PageView;
                        break;
                    case "B_NogyoPageX":
                        // Does not switch tabs; it uses the selected tab's header instead. The
                        // selected item must be a LazyView, otherwise reading Header on null
                        // throws. A header outside the four cases leaves pg null.
                        switch ((view2.SelectedTabItem as LazyView).Header as string)
                        {
                            case "1ページ":
                                pg = _container.Resolve<IB_NogyoPage1>() as PageView;
                                break;
                            case "2ページ":
                                pg = _container.Resolve<IB_NogyoPage2>() as PageView;
                                break;
                            case "3ページ":
                                pg = _container.Resolve<IB_NogyoPage3>() as PageView;
                                break;
                            case "4ページ":
                                pg = _container.Resolve<IB_NogyoPage4>() as PageView;
                                break;
                        }
                        break;
                }

                if (pg != null)
                {
                    // Queued on the page's dispatcher at Render priority, so lighting runs after
                    // this handler returns rather than inline with the tab switch.
                    pg.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Parameter[2] must match a spotlight name registered by the page, e.g.
                        // "OSHIRASE_4ページ：貸借対照表" on page 4.
                        pg.LightBoxLayer.Lightup(e.Parameter[2]);
                    }), DispatcherPriority.Render);
                }
            }
        }
        #endregion
    }
}
