/*
 * Composite presentation event whose payload gives subscribers a Direction, either Next or
 * Previous, through a settable property.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class EmployeeIteratedEvent : CompositePresentationEvent<EmployeeIteratedEventArg>
    {
    }

    public class EmployeeIteratedEventArg
    {
        public enum DirectionType
        {
            Next,
            Previous,
        }
        public DirectionType Direction { get; set; }
    }
}
