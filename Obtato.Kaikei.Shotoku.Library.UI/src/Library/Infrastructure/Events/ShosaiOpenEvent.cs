using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// A detailed notice was opened; the payload is the element it belongs to.
    /// </summary>
    public class ShosaiOpenEvent : CompositePresentationEvent<IInputElement>
    {
    }
}
