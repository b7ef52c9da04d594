using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.QuickAccessBarView
{
    /// <summary>
    /// Presenter of the quick-access bar: its buttons run the year-end commands.
    /// </summary>
    public class QuickAccessBarPresenter : KyuyoPresenterBase<int, IQuickAccessBarView>
    {
        public QuickAccessBarPresenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("QuickAccessBarRegion", "QuickAccessBarView", regionManager, eventAggregator)
        {
            NenchoCommands = container.Resolve<NenchoCommands>();
        }

        public NenchoCommands NenchoCommands { get; private set; }

        public override void Initialize()
        {
        }

        public override void Load()
        {
        }
    }
}
