/*
 * Composite presentation event with an int payload, despite the Args suffix.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class IsOpeningPanelChangedEventArgs : CompositePresentationEvent<int>
    {
    }
}
