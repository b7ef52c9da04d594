/*
 * Connects the real-estate income form's model and tabbed view to the application's events.
 * SetBindData and GetBindData convert the return's statement to its V4.0 form and back, and
 * ForEachModifiableControl hands every editable model object on pages 1 and 2 to a caller.
 * Side-menu events switch tabs and light up a target on the chosen page. Detail-open and
 * detail-close events show and hide the view's mask, and a mouse-down on that mask publishes a
 * close request.
 */
using System;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View
{
    /// <summary>
    /// [帳票]不動産所得用画面用のViewPresenterクラスです。
    /// </summary>
    public class W_FudosanViewPresenter : ViewPresenter<収支内訳書_不動産所得用_V4_0, 収支内訳書_不動産所得用_Model, IW_FudosanView>, IW_FudosanViewPresenter
    {
        #region field

        /// <summary>
        /// Cached so that the mask's mouse-down callback can publish a close request without
        /// looking the event up.
        /// </summary>
        private ShosaiCloseRequestEvent shosaiCloseRequestEvent;

        #endregion

        /// <summary>
        /// 初期化済みのUnityコンテナとEventAggregatorを指定してW_FudosanViewPresenterクラスのインスタンスを
        /// 初期化します。
        /// </summary>
        public W_FudosanViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            // イベントハンドラの登録
            SideViewEvent sideViewEvent = _eventAggregator.GetEvent<SideViewEvent>();
            // Three subscriptions share one handler, each filtered on Parameter[0], so only
            // side-menu events for this form's pages reach it.
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => { return p.Parameter[0] == "W_FudosanPage1"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => { return p.Parameter[0] == "W_FudosanPage2"; });
            sideViewEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => { return p.Parameter[0] == "W_FudosanPageX"; });

            // The view mask is closed on any ShosaiCloseEvent, whatever view name the event
            // carries.
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShosaiOpenEvent>().Subscribe(ShosaiOpenEventHandler, ThreadOption.UIThread, true);
            shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
        }

        /// <summary>
        /// 詳細表示メッセージ枠を閉じるためのイベントハンドラです。
        /// </summary>
        /// <param name="notUse">使用しない引数です。</param>
        private void ShosaiCloseEventHandler(String notUse)
        {
            // The is test is false when _view is null, so nothing happens until a view is
            // attached.
            if (this._view is IW_FudosanView)
            {
                (this._view as IW_FudosanView).CloseShosaiMask();
            }
        }

        /// <summary>
        /// 詳細表示枠を開くためのイベントハンドラです。
        /// </summary>
        public void ShosaiOpenEventHandler(IInputElement notUse)
        {
            if (this._view is IW_FudosanView)
            {
                // Clicking the mask does not close it directly; instead it publishes
                // ShosaiCloseRequestEvent with no payload and leaves the close to whoever handles
                // that request.
                Action onMouseDown = () => { this.shosaiCloseRequestEvent.Publish(null); };
                (this._view as IW_FudosanView).OpenShosaiMask(onMouseDown);
            }
        }

        /// <summary>
        /// データとUIをバインドします。相互作用のコードはInteractionPatternModelに記述するのでこのメソッドに必要なロジックを記述してください。
        /// </summary>
        /// <param name="data">元データです。</param>
        protected override void SetBindData(ref 所得税申告書 data)
        {
            // Replaces BindData with the V4.0 form of the statement each time data is loaded.
            BindData = data.収支内訳書_不動産所得用.AsV40();
        }

        /// <summary>
        /// UIの変更情報をデータに書き戻します。書き戻し可能なデータが増えたと考えると引数はDataで持つのが望ましいので
        /// 引数はDataで持ちました。
        /// </summary>
        /// <param name="data">書き戻し先のデータです。</param>
        protected override void GetBindData(ref 所得税申告書 data)
        {
            // Writes back by casting the V4.0 model to the base statement type, which replaces the
            // statement held in data.
            data.収支内訳書_不動産所得用 = (収支内訳書_不動産所得用)BindData;
        }

        /// <summary>
        /// InteractionPatternModel内に存在する画面操作によって変更される可能性のあるModelを引数に持つデリゲートに渡す。
        /// </summary>
        /// <param name="action">実行する処理です</param>
        protected override void ForEachModifiableControl(Action<System.ComponentModel.INotifyPropertyChanged> action)
        {
            // This assumes Page1 and Page2 each hold at least one entry. Only index 0 of each is
            // visited, followed by every row of its detail lists.
            action(((収支内訳書_不動産所得用)BindData).Page1[0]);
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page1[0].不動産所得収入内訳) { action(v); }
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page1[0].事業専従者) { action(v); }
            action(((収支内訳書_不動産所得用)BindData).Page2[0]);
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page2[0].借入金利子) { action(v); }
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page2[0].地代家賃) { action(v); }
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page2[0].修繕費) { action(v); }
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page2[0].税理士等の報酬) { action(v); }
            foreach (var v in ((収支内訳書_不動産所得用)BindData).Page2[0].特殊事情) { action(v); }
        }

        /// <summary>
        /// サイドメニューからイベント配信されたときのイベントハンドラです。
        /// </summary>
        /// <param name="e">イベント引数です。</param>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Returns silently when no view is attached.
            var view = this._view as IW_FudosanView;
            if (view == null) { return; }

            PageView page = null;
            // Only ToggleNavigation requests are handled. e.Parameter[0] names the page, and
            // e.Parameter[2] is the target passed to Lightup.
            if (e.Parameter[1] == "ToggleNavigation")
            {
                switch (e.Parameter[0])
                {
                    case "W_FudosanPage1":
                        view.SelectTabItem("1ページ");
                        page = this._container.Resolve<UIModules.W_Fudosan.View.Page1.IW_FudosanPage1>() as PageView;
                        break;
                    case "W_FudosanPage2":
                        view.SelectTabItem("2ページ");
                        page = this._container.Resolve<UIModules.W_Fudosan.View.Page2.IW_FudosanPage2>() as PageView;
                        break;
                    case "W_FudosanPageX":
                        // PageX means the page currently shown: a selected tab whose header is
                        // 1ページ picks page 1, and any other header picks page 2; the tab itself is
                        // not changed.
                        if ((view.SelectedTabItem as Library.UserCtrls.LazyView).Header as string == "1ページ")
                        {
                            page = this._container.Resolve<UIModules.W_Fudosan.View.Page1.IW_FudosanPage1>() as PageView;
                        }
                        else
                        {
                            page = this._container.Resolve<UIModules.W_Fudosan.View.Page2.IW_FudosanPage2>() as PageView;
                        }
                        break;
                }

                // page stays null when the page name matches no case, and then nothing is lit up.
                if (page != null)
                {
                    // BeginInvoke at Render priority queues Lightup on the page's dispatcher
                    // instead of calling it now, so it runs only after this handler has returned.
                    page.Dispatcher.BeginInvoke(new Action(() => page.LightBoxLayer.Lightup(e.Parameter[2])), System.Windows.Threading.DispatcherPriority.Render);
                }
            }
        }
    }
}
