/*
 * Gives page one the form data taken from the view presenter and passes screen zoom events on to
 * the page.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using System;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    public class W_IppanPage1Presenter : PagePresenter, IW_IppanPage1Presenter
    {
        public IW_IppanPage1 Page
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.収支内訳書_一般用 BindData
        {
            get;
            set;
        }

        public W_IppanPage1Presenter(IUnityContainer container,IEventAggregator eventAggregator, IW_IppanViewPresenter viewPresenter)
            : base(container,eventAggregator)
        {
            // The handler runs on the UI thread, and the true argument keeps a strong reference to
            // it, so the subscription is not dropped while the presenter is otherwise
            // unreferenced.
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(new Action<ZoomEventPalam>(ZoomEventHandler), ThreadOption.UIThread, true);
            this.BindData = viewPresenter.BindData;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom events marked as print are ignored, so print scaling never resizes the
            // on-screen page.
            if (!palam.IsPrint)
            {
                Page.Zoom(palam.Value);
            }
        }
    }
}
