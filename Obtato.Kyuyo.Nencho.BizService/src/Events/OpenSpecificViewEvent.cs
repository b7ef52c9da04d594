/*
 * Composite presentation event whose payload pairs a long EmpId with a NenchoViewKind value, both
 * settable by the publisher.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class OpenSpecificViewEvent
        : CompositePresentationEvent<OpenSpecificViewEventArg>
    { }

    public class OpenSpecificViewEventArg
    {
        public long EmpId { get; set; }
        public NenchoViewKind ViewKind { get; set; }
    }
}
