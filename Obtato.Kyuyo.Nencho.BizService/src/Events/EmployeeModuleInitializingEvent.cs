/*
 * Declares a composite presentation event whose payload type is int.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class EmployeeModuleInitializingEvent : CompositePresentationEvent<int>
    {
    }
}
