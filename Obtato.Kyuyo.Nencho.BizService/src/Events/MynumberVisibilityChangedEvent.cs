/*
 * Composite presentation event that reports a visibility flag for a named view. The payload's
 * constructor fixes both values, and their setters are private.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class MynumberVisibilityChangedEvent
        : CompositePresentationEvent<MynumberVisibilityChangedEventArg>
    {
    }

    public class MynumberVisibilityChangedEventArg
    {
        public string ViewName { get; private set; }
        public bool IsVisible { get; private set; }

        public MynumberVisibilityChangedEventArg(string viewName, bool isVisible)
        {
            ViewName = viewName;
            IsVisible = isVisible;
        }
    }
}
