/*
 * Composite presentation event delivering an int payload to subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShinkokushoClosingEvent : CompositePresentationEvent<int>
    {
    }
}
