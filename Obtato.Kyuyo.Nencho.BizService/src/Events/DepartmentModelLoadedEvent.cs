/*
 * Composite presentation event delivering a plain int payload to subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class DepartmentModelLoadedEvent : CompositePresentationEvent<int>
    {
    }
}
