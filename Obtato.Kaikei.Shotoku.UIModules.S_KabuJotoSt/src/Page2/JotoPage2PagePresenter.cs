/*
 * Presenter for the second form page. It relays zoom and side-view events to the view in its Page
 * and shares the view presenter's return data object. Print zooms are ignored, and only side-view
 * events naming JotoPage2View get through. The view's constructor sets Page before events can
 * reach the handlers.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public class JotoPage2PagePresenter : PagePresenter, IJotoPage2PagePresenter
    {
        public IJotoPage2View Page { get; set; }

        public Obtato.Kaikei.Shotoku.Data.申告書B BindData { get; set; }
    
        public JotoPage2PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Subscribing with true holds a strong reference, which keeps this presenter reachable
            // from the aggregator.
            _eventAggregator.GetEvent<ZoomEvent>()
                .Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

            // Events whose Parameter[0] names another page are filtered out before the handler
            // runs.
            _eventAggregator.GetEvent<SideViewEvent>()
                .Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "JotoPage2View");

            // This is a shared reference rather than a copy of the view presenter's data.
            BindData = viewPresenter.BindData;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zooms flagged as print are skipped, so the on-screen scale is left as it was during
            // printing.
            if (!palam.IsPrint)
            {
                Page.Zoom(palam.Value);
            }
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        {
            if (e.Parameter[1] == "ToggleNavigation")
            {
                // The path is shown only when Parameter[3] is the exact text "True", which is what
                // true.ToString() yields.
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == true.ToString());
            }
        }
    }
}
