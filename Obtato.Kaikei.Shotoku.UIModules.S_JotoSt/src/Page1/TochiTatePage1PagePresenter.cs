/*
 * Presenter for page 1 that builds the page's bound data from the shared view presenter and reacts
 * to app-wide events. The constructor subscribes to zoom, side-view and update-request events on
 * the UI thread, then builds the first BindData. An update request for ShinkokuJotoShotoku
 * rebuilds BindData and asks Page to rebind, so Page must be assigned before such an event
 * arrives.
 */
using System;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    public class TochiTatePage1PagePresenter : PagePresenter, ITochiTatePage1PagePresenter
    {
        /// <summary>
        /// Page-1 binding object that adds IsFirstSetShown, raising a change notification only when
        /// the value really changes.
        /// </summary>
        public class 申告所BTochiTate_ForPage1 : 申告書BTochiTate_V2_0
        {
			private bool _isFirstSetShown;
            public bool IsFirstSetShown
            {
                get
                {
                    return this._isFirstSetShown;
                }
                set
                {
                    if (this._isFirstSetShown != value)
                    {
                        this._isFirstSetShown = value;
                        this.OnPropertyChanged("IsFirstSetShown");
                    }
                }
            }
        }

        private IShinkokuJotoShotokuViewPresenter _viewPresenter = null;

        public ITochiTatePage1View Page { get; set; }
        public 申告所BTochiTate_ForPage1 BindData { get; set; }


        public TochiTatePage1PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoShotokuViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            // The filter passes only side-view events whose first parameter is
            // "TochiTatePage1View", so events meant for other pages never reach the handler.
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (p) => p.Parameter[0] == "TochiTatePage1View");
            _eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);

            this._viewPresenter = viewPresenter;
            UpdateBindData(in viewPresenter);
        }

        /// <summary>
        /// Each call builds a new wrapper that refers to the view presenter's page-1 data, page 5_1
        /// data and MinusSign. IsFirstSetShown is true only when the stored TochiTate_Index is 0,
        /// which is also the default when it is absent; an index of 2, for example, gives false.
        /// </summary>
        private void UpdateBindData(in IShinkokuJotoShotokuViewPresenter viewPresenter)
        {
            var _index = (int)AppResourceHelper.GetWithDefault("TochiTate_Index", 0);
            var bind = new 申告所BTochiTate_ForPage1();
            bind.TochiTatePage1 = viewPresenter.BindData.TochiTatePage1;
            bind.TochiTatePage5_1 = viewPresenter.BindData.AsV20().TochiTatePage5_1;
            bind.MinusSign = viewPresenter.BindData.MinusSign;
            bind.IsFirstSetShown = _index == 0 ? true : false;
            this.BindData = bind;
        }

        /// <summary>
        /// Print zooms are skipped, so only on-screen zoom rescales the page.
        /// </summary>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            if (!palam.IsPrint) Page.Zoom(palam.Value);
        }

        /// <summary>
        /// Parameters read as [page, "ToggleNavigation", path name, flag]; for example [...,
        /// "ToggleNavigation", "X", "True"] shows path X, and any flag other than "True" hides it.
        /// </summary>
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            if (e.Parameter[1] == "ToggleNavigation")
            {
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == "True");
            }
        }

        private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
        {
            if (payload.view == "ShinkokuJotoShotoku")
            {
                UpdateBindData(in _viewPresenter);
                this.Page.SetBindData();
            }
        }
    }
}
