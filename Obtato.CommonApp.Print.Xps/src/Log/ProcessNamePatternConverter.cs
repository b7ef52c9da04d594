/*
 * A log4net pattern converter that writes the running process's name wherever a pattern uses it.
 */
using System.IO;
using System.Diagnostics;//Process

namespace Obtato.CommonApp.Print.Log
{
    public class ProcessNamePatternConverter : log4net.Util.PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            writer.Write(Process.GetCurrentProcess().ProcessName);
        }
    }
}
