using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// PrintFrameModuleの初期化処理を実行することを通知するイベント
    /// </summary>
    public class PrintFrameModuleInitializingEvent : CompositePresentationEvent<int>
    {
    }
}
