using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1
{
    /// <summary>
    /// The backing sheet for attached documents, first sheet.
    /// </summary>
    public class DaishiPage1 : PrintOnlyPageView
    {
        public DaishiPage1(DaishiPage1Presenter presenter, IEventAggregator ea)
            : base(OpeLogPrintId.KPNT_Daishi, new DaishiLayer("添付書類台紙", presenter.BindData), ea)
        {
        }
    }

    public class DaishiPage1Presenter : PrintOnlyPagePresenter
    {
        public DaishiPage1Presenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator, viewPresenter)
        {
        }
    }
}
