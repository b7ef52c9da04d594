/*
 * Composite presentation event whose payload is a CommonMasterModel instance handed to
 * subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class CommonMasterModelInitializedEvent : CompositePresentationEvent<CommonMasterModel>
    {
    }
}
