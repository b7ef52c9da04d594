/*
 * Composite presentation event whose payload holds a WPF Window in a public Owner field.
 */
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class KazeigakuTenkiTargetEvent
        : CompositePresentationEvent<KazeigakuTenkiTargetEventArg>
    { }

    public class KazeigakuTenkiTargetEventArg
    {
        public Window Owner;
    }
}
