/*
 * Defers building a TPageView until first activation while remembering the latest on-screen zoom
 * rate, so the new page starts at that zoom. The constructor subscribes to ZoomEvent; activation
 * unsubscribes and applies the stored rate through a Zoom(double) method found by reflection.
 */
using System;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// ズーム可能な遅延ビュー
    /// </summary>
    /// <typeparam name="TPageView"></typeparam>
    public class ZoomableLazyView<TPageView> : Obtato.Kaikei.Shotoku.Library.UserCtrls.LazyView
    {
        /// <summary>拡大率</summary>
        double _zoomrate = 0.0;

        /// <summary>イベントアグリゲータ</summary>
        IEventAggregator _ea;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public ZoomableLazyView(IUnityContainer container)
            : base(() => container.Resolve<TPageView>())
        {
            this.InitialActivated += new EventHandler(LazyPageView_InitialActivated);

            _ea = container.Resolve<IEventAggregator>();
            // Runs on the UI thread, keeps a strong reference to the handler until it is
            // unsubscribed, and filters out print zooms, so only screen zoom values reach
            // _zoomrate.
            _ea.GetEvent<Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.ZoomEvent>().Subscribe(
                this.ZoomEventHandler,
                Microsoft.Practices.Composite.Presentation.Events.ThreadOption.UIThread,
                true,
                (param) => { return !param.IsPrint; }
            );
        }

        /// <summary>
        /// 画面拡大縮小イベントハンドラ
        /// </summary>
        private void ZoomEventHandler(Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.ZoomEventPalam param)
        {
            _zoomrate = param.Value;
        }

        /// <summary>
        /// ページビュー初ロードイベントハンドラ
        /// </summary>
        private void LazyPageView_InitialActivated(object sender, EventArgs e)
        {
            if (_ea != null)
            {
                _ea.GetEvent<Obtato.Kaikei.Shotoku.Library.Infrastructure.Events.ZoomEvent>()
                    .Unsubscribe(this.ZoomEventHandler);
                // Clearing _ea means the unsubscribe happens at most once.
                _ea = null;
            }

            // A rate of 0 means no zoom event arrived, so the page keeps its default scale.
            if (0.0 < _zoomrate &&
                this.Content is System.Windows.Threading.DispatcherObject)
            {
                var dp = (System.Windows.Threading.DispatcherObject)this.Content;

                // Zoom実行
                System.Reflection.MethodInfo mi = dp.GetType().GetMethod("Zoom", new Type[]{typeof(double)});
                // Any content type with a public Zoom(double) method is zoomed; without one,
                // nothing happens.
                if (null != mi)
                {
                    mi.Invoke(dp, new object[] { _zoomrate });
                }
            }
        }
    }
}
