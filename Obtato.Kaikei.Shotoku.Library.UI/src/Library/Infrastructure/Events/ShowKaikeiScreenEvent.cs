using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks the accounting program to open a screen; the payload is its action name.
    /// </summary>
    public class ShowKaikeiScreenEvent : CompositePresentationEvent<string>
    {
    }
}
