/*
 * Base for objects that compose MEF parts into themselves from a set of plugin folders and later
 * tear them down. Initialize must have run before Dispose, because disposal uses the container.
 * Dispose releases the catalog, then the container, then any action a subclass stored in
 * disposePluginAct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    public class ExecuteMEFProxyBase : CrossDomainBase, IExecuteMEFProxyBase, IDisposable
    {
        protected CompositionContainer container;

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            if (disposing)
            {
                container.Catalog.Dispose();
                container.Dispose();
                if(disposePluginAct!=null) disposePluginAct();
            }
            isDisposed = true;
        }

        protected Action disposePluginAct;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Each folder gets its own DirectoryCatalog. ComposeParts then fills this object's
        /// imports, including those declared on subclasses.
        /// </summary>
        public void Initialize(List<string> dirs)
        {
            var aggregateCatalog = new AggregateCatalog();
            dirs.ForEach(i => aggregateCatalog.Catalogs.Add(new DirectoryCatalog(i)));
            container = new CompositionContainer(aggregateCatalog);
            container.ComposeParts(this);
        }
        protected bool isDisposed;
        ~ExecuteMEFProxyBase()
        {
            Dispose(false);
        }
    }
}
