/*
 * Moves a set of files and folders into one destination folder. Execute first runs
 * ValidateProcess, which checks create authority on the destination, that the destination exists,
 * that no item is already in, is, or contains the destination, and that no name clashes there,
 * showing a message on each failure. Only if validation passes is one ServerRequest sent per item.
 * A BussinessExceptionBase during validation or any request ends the run, and the outcome is left
 * in IsSuccess.
 */
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using System.Collections.Generic;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
    public class Move : CommandBase
    {
        private IEnumerable<FileInfoBaseModel> _moveFromFiles;
        private FileInfoBaseModel _moveToFolder;

        public Move(IEnumerable<FileInfoBaseModel> moveFromFiles, FileInfoBaseModel moveToFolder)
        {
            this._moveFromFiles = moveFromFiles;
            this._moveToFolder = moveToFolder;
        }

        /// <summary>
        /// Set only at the end of Execute, so it reads false before the first run.
        /// </summary>
        public bool IsSuccess { get; set; }

        public override void Execute(object parameter)
        {
            bool result;
            try
            {
                // Validate
                result = this.ValidateProcess();

                if (result)
                {
                    foreach (var item in this._moveFromFiles)
                    {
                        // Items are sent one at a time, so if a later request throws, the earlier
                        // moves have already been sent while IsSuccess still ends up false.
                        new ServerRequest(new ApiMoveFile(item, _moveToFolder, false), true).Execute(null);
                    }
                }
            }
            catch (BussinessExceptionBase)
            {
                result = false;
            }

            this.IsSuccess = result;
        }

        /// <summary>
        /// Check danh sách file di chuyển đến thư mục mới có hợp lệ không
        /// </summary>
        /// <returns></returns>
        private bool ValidateProcess()
        {
            var fileNames = _moveFromFiles.ToList();
            // 1. Check authority.
            if (!CommonCheckUtils.CheckDirectoryHasAuthority(_moveToFolder, Bussiness.Entity.Ex.EnumType.AuthorityType.Create, false))
            {
                // The message gets the names of every source item, not just one.
                ObtatoMessages.Instance.ShowM013_01(fileNames.GetFilenameList());
                return false;
            }

            if (!CommonCheckUtils.CheckDirectoryExistance(_moveToFolder, false))
                return false;

            // 2. Exists: Name in show list.
            var sameFileDestination = CommonCheckUtils.GetSameNameFiles(fileNames, _moveToFolder).ToList();
            
            // Check is children of.
            var hasChildOfSourceFolder = this.CheckIsChildrenOfParentFolder(fileNames, _moveToFolder);
            if (hasChildOfSourceFolder != null)
            {
                // An item already in the destination gets one message; an item that is the
                // destination or contains it gets another, naming that item.
                if (hasChildOfSourceFolder.Parent == _moveToFolder)
                {
                    ObtatoMessages.Instance.ShowM013_04();
                }
                else
                {
                    ObtatoMessages.Instance.ShowM013_02(hasChildOfSourceFolder.FileName);
                }

                return false;
            }

            // Check dupliacted.
            if (sameFileDestination.Count > 0)
            {
                // The message lists all source names, not only the clashing ones.
                ObtatoMessages.Instance.ShowM013_03(fileNames.GetFilenameList());
                return false;
            }

            // Thoát ra.
            return true;
        }

        /// <summary>
        /// Finds the first source item that already lies in, is, or contains the destination folder.
        /// </summary>
        private FileInfoBaseModel CheckIsChildrenOfParentFolder(IEnumerable<FileInfoBaseModel> fromFolder, FileInfoBaseModel toFolder)
        {
            foreach (var item in fromFolder)
            {
                // Moving an item into the folder it already sits in counts as a hit.
                if (item.Parent == toFolder)
                {
                    return item;
                }

                if (item is FolderInfoModel)
                {
                    // Check from & to folder.
                    if (item == toFolder)
                    {
                        return item;
                    }

                    // Check children folder
                    if (item.FindChild(toFolder.FileId) != null)
                    {
                        return item;
                    }
                }
            }

            return null;
        }
    }
}
