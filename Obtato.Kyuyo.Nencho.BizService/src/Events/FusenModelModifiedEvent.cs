/*
 * Composite presentation event whose payload class declares no members, so the notification itself
 * is all it carries.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class FusenModelModifiedEvent : CompositePresentationEvent<FusenModelModifiedEventArg>
    {

    }

    public class FusenModelModifiedEventArg
    {

    }
}
