/*
 * Presenter for the second land-and-building page: it takes the shared data object from the view
 * presenter and reacts to three aggregated events on the UI thread. Zoom events resize the page
 * except while printing. Side-view events addressed to TochiTatePage2View switch navigation shapes
 * in NaviLayer. Update requests for ShinkokuJotoShotoku fetch the data object again and hand it to
 * the page. Page must be set before any of these events arrive, since every handler uses it
 * without a null check.
 */
using System;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// 土地建物2 プレゼンターモジュール クラス
    /// </summary>
	public class TochiTatePage2PagePresenter : PagePresenter, ITochiTatePage2PagePresenter
	{
        private IShinkokuJotoShotokuViewPresenter _viewPresenter;
        public ITochiTatePage2View Page { get; set; }
        public 申告所BTochiTate BindData { get; set; }

        public TochiTatePage2PagePresenter
            (IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoShotokuViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // イベント
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // Parameter[0] selects the target view; the handler reads [1] as the action, [2] as
            // the element name and [3] as the visibility, where only the exact string "True" shows
            // the element.
            this._eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "TochiTatePage2View");
            // バインド
            this.BindData = viewPresenter.BindData;
            // 更新通知
            this._eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);
            // 依存性
            this._viewPresenter = viewPresenter;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            if (!palam.IsPrint)
            {
                Page.Zoom(palam.Value);
            }
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        { 
            if (e.Parameter[1] == "ToggleNavigation")
            {
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == bool.TrueString);
            }
        }

        private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
        {
            if (payload.view == "ShinkokuJotoShotoku")
            {
                this.BindData = _viewPresenter.BindData;
                Page.SetBindData(false);
            }
        }
	}
}
