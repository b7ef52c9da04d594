/*
 * Composite presentation event whose payload carries a WPF KeyGesture through a settable property.
 */
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class KeyGestureEvent : CompositePresentationEvent<KeyGestureEventArg>
    {
    }

    public class KeyGestureEventArg
    {
        public KeyGesture KeyGesture { get; set; }
    }
}
