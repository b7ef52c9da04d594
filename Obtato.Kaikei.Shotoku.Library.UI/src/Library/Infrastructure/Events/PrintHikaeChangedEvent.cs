using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Print preview switched printing of the filer's copy on or off.
    /// </summary>
    public class PrintHikaeChangedEvent : CompositePresentationEvent<bool>
    {
    }
}
