/*
 * Routes log messages to a logging library that is loaded at run time through reflection, so this
 * assembly needs no compile-time reference to it. Each public call resolves two things from DLLs
 * in the application's startup folder. The first is a logger object, returned by the static
 * GetLogger method of one assembly. The second is the matching method of the log4net ILog
 * interface from the other assembly, which is then invoked on that object. Nothing is cached, so
 * the lookups repeat on every call. Any failure along the way is swallowed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    class Logger
    {
        private static readonly string DTLoggerDLL = "Obtato.Kaikei.Logger.dll";
        private static readonly string DTLoggerClass = "Obtato.Kaikei.Logger.Logger";
        private static readonly string DTLog4netDLL = "log4net.dll";
        private static readonly string DTLog4netClass = "log4net.ILog";

        private static string dtLoggerPath
        {
            get
            {
                // Application.StartupPath is the folder of the running executable, not the current
                // directory, so the DLL must sit next to the program.
                return Path.Combine(Application.StartupPath, DTLoggerDLL);
            }
        }
        private static string dtLog4netPath
        {
            get
            {
                return Path.Combine(Application.StartupPath, DTLog4netDLL);
            }
        }


        /// <summary>
        /// GetLogger is looked up by name alone and invoked as a static method with no arguments.
        /// If the type is not found, GetType returns null and the chain throws
        /// NullReferenceException, which every caller catches.
        /// </summary>
        private static object dtLoggerInstance
        {
            get
            {
                return Assembly.LoadFrom(dtLoggerPath)
                    .GetType(DTLoggerClass)
                    .GetMethod("GetLogger")
                    .Invoke(null, null);
            }
        }
        /// <summary>
        /// The parameter type array selects the two-argument overload; looking up "Error" by name
        /// alone would match several ILog overloads and throw AmbiguousMatchException.
        /// </summary>
        private static MethodInfo dtErrorLogMethod
        {
            get
            {
                return Assembly.LoadFrom(dtLog4netPath)
                    .GetType(DTLog4netClass)
                    .GetMethod("Error", new Type[] { typeof(string), typeof(Exception) });
            }
        }
        /// <summary>
        /// Debug and Info resolve single-string overloads, so their argument arrays must hold
        /// exactly one element; a wrong count makes Invoke throw TargetParameterCountException,
        /// which the catch hides.
        /// </summary>
        private static MethodInfo dtDebugLogMethod
        {
            get
            {
                return Assembly.LoadFrom(dtLog4netPath)
                    .GetType(DTLog4netClass)
                    .GetMethod("Debug", new Type[] { typeof(string) });
            }
        }
        private static MethodInfo dtInfoLogMethod
        {
            get
            {
                return Assembly.LoadFrom(dtLog4netPath)
                    .GetType(DTLog4netClass)
                    .GetMethod("Info", new Type[] { typeof(string) });
            }
        }
        private static MethodInfo dtWarnLogMethod
        {
            get
            {
                return Assembly.LoadFrom(dtLog4netPath)
                    .GetType(DTLog4netClass)
                    .GetMethod("Warn", new Type[] { typeof(string), typeof(Exception) });
            }
        }


        /// <summary>
        /// 错误级别日志
        /// </summary>
        /// <param name="message">输出值</param>
        /// <param name="e">对象</param>
        public static void Error(string message, Exception e)
        {
            try
            {
                // The method is fetched before the logger instance because the receiver expression
                // is evaluated first. If either step throws, the write is skipped, and the empty
                // catch keeps a logging failure from reaching the caller.
                dtErrorLogMethod.Invoke(dtLoggerInstance, new object[] { message, e });
            }
            catch { }
        }

        /// <summary>
        /// 错误级别日志
        /// </summary>
        /// <param name="message">输出值</param>
        public static void Error(string message)
        {
            try
            {
                // Passing null fills the Exception parameter, so the same two-argument method
                // serves this message-only overload.
                dtErrorLogMethod.Invoke(dtLoggerInstance, new object[] { message, null });
            }
            catch { }
        }

        public static void Debug(string message)
        {
            try
            {
                dtDebugLogMethod.Invoke(dtLoggerInstance, new object[] { message });
            }
            catch { }
        }
        public static void Info(string message)
        {
            try
            {
                dtInfoLogMethod.Invoke(dtLoggerInstance, new object[] { message });
            }
            catch { }
        }

        /// <summary>
        /// 警告级日志
        /// </summary>
        /// <param name="message">输出值</param>
        /// <param name="e">对象</param>
        public static void Warn(string message, Exception e)
        {
            try
            {
                dtWarnLogMethod.Invoke(dtLoggerInstance, new object[] { message, e });
            }
            catch { }
        }

        /// <summary>
        /// 警告级日志
        /// </summary>
        /// <param name="message">输出值</param>
        public static void Warn(string message)
        {
            try
            {
                dtWarnLogMethod.Invoke(dtLoggerInstance, new object[] { message, null });
            }
            catch { }
        }
    }
}
