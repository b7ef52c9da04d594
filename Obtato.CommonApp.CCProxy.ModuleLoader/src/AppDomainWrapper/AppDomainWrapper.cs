/*
 * Runs loaded code in a separate application domain and helps that domain find assemblies that lie
 * outside its base directory. The constructor builds a new domain from the current domain's setup
 * and hooks both resolve events. When the runtime cannot bind an assembly there, the handlers
 * search TargetDirs for a matching .dll or .exe. Dispose unhooks the handlers and unloads the
 * domain, after which WorkerDomain is null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper
{
    [Serializable]
    public class AppDomainWrapper : IAppDomainWrapper, IDisposable
    {
        /// <summary>
        /// Excluded from serialization, so a serialized copy of the wrapper carries TargetDirs but
        /// no domain reference.
        /// </summary>
        [NonSerialized]
        private AppDomain _WorkerDomain;
        public List<string> TargetDirs { get; private set; }
        public AppDomain WorkerDomain { get { return _WorkerDomain; } private set { _WorkerDomain = value; } }
        private bool isDisposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~AppDomainWrapper()
        {
            Dispose(false);
        }
        #region Protected Method
        /// <summary>
        /// Runs its work at most once. The finalizer path unloads as well, since it only checks
        /// that the domain still exists.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            if (WorkerDomain != null)
            {
                WorkerDomain.AssemblyResolve -= new ResolveEventHandler(workerDomain_AssemblyResolve);
                WorkerDomain.ReflectionOnlyAssemblyResolve -= new ResolveEventHandler(workerDomain_ReflectionOnlyAssemblyResolve);
                UnloadWorkerDomain();
            }
            isDisposed = true;
        }

        #endregion

        #region private Method
        /// <summary>
        /// Any exception from the unload is swallowed, so the field is cleared even when the unload
        /// fails.
        /// </summary>
        private void UnloadWorkerDomain()
        {
            try
            {
                AppDomain.Unload(WorkerDomain);
            }
            catch
            {
            }
            WorkerDomain = null;
        }

        public AppDomainWrapper(string configurationPath, List<string> targetDirs) : this(AppDomain.CurrentDomain, configurationPath, targetDirs) { }

        public AppDomainWrapper(AppDomain currentDomain, string configurationPath, List<string> targetDirs)
        {
            TargetDirs = targetDirs;
            AppDomainSetup setup = CreateDomainSetupinfomation(currentDomain, configurationPath);
            // A fresh GUID gives every worker domain a distinct friendly name.
            WorkerDomain = System.AppDomain.CreateDomain(Guid.NewGuid().ToString(), null, setup);
            WorkerDomain.AssemblyResolve += new ResolveEventHandler(workerDomain_AssemblyResolve);
            WorkerDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(workerDomain_ReflectionOnlyAssemblyResolve);
        }

        private AppDomainSetup CreateDomainSetupinfomation(AppDomain currentDomain, string configurationPath)
        {
            // Starts from the current domain's settings and changes only three of them: shadow
            // copying is turned off, the base directory becomes the folder of this assembly, and
            // the config file is replaced.
            AppDomainSetup setup = currentDomain.SetupInformation;
            setup.ShadowCopyFiles = "false";
            setup.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            setup.ConfigurationFile = configurationPath;
            return setup;
        }
        private static readonly string[] exts = { ".dll", ".exe" };
        private Assembly workerDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return LoadFrom(args.Name, Assembly.LoadFrom);
        }

        private Assembly workerDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            return LoadFrom(args.Name, Assembly.ReflectionOnlyLoadFrom);
        }

        private Assembly LoadFrom(string assemblyName, Func<string, Assembly> loader)
        {
            string basename = new AssemblyName(assemblyName).Name;
            string filePath = TargetDirs.Select(dir => Path.Combine(dir, basename)).SelectMany(path => exts.Select(ext => path + ext)).Where(f => File.Exists(f)).FirstOrDefault();
            if (!string.IsNullOrEmpty(filePath))
            {
                try
                {
                    return loader(filePath);
                }
                catch
                {
                }
            }
            return null;
        }
        #endregion
    }
}
