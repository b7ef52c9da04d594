using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// The shell publishes the zoom rate; every page applies it.
    /// </summary>
    public class ZoomEvent : CompositePresentationEvent<ZoomEventPalam>
    {
    }
}
