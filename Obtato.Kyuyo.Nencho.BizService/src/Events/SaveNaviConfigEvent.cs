/*
 * Composite presentation event whose payload carries a System.Type in its PageType property.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class SaveNaviConfigEvent
        : CompositePresentationEvent<SaveNaviConfigEventArg>
    { }

    public class SaveNaviConfigEventArg
    {
        public Type PageType { get; set; }
    }
}
