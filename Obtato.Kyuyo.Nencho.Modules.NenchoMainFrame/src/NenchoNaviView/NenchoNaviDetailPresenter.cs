using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// Presenter of the explanation page: its sticky-note guide is recounted each time the page
    /// is called up.
    /// </summary>
    public class NenchoNaviDetailPresenter : KyuyoPresenterBase<int, INenchoNaviDetailView>
    {
        public NenchoNaviDetailPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("NenchoNaviDetailRegion", "NenchoNaviDetailView", regionManager, eventAggregator)
        {
            NaviViewModel = container.Resolve<NaviViewModel>();
            EventAggregator.GetEvent<ShowNaviDetailPageEvent>().Subscribe(pageType => NaviViewModel.RegenerateFusenGuide());
        }

        public NaviViewModel NaviViewModel { get; private set; }

        public override void DoAfterViewLoaded()
        {
            NaviViewModel.RegenerateFusenGuide();
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
        }
    }
}
