/*
 * Presenter for page 1 that shares the view presenter's model with the page's layers and passes
 * screen zoom events to the page. The page sets Page on this presenter in its own constructor.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    public class B_IppanPage1Presenter : PagePresenter, IB_IppanPage1Presenter
    {
        /// <summary>
        /// プレゼンタはビューを知る必要がある
        /// </summary>
        public IB_IppanPage1 Page { get; set; }

        /// <summary>
        /// Viewから参照されるModel
        /// </summary>
        public Data.青色申告決算書_一般用 BindData { get; set; }

        public B_IppanPage1Presenter(Microsoft.Practices.Unity.IUnityContainer container, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
            IB_IppanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Subscribes on the UI thread with a strong reference, so the event aggregator keeps
            // this presenter alive.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe(this.ZoomEventHandler, ThreadOption.UIThread, true);
            this.BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// ズームイベント処理
        /// </summary>
        /// <param name="palam">ズームイベントのパラメータ</param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom events flagged for printing are ignored; only screen zoom reaches the page.
            if (palam.IsPrint == false)
            {
                this.Page.Zoom(palam.Value);
            }
        }

    }
} 
