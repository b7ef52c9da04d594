/*
 * Composite presentation event that passes an EmployeeModel directly as its payload.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class ShinkokushoSavedEvent : CompositePresentationEvent<EmployeeModel>
    {
    }
}
