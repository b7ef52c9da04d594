/*
 * Adds a user ID to a folder's share list in the sharing screen. In the background,
 * ApiCheckCommonInfo asks the server whether the ID is registered. On completion, background mode
 * is ended. Then either a failed attempt is recorded through YDShareAddLockState and the command
 * stops, or, when there was no error, DoAfter runs. DoAfter records the ID in share history,
 * rejects an ID already in the list with a message, and adds the entry to _commonInfo. _tempData
 * and _commonInfo belong to the caller and are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using System.Collections.ObjectModel;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class CommonAdd : CommandBase
    {
        private string _obtatoId;
        /// <summary>
        /// Entries taken out of the share list earlier; a re-added ID is moved back from here,
        /// keeping its existing properties.
        /// </summary>
        private ObservableCollection<CommonInfoModel> _tempData;
        private FileInfoBaseModel _folderInfo;
        /// <summary>
        /// Per-user history of IDs that have been entered, written to disk by SaveFile.
        /// </summary>
        private YDShareUser _sharUser;
        private ObservableCollection<CommonInfoModel> _commonInfo;

        public CommonAdd(string ObtatoId, ObservableCollection<CommonInfoModel> TempData, FileInfoBaseModel FolderInfo, YDShareUser ShareUser, ObservableCollection<CommonInfoModel> CommonInfo)
        {
            _obtatoId = ObtatoId;
            _tempData = TempData;
            _commonInfo = CommonInfo;
            _folderInfo = FolderInfo;
            _sharUser = ShareUser;
        }

        public override void Execute(object parameter)
        {
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            var target = manager.GetBackgroundModel(_folderInfo);

            // The lambda sets this on the background task, and the completion handler reads it
            // after the task has finished.
            var registered = false;
            var executeBg = new ExecuteBackground(new DelegateCommand(() => registered = this.IsRegisteredCheck(target)),
                delegate(object sender, BackgroundResultEventArgs e)
                {
                    manager.End();

                    // When the lock check fires, the failure is counted against the logged-in user
                    // and the list is left untouched.
                    if (YDShareAddLockState.IsShareAddLockAttempt(registered, e.Error))
                    {
                        YDShareAddLockState.AddFailedAttempt(YDShareAddLockState.GetLoginUserId());
                        return;
                    }

                    // The list is only changed when the background check raised no error.
                    if (e.Error == null)
                    {
                        this.DoAfter();
                    }
                });
            executeBg.Execute(null);
        }

        /// <summary>
        /// Check_AfterexcuteApi
        /// </summary>
        private void DoAfter()
        {
            // History is updated before the duplicate check, so an ID already in the list is still
            // recorded in history.
            ExistsShareUser(_obtatoId);
            if (!DuplicationCheck(_obtatoId)) { return; }
            GridDataAdd(_obtatoId);
        }

        private bool IsRegisteredCheck(FileInfoBaseModel folder)
        {

            // Only the ID is filled in; the server answers through Response.IsRegistered.
            var com = new CommonInfoModel();
            com.ObtatoId = _obtatoId;
            var apiCommand = new ApiCheckCommonInfo(folder, com, false);
            var serverRequest = new ServerRequest(apiCommand, true);
            try
            {
                serverRequest.Execute();
                // A MyPageException counts as not registered; any other exception reaches the
                // completion handler as e.Error.
                return apiCommand.Response.IsRegistered;
            }
            catch (MyPageException)
            {
                //Messagesは出力しないこと
                return false;
            }
        }

        private void GridDataAdd(string obtatoId)
        {
            // Only the first matching temporary entry is moved back.
            CommonInfoModel commonModel = _tempData.Where(a => a.ObtatoId == obtatoId).FirstOrDefault();

            if (commonModel == null)
            {
                CommonInfoModel addModel = new CommonInfoModel();
                addModel.ObtatoId = obtatoId;
                addModel.FileId = _folderInfo.FileId;
                // A new entry gets Full authority and is marked registered.
                addModel.Authority = AuthorityType.Full;
                addModel.IsRegistered = true;
                // Example: auth id "u1" and folder "Docs" give "u1：Docs", joined with a full-width
                // colon.
                addModel.CommonName = AppModel.Instance.Login.AuthInfoList[0].Id + "：" + _folderInfo.FileName;
                _commonInfo.Add(addModel);
            }
            else
            {
                commonModel.IsRegistered = true;
                _commonInfo.Add(commonModel);
                _tempData.Remove(commonModel);
            }
        }

        /// <summary>
        /// 重複チェック
        /// </summary>
        /// <param name="obtatoId">ID</param>
        /// <returns></returns>
        private bool DuplicationCheck(string obtatoId)
        {
            foreach (CommonInfoModel model in _commonInfo)
            {
                // IDs must match exactly; M311 is shown for the first match found.
                if (model.ObtatoId.Equals(obtatoId))
                {
                    ObtatoMessages.Instance.ShowM311();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 共有先ユーザ
        /// </summary>
        /// <param name="obtatoId">ID</param>
        private void ExistsShareUser(string obtatoId)
        {
            // An ID already in history leaves the history unchanged and nothing is saved.
            var history = _sharUser.History.Where(x => x.MypageID == obtatoId).FirstOrDefault();

            if (history == null)
            {
                var his = new History();

                // Example: empty history gives index 1; existing indices 3 and 5 give 6.
                int maxIndex = 0;
                if (_sharUser.History.Count == 0)
                {
                    maxIndex = 1;
                }
                else
                {
                    maxIndex = _sharUser.History.Select(s => s.Index).Max() + 1;
                }
                his.Index = maxIndex;
                his.MypageID = obtatoId;
                _sharUser.History.Add(his);

                // The history holds at most 100 entries: adding the 101st removes the entry with
                // the smallest index, which is the oldest one added.
                if (_sharUser.History.Count() > 100)
                {
                    int minIndex = _sharUser.History.Select(a => a.Index).Min();
                    History removeHistory = _sharUser.History.First(s => s.Index == minIndex);
                    _sharUser.History.Remove(removeHistory);
                }
                _sharUser.SaveFile();
            }
        }
    }
}
