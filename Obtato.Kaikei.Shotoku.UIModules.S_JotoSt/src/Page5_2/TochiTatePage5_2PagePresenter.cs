/*
 * Presenter that relays application events to its view: display zoom requests, navigation toggles
 * addressed to this view, and data refresh requests. It takes its data object from the parent view
 * presenter at construction and re-reads it when a matching update request arrives, then asks the
 * view to rebind. All subscriptions are delivered on the UI thread and hold a strong reference to
 * this presenter. Page must be assigned, as the view's constructor does, before these events fire.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2
{
    /// <summary>
    /// TochiTatePage5_2PagePresenterクラス
    /// </summary>
    // "【改正対応_26年度】TPPG5_2" Iの実装
    public class TochiTatePage5_2PagePresenter : PagePresenter, ITochiTatePage5_2PagePresenter
    {
        public ITochiTatePage5_2View Page { get; set; }
        public Obtato.Kaikei.Shotoku.Data.申告所BTochiTate BindData { get; set; }

        private IShinkokuJotoShotokuViewPresenter _viewPresenter;

        public TochiTatePage5_2PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoShotokuViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // The filter passes only events whose first parameter names this view, so other pages'
            // side-view events never reach the handler.
            this._eventAggregator.GetEvent<SideViewEvent>().Subscribe(
                SideViewEventHandler, ThreadOption.UIThread, true, (p) => p.Parameter[0] == "TochiTatePage5_2View");

            // データオブジェクトを設定
            this.BindData = viewPresenter.BindData;

            // データ更新の通知をsubscribeします
            this._eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);
            this._viewPresenter = viewPresenter;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            //画面表示用であれば
            if (!palam.IsPrint)
            {
                Page.Zoom(palam.Value);
            }
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Parameter[2] is the element name and only the exact string "True" in Parameter[3]
            // shows it: {"TochiTatePage5_2View", "ToggleNavigation", "X", "True"} shows X, while
            // "true" hides it.
            if (e.Parameter[1] == "ToggleNavigation")
            {
                Page.NaviLayer.ToggleNavigation(e.Parameter[2]
                                               , (e.Parameter[3] == "True"));
            }
        }

        #region RequestUpdatePresenter
        private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
        {
            // 他画面からのイベントかチェックする
            if (payload.view == "ShinkokuJotoShotoku" && payload.index == 0)
            {
                // データオブジェクトを更新する
                this.BindData = _viewPresenter.BindData;

                // データバインド処理を実行する
                Page.SetBindData();
            }
        }
        #endregion
    }
}
