// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation.Regions): regions and the region
// manager for WPF. XAML marks a control as a region with the attached RegionManager.RegionName; the
// region is created and put into the region manager found up the element tree (set on the shell by
// the bootstrapper, and on every view added to a region) as soon as one is found. Controls are
// adapted by kind: a Selector (TabControl, ListBox...) shows all views and selects the active one,
// an ItemsControl shows all views, all active, and a ContentControl shows the one active view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Microsoft.Practices.Composite.Regions;

namespace Microsoft.Practices.Composite.Presentation.Regions
{
    /// <summary>A read-only, observable view of a list of views.</summary>
    public class ViewsCollection : ReadOnlyObservableCollection<object>, IViewsCollection
    {
        public ViewsCollection(ObservableCollection<object> list)
            : base(list)
        {
        }
    }

    /// <summary>
    /// A region whose views are activated one by one or together. Activating or deactivating a view
    /// sets <see cref="IActiveAware.IsActive"/> on it.
    /// </summary>
    public class Region : IRegion
    {
        private readonly ObservableCollection<object> _views = new ObservableCollection<object>();
        private readonly ObservableCollection<object> _activeViews = new ObservableCollection<object>();

        public Region()
        {
            Views = new ViewsCollection(_views);
            ActiveViews = new ViewsCollection(_activeViews);
        }

        public string Name { get; set; }

        public IViewsCollection Views { get; private set; }

        public IViewsCollection ActiveViews { get; private set; }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Adds the view. A view that is a DependencyObject and has no region manager of its own gets
        /// this region's, so regions inside it register there.
        /// </summary>
        public virtual IRegionManager Add(object view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            if (_views.Contains(view))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "The view is already in region '{0}'.", Name));
            }
            var element = view as DependencyObject;
            if (element != null && RegionManager != null
                && element.ReadLocalValue(Regions.RegionManager.RegionManagerProperty) == DependencyProperty.UnsetValue)
            {
                Regions.RegionManager.SetRegionManager(element, RegionManager);
            }
            _views.Add(view);
            return RegionManager;
        }

        public virtual void Remove(object view)
        {
            CheckContains(view);
            Deactivate(view);
            _views.Remove(view);
            var element = view as DependencyObject;
            if (element != null && RegionManager != null
                && element.ReadLocalValue(Regions.RegionManager.RegionManagerProperty) == RegionManager)
            {
                element.ClearValue(Regions.RegionManager.RegionManagerProperty);
            }
        }

        public virtual void Activate(object view)
        {
            CheckContains(view);
            if (!_activeViews.Contains(view))
            {
                _activeViews.Add(view);
                SetIsActive(view, true);
            }
        }

        public virtual void Deactivate(object view)
        {
            CheckContains(view);
            if (_activeViews.Remove(view))
            {
                SetIsActive(view, false);
            }
        }

        private void CheckContains(object view)
        {
            if (view == null || !_views.Contains(view))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    "The view is not in region '{0}'.", Name), "view");
            }
        }

        private static void SetIsActive(object view, bool isActive)
        {
            var activeAware = view as IActiveAware;
            if (activeAware != null)
            {
                activeAware.IsActive = isActive;
            }
        }
    }

    /// <summary>A region with at most one active view: activating one deactivates the others.</summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            foreach (object other in ActiveViews.Where(v => v != view).ToList())
            {
                Deactivate(other);
            }
            base.Activate(view);
        }
    }

    /// <summary>A region whose views are all active from when they are added.</summary>
    public class AllActiveRegion : Region
    {
        public override IRegionManager Add(object view)
        {
            IRegionManager result = base.Add(view);
            Activate(view);
            return result;
        }
    }

    /// <summary>The regions of a region manager, by name.</summary>
    internal sealed class RegionCollection : IRegionCollection
    {
        private readonly IRegionManager _regionManager;
        private readonly List<IRegion> _regions = new List<IRegion>();

        public RegionCollection(IRegionManager regionManager)
        {
            _regionManager = regionManager;
        }

        public IRegion this[string regionName]
        {
            get
            {
                RegionManager.UpdateRegions();
                IRegion region = Find(regionName);
                if (region == null)
                {
                    throw new KeyNotFoundException(string.Format(CultureInfo.CurrentCulture,
                        "The region manager does not contain the region '{0}'.", regionName));
                }
                return region;
            }
        }

        public void Add(IRegion region)
        {
            if (region == null)
            {
                throw new ArgumentNullException("region");
            }
            if (region.Name == null)
            {
                throw new InvalidOperationException("A region needs a name to be added to a region manager.");
            }
            if (Find(region.Name) != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    "A region named '{0}' is already in the region manager.", region.Name), "region");
            }
            _regions.Add(region);
            region.RegionManager = _regionManager;
        }

        public bool ContainsRegionWithName(string regionName)
        {
            RegionManager.UpdateRegions();
            return Find(regionName) != null;
        }

        public IEnumerator<IRegion> GetEnumerator()
        {
            RegionManager.UpdateRegions();
            return _regions.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IRegion Find(string regionName)
        {
            return _regions.FirstOrDefault(r => r.Name == regionName);
        }
    }

    /// <summary>
    /// Holds regions by name, and gives XAML the attached properties that make a control a region
    /// (RegionName) and that tell which region manager an element tree uses (RegionManager).
    /// </summary>
    public class RegionManager : IRegionManager
    {
        /// <summary>Names the region that the control it is set on hosts.</summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(OnRegionNameChanged));

        /// <summary>The region manager of an element and the elements below it.</summary>
        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null));

        private static readonly DependencyProperty RegionProperty = DependencyProperty.RegisterAttached(
            "Region", typeof(IRegion), typeof(RegionManager), new PropertyMetadata(null));

        /// <summary>Controls named as regions that have not found their region manager yet.</summary>
        private static readonly List<WeakReference> PendingTargets = new List<WeakReference>();

        public RegionManager()
        {
            Regions = new RegionCollection(this);
        }

        public IRegionCollection Regions { get; private set; }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }

        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        /// <summary>
        /// Creates the regions of the controls named as regions whose region manager can now be
        /// found. Called by the bootstrapper after the shell has its region manager, and whenever
        /// regions are looked up.
        /// </summary>
        public static void UpdateRegions()
        {
            foreach (WeakReference reference in PendingTargets.ToList())
            {
                var target = (DependencyObject)reference.Target;
                if (target == null || TryCreateRegion(target))
                {
                    PendingTargets.Remove(reference);
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(target) || e.NewValue == null)
            {
                return;
            }
            if (TryCreateRegion(target))
            {
                return;
            }
            PendingTargets.Add(new WeakReference(target));
            var element = target as FrameworkElement;
            if (element != null)
            {
                RoutedEventHandler onLoaded = null;
                onLoaded = (sender, args) =>
                {
                    element.Loaded -= onLoaded;
                    UpdateRegions();
                };
                element.Loaded += onLoaded;
            }
        }

        private static bool TryCreateRegion(DependencyObject target)
        {
            if (target.GetValue(RegionProperty) != null)
            {
                return true;
            }
            IRegionManager regionManager = FindRegionManager(target);
            if (regionManager == null)
            {
                return false;
            }
            IRegion region = RegionAdapters.CreateRegion(target, GetRegionName(target), regionManager);
            target.SetValue(RegionProperty, region);
            regionManager.Regions.Add(region);
            return true;
        }

        private static IRegionManager FindRegionManager(DependencyObject element)
        {
            while (element != null)
            {
                IRegionManager regionManager = GetRegionManager(element);
                if (regionManager != null)
                {
                    return regionManager;
                }
                DependencyObject parent = LogicalTreeHelper.GetParent(element);
                if (parent == null && (element is Visual || element is Visual3D))
                {
                    parent = VisualTreeHelper.GetParent(element);
                }
                element = parent;
            }
            return null;
        }
    }

    /// <summary>Creates the region for a control and keeps the two in step.</summary>
    internal static class RegionAdapters
    {
        /// <summary>
        /// Creates the region, already pointing at its region manager, so views the control held
        /// before get that manager too.
        /// </summary>
        public static IRegion CreateRegion(DependencyObject target, string regionName, IRegionManager regionManager)
        {
            var selector = target as Selector;
            if (selector != null)
            {
                return AdaptSelector(selector, new SingleActiveRegion { Name = regionName, RegionManager = regionManager });
            }
            var itemsControl = target as ItemsControl;
            if (itemsControl != null)
            {
                return AdaptItemsControl(itemsControl, new AllActiveRegion { Name = regionName, RegionManager = regionManager });
            }
            var contentControl = target as ContentControl;
            if (contentControl != null)
            {
                return AdaptContentControl(contentControl, new SingleActiveRegion { Name = regionName, RegionManager = regionManager });
            }
            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                "A {0} cannot host region '{1}'.", target.GetType().Name, regionName));
        }

        /// <summary>The control shows the one active view; the first view added is activated.</summary>
        private static IRegion AdaptContentControl(ContentControl control, IRegion region)
        {
            if (control.Content != null || BindingOperations.GetBinding(control, ContentControl.ContentProperty) != null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "The content control of region '{0}' already has content.", region.Name));
            }
            region.ActiveViews.CollectionChanged += (sender, e) => control.Content = region.ActiveViews.FirstOrDefault();
            region.Views.CollectionChanged += (sender, e) =>
            {
                if (!region.ActiveViews.Any() && region.Views.Any())
                {
                    region.Activate(region.Views.First());
                }
            };
            return region;
        }

        /// <summary>The control lists all views (those it already held first).</summary>
        private static IRegion AdaptItemsControl(ItemsControl control, IRegion region)
        {
            if (control.ItemsSource != null || BindingOperations.GetBinding(control, ItemsControl.ItemsSourceProperty) != null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "The items control of region '{0}' already has an items source.", region.Name));
            }
            List<object> items = control.Items.Cast<object>().ToList();
            control.Items.Clear();
            foreach (object item in items)
            {
                region.Add(item);
            }
            control.ItemsSource = region.Views;
            return region;
        }

        /// <summary>
        /// The control lists all views, and its selection follows the active view both ways. A
        /// TabControl without its own item container style gets one that shows each view's Header.
        /// </summary>
        private static IRegion AdaptSelector(Selector selector, IRegion region)
        {
            AdaptItemsControl(selector, region);
            var tabControl = selector as TabControl;
            if (tabControl != null && tabControl.ItemContainerStyle == null)
            {
                var style = new Style(typeof(TabItem));
                style.Setters.Add(new Setter(HeaderedContentControl.HeaderProperty,
                    new Binding("Content.Header") { RelativeSource = RelativeSource.Self }));
                tabControl.ItemContainerStyle = style;
            }

            bool updating = false;
            region.ActiveViews.CollectionChanged += (sender, e) =>
            {
                if (updating)
                {
                    return;
                }
                updating = true;
                try
                {
                    if (e.Action == NotifyCollectionChangedAction.Add)
                    {
                        selector.SelectedItem = e.NewItems[e.NewItems.Count - 1];
                    }
                    else if (e.OldItems != null && e.OldItems.Contains(selector.SelectedItem))
                    {
                        selector.SelectedItem = null;
                    }
                }
                finally
                {
                    updating = false;
                }
            };
            selector.SelectionChanged += (sender, e) =>
            {
                // SelectionChanged bubbles up from selectors inside the views; only this one's counts.
                if (updating || e.OriginalSource != selector)
                {
                    return;
                }
                updating = true;
                try
                {
                    foreach (object item in e.RemovedItems)
                    {
                        if (region.Views.Contains(item))
                        {
                            region.Deactivate(item);
                        }
                    }
                    foreach (object item in e.AddedItems)
                    {
                        if (region.Views.Contains(item))
                        {
                            region.Activate(item);
                        }
                    }
                }
                finally
                {
                    updating = false;
                }
            };
            return region;
        }
    }
}
