/*
 * Fetches a drive file tree for the command framework and stores it in FileList. With a positive
 * file id, it loads that single entry and fills in its children. Otherwise it starts from each
 * successful entry in AppModel's support list and loads their lists. When a name prefix is given,
 * it then collects every descendant whose name starts with the prefix, reloads each one as a
 * separate entry and attaches the children the server returns. Those matches then replace the
 * roots as the result.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UtilityFile;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    public class ObtatoDriveGetFileList : ObtatoDriveCommandBase
    {
        private readonly long RootId;
        private readonly long Fileid;
        private readonly string TargetNameForward;

        public IList<FileInfoBase> FileList { get; private set; }
        public ObtatoDriveGetFileList(System.IntPtr parent, string accessToken, long rootId, long fileId, string targetNameForward)
            : base(parent, accessToken)
        {
            RootId = rootId;
            Fileid = fileId;
            TargetNameForward = targetNameForward;
        }

        #region Base memebers
        protected override void TargetAction()
        {
            // fileIDが指定されたら
            if (Fileid > 0)
            {
                // A positive file id takes priority, and the prefix is ignored on that path.
                this.FileIdExistsAction();
                return;
            }

            List<FileInfoBase> files = new List<FileInfoBase>();
            // 弥生ドライブフォルダを取得
            foreach (var info in AppModel.Singleton.AuthYDInfo.SupportList)
            {
                // info.Successがtrueなのみにする
                if (info.IsSuccess())
                {
                    // For a top-level folder, both the parent-id and file-id arguments are the
                    // entry's own FileId.
                    var file = ObtatoDriveServerApi.GetFileInfoBase(info.FileId, info.FileId, "");
                    files.Add(file);
                }
            }

            FileList = ObtatoDriveServerApi.GetFileList(files, "");

            if (string.IsNullOrEmpty(TargetNameForward))
            {
                // Without a prefix, the list loaded from the roots is the final result.
                return;
            }

            files.Clear();
            // Filter walks the whole tree depth first, so it collects a matching entry as well as
            // any matching entries below it.
            foreach (var f in FileList.SelectMany(d => Filter(d)))
            {
                files.Add(ObtatoDriveServerApi.GetFileInfoBase(f.ParentId, f.FileId, ""));
            }

            foreach (var item in ObtatoDriveServerApi.GetFileList(files, ""))
            {
                // Each returned list is attached to the first collected entry whose subtree
                // contains an entry with the same ParentId and FileId.
                var targetRoot = files.FirstOrDefault(d => IsRootInfo(d, item));
                if (targetRoot != null)
                {
                    this.ReplaceChildInfo(targetRoot, item);
                }
            }

            // ToList creates a new list, so later changes to files do not affect FileList.
            FileList = files.ToList();
        }
        #endregion

        private void FileIdExistsAction()
        {
            // A positive RootId is used as the first argument, and zero or a negative value falls
            // back to Fileid; e.g. RootId -5 with Fileid 12 gives 12.
            var fileId = System.Math.Max(0, RootId);
            fileId = fileId > 0 ? fileId : Fileid;
            var item = ObtatoDriveServerApi.GetFileInfoBase(fileId, Fileid, "");
            foreach (var f in ObtatoDriveServerApi.GetFileList(item, ""))
            {
                ReplaceChildInfo(item, f);
            }

            FileList = new List<FileInfoBase>() { item };
        }

        private IEnumerable<FileInfoBase> Filter(FileInfoBase info)
        {
            foreach (var child in info.ChildInfo)
            {
                // StartsWith here is case-sensitive and uses the current culture.
                if (child.FileName.StartsWith(TargetNameForward))
                {
                    yield return child;
                }
                foreach (var gchild in this.Filter(child))
                {
                    yield return gchild;
                }
            }
        }

        private bool IsRootInfo(FileInfoBase candidateRoot, FileInfoBase target)
        {
            // NOTE: 自身にぶつかったら終了したいため値比較でも一致判定してる.現状.
            if (target != null && target.ParentId == candidateRoot.ParentId && target.FileId == candidateRoot.FileId)
            {
                return true;
            }

            foreach (var child in candidateRoot.ChildInfo)
            {
                if (this.IsRootInfo(child, target))
                {
                    return true;
                }
            }
            return false;
        }

        private void ReplaceChildInfo(FileInfoBase info, FileInfoBase target)
        {
            if (info == null || target == null)
            {
                return;
            }

            // The first entry with a matching FileId takes the target's child list by reference,
            // and its own subtree is not searched any further; other branches still are.
            if (info.FileId == target.FileId)
            {
                info.ChildInfo = target.ChildInfo;
                return;
            }

            foreach (var child in info.ChildInfo)
            {
                ReplaceChildInfo(child, target);
            }
        }
    }
}
