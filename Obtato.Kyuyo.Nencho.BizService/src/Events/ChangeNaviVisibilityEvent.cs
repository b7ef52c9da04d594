/*
 * Composite presentation event that carries a bool payload to its subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ChangeNaviVisibilityEvent : CompositePresentationEvent<bool>
    {
    }
}
