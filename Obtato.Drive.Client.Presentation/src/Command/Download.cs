/*
 * Downloads the selected files into a local folder chosen in a Windows Forms folder browser.
 * Execute calls IsDownload, which stores the chosen path in _folder. Only on OK does it enter
 * background mode and build a FileDownload work from the background models of the selection and
 * that path. It then runs the work through ExecuteBackground. The end handler closes background
 * mode and escalates any error other than a cancellation. CanExecute follows the same rules as
 * Copy: a list-view selection whose first item is a FileInfoModel and which has no folder when
 * several items are chosen.
 */
using System;
using System.Linq;
using Obtato.Drive.Client.Model.Presentation;
using System.Windows;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Model;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// ダウンロード
    /// </summary>
    public class Download : Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        public Download(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }
        public override void Execute(object parameter)
        {
            if (IsDownload())
            {
                var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                // _folder was just set by IsDownload; the background models come from the manager
                // that onEnd ends.
                var work = new Common.FileDownload(manager.GetBackgroundModel(_parameter.SelectedItems), _folder, false, true);

                EventHandler<Client.Common.Async.BackgroundResultEventArgs> onEnd =
                    (sender, e) =>
                    {
                        try
                        {
                            manager.End();
                        }
                        finally
                        {
                            // A cancellation ends quietly, but any other error, business
                            // exceptions included, becomes fatal, unlike Copy; the fatal exception
                            // wraps e.Error.InnerException.
                            if (e.Error != null && !(e.Error is Client.Common.BackgroundCancelledException))
                            {
                                throw new Client.Common.FatalErrorException("ダウンロード処理で失敗した。", e.Error.InnerException);
                            }
                        }
                    };
                new Obtato.Drive.Client.Presentation.Command.Async.ExecuteBackground(work, onEnd, true).Execute(null);
            }
        }

        /// <summary>
        /// Written only when the folder dialog returns OK and not cleared afterwards, so it keeps
        /// the last chosen path for this instance.
        /// </summary>
        string _folder;

        /// <summary>
        /// Asks for the download folder, defaulting to the Obtato folder under the user's
        /// documents folder if it exists.
        /// </summary>
        bool IsDownload()
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.Description = "ダウンロード先を指定してください。";
            dlg.ShowNewFolderButton = true;
            string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Obtato");
            if (System.IO.Directory.Exists(path))
            {
                dlg.SelectedPath = path;
            }
            // Dropping onto the main window is turned off while the modal dialog is open; finally
            // turns it back on after OK, cancel or an exception from ShowDialog.
            try
            {
                ((ObtatoDriveView)System.Windows.Application.Current.MainWindow).EnableDrop = false;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _folder = dlg.SelectedPath;
                    return true;
                }
                else
                    return false;
            }
            finally
            {
                ((ObtatoDriveView)System.Windows.Application.Current.MainWindow).EnableDrop = true;
            }
        }


        /// <summary>
        /// Uses the same checks as Copy.CanExecute, so both commands are enabled and disabled
        /// together.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            if (!_parameter.IsListViewItem.HasValue)
                return false;
            if (_parameter.IsRecycleRootFolder)
                return false;
            if (_parameter.IsHistoryMode)
                return false;
            if (_parameter.SelectedItems[0].Entity == null)
                return false;
            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                return false;
            if (_parameter.TreeViewItem.IsEditable)
                return false;
            if (_parameter.IsListViewItem == true)
            {
                // Example: one folder alone passes this count test and is decided by the
                // FileInfoModel check; a folder within a multi-selection disables the command.
                int folderCnt = _parameter.SelectedItems.Where(a => a.FileAttribute == FileAttributeType.Folder).Count();
                if (_parameter.SelectedItems.Count > 1 && folderCnt > 0)
                    return false;

                if (_parameter.SelectedItems[0] is FileInfoModel)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
