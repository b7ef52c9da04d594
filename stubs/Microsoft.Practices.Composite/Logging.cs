// Stand-in for Prism 2 (Microsoft.Practices.Composite.Logging): the logger facade used by the
// framework and the application, with a logger that writes lines to a TextWriter and one that
// drops everything.
using System;
using System.Globalization;
using System.IO;

namespace Microsoft.Practices.Composite.Logging
{
    /// <summary>Kind of a log entry.</summary>
    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    /// <summary>Priority of a log entry.</summary>
    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }

    /// <summary>Writes log entries somewhere.</summary>
    public interface ILoggerFacade
    {
        /// <summary>Writes one entry.</summary>
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>A logger that writes nothing.</summary>
    public class EmptyLogger : ILoggerFacade
    {
        public void Log(string message, Category category, Priority priority)
        {
        }
    }

    /// <summary>
    /// Writes each entry as one line "time CATEGORY: message. Priority: priority" to a TextWriter
    /// (the console when none is given).
    /// </summary>
    public class TextLogger : ILoggerFacade
    {
        private readonly TextWriter _writer;

        public TextLogger()
            : this(Console.Out)
        {
        }

        public TextLogger(TextWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            _writer = writer;
        }

        public void Log(string message, Category category, Priority priority)
        {
            _writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1}: {2}. Priority: {3}.",
                DateTime.Now, category.ToString().ToUpperInvariant(), message, priority));
        }
    }
}
