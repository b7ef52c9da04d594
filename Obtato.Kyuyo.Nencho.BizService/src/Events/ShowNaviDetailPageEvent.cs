/*
 * Composite presentation event whose payload is a System.Type value.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShowNaviDetailPageEvent : CompositePresentationEvent<Type>
    {
    }
}
