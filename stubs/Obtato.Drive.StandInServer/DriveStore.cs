// Stand-in for the drive web service: the store behind it. Folders, files and share settings are
// kept in index.xml in the storage folder, file contents in data/<FileId>. A new store holds one
// shared root folder. Answers are built from what is stored and what the request carries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using BizEx = Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.StandInServer
{
    /// <summary>One stored folder or file.</summary>
    public class StoredFile
    {
        public long FileId { get; set; }
        public long ParentId { get; set; }
        public string FileName { get; set; }
        public FileAttributeType FileAttribute { get; set; }
        public long FileSize { get; set; }
        public int FileVersion { get; set; }
        public string Comment { get; set; }
        public LockStateType LockState { get; set; }
        public ShareStateType CommonStatus { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string CreateUserId { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public string UpdateUserId { get; set; }
        public List<StoredShare> Shares { get; set; } = new List<StoredShare>();
    }

    /// <summary>One share setting (CommonInfo) of a folder.</summary>
    public class StoredShare
    {
        public string ObtatoId { get; set; }
        public string CommonName { get; set; }
        public AuthorityType Authority { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string CreateUserId { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public string UpdateUserId { get; set; }
    }

    /// <summary>The index file.</summary>
    public class StoredIndex
    {
        public long NextId { get; set; } = 1;
        public List<StoredFile> Files { get; set; } = new List<StoredFile>();
    }

    /// <summary>
    /// The stored drive and the operations the client calls on it.
    /// </summary>
    public class DriveStore
    {
        private const string INDEX_FILE = "index.xml";
        private const string DATA_FOLDER = "data";
        private const string FIRST_ROOT_NAME = "共有フォルダ";

        private readonly string _folder;
        private readonly StoredIndex _index;
        private readonly object _sync = new object();

        /// <summary>The user who signed in last (the stand-in does not check sign-in).</summary>
        public string SignedInUser { get; private set; } = string.Empty;

        public DriveStore(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(Path.Combine(folder, DATA_FOLDER));
            string indexPath = Path.Combine(folder, INDEX_FILE);
            if (File.Exists(indexPath))
            {
                using (var stream = File.OpenRead(indexPath))
                {
                    _index = (StoredIndex)new XmlSerializer(typeof(StoredIndex)).Deserialize(stream);
                }
            }
            else
            {
                _index = new StoredIndex();
            }
            if (!RootFiles().Any())
            {
                var root = NewFile(0, FIRST_ROOT_NAME, FileAttributeType.Root);
                root.CommonStatus = ShareStateType.Common;
                Save();
            }
        }

        #region operations

        /// <summary>
        /// Sign-in: any registration is accepted. The answer names each root folder held as a
        /// customer root of the user (support entry), known by the root's name.
        /// </summary>
        public AuthObtatoDriveInfo Login(AuthenticationInfo auth)
        {
            lock (_sync)
            {
                SignedInUser = auth?.Registration ?? string.Empty;
                var info = new AuthObtatoDriveInfo { AuthID = SignedInUser, AuthResult = "success", RoleCode = "NONE", AdminMenuList = new List<AdminMenu>() };
                info.SupportList.AddRange(RootFiles()
                    .Select(f => new AuthSupportInfo { CustomerNo = f.FileName, Result = "success", FileId = f.FileId }));
                return info;
            }
        }

        /// <summary>Sign-out.</summary>
        public bool Logout()
        {
            lock (_sync)
            {
                SignedInUser = string.Empty;
                return true;
            }
        }

        /// <summary>The root folders.</summary>
        public List<FileInfoBase> Roots()
        {
            lock (_sync)
            {
                return RootFiles().Select(f => ToEntity(f, false)).ToList();
            }
        }

        /// <summary>
        /// The root folders shared with the user (root search): the roots its sign-in does not name
        /// as the user's own, so none once signed in, as the sign-in names every root.
        /// </summary>
        public List<FileInfoBase> SharedRoots()
        {
            lock (_sync)
            {
                return SignedInUser.Length == 0 ? Roots() : new List<FileInfoBase>();
            }
        }

        /// <summary>The addressed item with its share settings.</summary>
        public FileInfoBase CommonInfo(FileInfoBase chain)
        {
            lock (_sync)
            {
                return ToEntity(Walk(chain), true);
            }
        }

        /// <summary>Replaces the share settings of the addressed folder with the ones sent.</summary>
        public FileInfoBase CommonSet(FileInfoBase chain)
        {
            lock (_sync)
            {
                var target = Walk(chain);
                var sent = Terminal(chain).CommonInfo.ToList();
                var now = DateTime.Now;
                target.Shares = sent.Select(c => new StoredShare
                {
                    ObtatoId = c.ObtatoId,
                    CommonName = c.CommonName,
                    Authority = c.Authority,
                    CreateDateTime = now,
                    CreateUserId = SignedInUser,
                    UpdateDateTime = now,
                    UpdateUserId = SignedInUser,
                }).ToList();
                target.CommonStatus = target.Shares.Count > 0 ? ShareStateType.Common : ShareStateType.None;
                Save();
                return ToEntity(target, true);
            }
        }

        /// <summary>
        /// For each request, the addressed folder with its children; in GetNameReverse mode the
        /// path from the root down to the addressed item.
        /// </summary>
        public List<FileInfoBase> FileList(List<FileInfoBase> chains)
        {
            lock (_sync)
            {
                var result = new List<FileInfoBase>();
                foreach (var chain in chains)
                {
                    if (chain.ExecMode == ExecModeType.GetNameReverse)
                    {
                        result.Add(PathFromRoot(Get(chain.FileId)));
                        continue;
                    }
                    var folder = Walk(chain);
                    var entity = ToEntity(folder, false);
                    foreach (var child in Children(folder.FileId).OrderBy(c => c.FileName, StringComparer.OrdinalIgnoreCase))
                    {
                        entity.ChildInfo.Add(ToEntity(child, false));
                    }
                    result.Add(entity);
                }
                return result;
            }
        }

        /// <summary>The addressed file; with its content unless only the open check is asked.</summary>
        public FileInfoBase FileInfo(FileInfoBase chain, out byte[] content)
        {
            lock (_sync)
            {
                var file = Walk(chain);
                if (file.FileAttribute != FileAttributeType.File)
                {
                    throw new BizEx.FileNotFoundException { ErrorCode = ExceptionCodeType.FileNotFoundException.ToString(), ExceptionMessage = file.FileName };
                }
                var entity = ToEntity(file, false);
                content = Terminal(chain).ExecMode == ExecModeType.DLFileOpenCheck ? null : File.ReadAllBytes(DataPath(file.FileId));
                return entity;
            }
        }

        /// <summary>
        /// The item FileId names, as the chain from its root down to it (one child per level),
        /// without content; it must lie at or under the item RootId names.
        /// </summary>
        public FileInfoBase PathTo(FileParam param)
        {
            lock (_sync)
            {
                var item = Get(param.FileId);
                var ancestor = item;
                while (ancestor != null && ancestor.FileId != param.RootId)
                {
                    ancestor = ParentOf(ancestor);
                }
                if (ancestor == null)
                {
                    throw new BizEx.FileNotFoundException { ErrorCode = ExceptionCodeType.FileNotFoundException.ToString(), ExceptionMessage = item.FileName };
                }
                return PathFromRoot(item);
            }
        }

        /// <summary>
        /// Adds the items sent under the addressed folder, or, when none are sent, replaces the
        /// content of the addressed file. Answers the added or updated item.
        /// </summary>
        public FileInfoBase FileUpdate(FileInfoBase chain, byte[] content)
        {
            lock (_sync)
            {
                var target = Walk(chain);
                var sent = LastKnown(chain);
                StoredFile changed = null;
                if (sent.ChildInfo.Count == 0)
                {
                    if (target.FileAttribute != FileAttributeType.File)
                    {
                        throw new BizEx.InvalidOperationException { ErrorCode = ExceptionCodeType.InvalidOperationException.ToString(), ExceptionMessage = target.FileName };
                    }
                    WriteContent(target, content ?? sent.FileData ?? new byte[0]);
                    target.FileVersion++;
                    changed = target;
                }
                foreach (var item in sent.ChildInfo)
                {
                    CheckName(target.FileId, item.FileName, 0);
                    var added = NewFile(target.FileId, item.FileName, item.FileAttribute == FileAttributeType.Folder ? FileAttributeType.Folder : FileAttributeType.File);
                    added.Comment = item.Comment;
                    if (added.FileAttribute == FileAttributeType.File)
                    {
                        WriteContent(added, content ?? item.FileData ?? new byte[0]);
                    }
                    changed = added;
                }
                Save();
                return ToEntity(changed, false);
            }
        }

        /// <summary>Renames the addressed item to the name (and comment) sent.</summary>
        public FileInfoBase Rename(FileInfoBase chain)
        {
            lock (_sync)
            {
                var target = Walk(chain);
                var sent = Terminal(chain);
                CheckName(target.ParentId, sent.FileName, target.FileId);
                target.FileName = sent.FileName;
                target.Comment = sent.Comment;
                Touch(target);
                Save();
                return ToEntity(target, false);
            }
        }

        /// <summary>Moves the item addressed first under the folder addressed second.</summary>
        public FileInfoBase Move(List<FileInfoBase> chains)
        {
            lock (_sync)
            {
                var target = Walk(chains[0]);
                var to = Walk(chains[1]);
                for (var p = to; p != null; p = Find(p.ParentId))
                {
                    if (p.FileId == target.FileId)
                    {
                        throw new BizEx.InvalidOperationException { ErrorCode = ExceptionCodeType.InvalidOperationException.ToString(), ExceptionMessage = target.FileName };
                    }
                }
                CheckName(to.FileId, target.FileName, target.FileId);
                target.ParentId = to.FileId;
                Touch(target);
                Save();
                return ToEntity(target, false);
            }
        }

        /// <summary>Deletes the addressed item and everything under it.</summary>
        public bool Delete(FileInfoBase chain)
        {
            lock (_sync)
            {
                var target = Walk(chain);
                foreach (var item in Descendants(target).ToList())
                {
                    _index.Files.Remove(item);
                    if (File.Exists(DataPath(item.FileId)))
                    {
                        File.Delete(DataPath(item.FileId));
                    }
                }
                Save();
                return true;
            }
        }

        /// <summary>Releases the lock of the addressed item.</summary>
        public bool Release(FileInfoBase chain)
        {
            lock (_sync)
            {
                var target = Walk(chain);
                target.LockState = LockStateType.None;
                Save();
                return true;
            }
        }

        #endregion

        #region helpers

        /// <summary>
        /// Follows the request chain from the root down while each item is stored under the
        /// previous one; the last stored item is the one addressed.
        /// </summary>
        private StoredFile Walk(FileInfoBase chain)
        {
            var node = Get(chain.FileId);
            var entity = chain;
            while (entity.ChildInfo.Count > 0)
            {
                var child = entity.ChildInfo[0];
                var stored = child.FileId == 0 || child.ExecMode == ExecModeType.TransferTerminalInfo ? null : Find(child.FileId);
                if (stored == null)
                {
                    break;
                }
                if (stored.ParentId != node.FileId)
                {
                    throw new BizEx.FileNotFoundException { ErrorCode = ExceptionCodeType.FileNotFoundException.ToString(), ExceptionMessage = child.FileName };
                }
                node = stored;
                entity = child;
            }
            return node;
        }

        /// <summary>The request entity that matches the item Walk addresses.</summary>
        private FileInfoBase LastKnown(FileInfoBase chain)
        {
            var entity = chain;
            while (entity.ChildInfo.Count > 0 && entity.ChildInfo[0].FileId != 0 && entity.ChildInfo[0].ExecMode != ExecModeType.TransferTerminalInfo && Find(entity.ChildInfo[0].FileId) != null)
            {
                entity = entity.ChildInfo[0];
            }
            return entity;
        }

        private static FileInfoBase Terminal(FileInfoBase chain)
        {
            while (chain.ChildInfo.Count > 0)
            {
                chain = chain.ChildInfo[0];
            }
            return chain;
        }

        private StoredFile Find(long fileId)
        {
            return _index.Files.FirstOrDefault(f => f.FileId == fileId);
        }

        private StoredFile Get(long fileId)
        {
            var file = Find(fileId);
            if (file == null)
            {
                throw new BizEx.FileNotFoundException { ErrorCode = ExceptionCodeType.FileNotFoundException.ToString(), ExceptionMessage = fileId.ToString() };
            }
            return file;
        }

        private IEnumerable<StoredFile> Children(long parentId)
        {
            return _index.Files.Where(f => f.ParentId == parentId && f.FileAttribute != FileAttributeType.Root);
        }

        private IEnumerable<StoredFile> Descendants(StoredFile file)
        {
            yield return file;
            foreach (var child in Children(file.FileId).ToList())
            {
                foreach (var item in Descendants(child))
                {
                    yield return item;
                }
            }
        }

        private void CheckName(long parentId, string name, long selfId)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new BizEx.ArgumentException { ErrorCode = ExceptionCodeType.ArgumentException.ToString(), ExceptionMessage = "name" };
            }
            if (Children(parentId).Any(f => f.FileId != selfId && string.Equals(f.FileName, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new BizEx.DuplicateNameException { ErrorCode = ExceptionCodeType.DuplicateNameException.ToString(), ExceptionMessage = name };
            }
        }

        private StoredFile NewFile(long parentId, string name, FileAttributeType attribute)
        {
            var now = DateTime.Now;
            var file = new StoredFile
            {
                FileId = _index.NextId++,
                ParentId = parentId,
                FileName = name,
                FileAttribute = attribute,
                FileVersion = 1,
                CreateDateTime = now,
                CreateUserId = SignedInUser,
                UpdateDateTime = now,
                UpdateUserId = SignedInUser,
            };
            _index.Files.Add(file);
            return file;
        }

        private void WriteContent(StoredFile file, byte[] content)
        {
            File.WriteAllBytes(DataPath(file.FileId), content);
            file.FileSize = content.Length;
            Touch(file);
        }

        private void Touch(StoredFile file)
        {
            file.UpdateDateTime = DateTime.Now;
            file.UpdateUserId = SignedInUser;
        }

        private string DataPath(long fileId)
        {
            return Path.Combine(_folder, DATA_FOLDER, fileId.ToString());
        }

        private void Save()
        {
            string path = Path.Combine(_folder, INDEX_FILE);
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(StoredIndex)).Serialize(stream, _index);
            }
        }

        private IEnumerable<StoredFile> RootFiles()
        {
            return _index.Files.Where(f => f.FileAttribute == FileAttributeType.Root);
        }

        /// <summary>The folder holding file; null for a root.</summary>
        private StoredFile ParentOf(StoredFile file)
        {
            return file.FileAttribute == FileAttributeType.Root ? null : Find(file.ParentId);
        }

        private string FullPath(StoredFile file)
        {
            var parent = ParentOf(file);
            return parent == null ? file.FileName : FullPath(parent) + "\\" + file.FileName;
        }

        /// <summary>The chain root → … → file, one child per level.</summary>
        private FileInfoBase PathFromRoot(StoredFile file)
        {
            var entity = ToEntity(file, false);
            var parent = ParentOf(file);
            while (parent != null)
            {
                var parentEntity = ToEntity(parent, false);
                parentEntity.ChildInfo.Add(entity);
                entity = parentEntity;
                parent = ParentOf(parent);
            }
            return entity;
        }

        private FileInfoBase ToEntity(StoredFile file, bool withShares)
        {
            FileInfoBase entity;
            switch (file.FileAttribute)
            {
                case FileAttributeType.Root: entity = new RootFileInfo(); break;
                case FileAttributeType.File: entity = new FileFileInfo(); break;
                default: entity = new FolderFileInfo(); break;
            }
            entity.FileId = file.FileId;
            entity.ParentId = file.ParentId;
            entity.FileName = file.FileName;
            entity.FileAttribute = file.FileAttribute;
            entity.FileSize = file.FileSize;
            entity.FileVersion = file.FileVersion;
            entity.FullPath = FullPath(file);
            entity.LockState = file.LockState;
            entity.CommonStatus = file.CommonStatus;
            entity.Comment = file.Comment;
            entity.FileDateTime = file.UpdateDateTime;
            entity.FileUserId = file.UpdateUserId;
            entity.CreateDateTime = file.CreateDateTime;
            entity.CreateUserId = file.CreateUserId;
            entity.UpdateDateTime = file.UpdateDateTime;
            entity.UpdateUserId = file.UpdateUserId;
            if (withShares)
            {
                foreach (var share in file.Shares)
                {
                    entity.CommonInfo.Add(new CommonInfo
                    {
                        FileId = file.FileId,
                        ObtatoId = share.ObtatoId,
                        CommonName = share.CommonName,
                        Authority = share.Authority,
                        CreateDateTime = share.CreateDateTime,
                        CreateUserId = share.CreateUserId,
                        UpdateDateTime = share.UpdateDateTime,
                        UpdateUserId = share.UpdateUserId,
                        IsRegisterd = true,
                    });
                }
            }
            return entity;
        }

        #endregion
    }
}
