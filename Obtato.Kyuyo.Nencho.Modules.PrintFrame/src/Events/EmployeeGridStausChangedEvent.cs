/*
 * Composite Presentation event carrying an object payload for its subscribers.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events
{
	public class EmployeeGridStausChangedEvent : CompositePresentationEvent<object>
	{}
}
