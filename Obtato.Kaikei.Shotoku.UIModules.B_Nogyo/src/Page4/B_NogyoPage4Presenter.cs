/*
 * Presenter for page 4. At construction it takes the shared statement from the view presenter as
 * BindData and subscribes to ZoomEvent on the UI thread, keeping a strong reference. Zoom events
 * forward their percentage to the page unless they come from printing. Page is assigned by the
 * B_NogyoPage4 constructor, so it is null until that page has been built.
 */
#region using

using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Service;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Common.Debug;
using Obtato.Kaikei.Shotoku.Library.Common.Parameter;
using Obtato.Kaikei.Shotoku.Library.Helper;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.BindingValidator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Mediator;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Repository;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic;
using Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic.ValueObject;
using Obtato.Kaikei.Shotoku.Library.Service.PrintLogic;
using Obtato.Kaikei.Shotoku.Library.Service.ValueObject;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View;
using Obtato.Kaikei.Shotoku.UIModules.Common.Service;
using System.Windows.Controls;
#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{

    /// <summary>
    /// プレゼンタ
    /// </summary>
    public class B_NogyoPage4Presenter : PagePresenter, IB_NogyoPage4Presenter
    {

        #region プロパティ

        /// <summary>
        /// ブレゼンタの管理するページビュー
        /// </summary>
        public IB_NogyoPage4 Page { get; set; }


        /// <summary>
        /// データバインド用のデータクラスオブジェクトへの参照です
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.青色申告決算書_農業所得用 BindData { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ 画面の初期化を行います
        /// </summary>
        /// <param name="container">IoCコンテナ</param>
        /// <param name="viewPresenter">ビュープレゼンテーション</param>
        public B_NogyoPage4Presenter(IUnityContainer container, IEventAggregator eventAggregator,
            IB_NogyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {

            // イベントにハンドラを登録
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(
                                ZoomEventHandler,
                                ThreadOption.UIThread, // UIスレッドを指定する
                                true);

            // データバインドを設定
            this.BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// Runs on the UI thread, as set in the subscription, because it changes the page's layout
        /// transform.
        /// </summary>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // 印刷の場合は何もしません
            if (!palam.IsPrint)
            {
                // Needs Page to be set already. The value is a percentage, e.g. 125 scales the
                // page to 1.25.
                Page.Zoom(palam.Value);
            }
        }
    }
}
