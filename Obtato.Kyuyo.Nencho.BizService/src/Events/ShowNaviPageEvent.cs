/*
 * Composite presentation event delivering a System.Type payload to subscribers.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShowNaviPageEvent : CompositePresentationEvent<Type>
    {
    }
}
