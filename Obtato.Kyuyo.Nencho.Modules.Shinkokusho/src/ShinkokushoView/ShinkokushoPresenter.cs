using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    /// <summary>
    /// Presenter of the declaration frame (toolbar above, the form below): shown for the
    /// "ShinkokushoView" screen, it zooms the form on ScaleUpDownChangeEvent.
    /// </summary>
    public class ShinkokushoPresenter : KyuyoPresenterBase<int, IShinkokushoView>
    {
        public ShinkokushoPresenter(IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("ShinkokushoFrameRegion", "ShinkokushoView", regionManager, eventAggregator)
        {
            ShinkokushoModel = new ShinkokushoModel();
            EventAggregator.GetEvent<ScaleUpDownChangeEvent>().Subscribe(arg => ChangeScale(arg.ScaleKindValue));
        }

        public ShinkokushoModel ShinkokushoModel { get; private set; }

        /// <summary>Zooms the form shown, fitting it to the frame as measured now.</summary>
        public void ChangeScale(ScaleKind kind)
        {
            if (View == null)
            {
                return;
            }
            Size desired = View.ShinkokushoReportRegionDesiredSize;
            double fitScale = ShinkokushoModel.CalcFitScale(ShinkokushoModel.Scale,
                View.ShinkokushoReportRegionActualWidth, View.ShinkokushoReportRegionActualHeight,
                desired.Width, desired.Height);
            ShinkokushoModel.ChangeScale(kind, fitScale);
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
            View.BindData(ShinkokushoModel);
        }
    }
}
