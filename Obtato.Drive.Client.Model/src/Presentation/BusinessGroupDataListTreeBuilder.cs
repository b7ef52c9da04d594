/*
 * Turns a flat list of YDFileInfo rows into a tree whose top is a made-up root node. Build drops
 * null and removed rows and maps each row to a tracking entity through ToTrackingEntity. It also
 * links every row with no parent in the list to a new root id, then merges the entities into a
 * BusinessGroupPermissionRootModel. TopologicalMergeOrder sets that merge order, parents first.
 * Build and TopologicalMergeOrder both rewrite ParentId on the same entity objects in the byId map
 * before those entities are copied into the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// YDFileInfo 一覧を <see cref="RootInfoBaseModel"/> ツリーへ変換する。
    /// </summary>
    internal static class BusinessGroupDataListTreeBuilder {

        /// <summary>
        /// フラットな DTO 一覧から FileInfoBaseModel ツリーを組み立てる。
        /// RemoveFlg == true の行はツリーに含めない。
        /// parent が一覧内に存在しない行は、ルート相当の仮想親へつなぐ。
        /// </summary>
        public static BusinessGroupPermissionRootModel Build(IList<YDFileInfo> dtos) {
            // Null or empty input gives null rather than an empty root, and callers store that
            // null as the tree.
            if (dtos == null || dtos.Count == 0) {
                return null;
            }
            // Null rows are dropped along with removed rows, and if nothing is left the result is
            // again null.
            var filtered = dtos.Where(d => d != null && !d.RemoveFlg).ToList();
            if (filtered.Count == 0) {
                return null;
            }
            // One above the largest remaining FileId, so it cannot match any row: ids 3, 7 and 5
            // give a root id of 8.
            long syntheticRootId = filtered.Max(d => d.FileId) + 1L;
            var byId = new Dictionary<long, FileInfoBase>();
            foreach (var dto in filtered) {
                var entity = ToTrackingEntity(dto);
                // Only the made-up root may carry the Root attribute, so a Root row becomes a
                // folder here. Its object stays the RootFileInfo built by ToTrackingEntity.
                if (entity.FileAttribute == FileAttributeType.Root) {
                    entity.FileAttribute = FileAttributeType.Folder;
                }
                // When two rows share a FileId, the later row replaces the earlier one.
                byId[entity.FileId] = entity;
            }
            foreach (var e in byId.Values) {
                // A row whose parent is not in the list, or was filtered out, is hung directly
                // under the made-up root.
                if (!byId.ContainsKey(e.ParentId)) {
                    e.ParentId = syntheticRootId;
                }
            }
            // The made-up root is its own parent, and its timestamps are the build time in UTC.
            var rootEntity = new RootFileInfo {
                FileId = syntheticRootId,
                ParentId = syntheticRootId,
                FileName = string.Empty,
                FileAttribute = FileAttributeType.Root,
                FileSize = 0,
                FileVersion = 0,
                FullPath = string.Empty,
                LockState = LockStateType.None,
                CommonStatus = ShareStateType.None,
                Comment = string.Empty,
                CreateDateTime = DateTime.UtcNow,
                CreateUserId = string.Empty,
                UpdateDateTime = DateTime.UtcNow,
                UpdateUserId = string.Empty
            };
            var root = new BusinessGroupPermissionRootModel(rootEntity);
            // Merging in parent-first order means each parent is already in the tree when its
            // children arrive.
            foreach (var e in TopologicalMergeOrder(syntheticRootId, byId)) {
                root.MergeEntity(e.Copy(), ExecModeType.None);
            }
            return root;
        }

        /// <summary>
        /// The concrete entity type comes from the DTO's attribute. Folder and Recycle both give
        /// FolderFileInfo, and unknown values also fall back to FolderFileInfo while keeping the
        /// raw cast value as FileAttribute. Null strings become empty.
        /// </summary>
        private static FileInfoBase ToTrackingEntity(YDFileInfo dto) {
            FileAttributeType attr = (FileAttributeType)dto.FileAttribute;
            FileInfoBase e;
            switch (attr) {
                case FileAttributeType.Root:
                    e = new RootFileInfo();
                    break;
                case FileAttributeType.Folder:
                case FileAttributeType.Recycle:
                    e = new FolderFileInfo();
                    break;
                case FileAttributeType.File:
                    e = new FileFileInfo();
                    break;
                case FileAttributeType.History:
                    e = new HistoryFileInfo();
                    break;
                default:
                    e = new FolderFileInfo();
                    break;
            }
            e.FileId = dto.FileId;
            e.ParentId = dto.ParentId;
            e.FileName = dto.FileName ?? string.Empty;
            e.FileAttribute = attr;
            e.FileSize = dto.FileSize;
            e.FileVersion = dto.FileVersion;
            e.FullPath = dto.FullPath ?? string.Empty;
            e.LockState = (LockStateType)dto.LockState;
            e.CommonStatus = (ShareStateType)dto.CommonStatus;
            e.Comment = dto.Comment ?? string.Empty;
            e.DeleteId = dto.DeleteId;
            e.FileDateTime = dto.FileDateTime;
            e.FileUserId = dto.FileUserId ?? string.Empty;
            // A default DateTime counts as missing and is replaced with the current UTC time, and
            // the update time below works the same way.
            e.CreateDateTime = dto.CreateDateTime == default ? DateTime.UtcNow : dto.CreateDateTime;
            e.CreateUserId = dto.CreateUserId ?? string.Empty;
            e.UpdateDateTime = dto.UpdateDateTime == default ? DateTime.UtcNow : dto.UpdateDateTime;
            e.UpdateUserId = dto.UpdateUserId ?? string.Empty;
            return e;
        }

        /// <summary>親から順に Root モデルへ取り込む。</summary>
        private static IEnumerable<FileInfoBase> TopologicalMergeOrder(long syntheticRootId, Dictionary<long, FileInfoBase> map) {
            // Passes repeat until one adds nothing; each pass takes every remaining entity whose
            // parent is already included. In a chain 8 ← 1 ← 2, if 1 is visited before 2 in the
            // same pass, both are taken in that pass.
            var remaining = new HashSet<long>(map.Keys);
            var included = new HashSet<long> { syntheticRootId };
            var order = new List<FileInfoBase>();
            var progress = true;
            while (progress && remaining.Count > 0) {
                progress = false;
                foreach (var fileId in remaining.ToList()) {
                    var e = map[fileId];
                    if (included.Contains(e.ParentId)) {
                        order.Add(e);
                        included.Add(fileId);
                        remaining.Remove(fileId);
                        progress = true;
                    }
                }
            }
            // Whatever is left sits in a parent cycle, such as two rows that are each other's
            // parent or a row that is its own parent, or hangs below one. All of these are cut
            // loose and placed under the made-up root.
            foreach (var fileId in remaining) {
                map[fileId].ParentId = syntheticRootId;
                order.Add(map[fileId]);
            }
            return order;
        }
    }
}
