/*
 * Composite presentation event whose payload is a ZeigakuCalculatingEventArg instance.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ZeigakuCalculatingEvent : CompositePresentationEvent<ZeigakuCalculatingEventArg>
    {
    }
}
