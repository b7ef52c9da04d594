using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// Presenter of the guide column: turns to the page that NenchoCommands.ShowNaviPageCommand
    /// names and keeps it as the page to start with.
    /// </summary>
    public class NenchoNaviPresenter : KyuyoPresenterBase<int, INenchoNaviView>
    {
        private readonly IUnityContainer _container;

        public NenchoNaviPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("NenchoNaviRegion", "NenchoNaviView", regionManager, eventAggregator)
        {
            _container = container;
            NaviViewModel = container.Resolve<NaviViewModel>();

            EventAggregator.GetEvent<ShowNaviPageEvent>().Subscribe(ShowNaviPageEventHandler);
            EventAggregator.GetEvent<SaveNaviConfigEvent>().Subscribe(arg => NaviViewModel.SaveNaviConfig(arg.PageType));
        }

        public NaviViewModel NaviViewModel { get; private set; }

        private void ShowNaviPageEventHandler(Type pageType)
        {
            NaviViewModel.CurrentPageType = pageType;
            if (View != null)
            {
                View.ShowPage(pageType);
            }
        }

        /// <summary>
        /// Once the column is on screen the start page is announced like any other page, so the
        /// main frame takes its title.
        /// </summary>
        public override void DoAfterViewLoaded()
        {
            // The payroll program (020's NenchoFacade.OpenSpecificView) waits for the guide frame
            // through NenchoService.IsNaviFrameLoaded before it sends the screen it asked for again.
            _container.Resolve<NenchoService>().IsNaviFrameInitialized = true;
            EventAggregator.GetEvent<ShowNaviPageEvent>().Publish(NaviViewModel.CurrentPageType);
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
        }
    }
}
