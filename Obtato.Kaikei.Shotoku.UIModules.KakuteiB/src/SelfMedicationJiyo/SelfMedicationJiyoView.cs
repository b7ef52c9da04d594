using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SelfMedicationJiyo
{
    /// <summary>
    /// The print page of セルフメディケーション税制の明細書（次葉）.
    /// </summary>
    public class SelfMedicationJiyoView : IryouhiPrintPageView
    {
        public SelfMedicationJiyoView(IryouhiPageData data, IEventAggregator ea)
            : base("セルフメディケーション税制の明細書（次葉）", OpeLogPrintId.KPNT_SelfMedication, data, ea)
        {
        }
    }
}
