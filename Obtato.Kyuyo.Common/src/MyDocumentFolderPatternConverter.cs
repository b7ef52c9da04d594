/*
 * Log4net pattern converter that writes the current user's Personal (My Documents) folder path
 * into the rendered pattern.
 */
using System.IO;
using System;
using log4net.Util;

namespace Obtato.Kyuyo.Common {
	public class MyDocumentFolderPatternConverter : PatternConverter {
		protected override void Convert(TextWriter writer, object state) {
			writer.Write(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
		}
	}
}
