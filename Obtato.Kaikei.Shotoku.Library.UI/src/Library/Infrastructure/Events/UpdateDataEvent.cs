using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// The shell switched its front view; views recalculate and show their data.
    /// </summary>
    public class UpdateDataEvent : CompositePresentationEvent<UpdateDataEventPayload>
    {
    }

    /// <summary>
    /// Payload of <see cref="UpdateDataEvent"/>.
    /// </summary>
    public class UpdateDataEventPayload
    {
        /// <summary>
        /// Why the front view changed.
        /// </summary>
        public MainViewChangedReason Reason { get; set; }

        /// <summary>
        /// The view shown before the switch.
        /// </summary>
        public string OldView { get; set; }

        /// <summary>
        /// The view shown after the switch.
        /// </summary>
        public string NewView { get; set; }
    }
}
