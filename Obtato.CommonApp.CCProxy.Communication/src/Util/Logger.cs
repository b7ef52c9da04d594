/*
 * Wraps a configured log4net logger behind static Error, Warn, Info and Debug methods. The static
 * constructor loads the configuration from the application's startup folder. Each call then
 * fetches the logger and forwards the message to it, and does nothing if no logger is returned.
 */
using log4net;
using Obtato.CommonApp.CCProxy.Communication.Util.Loggers;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    internal class
Logger
{
        /// <summary>
        /// Runs once, on first use of Logger, so the configuration is read before any logger is
        /// requested.
        /// </summary>
        static
Logger()
        {
            Obtato.CommonApp.CCProxy.Communication.Util.Loggers.
ConfiguredLogger.LoadConfig(System.Windows.Forms.Application.StartupPath);
        }

        private
static ILog GetKaikeiLogger()
        {
            return ConfiguredLogger.GetLogger();
        }

        public static void Error(string message,
System.Exception e)
        {
            try
            {
                
// Exceptions from logging are swallowed, so a logging failure never reaches the caller.
GetKaikeiLogger()?.Error(message, e);
            }
            catch
            {
            }
        }
        public static void Error(string message)
        {
            try
            {
                
GetKaikeiLogger()?.Error(message);
            }
            catch
            {
            }
        }
        public static void Debug(string message)
        {
            try
            {
                GetKaikeiLogger()?.Debug(message);
            }
            catch
            {
            }
        }
        public static void Info(string message)
        {
            try
            {
                GetKaikeiLogger()?.Info(message);
            }
            catch
            {
            }
        }
        public static void Warn(string message, System.Exception e)
        {
            try
            {
                GetKaikeiLogger()?.Warn(message, e);
            }
            catch
            {
            }
        }
        public static void Warn(string message)
        {
            try
            {
                GetKaikeiLogger()?.Warn(message);
            }
            catch
            {
            }
        }
    }
}
