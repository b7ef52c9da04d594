/*
 * Gathers every exported frame-window factory with its plugin metadata into one shared instance.
 * Each factory is wrapped in a FrameWindowProxy and keyed by its metadata Type, and two factories
 * with the same Type make ToDictionary throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Plugin.Proxy;
using System.ComponentModel.Composition;

namespace Obtato.Kaikei.Plugin
{
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    class FrameWindowFactories
    {
        public readonly IDictionary<Type, FrameWindowProxy> Factories;

        [ImportingConstructor]
        public FrameWindowFactories([ImportMany] Lazy<IFrameWindowFactory, IPluginMetadata>[] factories)
        {
            this.Factories = factories.ToDictionary(f => f.Metadata.Type, f => new FrameWindowProxy(f));
        }
    }
}
