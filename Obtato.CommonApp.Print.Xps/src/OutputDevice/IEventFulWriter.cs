/*
 * Extends IWriter with the three WPF serialization events, so callers can follow the cancellation,
 * completion and progress of a write.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System.Windows.Documents.Serialization;

    public interface IEventFulWriter : IWriter
    {
        event WritingCancelledEventHandler WritingCancelled;

        event WritingCompletedEventHandler WritingCompleted;

        event WritingProgressChangedEventHandler WritingProgressChanged;
    }
}
