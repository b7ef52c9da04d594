/*
 * A WPF TreeView that exposes its selection as the bindable SelectedDirectory property and keeps
 * the two in step. User clicks reach SelectedDirectory through OnSelectedItemChanged and through
 * the SelectedChangedEvent raised by the AutoScrollTreeViewItem containers this control generates.
 * Setting SelectedDirectory from outside walks the generated containers, expanding branches as
 * needed, to select, scroll to and focus the matching item. Setting it to null deselects the old
 * item instead. The control also undoes scroll offset jumps that come with a change in content
 * width.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// 機能:ScrollViewrを取得できるようにしたTreeView
    /// </summary>
    public class DirectoryTreeView : System.Windows.Controls.TreeView
    {
        /// <summary>
        /// Every change goes through SelectedDirectoryChangedCallback, whether it comes from a
        /// binding or from this control's own handlers.
        /// </summary>
        public static readonly DependencyProperty SelectedDirectoryProperty = DependencyProperty.Register
          (
            "SelectedDirectory",
            typeof(object),
            typeof(DirectoryTreeView),
            new PropertyMetadata(SelectedDirectoryChangedCallback)
          );
        /// <summary>
        /// Cached ScrollViewer, looked up on the first scroll change that alters the extent width
        /// and reused afterwards.
        /// </summary>
        protected ScrollViewer Scroll { get; set; }

        public DirectoryTreeView()
        {
            //Control.SelectedItemが選択されなかった問題の対応
            this.Loaded += DirectoryTreeView_Loaded;

            // The handlers are added for routed events bubbling up from descendants, so scroll
            // changes from the inner ScrollViewer and selection changes from any item container
            // reach this control.
            this.AddHandler(ScrollViewer.ScrollChangedEvent, new RoutedEventHandler(ScrollSizeChanged));
            this.AddHandler(AutoScrollTreeViewItem.SelectedChangedEvent, new RoutedEventHandler(SelectedChangeEvent));
        }

        [Bindable(true)]
        public object SelectedDirectory
        {
            get
            {
                return GetValue(SelectedDirectoryProperty);
            }
            set
            {
                SetValue(SelectedDirectoryProperty, value);
            }
        }

        /// <summary>
        /// Takes the data item carried by the container's event; events with another argument type
        /// are ignored.
        /// </summary>
        private void SelectedChangeEvent(object sender, RoutedEventArgs e)
        {
            ValueChangedRoutedArgs args = e as ValueChangedRoutedArgs;

            if (args != null)
            {
                this.SetValue(SelectedDirectoryProperty, args.DataContextItem);
            }
        }

        private static void SelectedDirectoryChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs eventArgs)
        {
            DirectoryTreeView directoryTreeView = (DirectoryTreeView)obj;
            // The reference comparison skips the tree walk when the change came from
            // OnSelectedItemChanged, where SelectedItem already holds the new value.
            if (directoryTreeView.SelectedItem != eventArgs.NewValue)
            {
                if (eventArgs.NewValue != null)
                {
                    ExpandAndSelectItem(directoryTreeView, eventArgs.NewValue);
                }
                else
                {
                    // Clearing the property deselects the container of the previous item rather
                    // than searching for a new one.
                    UnselecteItem(directoryTreeView, eventArgs.OldValue);
                }
            }
        }

        /// <summary>
        /// Depth-first search over the generated containers for the container of itemToSelect; a
        /// child whose container has not been generated comes back as null and ends that branch at
        /// the null check.
        /// </summary>
        private static bool UnselecteItem(ItemsControl parentContainer, object itemToSelect)
        {
            if (parentContainer == null)
            {
                return false;
            }

            System.Windows.Controls.TreeViewItem currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(itemToSelect) as System.Windows.Controls.TreeViewItem;
            if (currentContainer != null)
            {
                return currentContainer.IsSelected = false;
            }

            if (parentContainer.Items.Count > 0)
            {
                foreach (var child in parentContainer.Items)
                {
                    if (UnselecteItem(parentContainer.ItemContainerGenerator.ContainerFromItem(child) as ItemsControl, itemToSelect))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// First checks the direct children, selecting, scrolling to and focusing a match; only if
        /// none matches does it descend into each child container that has items, expanding it so
        /// its containers exist. Returns true only when the match is found synchronously.
        /// </summary>
        private static bool ExpandAndSelectItem(ItemsControl parentContainer, object itemToSelect)
        {
            foreach (var child in parentContainer.Items)
            {
                System.Windows.Controls.TreeViewItem currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(child) as System.Windows.Controls.TreeViewItem;
                if (child == itemToSelect && currentContainer != null)
                {
                    currentContainer.IsSelected = true;
                    currentContainer.BringIntoView();
                    currentContainer.Focus();
                    return true;
                }
            }

            foreach (var child in parentContainer.Items)
            {
                System.Windows.Controls.TreeViewItem currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(child) as System.Windows.Controls.TreeViewItem;
                if (currentContainer != null && currentContainer.Items.Count > 0)
                {
                    bool oldExpanded = currentContainer.IsExpanded;
                    currentContainer.IsExpanded = true;
                    // Containers of a freshly expanded item may not exist yet, so the search in
                    // that branch is deferred to the generator's StatusChanged event; the handler
                    // detaches itself once generation finishes, and the loop goes on to the next
                    // sibling meanwhile.
                    if (currentContainer.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        EventHandler eh = null;
                        eh = new EventHandler((object a, EventArgs b) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                if (!ExpandAndSelectItem(currentContainer, itemToSelect))
                                {
                                    // A deferred search that misses collapses the branch, whatever
                                    // its earlier state was.
                                    currentContainer.IsExpanded = false;
                                }
                                currentContainer.ItemContainerGenerator.StatusChanged -= eh;
                            }
                        });
                        currentContainer.ItemContainerGenerator.StatusChanged += eh;
                    }
                    else if (!ExpandAndSelectItem(currentContainer, itemToSelect))
                    {
                        // A synchronous miss restores the branch's previous expansion state.
                        currentContainer.IsExpanded = oldExpanded;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void DirectoryTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // The default selection is requested only when the DataContext is a TreeViewModel, on
            // each Loaded event.
            var vm = DataContext as Presentation.ViewModel.TreeViewModel;
            if(vm != null)
            {
                vm.SetDefaultSelectedRoot();
            }
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            // Mirrors user selection into SelectedDirectory; the callback then sees equal values
            // and skips the walk.
            this.SetValue(SelectedDirectoryProperty, e.NewValue);
            base.OnSelectedItemChanged(e);
        }

        #region SCrollViewer
        /// <summary>
        /// 機能：サイズ変更時に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollSizeChanged(object sender, RoutedEventArgs e)
        {
            // 引数判定
            var scrollChangedEventArgs = e as ScrollChangedEventArgs;
            if (scrollChangedEventArgs == null)
            {
                return;
            }

            // The offset change is undone only when the extent width changed, e.g. a
            // HorizontalChange of 30 that left the offset at 130 scrolls back to 100. Horizontal
            // wins; the vertical change is undone only when the horizontal offset did not move.
            if (scrollChangedEventArgs.ExtentWidthChange != 0)
            {
                this.Scroll = this.Scroll ?? ControlUtils.FindChild<ScrollViewer>(this);
                if (this.Scroll != null)
                {
                    if (scrollChangedEventArgs.HorizontalChange != 0)
                    {
                        this.Scroll.ScrollToHorizontalOffset(this.Scroll.HorizontalOffset - scrollChangedEventArgs.HorizontalChange);
                    }
                    else if (scrollChangedEventArgs.VerticalChange != 0)
                    {
                        this.Scroll.ScrollToVerticalOffset(this.Scroll.VerticalOffset - scrollChangedEventArgs.VerticalChange);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Every container this control generates is an AutoScrollTreeViewItem, the source of the
        /// SelectedChangedEvent handled in the constructor.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AutoScrollTreeViewItem();
        }
    }
}
