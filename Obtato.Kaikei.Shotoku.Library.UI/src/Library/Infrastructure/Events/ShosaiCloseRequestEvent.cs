using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks the shell to close the detailed notice. The payload is unused.
    /// </summary>
    public class ShosaiCloseRequestEvent : CompositePresentationEvent<string>
    {
    }
}
