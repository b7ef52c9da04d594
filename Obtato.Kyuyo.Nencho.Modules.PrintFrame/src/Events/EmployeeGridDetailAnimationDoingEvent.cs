/*
 * Composite Presentation event whose subscribers receive an Action delegate payload.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events
{
	public class EmployeeGridDetailAnimationDoingEvent : CompositePresentationEvent<Action>
	{ }
}
