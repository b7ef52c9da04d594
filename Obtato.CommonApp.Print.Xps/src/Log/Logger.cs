/*
 * Provides one static log4net logger for the print library, configured from an XML resource
 * embedded in this assembly. The static constructor runs LoadConfig once, before the first Info or
 * Error call. LoadConfig creates a Hierarchy repository keyed to the calling assembly, loads the
 * embedded configuration into it from the manifest resource stream, and then fetches the release
 * logger from that repository. Info and both Error overloads write through that single shared
 * logger field.
 */
using System;
using System.Reflection;
using log4net;
using log4net.Config;//XmlConfigurator
using log4net.Core;//ILogger
using log4net.Repository;//ILoggerRepository
using log4net.Repository.Hierarchy;

namespace Obtato.CommonApp.Print.Log
{
    /// <summary> 
    /// ロガー 
    /// </summary> 
    public static class Logger
    {
        #region Private Fields 

        private const string LogConfig = "Obtato.CommonApp.Print.Log.log.config";
        private const string DebugLoggerName = "Obtato.CommonApp.Print.Debug";
        private const string ReleaseLoggerName = "Obtato.CommonApp.Print.Release";
        /// <summary>
        /// Set once by LoadConfig and shared by every logging method.
        /// </summary>
        private static ILogger _logger;

        #endregion

        #region Constructors

        static Logger()
        {
            LoadConfig();
        }

        #endregion

        #region Private Methods 


        static void LoadConfig() 
        {
            try
            {
                ILoggerRepository rep = LogManager.CreateRepository(
                                Assembly.GetCallingAssembly(), typeof(Hierarchy));
                using (var stream = 
                            Assembly.GetExecutingAssembly().GetManifestResourceStream(LogConfig))
                {
                    XmlConfigurator.Configure(rep, stream);
                }
                _logger = LoggerManager.GetLogger(
                                      Assembly.GetCallingAssembly(), ReleaseLoggerName);
            }
            catch { }
        }
        
        #endregion

        #region Public Methods 
        
        public static void Info(string message)
        {
           // Passing typeof(Logger) as the boundary type makes log4net report the caller of Info
           // or Error, not this class, as the location of the event.
           _logger.Log(typeof(Logger), Level.Info, message, null);
        }

        public static void Error(string message, Exception ex)
        {
            _logger.Log(typeof(Logger), Level.Error, message, ex);
        }

        public static void Error(string message)
        {
            _logger.Log(typeof(Logger), Level.Error, message, null);
        }
        #endregion
    }
}
