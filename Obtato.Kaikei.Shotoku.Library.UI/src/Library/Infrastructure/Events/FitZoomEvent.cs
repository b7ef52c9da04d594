using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// フィットモード変更イベント
    /// </summary>
    public class FitZoomEvent : CompositePresentationEvent<FitMode>
    {

    }
}
