/*
 * Configures log4net once from an XML resource embedded in this assembly. It then configures again
 * from a same-named file in the application base directory when one exists, so that file's
 * settings are applied last. Loggers are handed out under one fixed name.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;

namespace Obtato.Kyuyo.Common {
	public static class Logger {
		public const string LogConfig = "Obtato.Kyuyo.Common.config.xml";
		public const string LoggerName = "Logger.Release";
		static Logger() {
			using (Stream sm = typeof(Logger).Assembly.GetManifestResourceStream(LogConfig)) {
				log4net.Config.XmlConfigurator.Configure(sm);
			}
			string userconfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogConfig);
			if (File.Exists(userconfig)) {
				using (FileStream fs = new FileStream(userconfig, FileMode.Open, FileAccess.Read)) {
					log4net.Config.XmlConfigurator.Configure(fs);
				}
			}
		}
		public static ILog Instance {
			get {
				return GetLogger();
			}
		}
		public static ILog GetLogger() {
			return LogManager.GetLogger(Assembly.GetCallingAssembly(), LoggerName);
		}
	}
}
