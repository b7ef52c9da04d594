using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Print preview reports its zoom rate to the shell.
    /// </summary>
    public class SetZoomRateEvent : CompositePresentationEvent<double>
    {
    }
}
