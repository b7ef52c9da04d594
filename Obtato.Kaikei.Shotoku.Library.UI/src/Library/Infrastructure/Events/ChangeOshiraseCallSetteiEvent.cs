using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    ///お知らせコール画面を変更イベント
    /// </summary>
    public class ChangeOshiraseCallSetteiEvent : CompositePresentationEvent<string>
    {
    }
}
