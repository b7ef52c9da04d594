/*
 * PrintViewModel.IgnoreMynumber publishes this with an empty string when the value changes.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events
{
	public class IgnoreMynumberChangedEvent : CompositePresentationEvent<string>
	{ }
}
