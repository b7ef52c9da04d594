/*
 * Declares a composite presentation event whose publishers and subscribers exchange a string
 * payload.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Models
{
    public class NaviReloadedEvent
        : CompositePresentationEvent<string>
    {
        public NaviReloadedEvent()
        {
        }
    }
}
