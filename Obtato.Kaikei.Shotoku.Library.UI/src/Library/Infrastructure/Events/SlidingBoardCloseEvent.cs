using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// A sliding board was closed. The payload is unused.
    /// </summary>
    public class SlidingBoardCloseEvent : CompositePresentationEvent<string>
    {
    }
}
