/*
 * Composite presentation event passing a bool payload to subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class EmployeeSelectorVisibilityEvent : CompositePresentationEvent<bool>
    {
    }
}
