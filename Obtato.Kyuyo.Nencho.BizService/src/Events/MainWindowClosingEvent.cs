using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// タスクバーもかくすためのイベント
    /// </summary>
    public class MainWindowClosingEvent : CompositePresentationEvent<int>
    {
    }
}
