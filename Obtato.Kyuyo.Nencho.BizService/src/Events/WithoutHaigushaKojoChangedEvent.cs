/*
 * Composite presentation event that carries a view name and a checked flag, stored as 配偶者控除を受けない.
 * Both values are set once in the payload constructor and have private setters.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class WithoutHaigushaKojoChangedEvent
        : CompositePresentationEvent<WithoutHaigushaKojoChangedEventArg>
    { }

    public class WithoutHaigushaKojoChangedEventArg
    {
        public WithoutHaigushaKojoChangedEventArg(
            string viewName,
            bool isChecked)
        {
            ViewName = viewName;
            配偶者控除を受けない = isChecked;
        }

        public string ViewName { get; private set; }
        public bool 配偶者控除を受けない { get; private set; }
    }
}
