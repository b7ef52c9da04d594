using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// A view with several sheets selected another sheet; its page presenters rebind to it.
    /// </summary>
    public class RequestUpdatePresenterEvent : CompositePresentationEvent<RequestUpdatePresenterEventPayload>
    {
    }

    /// <summary>
    /// Payload of <see cref="RequestUpdatePresenterEvent"/>.
    /// </summary>
    public class RequestUpdatePresenterEventPayload
    {
        /// <summary>
        /// The view whose sheet changed.
        /// </summary>
        public string view;

        /// <summary>
        /// The index of the selected sheet.
        /// </summary>
        public int index;
    }
}
