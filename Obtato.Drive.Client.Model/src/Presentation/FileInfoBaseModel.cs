/*
 * Presents one file or folder as a node in a tree for data binding. The node stores only its file
 * id and its root model, so each entity-backed property looks the entity up again through
 * Root.GetEntity and always shows what Root currently holds. Parent and Delete are found by id
 * through Root.FindModel, which lets FullPathFromRoot walk upward recursively.
 * NotifyOnEntityChanged compares an old and a new entity snapshot and raises a change notification
 * for each differing field, and it marks the icon stale when the name, parent or share state
 * changes. FileName and Comment switch between the entity value and a pending edit value, and
 * FilePermission works out an access level from the root type, the login role and Root's first
 * permission entries.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Torrera.Transfer.Core;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ファイル・フォルダ情報プレゼンテーションΌデル
    /// </summary>
    [Serializable]
    public abstract class FileInfoBaseModel : PropertyChangedBase, ITreeViewItem<FileInfoBaseModel>
    {
        private bool _isSelected;
        /// <summary>
        /// 選択されているかどうかを取得、O定します。
        /// </summary>
        public bool IsSelected {
            get => _isSelected;
            set {
                // The notification is raised only on a real change, so re-selecting an already
                // selected node does not make bound views refresh.
                if (_isSelected != value) {
                    _isSelected = value;
                    NotifyPropertyChanged(() => IsSelected);
                }
            }
        }

        /// <summary>
        /// e フォルダIDを取得します。
        /// </summary>
        public long ParentId => Entity.ParentId;


        /// <summary>
        /// Because the field is NonSerialized, a deserialized node starts with a null image, and
        /// its first read of Icon requests the image again.
        /// </summary>
        [NonSerialized]
        private System.Windows.Media.ImageSource _icon;
        /// <summary>
        /// アイコンを取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Media.ImageSource Icon
        {
            get
            {
                // A load starts when no image exists yet or when NotifyOnEntityChanged has flagged
                // the image stale. The flag is cleared before the request, so later reads of a
                // stale icon do not queue duplicates. While _icon is still null, though, every
                // read requests again. The getter returns the current image, which may be null or
                // the old one, until the asynchronous callback assigns the new image through the
                // setter.
                if (_icon == null || IsNeedGetIcon)
                {
                    IsNeedGetIcon = false;
                    GetIconImage();
                }
                return _icon;
            }
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    NotifyPropertyChanged(() => Icon);
                }
            }
        }

        /// <summary>
        /// ファイル名を取得・t定します。
        /// </summary>
        public string FileName {
            // While IsGetEditingCellValue is true, the getter returns the pending edit text
            // instead of the entity name. The setter only stores that text: it never writes to the
            // entity and raises no notification.
            get => IsGetEditingCellValue ? _EditingFileName : Entity.FileName;

            set => _EditingFileName = value;
        }

        private bool _isEditable;
        /// <summary>
        /// 編集可能かどうかを取得します。
        /// </summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (_isEditable != value)
                {
                    _isEditable = value;
                    NotifyPropertyChanged(() => IsEditable);
                }
            }
        }

        /// <summary>
        /// ファイル属性を取得します。
        /// </summary>
        public FileAttributeType FileAttribute => Entity.FileAttribute;

        /// <summary>
        /// ファイルサイズを取得します。
        /// </summary>
        public long FileSize => Entity.FileSize;

        /// <summary>
        /// ロック状態情報を取得します。
        /// </summary>
        public LockStateType LockState => Entity.LockState;

        /// <summary>
        /// ロック中ユーザ名を取得・t定します。
        /// </summary>
        public string LockUser {
            get => Entity.LockUser;

            // Unlike FileName and Comment, this setter writes straight into the entity object that
            // Root returns.
            set => Entity.LockUser = value;
        }

        [NonSerialized]
        private string _EditingComment;
        /// <summary>
        /// コメントを取得・t定します。
        /// </summary>
        public string Comment {
            // This works like FileName. Edits go only to _EditingComment, and the entity comment
            // is shown again once IsGetEditingCellValue is false.
            get => IsGetEditingCellValue ? _EditingComment : Entity.Comment;

            set => _EditingComment = value;
        }
        /// <summary>
        /// 0き\(こlされるファイル更新日を取得します。
        /// </summary>
        public virtual DateTime DisplayFileDateTime => UpdateDateTime;
        /// <summary>
        /// 削除先移Δ毪ⅹ瑤楗去乙衒丐啤
        /// </summary>
        public string DeletePath => Delete?.FullPathFromRoot == null ? null : Delete.FullPathFromRoot;

        /// <summary>
        /// 更新者ユーザIDを取得します。
        /// </summary>
        public string UpdateUserId => Entity.UpdateUserId;

        /// <summary>
        /// 更新日時を取得します。
        /// </summary>
        public DateTime UpdateDateTime => Entity.UpdateDateTime;

        /// <summary>
        /// ユーザIDを取得します。
        /// </summary>
        public string FileUserId => Entity.FileUserId;

        /// <summary>
        /// FileIdを取得します。
        /// </summary>
        public long FileId => Entity.FileId;

        /// <summary>
        /// NotifyOnEntityChanged sets this flag, and the Icon getter clears it when it starts a new
        /// load.
        /// </summary>
        private bool IsNeedGetIcon { get; set; }

        /// <summary>
        /// 更新日時を取得します。
        /// </summary>
        public DateTime? FileDateTime => Entity.FileDateTime;

        /// <summary>
        /// バージョンを取得します。
        /// </summary>
        public int FileVersion => Entity.FileVersion;

        /// <summary>
        /// ファイル名(大文字)を取得します。
        /// </summary>
        public string FileNameUpcase => Entity.FileName.ToUpperInvariant();

        /// <summary>
        /// パスを取得します。
        /// </summary>
        public string FullPath => Entity.FullPath;

        /// <summary>
        /// 共有状態を取得します。
        /// </summary>
        public ShareStateType ShareState => Entity.CommonStatus;

        /// <summary>
        /// 削除id取得します。
        /// </summary>
        public long? DeleteId => Entity.DeleteId;

        /// <summary>
        /// 作成日時取得します。
        /// </summary>
        public DateTime CreateDateTime => Entity.CreateDateTime;

        /// <summary>
        /// 作成者id取得します。
        /// </summary>
        public string CreateUserId => Entity.CreateUserId;

        /// <summary>
        /// fileロックidを取得します。
        /// </summary>
        public Guid FileLockId {
            get => Entity.FileLockId;

            // The value is written straight into the entity that Root holds. NotifyOnEntityChanged
            // then raises LockUser and LockTime when it sees FileLockId differ.
            set => Entity.FileLockId = value;
        }

        /// <summary>
        /// ロック日時を取得、O定します。
        /// </summary>
        public DateTime LockTime {
            get => Entity.LockTime;

            set => Entity.LockTime = value;
        }

        /// <summary>
        /// ファイル・フォルダ情報を取得します。
        /// </summary>
        public FileInfoBase Entity => Root.GetEntity(entityId);

        /// <summary>
        /// 切断されているかどうかを取得します。
        /// </summary>
        public bool IsReleased
        {
            get
            {
                // Root is checked first because the Entity getter dereferences Root. A node is
                // released when Root is unset or can no longer resolve the stored id.
                if (Root == null || Entity == null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// データ状態を取得します。
        /// </summary>
        public virtual bool IsValid => true;

        /// <summary>
        /// オブジェクト情報を取得します。
        /// </summary>
        public RootInfoBaseModel Root { get; set; }

        /// <summary>
        /// チャイルド情報を取得します。
        /// </summary>
        public ObservableCollection<FileInfoBaseModel> Children { get; private set; }

        /// <summary>
        /// This id is the node's only link to its data, and each entity-backed property resolves it
        /// through Root on every read.
        /// </summary>
        protected long entityId;

        /// <summary>
        /// Model情報を作Vします。
        /// </summary>
        public FileInfoBaseModel(FileInfoBase entity, RootInfoBaseModel root)
        {
            // Only the entity's FileId is kept. If Root later replaces the entity for the same id,
            // the node shows the new one with no further wiring.
            entityId = entity.FileId;
            Root = root;

            // The three collections are created empty here. Their setters are private, so they are
            // never null or replaced from outside.
            Children = new ObservableCollection<FileInfoBaseModel>();
            CommonInfo = new ObservableCollection<CommonInfoModel>();
            FileOperationPermissions = new ObservableCollection<FileOperationPermissionsModel>();
        }

        /// <summary>
        /// Parentを取得します。
        /// </summary>
        public FileInfoBaseModel Parent => Root.FindModel(ParentId);

        /// <summary>
        /// Deleteを取得します。
        /// </summary>
        public FileInfoBaseModel Delete => DeleteId.HasValue ? Root.FindModel(DeleteId.Value) : null;

        /// <summary>
        /// ルートからのパスを取得します。
        /// </summary>
        public string FullPathFromRoot
        {
            get
            {
                // Recursion stops at the root, which contributes its own FileName. A non-root
                // Volume yields null, and that null carries down to every descendant. For example,
                // root "R", folder "A" under it and file "b.txt" in A give "R\A\b.txt".
                if (Root == this)
                    return FileName;
                else if (FileAttribute == FileAttributeType.Volume)
                    return null;

                // Every non-root, non-Volume node needs a parent that Root.FindModel can resolve,
                // because the result is dereferenced at once.
                var parent = Parent.FullPathFromRoot;
                if (parent == null)
                    return null;
                else
                    return $"{parent}\\{FileName}";
            }
        }

        public FileInfoBase CreateParam(ExecModeType mode = ExecModeType.Admin)
        {
            // Building the parameter is left to Root with the stored id. The mode defaults to
            // Admin.
            return Root.CreateParam(entityId, mode);
        }

        public void NotifyOnEntityChanged(FileInfoBase oldEntity, FileInfoBase newEntity)
        {
            if ((oldEntity.FileName != newEntity.FileName) ||
                (oldEntity.ParentId != newEntity.ParentId))
            {
                // Setting the flag before raising Icon means the binding's re-read of Icon
                // triggers a fresh load instead of returning the cached image.
                IsNeedGetIcon = true;
                NotifyPropertyChanged(() => Icon);
                NotifyPropertyChanged(() => FileName);
                NotifyPropertyChanged(() => FullPathFromRoot);
            }
            if (oldEntity.FileSize != newEntity.FileSize)
            {
                NotifyPropertyChanged(() => FileSize);
            }
            if (oldEntity.FileVersion != newEntity.FileVersion)
            {
                NotifyPropertyChanged(() => FileVersion);
            }
            // A lock state change also raises LockUser and LockTime. The separate check below
            // covers owner or lock id changes that leave the state the same.
            if (oldEntity.LockState != newEntity.LockState)
            {
                NotifyPropertyChanged(() => LockState);
                NotifyPropertyChanged(() => LockUser);
                NotifyPropertyChanged(() => LockTime);
            }
            if (oldEntity.CommonStatus != newEntity.CommonStatus)
            {
                IsNeedGetIcon = true;
                NotifyPropertyChanged(() => Icon);
                NotifyPropertyChanged(() => ShareState);
            }
            if (oldEntity.Comment != newEntity.Comment)
            {
                NotifyPropertyChanged(() => Comment);
            }
            if (oldEntity.CreateDateTime != newEntity.CreateDateTime)
            {
                NotifyPropertyChanged(() => CreateDateTime);
                // DisplayFileDateTime is virtual and returns UpdateDateTime in this class. It is
                // raised for any of the three date changes because overriding classes may derive
                // it from a different date.
                NotifyPropertyChanged(() => DisplayFileDateTime);
            }
            if (oldEntity.CreateUserId != newEntity.CreateUserId)
            {
                NotifyPropertyChanged(() => CreateUserId);
            }
            if (oldEntity.UpdateDateTime != newEntity.UpdateDateTime)
            {
                NotifyPropertyChanged(() => UpdateDateTime);
                NotifyPropertyChanged(() => DisplayFileDateTime);
            }
            if (oldEntity.UpdateUserId != newEntity.UpdateUserId)
            {
                NotifyPropertyChanged(() => UpdateUserId);
            }
            if (oldEntity.FileDateTime != newEntity.FileDateTime)
            {
                NotifyPropertyChanged(() => FileDateTime);
                NotifyPropertyChanged(() => DisplayFileDateTime);
            }
            if (oldEntity.FileUserId != newEntity.FileUserId)
            {
                NotifyPropertyChanged(() => FileUserId);
            }
            if (oldEntity.LockUser != newEntity.LockUser ||
                oldEntity.FileLockId != newEntity.FileLockId)
            {
                NotifyPropertyChanged(() => LockUser);
                NotifyPropertyChanged(() => LockTime);
            }
        }

        /// <summary>
        /// Xl権槭更新され等に行う通知動作です。
        /// </summary>
        public void NotifyOnAccessAuthUpdate()
        {
            // HasAccessAuth is derived from FilePermission, which is recomputed on every read, so
            // bindings see the new rights once this is raised.
            NotifyPropertyChanged(() => ShareState);
            NotifyPropertyChanged(() => HasAccessAuth);
        }

        /// <summary>
        /// This re-raises name, path, delete path and comment, for example after editing ends. By
        /// default it also raises Children on the parent so the parent's view re-reads its list;
        /// passing false skips that.
        /// </summary>
        public void Refresh(bool isOccuredParentChildren = true)
        {
            NotifyPropertyChanged(() => FileName);
            NotifyPropertyChanged(() => FullPathFromRoot);
            NotifyPropertyChanged(() => DeletePath);
            NotifyPropertyChanged(() => Comment);

            if (Parent != null)
            {
                if (isOccuredParentChildren)
                {
                    Parent.NotifyPropertyChanged(() => Children);
                }
            }
        }

        /// <summary>
        /// 指定したファイルIDを持つChildを検索します。
        /// </summary>
        public FileInfoBaseModel FindChild(long fileId)
        {
            FileInfoBaseModel model;
            // SingleOrDefault throws if two direct children share the id. The search checks direct
            // children first, then descends depth-first through each child in order, and returns
            // null when nothing matches.
            model = Children.Where(c => c.FileId == fileId).SingleOrDefault();
            if (model != null)
                return model;

            foreach (var child in Children)
            {
                model = child.FindChild(fileId);
                if (model != null)
                    return model;
            }
            return null;
        }

        /// <summary>
        /// アイコンを非同期に更新します。
        /// </summary>
        public void GetIconImage()
        {
            // The callback assigns through the Icon setter, which raises the notification.
            // Exceptions thrown inside the callback are swallowed.
            IconHolder.Instance.GetAsync(this, (n) =>
            {
                try
                {
                    Icon = n;
                }
                catch { }
            }, true, true);
        }

        /// <summary>
        /// 表示や操作に必要な権限情報を取得します。
        /// </summary>
        public FilePermissionType.PermissionCode FilePermission
        {
            get
            {
                // Permissions are resolved in this order. A Volume always gets Full. Under a
                // customer root, an admin gets Full and anyone else gets Root's first permission
                // entry, with None raised to Basic. Under a common root, Root's first CommonInfo
                // authority is converted. Any other root gets Basic.
                if (FileAttribute == FileAttributeType.Volume)
                    return FilePermissionType.PermissionCode.Full;
                else if (this.Root is CustomerRootModel)
                {
                    if (AppModel.Instance.Login.IsAdmin)
                        return FilePermissionType.PermissionCode.Full;
                    else
                    {
                        var result = GetPermissionCode();
                        if (result == FilePermissionType.PermissionCode.None)
                            return FilePermissionType.PermissionCode.Basic;
                        else
                            return result;
                    }
                }
                else if (this.Root is CommonRootModel)
                {
                    return FilePermissionType.ConvertPermissionCode(GetAuthorityType());
                }
                else
                    return FilePermissionType.PermissionCode.Basic;
            }
        }

        /// <summary>
        /// アクセス権を取得します。
        /// </summary>
        public bool HasAccessAuth => FilePermission > FilePermissionType.PermissionCode.Basic;

        /// <summary>
        /// 指定された権限があるか調べます。
        /// </summary>
        public bool HaveFilePermission(FilePermissionType.PermissionCode requiredPermission) => FilePermission >= requiredPermission;

        /// <summary>
        /// This reads Root's list rather than this node's own FileOperationPermissions, and only
        /// the first entry counts.
        /// </summary>
        private FilePermissionType.PermissionCode GetPermissionCode()
        {
            if (this.Root.FileOperationPermissions.Count > 0)
            {
                return FilePermissionType.GetPermissionCode(this.Root.FileOperationPermissions[0].PermissionCode);
            }
            else
                return FilePermissionType.PermissionCode.None;
        }

        private AuthorityType GetAuthorityType()
        {
            if (this.Root.CommonInfo.Count > 0)
            {
                // Only the first CommonInfo on Root is used. An empty list maps to None, which
                // is then converted.
                return this.Root.CommonInfo[0].Authority;
            }
            else
                return AuthorityType.None;
        }

        /// <summary>
        /// 共有服seΥレクトリInfo
        /// </summary>
        public ObservableCollection<CommonInfoModel> CommonInfo { get; private set; }
        /// <summary>
        /// ファイルの権限情報InfoList
        /// </summary>
        public ObservableCollection<FileOperationPermissionsModel> FileOperationPermissions { get; private set; }

        /// <summary>
        /// 編集中に表示する値かどうか(true:編集中のしを返す fase:Entity.XXXしを返す)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsGetEditingCellValue { get => _IsGetEditingCellValue; set => _IsGetEditingCellValue = value; }

        /// <summary>
        /// Excluding the flag from serialization means a deserialized node starts with it false and
        /// shows entity values.
        /// </summary>
        [NonSerialized]
        private bool _IsGetEditingCellValue = false;

        /// <summary>
        /// The pending name edit is likewise dropped on serialization, so a deserialized node falls
        /// back to the entity name.
        /// </summary>
        [NonSerialized]
        private string _EditingFileName;
    }
}
