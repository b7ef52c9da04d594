using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Print preview changed the print form; the payload is the form name.
    /// </summary>
    public class PrintFormatChangedEvent : CompositePresentationEvent<string>
    {
    }
}
