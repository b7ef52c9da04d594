using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks the shell to rebuild the notices of the front view.
    /// </summary>
    public class ShowInfoEvent : CompositePresentationEvent<ShowInfoState>
    {
    }
}
