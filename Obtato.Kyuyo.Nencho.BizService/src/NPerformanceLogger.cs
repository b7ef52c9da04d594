/*
 * Times and measures memory across named sections of code and writes the results to a log4net
 * logger named "performance". The disposable instance starts a timer for its name when constructed
 * and ends it on Dispose, so a using block measures the block. The static methods forward to one
 * shared implementation object, which keeps the start values in dictionaries keyed by name. If the
 * settings file or the logger is not there, every call returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using log4net.Config;
using log4net;

namespace Obtato.Kyuyo.Nencho.BizService
{
    public class NPerformanceLogger : IDisposable
    {
        string _name;

        /// <summary>
        /// Starts timing at once, so the measured span runs from construction until Dispose is
        /// called.
        /// </summary>
        public NPerformanceLogger(string name)
        {
            _name = name;
            StartTime(_name);
        }

        public void Dispose()
        {
            EndTime(_name);
        }

        ~NPerformanceLogger()
        {
        }


        /// <summary>
        /// A single instance, created once by the static field, so every caller shares the same
        /// dictionaries and logger.
        /// </summary>
        internal sealed class PerformanceLoggerImpl
        {
            static readonly PerformanceLoggerImpl _instance = new PerformanceLoggerImpl();
            readonly ILog _logger;
            readonly Dictionary<string, Stopwatch> _startTimeDictionary = new Dictionary<string, Stopwatch>();
            readonly Dictionary<string, long> _startMemoryDictionary = new Dictionary<string, long>();

            PerformanceLoggerImpl()
            {
                // The log4net settings file is looked up under the current user's Documents
                // folder, built from the USERNAME environment variable.
                var settingFileName = @"C:\Users\" + System.Environment.GetEnvironmentVariable("USERNAME") + @"\Documents\Obtato\SystemLog\Ydefault.xml";
                if (System.IO.File.Exists(settingFileName))
                {
                    log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(settingFileName));
                    // LogManager.Exists returns null when the configuration defines no
                    // "performance" logger. A null logger turns every public method here into a
                    // no-op.
                    _logger = log4net.LogManager.Exists("performance");
                }
            }

            public static PerformanceLoggerImpl Instance
            {
                get { return _instance; }
            }

            public void StartTime(string name)
            {
                if (_logger == null)
                    return;

                // Starting the same name again replaces the earlier stopwatch. EndTime does not
                // remove entries, so a second EndTime logs the same stopped elapsed time again.
                var sw = new Stopwatch();
                Instance._startTimeDictionary[name] = sw;
                sw.Start();
                Log("時間\t{0}\t開始", name);
            }

            public void EndTime(string name)
            {
                if (_logger == null)
                    return;

                Stopwatch sw;
                if (_startTimeDictionary.TryGetValue(name, out sw))
                {
                    sw.Stop();
                    // Elapsed time is written in seconds with seven decimals.
                    Log("時間\t{0}\t終了\t{1:0.0000000}", name, sw.Elapsed.TotalSeconds);
                }
                else
                {
                    Log("{0} が開始されていません。", name);
                }
            }

            public void StartMemory(string name)
            {
                if (_logger == null)
                    return;

                // Passing true forces a full garbage collection before reading, so the baseline
                // leaves out collectible garbage, at the cost of one collection per call.
                Instance._startMemoryDictionary[name] = GC.GetTotalMemory(true);
                Log("メモリ\t{0}\t開始", name);
            }

            public void EndMemory(string name)
            {
                if (_logger == null)
                    return;

                long start;
                if (_startMemoryDictionary.TryGetValue(name, out start))
                {
                    long diff = GC.GetTotalMemory(true) - start;
                    // The byte difference is divided by 1000 twice, giving decimal megabytes: for
                    // example 2,500,000 bytes is logged as 2.500. A negative value means memory
                    // shrank.
                    Log("メモリ\t{0}\t終了\t{1:0.000}", name, (diff / 1000.0 / 1000));
                }
                else
                {
                    Log("{0} が開始されていません。", name);
                }
            }

            void Log(string format, params object[] args)
            {
                _logger.Info(string.Format(format, args));
            }
        }

        public static void StartTime(string name)
        {
            NPerformanceLogger.PerformanceLoggerImpl.Instance.StartTime(name);
        }

        public static void EndTime(string name)
        {
            NPerformanceLogger.PerformanceLoggerImpl.Instance.EndTime(name);
        }

        public static void StartMemory(string name)
        {
            NPerformanceLogger.PerformanceLoggerImpl.Instance.StartMemory(name);
        }

        public static void EndMemory(string name)
        {
            NPerformanceLogger.PerformanceLoggerImpl.Instance.EndMemory(name);
        }
    }
}
