using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedicationDaishi
{
    /// <summary>
    /// The backing sheet of the self-medication statement.
    /// </summary>
    public class SelfMedicationDaishiView : PrintOnlyPageView
    {
        public SelfMedicationDaishiView(SelfMedicationDaishiPagePresenter presenter, IEventAggregator ea)
            : base(OpeLogPrintId.KPNT_SelfMedicationDaishi, new DaishiLayer("セルフメディケーション税制の明細書（添付書類台紙）", presenter.BindData), ea)
        {
        }
    }

    public class SelfMedicationDaishiPagePresenter : PrintOnlyPagePresenter
    {
        public SelfMedicationDaishiPagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator, viewPresenter)
        {
        }
    }
}
