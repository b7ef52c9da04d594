/*
 * Composite presentation event with an int payload that writes a fixed debug log line on every
 * Publish before delivering.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class PrintButtonCallBackEvent : CompositePresentationEvent<int>
    {
        public override void Publish(int payload)
        {
            Logger.Instance.Debug("fire event");
            base.Publish(payload);
        }
    }
}
