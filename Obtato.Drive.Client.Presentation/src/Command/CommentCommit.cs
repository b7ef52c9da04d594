/*
 * Saves a new comment for one file on the server in the background. It enters background mode,
 * maps the displayed model to its background copy, and sends ApiRenameFile with the file's current
 * name and the new comment through ExecuteBackground. The completion handler ends background mode
 * and then refreshes the displayed model and, when present, the list view.
 */
using System;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Common.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class CommentCommit : CommandBase
    {
        private SelectedDirectories _selectedDirectories;
        private FileInfoBaseModel _model;
        private string _newComment;

        public CommentCommit(SelectedDirectories selDirectories, FileInfoBaseModel item, string newcomment)
        {
            _model = item;
            _newComment = newcomment;
            _selectedDirectories = selDirectories;
        }

        public override void Execute(object parameter)
        {
            var foregound = _model;
            // End is called only in the completion handler, so background mode stays active until
            // the request finishes.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode(); //戻す時はEnd

            // The request works on the background copy; the foreground model is brought up to date
            // afterwards with Refresh.
            var apiCommand = new ApiRenameFile(manager.GetBackgroundModel(foregound)
                , _model.FileName
                , _newComment
                , false);
            var serverRequest = new ServerRequest(apiCommand, true);
            EventHandler<BackgroundResultEventArgs> completedHandler = (sender, e) =>
            {
                //メインスレッドの実行
                manager.End(); //戻す時はEnd

                foregound.Refresh(true);
                // The list refresh is skipped when no selection or list model was supplied.
                if (_selectedDirectories != null && _selectedDirectories.ListViewModel != null)
                {
                    _selectedDirectories.ListViewModel.RefreshView();
                }
            };
            //新規処理の開始
            var transaction = new ExecuteBackground(serverRequest, completedHandler);
            transaction.Execute(null);
        }
    }
}
