using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.IryouhiKojo
{
    /// <summary>
    /// The print page of 医療費控除の明細書.
    /// </summary>
    public class IryouhiKojoView : IryouhiPrintPageView
    {
        public IryouhiKojoView(IryouhiPageData data, IEventAggregator ea)
            : base("医療費控除の明細書", OpeLogPrintId.KPNT_IryouhiKojo, data, ea)
        {
        }
    }
}
