/*
 * Holds a folder model and an AuthorityPattern. Execute does nothing, so Pattern keeps whatever
 * value a caller assigns.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model.Command;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class CommonFolderCheck : CommandBase
    {
        /// <summary>
        /// Stored at construction and not read by anything shown here.
        /// </summary>
        private FileInfoBaseModel _folderInfo;

        public CommonFolderCheck(FileInfoBaseModel FolderInfo)
        {
            _folderInfo = FolderInfo;
        }

        public override void Execute(object parameter)
        {

        }
        public AuthorityPattern Pattern { set; get; }

    }
}
