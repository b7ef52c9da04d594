/*
 * Log4net pattern converter that writes the name of the running process into the rendered pattern.
 */
using System.Diagnostics;
using System.IO;
using log4net.Util;

namespace Obtato.Kyuyo.Common {
	public class ProcessNamePatternConverter : PatternConverter {
		protected override void Convert(TextWriter writer, object state) {
			writer.Write(Process.GetCurrentProcess().ProcessName);
		}
	}
}
