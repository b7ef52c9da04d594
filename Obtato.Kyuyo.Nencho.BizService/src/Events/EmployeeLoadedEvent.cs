/*
 * Composite presentation event carrying an int payload to its subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class EmployeeLoadedEvent : CompositePresentationEvent<int>
    {
    }
}
