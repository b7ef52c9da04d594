/*
 * Presenter for the first page. It builds the page's view model around the main presenter's 申告书B
 * data converted by AsV100, and resizes the page on zoom events that are not for printing. Page
 * has to be set before a non-print ZoomEvent arrives, since the handler calls Page.Zoom.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.UIModels;
using Obtato.Kaikei.Shotoku.Controllers;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    public class SakimonoFuhyoPage1PagePresenter : PagePresenter, ISakimonoFuhyoPage1PagePresenter
    {
        public SakimonoFuhyoPage1View Page
        {
            get;
            set;
        }

        public SakimonoFuhyoPage1PageViewModel BindData
        {
            get;
            set;
        }

        public SakimonoFuhyoPage1PagePresenter(IUnityContainer container,
                                                  IEventAggregator eventAggregator,
                                                  IShinkokuSakimonoFuhyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Subscribed on the UI thread with a strong reference, so the aggregator keeps this
            // presenter alive.
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

            // The view model gets the value AsV100 returns at construction time; it is not
            // replaced here later.
            this.BindData = new SakimonoFuhyoPage1PageViewModel { 申告書B = viewPresenter.BindData.AsV100() };
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Print zooms are ignored, so printing does not resize the on-screen page.
            if (!palam.IsPrint)
                Page.Zoom(palam.Value);
        }
    }
}
