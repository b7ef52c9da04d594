using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedication
{
    /// <summary>
    /// The print page of セルフメディケーション税制の明細書.
    /// </summary>
    public class SelfMedicationView : IryouhiPrintPageView
    {
        public SelfMedicationView(IryouhiPageData data, IEventAggregator ea)
            : base("セルフメディケーション税制の明細書", OpeLogPrintId.KPNT_SelfMedication, data, ea)
        {
        }
    }
}
