/*
 * Presenter for the supplementary form's main view. Through the base class's SetBindData and
 * GetBindData hooks, it copies the 申告书B part of the tax return into its bound data and back. It
 * exposes that data to the page presenter through the interface and reacts to side view navigation
 * events. For an OshiraseNavigation event aimed at page one, it sets the notification item on the
 * page singleton and schedules a lightbox highlight on the page's dispatcher.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View
{
    public class ShinkokuSakimonoFuhyoViewPresenter : ViewPresenter<申告書B, 申告書B_Model, IShinkokuSakimonoFuhyoView>, IShinkokuSakimonoFuhyoViewPresenter
    {
         public ShinkokuSakimonoFuhyoViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator)
        {
            var mainWindowEvent =  _eventAggregator.GetEvent<SideViewEvent>();
            // The two filters pass events whose first parameter names this form or its first page,
            // and both send them to the same handler.
            mainWindowEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "ShinkokuSakimonoFuhyo");
            mainWindowEvent.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "ShinkokuSakimonoFuhyoPage1");
        }

        #region ViewData

        /// <summary>
        /// 所得税確定申告書データ
        /// </summary>
        protected override void SetBindData(ref 所得税申告書 data)
        {
            // Only the 申告书B section is taken; the rest of 所得税申告書 is not held by this presenter.
            this.BindData = data.申告書B;
        }

        protected override void GetBindData(ref 所得税申告書 data)
        {
            data.申告書B = this.BindData;
        }
        #endregion

        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {

        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

       private void SideViewEventHandler(SideViewEventArgs e)
        {
            if (!(this._view is IShinkokuSakimonoFuhyoView)) return;

            PageView page = null;
            // Parameter layout used here: [0] target page, [1] action, [2] value passed to
            // Lightup, [4] notification item.
            if (e.Parameter[1] == "OshiraseNavigation")
            {
                if (e.Parameter[0] == "ShinkokuSakimonoFuhyoPage1")
                {
                    page = _container.Resolve<ISakimonoFuhyoPage1View>() as PageView;
                    ((_container.Resolve<ISakimonoFuhyoPage1View>() as SakimonoFuhyoPage1View) as ISakimonoFuhyoPage1View).SetHensyuOshiraseItem(e.Parameter[4]);
                }

                if (page != null)
                {
                    // Queued at Render priority, below DataBind and Normal, so the highlight runs
                    // after pending binding work queued at those priorities.
                    page.Dispatcher.BeginInvoke(new Action(() => { page.LightBoxLayer.Lightup(e.Parameter[2]); }),System.Windows.Threading.DispatcherPriority.Render);
                }
            }
        }


        #region IShinkokuSakimonoFuhyoViewPresenter メンバ
        /// <summary>
        /// Explicit implementation that returns the base BindData, which the page presenter reads
        /// in its constructor.
        /// </summary>
        申告書B IShinkokuSakimonoFuhyoViewPresenter.BindData
        {
            get { return base.BindData; }
        }

        void IShinkokuSakimonoFuhyoViewPresenter.Initialize(IShinkokuSakimonoFuhyoView view)
        {
            base.Initialize(view);
        }
        #endregion
    }

}
