/*
 * Presenter for one content board panel that adds no members of its own. All of its behaviour,
 * including how the container and event aggregator are kept, comes from NaviPresenterBase bound to
 * IKakuteiBNagareContent.
 */
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;


namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    public class KakuteiBNagareContentPresenter : NaviPresenterBase<IKakuteiBNagareContent>
    {
        /// <summary>
        /// Passes both dependencies straight to the base constructor and, unlike the diagnosis step
        /// presenters, subscribes to no event.
        /// </summary>
        public KakuteiBNagareContentPresenter(IUnityContainer container, IEventAggregator eventAggregator) : base(container, eventAggregator)
        {
        }
    }
}
