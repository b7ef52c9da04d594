/*
 * Presenter for page three: it holds the page view and the form B data model, and it reacts to
 * shared zoom and side-view events. The constructor takes the model from the enclosing view
 * presenter and subscribes on the UI thread. The page's constructor sets Page, which the zoom
 * handler needs.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View;


namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// 申告書Ｂ第三表プレゼンター。
    /// </summary>
    public class KakuteiBPage3Presenter : PagePresenter, IKakuteiBPage3Presenter
    {
        /// <summary>
        /// 第三表のビューを取得・設定する。
        /// </summary>
        public IKakuteiBPage3 Page { get; set; }

        /// <summary>
        /// データモデルを取得・設定する。
        /// </summary>
        public 申告書B_V2_0 BindData { get; set; }

        /// <summary>
        /// <see cref="IUnityContainer"/>オブジェクトを指定して、
        /// <see cref="KakuteiBPage3Presenter"/>オブジェクトを初期化します。
        /// </summary>
        /// <param name="container"><see cref="IUnityContainer"/> オブジェクト。</param>
        /// <param name="eventAggregator">イベントを発行・購読するための<see cref="IEventAggregator"/>オブジェクト。</param>
        /// <param name="viewPresenter">申告書ビューのプレゼンター。</param>
        public KakuteiBPage3Presenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // The true argument keeps a strong reference to each handler. Side-view events are
            // filtered to those whose first parameter is "Shinkoku3View".
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(e => { SideViewEventHandler(e); }, ThreadOption.UIThread, true,
                e => { return e.Parameter[0] == "Shinkoku3View"; });
            this.BindData = viewPresenter.BindData;
        }
        
        /// <summary>
        /// 引数で与えられた倍率を基に表示幅を変更します。
        /// </summary>
        /// <param name="palam">倍率。</param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom requests marked for printing are ignored, so only on-screen zoom reaches the
            // page.
            if (!palam.IsPrint)
            {
                this.Page.Zoom(palam.Value);
            }
        }

        private void SideViewEventHandler(SideViewEventArgs e)
        {
            
        }

    }
}
