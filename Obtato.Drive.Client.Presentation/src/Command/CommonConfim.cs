/*
 * Saves a folder's share list to the server. A background task sends ApiSaveCommonInfo with a copy
 * of _commonInfo, or with an empty list when sharing is off, and sets IsSuccess to true only if
 * the request returns without throwing. The completion handler ends background mode.
 */
using System;
using System.Linq;
using Obtato.Drive.Client.Model.Presentation;
using System.Collections.ObjectModel;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Common.Async;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class CommonConfim : CommandBase
    {
        private FileInfoBaseModel _folderInfo;
        /// <summary>
        /// Set inside the background task, so it reflects the save only after that task has run.
        /// </summary>
        public bool IsSuccess { get; set; }
        private bool _isCommon;
        private ObservableCollection<CommonInfoModel> _commonInfo;
        
        public CommonConfim(FileInfoBaseModel FolderInfo, ObservableCollection<CommonInfoModel> CommonInfo, bool IsCommon)
        {
            _commonInfo = CommonInfo;
            _folderInfo = FolderInfo;
            _isCommon = IsCommon;
        }

        public override void Execute(object parameter)
        {
            try
            {
                var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                var folderInfo = manager.GetBackgroundModel(_folderInfo);
                var task = new DelegateCommand(() =>
                {
                    IsSuccess = false;
                    // The copy is taken when the task runs, not when Execute is called.
                    var query = _commonInfo.ToList();
                    if (!_isCommon)
                    {
                        // When sharing is off, an empty list is sent in place of the entries.
                        query.Clear();
                    }

                    var apiCommand = new ApiSaveCommonInfo(folderInfo, query, false);
                    var serverRequest = new ServerRequest(apiCommand, true);
                    serverRequest.Execute();
                    IsSuccess = true;
                });
                EventHandler<BackgroundResultEventArgs> completedHandler = (sender, e) =>
                {
                    manager.End(); //戻す時はEnd
                };
                var transaction = new ExecuteBackground(task, completedHandler);
                transaction.Execute(null);
            }
            catch (BussinessExceptionBase)
            {

            }
        }

    }
}
