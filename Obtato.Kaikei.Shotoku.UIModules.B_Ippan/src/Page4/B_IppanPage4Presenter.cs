/*
 * Presenter for page 4. It takes its BindData from the view presenter and forwards zoom events to
 * the page.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
    public class B_IppanPage4Presenter : PagePresenter, IB_IppanPage4Presenter
    {
        public IB_IppanPage4 Page { get; set; }
        public Data.青色申告決算書_一般用 BindData { get; set; }

        public B_IppanPage4Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_IppanViewPresenter viewPresenter)
            :
            base(container, eventAggregator)
        {
            // The subscription exists from construction, but zooming needs Page, which the page
            // view sets in its own constructor.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // Read once, so a later replacement of the view presenter's BindData is not seen here.
            BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// 拡大率を変更する(改ページビューで使用)
        /// </summary>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // 印刷時は処理対象外である
            if (!palam.IsPrint)
            {
                // Zoom events marked as print are ignored. Only on-screen zooms reach the page.
                Page.Zoom(palam.Value);
            }
        }
    }
}
