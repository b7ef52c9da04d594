/*
 * Composite presentation event whose payload wraps a single settable EmployeeModel reference that
 * is passed to subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class EmployeeSelectedEvent : CompositePresentationEvent<EmployeeSelectedEventArg>
    { }

    public class EmployeeSelectedEventArg
    {
        public EmployeeModel EmployeeModel { get; set; }
    }
}
