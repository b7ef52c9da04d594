/*
 * Creates an object of type T2 inside a given worker domain and holds it through interface T. The
 * caller drives MEF composition in that domain and releases the object by disposing this wrapper.
 */
using System;
using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    public class CrossDomainDisposableBase<T,T2> : CrossDomainBase, IDisposable where T : IExecuteMEFProxyBase  where T2 : ExecuteMEFProxyBase
    {
        protected T instance;
        protected AppDomain workerDomain;
        protected List<string> targetDirs;

        protected bool isDisposed;
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            // Only an explicit Dispose releases the remote instance, and the worker domain itself
            // is not unloaded here.
            if (disposing)
            {
                instance.Dispose();
                instance = default;
            }
            isDisposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~CrossDomainDisposableBase()
        { Dispose(false);}
        /// <summary>
        /// processValidator runs first, so no instance is created if it throws. The object is built
        /// from this assembly by T2's full name, then initialised with targetDirs.
        /// </summary>
        public CrossDomainDisposableBase(AppDomain workerDomain,List<string> targetDirs,Action processValidator)
        {
            processValidator();
            this.workerDomain = workerDomain;
            this.targetDirs = targetDirs;
            object newInstance = this.workerDomain.CreateInstanceAndUnwrap(System.Reflection.Assembly.GetExecutingAssembly().FullName, typeof(T2).FullName);
            instance = (T)newInstance;
            instance.Initialize(this.targetDirs);
        }

    }
}
