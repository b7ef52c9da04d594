/*
 * Shows the folder selection dialog in upload mode for the current directory selection and returns
 * the folder the user picked. It returns null when the dialog closes with no folder or is
 * cancelled.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.View;
using System.Runtime.ConstrainedExecution;
using System.Security.Policy;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// アップロード先のフォルダを選択します。
    /// </summary>
    internal class MmfTarget
    {
        SelectedDirectories _parameter;
        public MmfTarget(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }
        #region プロパティ
        /// <summary>
        /// 選択されたフォルダ
        /// </summary>
        private FileInfoBaseModel SelectedFolder { get; set; }

        #endregion
        /// <summary>
        /// Returns SelectedFolder only when the dialog reported a choice, so callers must handle
        /// null as "nothing chosen".
        /// </summary>
        public FileInfoBaseModel Execute()
        {
            if (IsUpload())
            {
                return SelectedFolder;
            }
            return null;
        }
        /// <summary>
        /// フォルダー選択画面を表示します
        /// </summary>
        /// <returns>true: 選択,false: 未選択</returns>
        private bool IsUpload()
        {
            var view = new FolderSelectView();
            var viewModel = new FolderSelectViewModel(_parameter, ActionPattern.Upload);
            view.DataContext = viewModel;

            // Blocks until the dialog closes, so the selection read below is final.
            view.ShowDialog();

            // The selection is read back from the DataContext after the dialog closes. Both no
            // selection and a cancel count as not chosen.
            var viewModel2 = view.DataContext as FolderSelectViewModel;
            if (viewModel2.SelectedDirectory == null || view.Cancel.IsCancel)
            {
                return false;
            }
            this.SelectedFolder = viewModel2.SelectedDirectory;
            return true;
        }
    }
}
