using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// A sliding board was opened. The payload is unused.
    /// </summary>
    public class SlidingBoardOpenEvent : CompositePresentationEvent<string>
    {
    }
}
