using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojoJiyo
{
    /// <summary>
    /// The print page of 医療費控除の明細書（次葉）.
    /// </summary>
    public class IryouhiKojoJiyoView : IryouhiPrintPageView
    {
        public IryouhiKojoJiyoView(IryouhiPageData data, IEventAggregator ea)
            : base("医療費控除の明細書（次葉）", OpeLogPrintId.KPNT_IryouhiKojo, data, ea)
        {
        }
    }
}
