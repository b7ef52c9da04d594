using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// PrintFrameModuleからのEventの宣言をしています
    /// </summary>
    public class PrintEvent : CompositePresentationEvent<int>
    {
    }
}
