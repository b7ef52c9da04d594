/*
 * An ObservableCollection whose change notification is rebuilt so that every handler receives a
 * Reset instead of the detailed change. The Reset is raised on the handler's own dispatcher thread
 * when needed. Handlers whose target is not a DispatcherObject, including static ones, are not
 * called.
 */
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace Obtato.MessageCenter.Client.Common
{
    public class ViewItemCollection<T> : ObservableCollection<T>
    {
        public void ReplaceItem(T newItem, T oldItem)
        {
            // oldItem must be in the collection, and the first equal item is replaced. An absent
            // item gives index -1, which SetItem rejects.
            base.SetItem(base.IndexOf(oldItem), newItem);
        }

        public override event NotifyCollectionChangedEventHandler CollectionChanged;
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler collectionChanged = this.CollectionChanged;
            if (collectionChanged != null)
            {
                foreach (NotifyCollectionChangedEventHandler nh in collectionChanged.GetInvocationList())
                {
                    DispatcherObject dispObj = nh.Target as DispatcherObject;
                    if (dispObj != null)
                    {
                        Dispatcher dispatcher = dispObj.Dispatcher;
                        if (dispatcher != null)
                        {
                            if (!dispatcher.CheckAccess())
                            {
                                // A handler that belongs to another thread is queued at DataBind
                                // priority and runs later; a handler on this thread runs at once.
                                dispatcher.BeginInvoke(
                                    (Action)(() => nh(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset))),
                                    DispatcherPriority.DataBind);
                            }
                            else
                            {
                                nh(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                            }
                        }
                    }
                }
            }
        }
    }
}
