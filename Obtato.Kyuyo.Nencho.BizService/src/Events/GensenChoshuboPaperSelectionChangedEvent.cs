/*
 * Composite presentation event that carries a bool payload to subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class GensenChoshuboPaperSelectionChangedEvent : CompositePresentationEvent<bool>
    {
    }
}
