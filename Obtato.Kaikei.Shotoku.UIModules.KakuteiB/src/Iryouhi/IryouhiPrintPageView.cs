using Microsoft.Practices.Composite.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
    /// <summary>
    /// One printed page of the medical expense statement; the base of the first and continuation pages of both the medical deduction and the self-medication statements.
    /// </summary>
    public class IryouhiPrintPageView : PrintOnlyPageView
    {
        protected IryouhiPrintPageView(string title, int printId, IryouhiPageData data, IEventAggregator ea)
            : base(printId, new IryouhiPageLayer(title, data), ea)
        {
        }
    }
}
