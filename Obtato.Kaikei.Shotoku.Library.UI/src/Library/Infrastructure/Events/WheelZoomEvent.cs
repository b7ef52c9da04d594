using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// The page publishes the wheel delta; the shell zooms.
    /// </summary>
    public class WheelZoomEvent : CompositePresentationEvent<int>
    {
    }
}
