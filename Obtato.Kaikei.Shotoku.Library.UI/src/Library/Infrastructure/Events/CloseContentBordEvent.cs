using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// 画面切替えイベント
    /// </summary>
    public class CloseContentBordEvent : CompositePresentationEvent<string>
    {

    }
}
