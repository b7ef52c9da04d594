/*
 * Presenter for the second page: takes BindData from the view presenter and forwards zoom events
 * to the page. Page must be set, which the page view does in its constructor, before any zoom
 * event arrives.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public class B_FudosanPage2Presenter : PagePresenter, IB_FudosanPage2Presenter
    {
        public IB_FudosanPage2 Page { get; set; }
        
        public 青色申告決算書_不動産所得用 BindData { get; set; }

        public B_FudosanPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_FudosanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Delivered on the UI thread. With keepSubscriberReferenceAlive set to true, the
            // aggregator holds a strong reference, so the subscription keeps this presenter alive.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            BindData = viewPresenter.BindData;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom events raised for printing are ignored, so the on-screen page stays at its
            // size.
            if(palam.IsPrint == false)
            {
                Page.Zoom(palam.Value);
            }
        }
        
    }
}
