/*
 * Declares a composite presentation event whose payload is an int.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class MasterDataUpdatingEvent : CompositePresentationEvent<int>
    {
    }
}
