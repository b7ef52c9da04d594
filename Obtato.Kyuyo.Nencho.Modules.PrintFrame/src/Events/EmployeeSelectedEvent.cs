/*
 * Composite Presentation event published and received with a string payload.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events
{
	public class EmployeeSelectedEvent : CompositePresentationEvent<string>
	{}
}
