/*
 * Page 2 presenter that shares the main presenter's 申告書B data. On the UI thread, it reacts to zoom
 * requests by rescaling the page unless the zoom is for printing. It reacts to side-view requests
 * addressed to "FuhyoPage2View" by toggling a navigation marker. FuhyoPage2View assigns Page after
 * this constructor runs, and both handlers dereference Page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    public class FuhyoPage2PagePresenter : PagePresenter, IFuhyoPage2PagePresenter
    {
        #region プロパティ
        public IFuhyoPage2View Page { get; set; }

        public 申告書B BindData { get; set; }
        #endregion

        #region コンストラクタ
        public FuhyoPage2PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuFuhyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            //拡大縮小  
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
             //注釈の表示/非表示
            _eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true,
                    p => p.Parameter[0] == "FuhyoPage2View");

            // Read once here, so later assignments to viewPresenter.BindData do not reach this
            // property.
            this.BindData = viewPresenter.BindData;
        }
        #endregion

        #region 拡大縮小
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom events raised for printing are ignored, so printing does not change the
            // on-screen scale.
            if (!palam.IsPrint)
            {
                Page.Zoom(palam.Value);
            }
        }
        #endregion

        #region 注釈の表示/非表示
        private void SideViewEventHandler(SideViewEventArgs e)
        {
            // Parameter[2] is the x:Name of the marker, and Parameter[3] must be exactly "True" to
            // show it; any other string collapses it.
            if (e.Parameter[1] == "ToggleNavigation")
                Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == "True");
        }
        #endregion
    }
}
