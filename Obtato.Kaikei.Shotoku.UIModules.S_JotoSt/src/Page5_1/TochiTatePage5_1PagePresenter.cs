using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1
{
    /// <summary>
    /// Page 5(1)'s presenter: binds the statement's current sheet and follows zoom, navigation and
    /// refresh events, as the page 5(2) presenter does.
    /// </summary>
    public class TochiTatePage5_1PagePresenter : PagePresenter, ITochiTatePage5_1PagePresenter
    {
        public ITochiTatePage5_1View Page { get; set; }
        public 申告所BTochiTate BindData { get; set; }

        private IShinkokuJotoShotokuViewPresenter _viewPresenter;

        public TochiTatePage5_1PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoShotokuViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            this._eventAggregator.GetEvent<SideViewEvent>().Subscribe(
                SideViewEventHandler, ThreadOption.UIThread, true, (p) => p.Parameter[0] == "TochiTatePage5_1View");

            this.BindData = viewPresenter.BindData;

            this._eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);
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
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == "True");
            }
        }

        private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
        {
            // Page 5 belongs to the first sheet only.
            if (payload.view == "ShinkokuJotoShotoku" && payload.index == 0)
            {
                this.BindData = _viewPresenter.BindData;
                Page.SetBindData();
            }
        }
    }
}
