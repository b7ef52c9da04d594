using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Asks the shell to write an operation log entry.
    /// </summary>
    public class WriteOperationLogEvent : CompositePresentationEvent<WriteOperationLogEventArg>
    {
    }

    /// <summary>
    /// Payload of <see cref="WriteOperationLogEvent"/>.
    /// </summary>
    public class WriteOperationLogEventArg
    {
        /// <summary>
        /// The kind of operation.
        /// </summary>
        public OperationLogType Type { get; set; }

        /// <summary>
        /// The operation id (for help, the id OpeLogHelp gives for the help topic).
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The sub id, for the kinds whose entries have one.
        /// </summary>
        public int SubId { get; set; }
    }
}
