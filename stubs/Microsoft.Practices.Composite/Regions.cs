// Stand-in for Prism 2 (Microsoft.Practices.Composite.Regions): the contracts of regions (named
// places in the shell that hold views) and of the region manager that holds the regions. The WPF
// implementation is in Microsoft.Practices.Composite.Presentation.Regions.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Microsoft.Practices.Composite.Regions
{
    /// <summary>A read-only, observable collection of views.</summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    /// <summary>A named place that holds views, some of them active (shown).</summary>
    public interface IRegion
    {
        /// <summary>The region's name.</summary>
        string Name { get; set; }

        /// <summary>All views in the region.</summary>
        IViewsCollection Views { get; }

        /// <summary>The views that are active.</summary>
        IViewsCollection ActiveViews { get; }

        /// <summary>The region manager the region belongs to; views added get it too.</summary>
        IRegionManager RegionManager { get; set; }

        /// <summary>Adds a view.</summary>
        IRegionManager Add(object view);

        /// <summary>Removes a view (deactivating it first).</summary>
        void Remove(object view);

        /// <summary>Makes a view of the region active.</summary>
        void Activate(object view);

        /// <summary>Makes a view of the region inactive.</summary>
        void Deactivate(object view);
    }

    /// <summary>The regions of a region manager, by name.</summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>The region with the given name; throws KeyNotFoundException when there is none.</summary>
        IRegion this[string regionName] { get; }

        void Add(IRegion region);

        bool ContainsRegionWithName(string regionName);
    }

    /// <summary>Holds the regions of an application (or of a scope of it).</summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }
}
