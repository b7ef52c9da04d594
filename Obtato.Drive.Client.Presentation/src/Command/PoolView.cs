/*
 * Shows who created a common root folder: it loads the common information of the first selected
 * item on a background copy of the model and, on success, shows message M350 with the first
 * entry's creator ID and the root's file name. CanExecute limits the command to tree-side
 * selections with no cell or tree edit in progress. Execute re-checks it, together with the
 * drive's busy flag, only when syncing the tree selection to the view returns true.
 */
using System;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;


namespace Obtato.Drive.Client.Presentation.Command
{
    public class PoolView : CommandBase
    {
        private SelectedDirectories _parameter;

        public PoolView(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        public override void Execute(object parameter)
        {
            try
            {
                if (_parameter.TreeViewModel.SyncSelectedDirectoryToView())
                {
                    if (!CanExecute(null) || AppModel.Instance.ObtatoDrive.IsBusy)
                    {
                        return;
                    }
                }
                // Only the first selected item is used; the API works on the background copy from
                // the manager, while the callback reads CommonInfo from the original item.
                var baseModel = _parameter.SelectedItems[0];
                var backgroundModelManager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                var backgroundModel = backgroundModelManager.GetBackgroundModel(baseModel);
                var loadCommonInfo = new ApiLoadCommonInfo(backgroundModel, false);

                ServerRequest request = new ServerRequest(loadCommonInfo, true);
                EventHandler<BackgroundResultEventArgs> callback = (sender, e) =>
                {
                    // The background mode is ended before the error check, so it is closed whether
                    // the load succeeded or failed.
                    backgroundModelManager.End();
                    if (e.Error == null)
                    {
                        var customerInfo = baseModel.CommonInfo[0];
                        ObtatoMessages.Instance.ShowM350(customerInfo.CreateUserId, baseModel.Root.FileName);
                    }
                };

                new ExecuteBackground(request, callback).Execute(null);
            }
            catch (Obtato.Drive.Bussiness.Entity.Ex.Exception.BussinessExceptionBase)
            {
            }
        }

        /// <summary>
        /// True only when a selection state exists, no list cell or tree item is being edited, the
        /// selection is on the tree side and the first selected item is a CommonRootModel; a common
        /// root picked in the list view gives false.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            if (!_parameter.IsListViewItem.HasValue)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
            {
                return false;
            }

            if (_parameter.TreeViewItem.IsEditable)
            {
                return false;
            }

            if (_parameter.IsListViewItem.Value)
            {
                return false;
            }

            if (_parameter.SelectedItems[0] is Obtato.Drive.Client.Model.Presentation.CommonRootModel)
            {
                return true;
            }

            return false;
        }
    }
}
