using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// ナビ開閉イベント
    /// </summary>
    public class ChangeNaviStateEvent : CompositePresentationEvent<string>
    {
    }
}
