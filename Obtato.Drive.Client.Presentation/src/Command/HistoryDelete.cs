/*
 * Deletes the selected list items with ExecModeType.Delete after a Yes to the M830 prompt, sending
 * one server request per item from a background worker. CanExecute enables it only for a non-empty
 * list selection outside common drive roots. Execute enters background mode, takes background
 * models of the selection, and ends the mode in the completion handler.
 */
using System;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 履歴削除
    /// </summary>
    public class HistoryDelete : Client.Common.CommandBase
    {
        private SelectedDirectories _param;
        public HistoryDelete(SelectedDirectories Param)
        {
            _param = Param;
        }
        public override bool CanExecute(object parameter)
        {
            // Only list selections qualify, and never under a common drive root.
            if (_param.SelectedItems == null || _param.IsListViewItem != true)
                return false;
            if (_param.ListViewItemsParent.Root is CommonRootModel)
                return false;
            
            // An empty list selection leaves the command disabled.
            if (_param.SelectedItems.Count > 0)
                return true;
            else
                return false;
        }

        public override void Execute(object parameter)
        {
            // Any answer other than Yes, not only No, cancels before background mode is entered.
            if (System.Windows.MessageBoxResult.Yes != ObtatoMessages.Instance.ShowM830())
                return;

            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            // The background models are obtained once here, before the worker starts; the loop
            // below iterates these rather than the live selection.
            var target = manager.GetBackgroundModel(_param.SelectedItems);

            new Obtato.Drive.Client.Presentation.Command.Async.ExecuteBackground(
                new DelegateCommand(() =>
                {
                    foreach (var model in target)
                    {
                        try
                        {
                            // Each selected version is deleted with its own request; the first
                            // business error is shown and stops the rest.
                            var request = new ServerRequest(new ApiDeleteFile(Bussiness.Entity.Ex.EnumType.ExecModeType.Delete, model), true);
                            request.Execute();
                        }
                        catch (Bussiness.Entity.Ex.Exception.BussinessExceptionBase)
                        {
                            // Returning ends the whole delegate, not just this item; other
                            // exception types are not caught here.
                            return;
                        }
                    }
                }),
                 (sender, e) =>
                 {
                     // Background mode is ended whatever the outcome.
                     manager.End();
                 }).Execute(null);
        }
    }
}
