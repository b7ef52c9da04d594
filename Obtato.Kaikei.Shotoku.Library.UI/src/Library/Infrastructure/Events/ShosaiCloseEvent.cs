using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// The detailed notice was closed; the payload is the front view name.
    /// </summary>
    public class ShosaiCloseEvent : CompositePresentationEvent<string>
    {
    }
}
