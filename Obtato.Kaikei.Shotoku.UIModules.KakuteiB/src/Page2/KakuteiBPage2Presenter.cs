/*
 * Presenter for page two: the constructor subscribes to zoom events and sets BindData from the
 * view presenter's BindData through AsV110. The mask and static layers later take that BindData as
 * their DataContext. Page must be assigned before zoom events arrive.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// 申告書B
    /// </summary>
    public class KakuteiBPage2Presenter : PagePresenter, IKakuteiBPage2Presenter
    {
        public KakuteiBPage2 Page { set; get; }
        public 申告書B_V11 BindData { set; get; }

        public KakuteiBPage2Presenter( IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter )
            : base( container, eventAggregator )
        {
            // The handler runs on the UI thread, and the final true holds a strong reference, so
            // the subscription lives until unsubscribed.
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe( this.ZoomEventHandler, ThreadOption.UIThread, true );
            this.BindData = viewPresenter.BindData.AsV110();
        }

        private void ZoomEventHandler( ZoomEventPalam palam )
        {
            // Zoom requests flagged for printing are ignored, and only screen zoom reaches Page,
            // which throws if Page is still null.
            if ( !palam.IsPrint )
            {
                this.Page.Zoom( palam.Value );
            }
        }
    }
}
