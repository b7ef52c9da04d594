using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// NenchoMainFrameModuleの初期化処理の実行Event
    /// </summary>
    public class NenchoMainFrameModuleInitializingEvent : CompositePresentationEvent<int>
    {
    }
}
