using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks for the help of a view; the payload is the front view name.
    /// </summary>
    public class RequestHelpEvent : CompositePresentationEvent<string>
    {
    }
}
