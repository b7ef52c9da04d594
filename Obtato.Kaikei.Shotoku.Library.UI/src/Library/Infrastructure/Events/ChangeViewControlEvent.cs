using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// 画面変更イベント
    /// </summary>
    public class ChangeViewControlEvent : CompositePresentationEvent<ChangeViewControl>
    {
    }
}
