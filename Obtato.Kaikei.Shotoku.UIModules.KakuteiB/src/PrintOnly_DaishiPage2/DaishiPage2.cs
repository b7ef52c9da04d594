using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage2
{
    /// <summary>
    /// The backing sheet for attached documents, second sheet.
    /// </summary>
    public class DaishiPage2 : PrintOnlyPageView
    {
        public DaishiPage2(DaishiPage2Presenter presenter, IEventAggregator ea)
            : base(OpeLogPrintId.KPNT_Daishi, new DaishiLayer("添付書類台紙（2枚目）", presenter.BindData), ea)
        {
        }
    }

    public class DaishiPage2Presenter : PrintOnlyPagePresenter
    {
        public DaishiPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator, viewPresenter)
        {
        }
    }
}
