/*
 * Base for presenters in the navigation module. It keeps the Unity container, the event
 * aggregator, the view and a NaviTransitionModel, which is resolved when the presenter is built.
 * CommonLightBoxMessage registers a fixed set of lightbox spotlights into a given list. Each
 * spotlight pairs a name with a message border whose text comes from the NavigationMessages
 * resource dictionary held by the container.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View
{
    /// <summary>
    /// navigationモジュールのPresenter(MVP)の一時的な基底クラス
    /// </summary>
    public abstract class NaviPresenterBase<TView>
    {
        protected IUnityContainer Container { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        internal TView View { get; set; }

        public NaviTransitionModel NaviTransitionModel { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NaviPresenterBase(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this.Container = container;
            this.EventAggregator = eventAggregator;

            // Resolved during construction, so the container must be able to build
            // NaviTransitionModel before any derived presenter can exist.
            this.NaviTransitionModel = Container.Resolve<NaviTransitionModel>();
        }

        /// <summary>
        /// LightboxLayerで使用
        /// </summary>
        /// <param name="spotlist"></param>
        protected void CommonLightBoxMessage(NaviSpotlist spotlist)
        {
            #region SpotLightList関連

            // Adds four spotlights under their own names: two full grey-outs with
            // GrayoutMessageBorder, then NAVI_印刷 and NAVI_申告 with MessageBorder. The dictionary is
            // resolved again for each message, and a missing key or non-string entry leaves
            // MessageLine null through the as cast.
            Spotlight spot = new Spotlight("NAVI_全面グレーアウト1");
            spot.Decorations.Add(new GrayoutMessageBorder()
            {
                MessageLine = Container.Resolve<System.Windows.ResourceDictionary>("NavigationMessages")["共通_重要なお知らせの確認"] as string,
            });
            spotlist.Add(spot.Name, spot);

            spot = new Spotlight("NAVI_全面グレーアウト2");
            spot.Decorations.Add(new GrayoutMessageBorder()
            {
                MessageLine = Container.Resolve<System.Windows.ResourceDictionary>("NavigationMessages")["共通_警告の確認"] as string,
            });
            spotlist.Add(spot.Name, spot);

            spot = new Spotlight("NAVI_印刷");
            spot.Decorations.Add(new MessageBorder()
            {
                MessageLine = Container.Resolve<System.Windows.ResourceDictionary>("NavigationMessages")["共通_印刷"] as string,
            });
            spotlist.Add(spot.Name, spot);

            spot = new Spotlight("NAVI_申告");
            spot.Decorations.Add(new MessageBorder()
            {
                MessageLine = Container.Resolve<System.Windows.ResourceDictionary>("NavigationMessages")["共通_申告"] as string,
            });
            spotlist.Add(spot.Name, spot);

            #endregion
        }
    }
}
