/*
 * Holds the data and page reference that page 2 works from. At construction it takes BindData from
 * the view presenter, so the page and the view presenter edit the same object. It also subscribes
 * to ZoomEvent and forwards screen zoom values to the page.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    using System;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

    /// <summary>
    /// B_IppanPage2のプレゼンター
    /// </summary>
    public class B_IppanPage2Presenter : PagePresenter, IB_IppanPage2Presenter
    {
        #region プロパティ

        public IB_IppanPage2 Page { get; set; }

        /// <summary>
        /// 画面に表示する表示データを取得・設定します。
        /// </summary>
        public 青色申告決算書_一般用 BindData { get; set; }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public B_IppanPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_IppanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // The handler runs on the UI thread because Zoom changes WPF elements. The final true
            // keeps a strong reference, so the subscription lasts as long as the event.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe(this.ZoomEventHandler, Microsoft.Practices.Composite.Presentation.Events.ThreadOption.UIThread, true);
            this.BindData = viewPresenter.BindData;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Zoom events flagged as print are ignored. Page must already have been set by the view
        /// constructor when a screen zoom arrives.
        /// </summary>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            if (palam.IsPrint == false)
            {
                this.Page.Zoom(palam.Value);
            }
        }

        #endregion
    }
}
