/*
 * Declares a composite presentation event with an int payload.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShinkokushoModuleInitializingEvent : CompositePresentationEvent<int>
    {
    }
}
