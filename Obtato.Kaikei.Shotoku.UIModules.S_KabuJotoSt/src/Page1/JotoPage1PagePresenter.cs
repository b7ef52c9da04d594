/*
 * Presenter for the first form page. It forwards event-aggregator messages to its view and exposes
 * the return data object for binding. It reacts only to non-print zooms and to side-view events
 * addressed to JotoPage1View. Page must be assigned before such events arrive, because both
 * handlers dereference it.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    public class JotoPage1PagePresenter : PagePresenter, IJotoPage1PagePresenter
    {
        public IJotoPage1View Page { get; set; }

        public 申告書B BindData { get; set; }

        public JotoPage1PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // The true argument keeps a strong reference, so the subscription stays alive through
            // the aggregator even when nothing else holds this presenter.
            _eventAggregator.GetEvent<ZoomEvent>()
                .Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // The filter drops side-view events whose first parameter names any other page.
            _eventAggregator.GetEvent<SideViewEvent>()
                .Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "JotoPage1View");

            // This is the same object the view presenter holds, so edits made here are visible
            // wherever it is bound.
            BindData = viewPresenter.BindData;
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
                // Parameter[2] names the path, and Parameter[3] must equal "True" exactly to show
                // it, so "true" or any other text collapses the path.
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == true.ToString());
            }
        }
    }
}
