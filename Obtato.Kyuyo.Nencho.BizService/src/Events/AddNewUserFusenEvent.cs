/*
 * Declares a composite presentation event whose subscribers receive an int payload.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class AddNewUserFusenEvent : CompositePresentationEvent<int>
    {
    }
}
