/*
 * Builds one aggregate root whose Children mirror the union of the children of several registered
 * recycle folders. RegistRecycle copies a folder's current children in and subscribes to that
 * folder's CollectionChanged event. The handler replays adds, removes and replaces, and on reset
 * rebuilds that folder's share of Children. UnregistRecycle takes the items back out and
 * unsubscribes. Update refreshes every mirrored child.
 */
using System;
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Management = Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

namespace Obtato.Drive.Client.Model.Presentation
{
	[Serializable]
	public class RecycleModel : RootInfoBaseModel
	{
		public const long RecycleId = -1;

		public List<FileInfoBaseModel> RecycleList { get; private set; }

		/// <summary>
		/// 各お客様ルートのごみ箱をまとめて表示するルート(FileIdはRecycleId)
		/// </summary>
		public RecycleModel()
			: base(new RootFileInfo { FileId = RecycleId, FileName = "ゴミ箱", FileAttribute = FileAttributeType.Recycle })
		{
			RecycleList = new List<FileInfoBaseModel>();
		}

		public void RegistRecycle(FileInfoBaseModel recycle)
		{
			RecycleList.Add(recycle);
			foreach (var item in recycle.Children)
			{
				Children.Add(item);
			}

			// Subscribing after the copy keeps later changes mirrored; registering the same folder
			// twice adds its children twice and subscribes twice.
			recycle.Children.CollectionChanged += Children_CollectionChanged;
		}

		public void UnregistRecycle(FileInfoBaseModel recycle)
		{
			RecycleList.Remove(recycle);
			foreach (var item in recycle.Children)
			{
				Children.Remove(item);
			}
			recycle.Children.CollectionChanged -= Children_CollectionChanged;

		}

		private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Replace passes both checks, so the old items are removed before the new ones are
			// added.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove
				|| e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
			{
				foreach (FileInfoBaseModel item in e.OldItems)
				{
					Children.Remove(item);
				}
			}

			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add
				|| e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
			{
				foreach (FileInfoBaseModel item in e.NewItems)
				{
					Children.Add(item);
				}
			}

			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
			{
				// A reset carries no old items, so the folder is found by its collection instance
				// and Single throws unless exactly one registered folder owns it; all mirrored
				// children sharing its Root are then dropped and its current contents re-added.
				var recycle = RecycleList.Where(r => r.Children == sender).Single();
				// ToList snapshots the matches so Children can be modified inside the loop.
				foreach (var redundant in Children.Where(f => f.Root == recycle.Root).ToList())
				{
					Children.Remove(redundant);
				}
				foreach (FileInfoBaseModel item in (ObservableCollection<FileInfoBaseModel>)sender)
				{
					Children.Add(item);
				}
			}
		}

		public void Update()
		{
			if (Children != null)
			{
				// Iterates a copy so Refresh may change Children without breaking the loop.
				Children.ToList().ForEach(n => n.Refresh(true));
			}
		}
	}
}
