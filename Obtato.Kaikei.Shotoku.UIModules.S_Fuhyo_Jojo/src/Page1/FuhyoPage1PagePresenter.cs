/*
 * Page presenter for page 1 of the 確定申告書付表 sheet. It takes the data object from the sheet-level
 * presenter and forwards zoom and side-view navigation events from the event aggregator to its
 * view. FuhyoPage1View assigns Page in its own constructor. Both handlers dereference Page, so
 * they depend on that view having been built.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;
using Obtato.Kaikei.Shotoku.Library.Presenter;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// 確定申告書付表（上場株式等）：1面 の概要説明です。
    /// </summary>
    public class FuhyoPage1PagePresenter : PagePresenter, IFuhyoPage1PagePresenter
    {
        #region プロパティ

        public IFuhyoPage1View Page { get; set; }

        public 申告書B BindData { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="viewPresenter"></param>
        public FuhyoPage1PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuFuhyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            #region デリゲート

            // Zoom events are delivered on the UI thread. The true argument keeps a strong
            // reference to the handler, so the subscription does not depend on anything else
            // holding this presenter.
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(this.ZoomEventHandler,ThreadOption.UIThread,true);
            // The filter passes only side-view events whose first parameter is "FuhyoPage1View",
            // so events meant for other pages never reach the handler.
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(this.SideViewEventHandler,
                ThreadOption.UIThread,true,p=>p.Parameter[0]=="FuhyoPage1View");

            #endregion

            // This is read once, and the input, static and mask layers later use this property as
            // their DataContext. If the view presenter's BindData is replaced afterwards, this
            // page does not follow it.
            this.BindData = viewPresenter.BindData;
        }


        /// <summary>
        /// 倍率イベントハンドラ
        /// </summary>
        /// <param name="palam"></param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom events flagged as print are ignored, so only an on-screen zoom changes the page
            // scale.
            if (!palam.IsPrint)
            {
                this.Page.Zoom(palam.Value);
            }
        }

        /// <summary>
        /// サイドビューコントロールのイベントハンドラ
        /// </summary>
        /// <param name="e"></param>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // The parameter layout is [1] the command, [2] the name of a navigation element and
            // [3] a visibility flag. For example, {"FuhyoPage1View","ToggleNavigation","x","True"}
            // shows element x, and any flag other than exactly "True" collapses it.
            if (e.Parameter[1] == "ToggleNavigation")
            {
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == "True");
            }
        }

        #endregion
    }
}
