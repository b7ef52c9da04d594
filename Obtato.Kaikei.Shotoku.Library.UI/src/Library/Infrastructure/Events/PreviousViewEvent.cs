using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks the shell to return to the previous view. The payload is unused.
    /// </summary>
    public class PreviousViewEvent : CompositePresentationEvent<string>
    {
    }
}
