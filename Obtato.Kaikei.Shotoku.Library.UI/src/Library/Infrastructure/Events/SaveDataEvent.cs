using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks a view to save its data; the payload is that view's name.
    /// </summary>
    public class SaveDataEvent : CompositePresentationEvent<string>
    {
    }
}
