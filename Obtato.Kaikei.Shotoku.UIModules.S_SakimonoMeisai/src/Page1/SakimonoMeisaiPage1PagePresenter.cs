/*
 * Presenter for page 1. It subscribes to zoom and data-update events that run on the UI thread,
 * and builds its view model once from the screen presenter's 申告書B converted with AsV100. A zoom
 * event is forwarded to Page unless it is a print zoom. An update event refreshes the view model
 * only when it names this form. Page must be assigned before a zoom event arrives;
 * SakimonoMeisaiPage1View does this in its constructor.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// 先物取引計算明細書の1ページ目を操作するプレゼンター
    /// </summary>
    public class SakimonoMeisaiPage1PagePresenter : PagePresenter, ISakimonoMeisaiPage1PagePresenter
    {
        /// <summary>
        /// 提出書類
        /// </summary>
        public SakimonoMeisaiPage1View Page { get; set; }

        /// <summary>
        /// 提出書類の場合わせたバインドデータ
        /// </summary>
        public SakimonoMeisaiPage1ViewModel BindData { get; private set; }

        /// <summary>
        /// The subscriptions are made before BindData is built, and BindData is never replaced
        /// afterwards.
        /// </summary>
        public SakimonoMeisaiPage1PagePresenter(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IShinkokuSakimonoMeisaiViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            //ズームイベント
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // Passing true keeps a strong reference to the handler, so the subscription keeps this
            // presenter alive as long as the event aggregator holds it.
            _eventAggregator.GetEvent<UpdateDataEvent>().
                Subscribe(UpdateDataHandler, ThreadOption.UIThread, true);
            //バインドデータを保持
            BindData = new SakimonoMeisaiPage1ViewModel(viewPresenter.BindData.AsV100());
        }

        #region イベントハンドラ

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Print zooms are skipped, so only the on-screen page is scaled.
            if (palam.IsPrint == false)
            {
                // The value is a percentage; Page.Zoom turns 150 into a scale of 1.5.
                Page.Zoom(palam.Value);
            }
        }

        /// <summary>
        /// 金額表示更新処理。金額表示をタブで切り替える度に呼ばれる
        /// </summary>
        private void UpdateDataHandler(UpdateDataEventPayload payload)
        {
            // 動的帳票での使用判定
            if (payload.NewView != "ShinkokuSakimonoMeisai")
            {
                // The string must match the name that SakimonoMeisaiPage1View passes to its
                // PageView base, so updates meant for other forms are ignored.
                return;
            }
            // The same view model instance is refreshed in place, so the layers bound to it need
            // no rebinding.
            BindData.UpdateView();
        }
        #endregion
    }
}
