/*
 * Holds one root's file tree as two FileId-keyed dictionaries, one of entity snapshots and one of
 * presentation models, and keeps them matched with each model's Children. MergeEntity and
 * DeleteEntity apply server entities recursively, creating, moving, updating or pruning models.
 * BeginBackgroundMode fills a second root of the same subclass from this tree, and this root stays
 * busy while it exists. When that copy is linked to a foreground root, its merges and deletes are
 * also recorded. EndBackgroundMode replays the record onto this root through Flush and breaks the
 * link. CreateParam wraps a copy of one node in copies of its ancestors for sending back.
 */
using System;
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Management = Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using System.Linq;

namespace Obtato.Drive.Client.Model.Presentation
{
	[Serializable]
	public abstract class RootInfoBaseModel : FileInfoBaseModel
	{
		/// <summary>
		/// Both dictionaries start with the root itself, so lookups by ParentId resolve for
		/// top-level children.
		/// </summary>
		private Dictionary<long, FileInfoBase> _entityDictionary;
		private Dictionary<long, FileInfoBaseModel> _modelDictionary;
		/// <summary>
		/// Set only while a background copy exists; makes this root busy.
		/// </summary>
		private RootInfoBaseModel _backgroundModel;
		/// <summary>
		/// Non-null only on a background copy and names the root its recorded operations are
		/// flushed into.
		/// </summary>
		private RootInfoBaseModel _foregroundModel;

		[NonSerialized]
		private List<MergeHistory> _mergeHistories = new List<MergeHistory>();

		public RootInfoBaseModel(FileInfoBase entity)
			: base(entity, null)
		{
			Root = this;
			this._entityDictionary = new Dictionary<long,FileInfoBase>();
			this._modelDictionary = new Dictionary<long, FileInfoBaseModel>();
			this._entityDictionary[entity.FileId] = entity;
			this._modelDictionary[entity.FileId] = this;
		}

		protected RootInfoBaseModel(FileInfoBase entity, RootInfoBaseModel foregroundModel)
			: this(entity)
		{
			this._foregroundModel = foregroundModel;

			this._mergeHistories = new List<MergeHistory>();
		}

		#region プロパティ
		public bool IsVirtual
		{
			get
			{
				// A virtual model is also busy, so BeginBackgroundMode on it throws.
				return _foregroundModel != null;
			}
		}

		public bool IsBusy
		{
			get
			{
				return _backgroundModel != null || _foregroundModel != null;
			}
		}

		public bool IsEnabled
		{
			get
			{
				return !IsBusy;
			}
		}

		public BackgroundModelManager BackgroundModelManager { get; private set; }
		#endregion

		#region バックグラウンド実行
		public RootInfoBaseModel BeginBackgroundMode(BackgroundModelManager manager)
		{
			if (IsBusy) throw new InvalidOperationException();
			if (this is CustomerRootModel)
			{
				_backgroundModel = new CustomerRootModel((CustomerRootModel)this);
			}
			else if (this is CommonRootModel)
			{
				_backgroundModel = new CommonRootModel((CommonRootModel)this);
			}
			else
			{
				throw new InvalidOperationException();
			}

			_backgroundModel.BackgroundModelManager = manager;
			// Entities are merged parent before child, because MergeEntityInner needs the parent
			// model present. For example, with the root 1, entity 2 (parent 3) and entity 3
			// (parent 1) queued in that order: the root is dropped, 2 is skipped, 3 is merged, ptr
			// wraps to 0 and then 2 is merged.
			var queue = _entityDictionary.Values.ToList();

			var ptr = 0;
			while (queue.Count > 0)
			{
				if (queue.Count == ptr) ptr = 0;

				if (queue[ptr].FileId == this.FileId)
				{
					queue.Remove(queue[ptr]);
				}
				else if (_backgroundModel.FindModel(queue[ptr].ParentId) != null)
				{
					// The inner merge is used so the copy-building is not recorded as history.
					_backgroundModel.MergeEntityInner(queue[ptr]);
					queue.Remove(queue[ptr]);
				}
				else
				{
					ptr++;
				}
			}

			NotifyPropertyChanged(() => IsBusy);
			NotifyPropertyChanged(() => IsEnabled);

			return _backgroundModel;
		}

		public void EndBackgroundMode()
		{
			if (!IsBusy) throw new InvalidOperationException();
			if (IsVirtual)
			{
				// このモデル自体が、既存モデルにエンティティをマージするのに一時的に使用されていた場合、モデルは実際には欠損していない。
				_foregroundModel.EndBackgroundMode();
			}
			else
			{
				try
				{
					_backgroundModel.Flush();
					_backgroundModel._foregroundModel = null;
					_backgroundModel = null;

					NotifyPropertyChanged(() => IsBusy);
					NotifyPropertyChanged(() => IsEnabled);
				}
				finally
				{
					// Clears the link even if Flush throws, so this root can leave busy state.
					_backgroundModel = null;
				}
			}
		}

		public void Flush()
		{
			// Only a background copy has history and a target to replay into.
			if (!IsVirtual) throw new InvalidOperationException();

			foreach (MergeHistory item in _mergeHistories)
			{
				if (item.MergeType == MergeType.Update)
				{
					_foregroundModel.MergeEntityInner(item.Entity, item.ExecMode);
				}
				else
				{
					_foregroundModel.DeleteEntityInner(item.Entity);
				}
			}

			_mergeHistories.Clear();
		}
		#endregion

		public void MergeEntity(FileInfoBase entity, ExecModeType mode = ExecModeType.Read)
		{
			if (IsVirtual)
			{
				// Stores the caller's object, not a copy, so changes made to it before Flush are
				// what get replayed.
				_mergeHistories.Add(new MergeHistory()
                    {
                        MergeType = MergeType.Update,
                        Entity = entity,
                        ExecMode = mode,
                    });
			}

			MergeEntityInner(entity, mode);
		}

		public void MergeEntityInner(FileInfoBase entity, ExecModeType mode = ExecModeType.Read)
		{
			// Stores a copy so later edits to the caller's entity do not alter the snapshot.
			var entityCopy = entity.Copy();

			FileInfoBaseModel model;
			if (!_modelDictionary.ContainsKey(entityCopy.FileId))
			{
				_entityDictionary[entityCopy.FileId] = entityCopy;

				model = CreateModel(entityCopy);
				_modelDictionary[entityCopy.FileId] = model;

				// Throws KeyNotFoundException unless the parent was merged first.
				_modelDictionary[entityCopy.ParentId].Children.Add(model);
			}
			else
			{
				var oldEntity = _entityDictionary[entityCopy.FileId];
				model = _modelDictionary[entityCopy.FileId];

				// 親ノードのIDが切り替わっていれば、階層も切り替える。
				// 用途：ゴミ箱追加、回復指定
				if (oldEntity.ParentId != entityCopy.ParentId && !(model is RootInfoBaseModel))
				{
					var oldParent = _modelDictionary[oldEntity.ParentId];
					var newParent = _modelDictionary[entityCopy.ParentId];

					oldParent.Children.Remove(model);
					newParent.Children.Add(model);
				}

				// ロック管理への独自対応
				// ロックを解除しないAPIでもひとまず、ロックIDは返却されないようにした。
				// この「返却されない」事は、非常に重要な設計である。
				// 削除などにより、再度同エンティティを取得した時、ロックが解除され、さらにロックIDがなくなっていると、
				// 再度ロックし直すことが可能になるためだ。
				if (oldEntity.LockState == LockStateType.Locked && entityCopy.LockState == LockStateType.Locked)
				{
					if (oldEntity.FileLockId != Guid.Empty && entityCopy.FileLockId == Guid.Empty)
					{
						entityCopy.FileLockId = oldEntity.FileLockId;
					}

					if (!String.IsNullOrEmpty(oldEntity.LockUser) && String.IsNullOrEmpty(entityCopy.LockUser))
					{
						entityCopy.LockUser = oldEntity.LockUser;
						entityCopy.LockTime = oldEntity.LockTime;
					}
				}

				_entityDictionary[entityCopy.FileId] = entityCopy;

                model.NotifyOnEntityChanged(oldEntity, entityCopy);
			}

			// 操作対象に対する配下エンティティの統一処理
			var filter = new List<FileAttributeType>();
			// The filter lists which child types absent from entity.ChildInfo are pruned after the
			// recursive merge. For RefreshAllHistory and UpdateSubVersion the mode is reset to
			// Read, so pruning applies only to this level; RefreshAllFile keeps its mode and
			// prunes folders at every level.
			switch(mode)
			{
				case ExecModeType.RefreshAllFile:
					// フォルダだけ
					filter.Add(FileAttributeType.Folder);
					break;
				case ExecModeType.RefreshAllHistory:
					// 履歴だけ
					filter.Add(FileAttributeType.History);
					mode = ExecModeType.Read;
					break;
				case ExecModeType.UpdateSubVersion:
					// ファイルとフォルダ
					filter.Add(FileAttributeType.File);
					filter.Add(FileAttributeType.Folder);
					mode = ExecModeType.Read;
					break;
				case ExecModeType.RefreshRoot:
					// ルート情報
					if (entity is RootFileInfo && model.Root is CustomerRootModel) {
						((CustomerRootModel) model.Root).CustomerInfo.SetRootStatusInfo(((RootFileInfo) entity).RootStatus);
					}
					break;
				case ExecModeType.SetFileOperationPermissions:
				case ExecModeType.UpdateAccessElement:
					// ルートの場合はFileOperationPermissionsを更新する.
					if (model.FileAttribute == FileAttributeType.Root)
					{
						model.FileOperationPermissions.Clear();
						foreach (var item in entity.FileOperationPermissions)
						{
							model.FileOperationPermissions.Add(new FileOperationPermissionsModel(item));
						}

					}else
					{
						// それ以外はCommonInfoを更新する.
						model.CommonInfo.Clear();
						foreach (var item in entity.CommonInfo)
						{
							model.CommonInfo.Add(new CommonInfoModel(item));
						}
					}
					break;
			}

			// マージ対象エンティティに対する配下エンティティを再帰的に洗い替えします。
			var existsId = new List<long>();
			foreach (var child in entity.ChildInfo)
			{
				MergeEntityInner(child, mode);
				existsId.Add(child.FileId);
			}
			// Example with RefreshAllFile: this node has folders 5 and 6 and file 7, and ChildInfo
			// lists only 5; folder 6 is deleted and file 7 is kept because File is not in the
			// filter.
			foreach (var child in FindModel(entity.FileId).Children.Where(child => filter.Contains(child.FileAttribute) && !existsId.Contains(child.FileId)).Select(child => child.Entity).ToList())
			{
				DeleteEntityInner(child);
			}
		}

		public void DeleteEntity(FileInfoBase entity)
		{
			if (IsVirtual)
			{
				_mergeHistories.Add(new MergeHistory()
				{
					MergeType = MergeType.Delete,
					Entity = entity,
					ExecMode = ExecModeType.Read
				});
			}

			DeleteEntityInner(entity);
		}

		public void DeleteEntityInner(FileInfoBase entity)
		{
			// Throws KeyNotFoundException for an unknown FileId.
			var model = _modelDictionary[entity.FileId];
			if (_modelDictionary.ContainsKey(entity.ParentId))
			{
				_modelDictionary[entity.ParentId].Children.Remove(model);
			}

			// Removing this node first makes the recursive calls for its children fail the
			// ParentId lookup, so they skip the Children.Remove and model.Children is not changed
			// while being enumerated.
			_modelDictionary.Remove(entity.FileId);
			_entityDictionary.Remove(entity.FileId);

			foreach (var child in model.Children)
			{
				DeleteEntityInner(child.Entity);
			}
		}

		protected FileInfoBaseModel CreateModel(FileInfoBase entity)
		{
			FileInfoBaseModel model = null;

			// Any other attribute leaves model null, and that null is still stored in the
			// dictionary.
			switch(entity.FileAttribute)
			{
				case Obtato.Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.File:
					model = new FileInfoModel(entity, this);
					break;
				case Obtato.Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.Folder:
				case Obtato.Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.Superior:
					model = new FolderInfoModel(entity, this);
					break;
				case Obtato.Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.History:
					model = new HistoryInfoModel(entity, this);
					break;
			}

			_modelDictionary[entity.FileId] = model;
			return model;
		}

		/// <summary>
		/// Example: for node 9 under folder 4 under root 1, this returns a copy of the root
		/// containing a copy of 4 containing a copy of 9. Only the innermost copy gets mode. The
		/// loop ends when a ParentId is not in the dictionary.
		/// </summary>
		public FileInfoBase CreateParam(long entityId, ExecModeType mode = ExecModeType.Read)
		{
			// 大元を作って返却
			var param = _entityDictionary[entityId].Copy();
			param.ExecMode = mode;
			while (_entityDictionary.ContainsKey(param.ParentId))
			{
				var parent = _entityDictionary[param.ParentId].Copy();
				parent.ChildInfo.Add(param);
				param = parent;
			}

			return param;
		}

		public FileInfoBaseModel FindModel(long fileId)
		{
			if (!_modelDictionary.ContainsKey(fileId)) return null;
			return _modelDictionary[fileId];
		}

		public FileInfoBase GetEntity(long entityId)
		{
			if (!_entityDictionary.ContainsKey(entityId)) return null;
			return _entityDictionary[entityId];
		}

		public enum MergeType
		{
			Update,
			Delete
		}

		/// <summary>
		/// One recorded MergeEntity or DeleteEntity call, replayed in order by Flush.
		/// </summary>
		public class MergeHistory
		{
			public MergeType MergeType { get; set; }

			public FileInfoBase Entity { get; set; }

            public ExecModeType ExecMode { get; set; }
		}

	}
}
