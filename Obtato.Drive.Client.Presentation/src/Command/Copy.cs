/*
 * Copies the selected items into a folder the user picks in a modal folder dialog, then runs the
 * copy as background work. Execute reads the selection from the SelectedDirectories given at
 * construction. IsCopy asks for the destination and stores it in SelectedFolder, and only then
 * does Execute enter background mode. Both items and destination are swapped for background models
 * and handed to a Common.Copy work run by ExecuteBackground. The end handler closes background
 * mode and escalates non-business errors. CanExecute enables the command only for list-view
 * selections whose first item is a FileInfoModel and that contain no folder when several items are
 * selected.
 */
using System;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// コピー
    /// </summary>
    public class Copy : Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        public Copy(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }
        public override void Execute(object parameter)
        {
            var models = _parameter.SelectedItems;

            // The checker is built before the dialog opens and checked only once a destination is
            // chosen, so a cancelled dialog checks nothing and starts nothing.
            var checker = new ModelChangeChecker(models);
            if (IsCopy())
            {
                checker.CheckChanged();
                // Background mode begun here is closed only by manager.End in onEnd, and the items
                // and destination must both come from this same manager.
                var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                var work = new Obtato.Drive.Client.Presentation.Command.Common.Copy(
                    manager.GetBackgroundModel(models),
                    manager.GetBackgroundModel(SelectedFolder), false);

                EventHandler<Client.Common.Async.BackgroundResultEventArgs> onEnd =
                    (sender, e) =>
                    {
                        try
                        {
                            // End runs in try so the error check in finally still runs if End
                            // itself throws; a fatal exception thrown there replaces End's
                            // exception.
                            manager.End();
                        }
                        finally
                        {
                            // Business exceptions end quietly; any other error becomes a
                            // FatalErrorException that wraps e.Error.InnerException, not e.Error
                            // itself.
                            if (e.Error != null && !(e.Error is Bussiness.Entity.Ex.Exception.BussinessExceptionBase))
                            {
                                throw new Client.Common.FatalErrorException("コピー処理で失敗した。", e.Error.InnerException);
                            }
                        }
                    };

                new Obtato.Drive.Client.Presentation.Command.Async.ExecuteBackground(work, onEnd, true).Execute(null);
            }
        }
        /// <summary>
        /// Set only by IsCopy when the dialog returns a directory, and read by Execute right after.
        /// </summary>
        FileInfoBaseModel SelectedFolder { get; set; }

        bool IsCopy()
        {
            var view = new FolderSelectView();
            var viewModel = new FolderSelectViewModel(_parameter, ActionPattern.Copy);
            view.DataContext = viewModel;
            view.ShowDialog();
            // The choice is read back from the view's DataContext after the modal ShowDialog
            // returns; a null SelectedDirectory means nothing was chosen.
            var vm = view.DataContext as FolderSelectViewModel;
            if (vm.SelectedDirectory == null)
                return false;
            SelectedFolder = vm.SelectedDirectory;
            return true;
        }

        public override bool CanExecute(object parameter)
        {
            // A null IsListViewItem disables the command; false passes these checks but falls to
            // the final return false.
            if (!_parameter.IsListViewItem.HasValue)
                return false;
            if (_parameter.IsRecycleRootFolder)
                return false;
            if (_parameter.IsHistoryMode)
                return false;
            // Only the first selected item is examined here, and indexing it assumes the selection
            // is not empty.
            if (_parameter.SelectedItems[0].Entity == null)
                return false;
            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                return false;
            if (_parameter.TreeViewItem.IsEditable)
                return false;
            if (_parameter.IsListViewItem == true)
            {
                // Example: two files give folderCnt 0 and pass; a file plus a folder gives count 2
                // with folderCnt 1 and is disabled; a single folder passes this test and is judged
                // by the type check below.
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
