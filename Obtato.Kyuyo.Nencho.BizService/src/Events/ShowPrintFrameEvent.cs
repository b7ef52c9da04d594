using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// 帳票のＷｉｎｄｏｗを扱うイベント
    /// </summary>
    public class ShowPrintFrameEvent : CompositePresentationEvent<ShowPrintFrameEventArg>
    {
    }
}
