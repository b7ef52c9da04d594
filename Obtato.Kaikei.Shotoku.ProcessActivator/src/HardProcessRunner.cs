/*
 * Runs inside a newly started child process. It reads a serialized ProcessParam from a pipe that
 * the parent created and builds a ProcessHost from it. It then publishes that host over IPC
 * remoting while the host's entry point runs, and returns the host once the entry point finishes.
 * The assembly resolver is installed first so that types named in the parameters can be loaded
 * from this directory or from its parent.
 */
using System;
using System.Linq;
using System.IO.Pipes;
using System.IO;
using log4net;
using Obtato.Kaikei.Logger;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// 子プロセスを実行するためのメインです。
    /// </summary>
    public static class HardProcessRunner
    {
        /// <summary>
        /// ログ機能を取得します。
        /// </summary>
        private static readonly ILog log = Logger.Logger.GetLogger();

        /// <summary>
        /// メインで処理を実行します。
        /// </summary>
        /// <param name="pipeHandle">匿名パイプのハンドル、もしくは名前付きパイプを使用する場合は"-1"。</param>
        public static IProcess Run(string pipeHandle)
        {
            // Must run before Deserialize, because the parameters carry the entry point's Type,
            // and loading that type may need the fallback resolver.
            SetupAssemblyResolver();

            PipeStream pipe;
            // "-1" selects the named pipe; any other value is taken as the handle string of an
            // anonymous pipe inherited from the parent.
            if (pipeHandle == "-1")
            {
                var client = new NamedPipeClientStream(".", ProcessParam.PipeName, PipeDirection.In);
                // Connect without a timeout blocks until the parent's server end of the pipe
                // exists.
                client.Connect();
                pipe = client;
            }
            else
            {
                pipe = new AnonymousPipeClientStream(PipeDirection.In, pipeHandle);
            }

            ProcessParam setup;
            try
            {
                using (var sr = new StreamReader(pipe))
                {
                    // The parent writes exactly one line of Base64, so a single ReadLine holds the
                    // whole parameter set.
                    var param = sr.ReadLine();
                    setup = ProcessParam.Deserialize(param);
                }
            }
            finally
            {
                // Releases the pipe even when the StreamReader was never created or when
                // Deserialize throws.
                pipe.Close();
            }
            return Run(setup);
        }

        internal static IProcess Run(ProcessParam param)
        {
            try
            {
                log.Debug("enter");

                var process = new ProcessHost(param);

                // The parent can reach the host only while the Publisher is alive. Start blocks
                // until the entry point's Run returns, so it sits inside the using, and the host
                // is unpublished as soon as Start ends.
                using (process.Publish())
                {
                    process.Start();
                }

                // Forces a collection and waits for pending finalizers, so finalizable objects
                // left by the finished entry point are finalized before the host is returned.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                return process;
            }
            finally
            {
                log.Debug("exit");
            }
        }

        /// <summary>
        /// Set once the handlers are attached, so later calls add nothing.
        /// </summary>
        private static bool _setupAssemblyResolver = false;
        /// <summary>
        /// アセンブリのロードを扱います。
        /// </summary>
        public static void SetupAssemblyResolver()
        {
            if (!_setupAssemblyResolver)
            {
                // Read once, so both handlers always search relative to the base directory as it
                // was at setup time.
                var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => FindAssemblyFiles(baseDir, args.Name, x => Assembly.LoadFrom(x));
                // Reflection-only requests get the same search but load through
                // ReflectionOnlyLoadFrom, so the assembly's code cannot run.
                AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (sender, args) => FindAssemblyFiles(baseDir, args.Name, x => Assembly.ReflectionOnlyLoadFrom(x));
                _setupAssemblyResolver = true;
            }
        }

        private static Assembly FindAssemblyFiles(string directory, string resolveName, Func<string, Assembly> loader)
        {
            log.Debug(String.Format("FindAssemblyFiles(directory={0}, resolveName={1})", directory, resolveName));
            string assemblyName = new AssemblyName(resolveName).Name;
            string[] exts = new string[] { ".dll", ".exe" };
            string[] dirs = new string[] { directory, Path.Combine(directory, "..") };

            // The search order is base\Foo.dll, base\Foo.exe, parent\Foo.dll, then parent\Foo.exe,
            // and the first existing file wins. So Foo.exe in the base directory beats Foo.dll in
            // the parent directory.
            string file = dirs
                .Select(dir => Path.Combine(dir, assemblyName))
                .SelectMany(path => exts.Select(ext => path + ext))
                .Where(f => File.Exists(f))
                .FirstOrDefault();

            if (String.IsNullOrEmpty(file))
            {
                // リソースアセンブリである場合は警告しない
                if (Path.GetExtension(assemblyName) != ".resources")
                {
                    log.Warn(String.Format("アセンブリ'{0}'が、ディレクトリ'{1}'と'{2}'に見つかりませんでした。", resolveName, dirs[0], dirs[1]));
                }
                // Returning null tells the runtime this handler could not resolve the name, so the
                // load fails just as it would with no handler.
                return null;
            }

            return loader(file);
        }
    }
}
