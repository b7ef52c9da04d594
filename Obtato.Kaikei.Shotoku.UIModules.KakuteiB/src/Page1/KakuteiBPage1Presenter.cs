/*
 * Presenter for the first page of the KakuteiB form. The constructor subscribes to the zoom event
 * on the UI thread and takes the bound data from the view presenter. Zoom changes go to Page
 * unless the event is for printing. My Number and the tax-place kind go to models resolved from
 * the container. Page must be assigned before a non-print zoom event arrives, because the handler
 * dereferences it without a check.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    /// <summary>
    /// KakuteiBPage1のプレゼンターです
    /// </summary>
    public class KakuteiBPage1Presenter : PagePresenter, IKakuteiBPage1Presenter
    {

        /// <summary>
        /// ページインスタンス
        /// </summary>
        public IKakuteiBPage1 Page { get; set; }

        public 申告書B_V2_0 BindData
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        /// <param name="eventAggregator">イベント集約</param>
        /// <param name="viewPresenter">画面プレゼンター</param>
        public KakuteiBPage1Presenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter) :
            base(container, eventAggregator)
        {
            // Passing true for keepSubscriberReferenceAlive makes the aggregator hold a strong
            // reference, so this presenter stays reachable and keeps receiving zoom events for as
            // long as the aggregator lives.
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(new Action<ZoomEventPalam>(ZoomEventHandler), ThreadOption.UIThread, true);

            // The view presenter's value is read once here, so a later reassignment of
            // viewPresenter.BindData is not seen by this presenter.
            this.BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// 表示倍率変更イベントハンドラです
        /// </summary>
        /// <param name="palam">イベントパラム</param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Print zooms are ignored so that the on-screen page scale is left unchanged by
            // printing.
            if (!palam.IsPrint) this.Page.Zoom(palam.Value);
        }

        /// <summary>
        /// マイナンバーを保存します
        /// </summary>
        /// <param name="bango">マイナンバー</param>
        public void SaveMyNumber(string bango)
        {
            this._container.Resolve<個人番号_Model>().SetMyNumber(bango);
        }

        /// <summary>
        /// 納税地の種別を設定します
        /// </summary>
        /// <param name="value">納税地の種別</param>
        public void SetNozeichiShubetsu(申告書BPage1納税地種別? value)
        {
            this._container.Resolve<申告設定_Model>().SetNozeichiShubetsu(value);
        }
    }
}
