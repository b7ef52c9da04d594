/*
 * Uploads locally edited cache files for one process back to the drive and then tidies the local
 * open-file records. The command takes an object[] argument holding a process name and a mode. It
 * blocks overlapping runs with a static flag and passes an UpdateFileReflectionWork, with a
 * background model manager, to ExecuteBackground. The work reads the open records and their linked
 * create records from YDInfo and compares each cached file's hash with the stored MD5. It then
 * uploads the file, releases its server lock, or skips it. Failures prompt a retry or backup copy
 * and go to UploadIgnoreList, while finished entries are removed from YDInfo and committed in one
 * final step. IsNeedProgressDialog runs the same selection first to decide whether a progress
 * dialog is shown, and the completion handler ends the manager and clears the flag.
 */
using System.Linq;
using System.Windows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
    /// <summary>
    /// アップロード処理を実行します。
    /// </summary>
    public class UpdateFileReflection : CommandBase
    {
        /// <summary>
        /// 一度に複数回実行されるのを防ぐ為のフラグです。
        /// </summary>
        private static volatile bool isDoing;

        /// <summary>
        /// 「開く」設定の名称
        /// </summary>
        private static readonly string KAIKEI = "会計";
        /// <summary>
        /// Like KAIKEI, this is compared ordinally with the name of the open-settings item found
        /// for a file whose cache is missing.
        /// </summary>
        private static readonly string KYUYO = "給与";
        /// <summary>
        /// This suffix is matched case-insensitively against the end of the file name without its
        /// extension, so "X_OLD" and "x_old" both match.
        /// </summary>
        private static readonly string KYUYO_GETUDOKOUSIN_FILE_SUFFIX = "_OLD";

        /// <summary>
        /// Result of CheckCache. None is the enum default, so an UpdateFileInfo whose check was
        /// abandoned at the retry prompt keeps None and is skipped by both loops. Change leads to
        /// an upload. NotExists and NoChange lead to a lock release only. The values are distinct
        /// bits, but they are only ever compared for equality.
        /// </summary>
        public enum CacheState
        {
            /// <summary>
            /// エラーによりキャッシュ状態を確認できない
            /// </summary>
            None = 0,

            /// <summary>
            /// キャッシュが無い
            /// </summary>
            NotExists = 1,

            /// <summary>
            /// キャッシュが変更されている
            /// </summary>
            Change = 2,

            /// <summary>
            /// キャッシュは変更されていない
            /// </summary>
            NoChange = 4,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UpdateFileReflection()
            : base()
        { 
        }

        /// <summary>
        /// プロセス名
        /// </summary>
        private string ProcessName { get; set; }

        /// <summary>
        /// 実行モード
        /// </summary>
        private int ReflectionMode { get; set; }

        /// <summary>
        /// アップロード処理の実行
        /// </summary>
        /// <param name="parameter">パラメタ</param>
        public override void Execute(object parameter)
        {
            // isDoing is static, so the guard covers every instance of this command. A call that
            // arrives while a run is active, or while the model reports an edit in progress, is
            // dropped rather than queued.
            if (isDoing || AppModel.Instance.IsInEdit)
            {
                return;
            }
            // From here on, every return that happens before the background job starts must reset
            // isDoing, or all later calls would be ignored. Once the job has started, the
            // completion handler resets it.
            isDoing = true;

            try
            {
                // The parameter must be an object[] whose first element gives the process name
                // through ToString and whose second element is a boxed int. A null or short array,
                // a null first element or a non-int second element throws, and the catch below
                // ends the run.
                this.ProcessName = ((object[])parameter)[0].ToString();
                // ReflectionMode 1 limits the work to records flagged ImmediateUpload; any other
                // value takes every matching record.
                this.ReflectionMode = (int)((object[])parameter)[1];
            }
            catch
            {
                isDoing = false;
                return;
            }

            // The work's own methods also reject an empty name; checking here avoids creating the
            // work and reading YDInfo at all.
            if (string.IsNullOrEmpty(ProcessName))
            {
                isDoing = false;
                return;
            }
            
            // ダウンロード中は動作しない
            if (AppModel.Instance.ObtatoDrive.IsBusy)
            {
                isDoing = false;
                return;
            }

            // The same work instance is used twice: first for the progress-dialog check, then as
            // the job executed in the background.
            UpdateFileReflectionWork work = new UpdateFileReflectionWork(ProcessName, ReflectionMode);

            bool progress = false;
            try
            {
                // IsNeedProgressDialog returns true at the first changed file it finds. It can
                // already show retry prompts and add entries to UploadIgnoreList, so those entries
                // are skipped later by the work's Execute. Its UpdateFileReflectionException means
                // no matching record exists at all, and the run ends without a background job.
                progress = work.IsNeedProgressDialog();
                // セッション終了処理中は進捗ダイアログを表示しない
                progress = AppModel.Instance.IsEndSession ? false : progress;
            }
            catch (UpdateFileReflectionException)
            {
                isDoing = false;
                return;
            }

            // 各処理で使用するモデルのマネージャを取得します。
            BackgroundModelManager manager = null;
            try
            {
                // Failure of BeginBackgroundMode or GetBackgroundModel surfaces as
                // InvalidOperationException and ends the run. The manager obtained here is the one
                // GetTargetFolder and ReleaseLock use later to get server models.
                manager = Obtato.Drive.Client.Model.AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                manager.GetBackgroundModel();
            }
            catch (System.InvalidOperationException)
            {
                isDoing = false;
                return;
            }

            // Manager must be set before the job runs, because the work's Execute returns at once
            // when Manager is null.
            work.Manager = manager;

            // Runs when the background work finishes. manager.End() is called first, and isDoing
            // is cleared in finally, so the flag is reset even if End throws. Any error other than
            // BackgroundCancelledException is rethrown as FatalErrorException carrying
            // e.Error.InnerException, not e.Error itself.
            var complete = new EventHandler<BackgroundResultEventArgs>((sender, e) => 
                {
                    try
                    {
                        manager.End();
                    }
                    finally
                    {
                        isDoing = false;
                        if (e.Error != null && !(e.Error is BackgroundCancelledException))
                        {
                            throw new FatalErrorException("アップロード処理で失敗した。", e.Error.InnerException);
                        }
                    }
                });

            new ExecuteBackground(work, complete, progress).Execute(null);
        }

        /// <summary>
        /// Background half of the upload. It keeps per-run state in UpdateList (paths already
        /// uploaded) and DeleteList (entries to drop from YDInfo), needs Manager from the command,
        /// and reports progress through OnNotifyProgress. Dialogs that must run on the UI go
        /// through Application.Current.Dispatcher or ObtatoMessages.
        /// </summary>
        internal class UpdateFileReflectionWork : BackgroundWork
        {
            public UpdateFileReflectionWork(string processName, int reflectionMode)
            {
                this.ProcessName = processName;
                ReflectionMode = reflectionMode;
                // UpdateList is filled by UploadFile and keeps a path from being uploaded twice in
                // one run. DeleteList collects entries whose handling counts as finished and is
                // applied to YDInfo in the finally block of Execute.
                this.UpdateList = new List<string>();
                this.DeleteList = new List<UpdateFileInfo>();
            }

            /// <summary>
            /// プロセス名
            /// </summary>
            private string ProcessName { get; set; }

            /// <summary>
            /// 実行モード
            /// </summary>
            private int ReflectionMode { get; set; }

            /// <summary>
            /// APIで更新したリスト
            /// </summary>
            private List<string> UpdateList { get; set; }

            /// <summary>
            /// 取り消したリスト
            /// </summary>
            private List<UpdateFileInfo> DeleteList { get; set; }

            /// <summary>
            /// マネージャー
            /// </summary>
            public BackgroundModelManager Manager { get; set; }

            /// <summary>
            /// 進捗ダイアログの表示が必要か判定します。
            /// </summary>
            /// <returns>アップロード対象のファイルがあればtrue</returns>
            public bool IsNeedProgressDialog()
            {
                // Begin, ReadFile and End load the records into openInfo before the loop. The loop
                // then only reads this in-memory copy and never commits anything.
                using (YDInfo openInfo = new YDInfo())
                {
                    openInfo.Begin();
                    openInfo.ReadFile();
                    openInfo.End();

                    // Both cases throw with ErrorType None, which the command's Execute reads as
                    // nothing to do, so it ends the run without starting the background job.
                    if (openInfo.OpenFiles.Count == 0 || string.IsNullOrEmpty(this.ProcessName))
                    {
                        throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.None);
                    }

                    // This existence check does not apply ReflectionMode. In mode 1 it can pass
                    // while the loop below, which also requires ImmediateUpload, finds nothing and
                    // the method returns false.
                    if (!(
                        from n in openInfo.OpenFiles
                        where n.ProcessName.Equals(this.ProcessName, StringComparison.OrdinalIgnoreCase)
                            && n.IsLoginUserFile()
                            && n.OpenApp == 0
                        select n
                        ).Any())
                    {
                        throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.None);
                    }

                    foreach (YDInfo.OpenFileInfo openFile in
                        (from n in openInfo.OpenFiles
                         where n.ProcessName.Equals(this.ProcessName, System.StringComparison.OrdinalIgnoreCase)
                            && n.IsLoginUserFile()
                            && n.OpenApp == 0
                            && (this.ReflectionMode == 1 ? n.ImmediateUpload : true)
                         select n).ToList())
                    {
                        UpdateFileInfo updateFileInfo = new UpdateFileInfo(openFile);

                        // Open records are ignored by file id, and a record already listed is
                        // skipped here and in Execute alike.
                        if (UploadIgnoreList.Instance.ContainsFileId(updateFileInfo.FileId))
                        {
                            continue;
                        }

                        // Repeats until CheckCache succeeds or the user declines the M009_08 retry
                        // prompt; CheckCache throws only when the hash of an existing file cannot
                        // be read. On a decline the record goes to the ignore list and State stays
                        // None, so the check that follows skips it.
                        while (true)
                        {
                            try
                            {
                                updateFileInfo.State = this.CheckCache(updateFileInfo);
                                break;
                            }
                            catch (UpdateFileReflectionException)
                            {
                                if (this.ShowCustomizedMessage(CusomizedMessageType.M009_08, updateFileInfo.FilePath) == false)
                                {
                                    AddIgnoreList(updateFileInfo);
                                    break;
                                }
                            }
                        }

                        if (updateFileInfo.State == CacheState.None) continue;

                        // 変更があればアップロード対象となる
                        if (updateFileInfo.State == CacheState.Change)
                        {
                            // One changed file is enough to need the dialog, so the scan stops at
                            // the first Change.
                            return true;
                        }

                        // An open record that is unchanged or missing can still have create
                        // records, linked by OpenFileRecordID, whose files would be uploaded, so
                        // those are checked too.
                        foreach (YDInfo.CreateFileInfo createInfo in
                            (from n in openInfo.CreateFiles
                             where n.OpenFileRecordID == updateFileInfo.OpenFileInfo.RecordID
                                && n.IsLoginUserFile()
                             select n).ToList())
                        {
                            UpdateFileInfo updateChildFileInfo =
                                GetUpdateFileIfo(createInfo, openInfo);
                            // Create records report FileId 0, so they are looked up in the ignore
                            // list by path instead of by id.
                            if (UploadIgnoreList.Instance.ContainsPath(updateChildFileInfo.FilePath))
                            {
                                continue;
                            }

                            // OpenFilesがなく、CreateFilesしか残っていないものを探します。
                            if ((from n in openInfo.OpenFiles
                                 where n.OpenedFilePath.Equals(createInfo.CreatedFileName, System.StringComparison.OrdinalIgnoreCase)
                                 select n).Any())
                            {
                                // A created file whose path also appears as an open record's
                                // OpenedFilePath is handled as that open record, so it is not
                                // counted here.
                                continue;
                            }

                            // CheckCache returns NotExists or Change for a create record before it
                            // reaches its only throwing step, so this empty catch is not reached
                            // through that throw.
                            try
                            {
                                updateChildFileInfo.State = CheckCache(updateChildFileInfo);
                            }
                            catch (UpdateFileReflectionException)
                            {}

                            if (updateChildFileInfo.State == CacheState.Change)
                            {
                                return true;
                            }
                        }

                    }
                }
                // False means that no selected record and none of its created files has changed.
                // The command then runs the work without a progress dialog.
                return false;
            }

            /// <summary>
            /// アップロード処理を実行します。
            /// </summary>
            /// <param name="parameter">パラメータ</param>
            public override void Execute(object parameter)
            {
                // Walks the same selection as IsNeedProgressDialog but acts on it: Change uploads
                // the file, NotExists and NoChange release the server lock, and each handled file
                // and child is made read-only. The outer catch turns a MutexException from the
                // commit into message M001, followed by FatalErrorException.
                try
                {
                    this.OnNotifyProgress(
                        new ProgressStatus
                        {
                            OperationInfo = string.Format("{0}の準備中", "アップロード")
                        });

                    // End is called before processing and the finally block calls Begin and
                    // ReadFile again, so the removals are applied to a fresh read rather than to
                    // this earlier snapshot.
                    using (YDInfo openInfo = new YDInfo())
                    {
                        openInfo.Begin();
                        openInfo.ReadFile();
                        openInfo.End();
                        // This return is outside the inner try. Unlike the returns below it, it
                        // skips the final cleanup and commit.
                        if (this.Manager == null)
                        {
                            return;
                        }
                        try
                        {
                            var list = from n in openInfo.OpenFiles
                                       where n.ProcessName.Equals(this.ProcessName, StringComparison.OrdinalIgnoreCase)
                                           && n.IsLoginUserFile()
                                           && n.OpenApp == 0
                                           && ((this.ReflectionMode == 1) ? n.ImmediateUpload : true)
                                       select n;
                            // These returns are inside the try, so the finally block still runs.
                            // It rereads YDInfo, drops create records whose open record is gone,
                            // and commits, even when nothing was uploaded.
                            if (openInfo.OpenFiles.Count == 0 || string.IsNullOrEmpty(this.ProcessName))
                            {
                                return;
                            }
                            else if (!list.Any())
                            {
                                return;
                            }
                            foreach (YDInfo.OpenFileInfo openFile in
                                (from n in openInfo.OpenFiles
                                 where n.ProcessName.Equals(this.ProcessName, System.StringComparison.OrdinalIgnoreCase)
                                    && n.IsLoginUserFile()
                                    && n.OpenApp == 0
                                    && (this.ReflectionMode == 1 ? n.ImmediateUpload : true)
                                 select n).ToList())
                            {
                                UpdateFileInfo updateFileInfo = new UpdateFileInfo(openFile);
                                // Files listed in UploadIgnoreList by id are skipped without any
                                // check or prompt.
                                if (UploadIgnoreList.Instance.ContainsFileId(updateFileInfo.FileId))
                                {
                                    continue;
                                }
                                // キャッシュの変更状態を確認します。
                                while (true)
                                {
                                    try
                                    {
                                        updateFileInfo.State = this.CheckCache(updateFileInfo);
                                        break;
                                    }
                                    catch (UpdateFileReflectionException)
                                    {
                                        if (this.ShowCustomizedMessage(CusomizedMessageType.M009_08, updateFileInfo.FilePath) == false)
                                        {
                                            AddIgnoreList(updateFileInfo);
                                            break;
                                        }
                                    }
                                }
                                if (updateFileInfo.State == CacheState.None) continue;

                                // isReleaseFlag decides what happens to the open record once its
                                // children are done: true removes it from YDInfo, false adds it to
                                // UploadIgnoreList.
                                bool isReleaseFlag = false;
                                if (updateFileInfo.State == CacheState.Change)
                                {
                                    // After an upload, a rename is checked on its own. If the name
                                    // recorded in the entity tree differs from the current name
                                    // and no file with the old name remains beside it, the lock is
                                    // released with NotExists, which stops ReleaseLock from
                                    // reporting a missing server file. That release's result is
                                    // not used.
                                    isReleaseFlag = this.Upload(updateFileInfo);
                                    if (this.IsNeedLockReleaseByRenamed(updateFileInfo))
                                    {
                                        this.ReleaseLock(updateFileInfo, CacheState.NotExists);
                                    }
                                }
                                else
                                {
                                    // For NotExists, the missing-cache message appears only when
                                    // the path was not uploaded earlier in this run; NoChange just
                                    // releases the lock. ReleaseLock returns false only when the
                                    // reverse-path lookup fails or the root or file model cannot
                                    // be found afterwards.
                                    if (updateFileInfo.State == CacheState.NotExists &&
                                        !this.UpdateList.Contains(updateFileInfo.FilePath))
                                    {
                                        this.ShowChacheFileNotExitErrorDialog(updateFileInfo);
                                    }
                                    isReleaseFlag = this.ReleaseLock(updateFileInfo, updateFileInfo.State);
                                }

                                // 読み取り専用状態を設定
                                this.SetReadonly(updateFileInfo);

                                // Create records whose path is also an open record are left out
                                // here, matching the skip in IsNeedProgressDialog.
                                foreach (YDInfo.CreateFileInfo createInfo in
                                    (from n in openInfo.CreateFiles
                                     where n.OpenFileRecordID == updateFileInfo.OpenFileInfo.RecordID
                                        && n.IsLoginUserFile()
                                        && !openInfo.OpenFiles.Any(m => m.OpenedFilePath.Equals(n.CreatedFileName, StringComparison.OrdinalIgnoreCase))
                                     select n).ToList())
                                {
                                    UpdateFileInfo updateChildFileInfo =
                                        this.GetUpdateFileIfo(createInfo, openInfo);

                                    // null means the child was skipped, because its path is
                                    // ignored or its file is missing, and it leaves the parent
                                    // unaffected. true queues the child for removal. false keeps
                                    // the child and also forces the parent onto the ignore list.
                                    bool? ReleaseChildFlag = this.UploadChildFileProc(updateChildFileInfo);
                                    if (ReleaseChildFlag == null)
                                    {
                                        continue;
                                    }

                                    if (ReleaseChildFlag == true)
                                    {
                                        this.DeleteList.Add(updateChildFileInfo);
                                    }
                                    else
                                    {
                                        isReleaseFlag = false;
                                    }
                                    this.SetReadonly(updateChildFileInfo);
                                }

                                if (isReleaseFlag == true)
                                {
                                    this.DeleteList.Add(updateFileInfo);
                                }
                                else
                                {
                                    // Adding the parent by file id makes the ContainsFileId checks
                                    // skip it while it is listed, although its record stays in
                                    // YDInfo.
                                    this.AddIgnoreList(updateFileInfo);
                                }
                            }
                        }
                        finally
                        {
                            openInfo.Begin();
                            openInfo.ReadFile();

                            // Open entries are matched by RecordID. Create entries are matched by
                            // OpenFileRecordID plus an exact, case-sensitive CreatedFileName.
                            // Entries already gone from the fresh read are skipped.
                            foreach (var del in this.DeleteList)
                            {
                                if (del.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
                                {
                                    var openFile =
                                        openInfo.OpenFiles.FirstOrDefault(i => i.RecordID == del.OpenFileInfo.RecordID);
                                    if (openFile != null)
                                    {
                                        openInfo.OpenFiles.Remove(openFile);
                                    }
                                }
                                else
                                {
                                    var createFile =
                                        openInfo.CreateFiles.FirstOrDefault(
                                            i => i.OpenFileRecordID == del.CreateFileInfo.OpenFileRecordID
                                                && i.CreatedFileName == del.CreateFileInfo.CreatedFileName);
                                    if (createFile != null)
                                    {
                                        openInfo.CreateFiles.Remove(createFile);
                                    }
                                }
                            }

                            // Create records whose open record no longer exists are dropped, so
                            // removing a parent also removes all of its children, including any
                            // that were not uploaded.
                            openInfo.CreateFiles.RemoveAll(n => !openInfo.OpenFiles.Any(
                                m => m.RecordID == n.OpenFileRecordID
                                )
                            );
                            // Any failure of Commit becomes MutexException, which the outer catch
                            // reports with M001 and escalates to FatalErrorException.
                            try
                            {
                                openInfo.Commit();
                            }
                            catch
                            {
                                throw new MutexException();
                            }

                            openInfo.End();
                            // Makes WPF re-evaluate CanExecute on commands, since the set of open
                            // records has changed.
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                }
                catch (MutexException)
                {
                    ObtatoMessages.Instance.ShowM001();
                    throw new FatalErrorException("アップロード処理で失敗した。", null);
                }
            }


            /// <summary>
            /// 新規作成ファイルでキャッシュの配下にあるファイルの情報を取得します。
            /// </summary>
            /// <param name="target">情報</param>
            /// <param name="id">ファイルＩＤ</param>
            /// <returns>新規作成ファイルでキャッシュの配下にあるファイルの情報</returns>
            private YDInfo.FileInfo ExistFileInfo(YDInfo.FileInfo target, long id)
            {
                // Depth-first search for the id below target. The direct children are checked
                // first, then each child's subtree in order, and target itself is never compared.
                // Example: A has children B and C, and C has child D. A search for D's id checks B
                // and C, recurses into B, then into C, and returns D. Returns null when nothing
                // matches or Children is null.
                if (target != null && target.Children != null)
                {
                    if ((from n in target.Children
                         where n.FileId == id
                         select n).Any())
                    {
                        return (from n in target.Children
                                where n.FileId == id
                                select n).FirstOrDefault();
                    }
                    foreach (var child in target.Children)
                    {
                        YDInfo.FileInfo fileInfo = ExistFileInfo(child, id);
                        if (fileInfo != null)
                        {
                            return fileInfo;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// 子ファイルの保留ロックを解除判断.
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>保留ロックを解除する必要あり（true)</returns>
            private bool IsNeedLockReleaseByRenamed(UpdateFileInfo updateFileInfo)
            {
                // Detects a rename: the first entity tree that holds the file id supplies the
                // recorded name. Example: recorded name "a.txt", current name "b.txt", and no
                // a.txt in the current file's folder gives true. A case-only difference such as
                // "A.txt" against "a.txt", or an old-named file still on disk, gives false.
                if (updateFileInfo.OpenFileInfo.Entities != null)
                {
                    string oldFileName = "";
                    foreach (YDInfo.FileInfo entityInfo in updateFileInfo.OpenFileInfo.Entities)
                    {
                        YDInfo.FileInfo fileInfo = ExistFileInfo(entityInfo, updateFileInfo.FileId);
                        if (fileInfo != null)
                        {
                            oldFileName = fileInfo.FileName;
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(oldFileName) &&
                        !string.Equals(updateFileInfo.FileName, oldFileName, StringComparison.OrdinalIgnoreCase) &&
                        CacheState.NotExists == CheckOldFileNameCache(updateFileInfo, oldFileName))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// 子ファイルのアップロード処理実行
            /// </summary>
            /// <param name="updateChildFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>ロック解除処理を実行すべきか?</returns>
            private bool? UploadChildFileProc(UpdateFileInfo updateChildFileInfo)
            {
                // Returns null to mean skip (ignored path or missing file), otherwise Upload's
                // result. Because CheckCache answers create records without hashing, any existing
                // child goes straight to Upload.
                if (UploadIgnoreList.Instance.ContainsPath(updateChildFileInfo.FilePath))
                {
                    return null;
                }
                try
                {
                    updateChildFileInfo.State = CheckCache(updateChildFileInfo);
                }
                catch(UpdateFileReflectionException)
                {}

                if (updateChildFileInfo.State == CacheState.NotExists)
                {
                    return null;
                }
                return Upload(updateChildFileInfo);
            }

            /// <summary>
            /// アップロード
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>ロック解除処理を実行すべきか?</returns>
            private bool Upload(UpdateFileInfo updateFileInfo)
            {
                // errorType stays None when no exception is caught. overLength is filled by
                // GetTargetFolder before it throws NameLengthError, because an out argument is
                // written through to this local.
                UpdateFileReflectionErrorType errorType = UpdateFileReflectionErrorType.None;
                int overLength = 0;

                try
                {
                    RootInfoBaseModel target = this.GetRootModel(updateFileInfo);
                    FileInfoBaseModel parentFolder = this.GetTargetFolder(target, updateFileInfo, out overLength);
                    // Only open records get the server-side lock check; create records go straight
                    // to UploadFile.
                    if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
                    {
                        this.CheckLock(parentFolder, updateFileInfo);
                    }
                    this.UploadFile(parentFolder, updateFileInfo);
                    return true;
                }
                catch (FatalErrorException)
                {
                    // FatalErrorException is rethrown unchanged, so it ends the work instead of
                    // becoming a per-file dialog.
                    throw;
                }
                catch (UpdateFileReflectionException e)
                {
                    // An UpdateFileReflectionException without a type leaves errorType None, so no
                    // dialog is shown and Upload returns false. UploadFile throws one after the
                    // user declines a retry, having already put the entry on the ignore list.
                    errorType = e.ErrorType;
                }
                catch (NameLengthException)
                {
                    errorType = UpdateFileReflectionErrorType.NameLengthError;
                }
                catch (FileLockException)
                {
                    errorType = UpdateFileReflectionErrorType.LockError;
                }
                catch (MyPageException)
                { // 該当するルートがもはや存在しない
                    errorType = UpdateFileReflectionErrorType.InvalidRoot;
                }
                catch (CommonStatusException)
                { // アクセス権の不足
                    errorType = UpdateFileReflectionErrorType.InvalidRoot;
                }
                catch(Exception)
                {
                    // Any other exception counts as a business error, and ShowErrorDialog answers
                    // it with the generic M009_04 message.
                    errorType = UpdateFileReflectionErrorType.Bussiness;
                }

                if (errorType != UpdateFileReflectionErrorType.None)
                {
                    // Path-length errors are kept off the ignore list, so the ignore checks do not
                    // block the file in later runs.
                    return HandleError(updateFileInfo, errorType, overLength, 
                        !(errorType == UpdateFileReflectionErrorType.NameLengthError));
                }
                return false;
            }

            /// <summary>
            /// エラー処理
            /// </summary>
            /// <param name="updateFileInfo">アップロードファイル情報</param>
            /// <param name="errorType">エラー種別</param>
            /// <param name="isAddIngoreList">アップロード安全をIngoreリストへ加えてアップロードしないリストへ</param>
            /// <returns>ロック解除処理を実行すべきか？</returns>
            private bool HandleError(UpdateFileInfo updateFileInfo, UpdateFileReflectionErrorType errorType, int overLength = 0, bool isAddIngoreList = true)
            {
                // ShowErrorDialog returns true when the user picks Yes, which the customized
                // captions label as making a copy, and only then is MakeBackup offered. A true
                // result lets Execute remove the record; false sends it to the ignore list.
                bool createCopy = this.ShowErrorDialog(updateFileInfo, errorType, overLength);
                if (isAddIngoreList)
                {
                    AddIgnoreList(updateFileInfo);
                }
                if (createCopy && this.MakeBackup(updateFileInfo))
                {
                    return true;
                }

                if (errorType == UpdateFileReflectionErrorType.NameLengthError)
                {   // ファイル名長さNGの時はロック対象とならないのでtrue
                    return true;
                }

                return false;
            }

            /// <summary>
            /// キャッシュの変更状態を確認します。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>キャッシュの変更状態</returns>
            private CacheState CheckCache(UpdateFileInfo updateFileInfo)
            {

                // A missing local file needs no hashing and is reported as NotExists.
                if (!File.Exists(updateFileInfo.FilePath))
                {
                    return CacheState.NotExists;
                }

                // 新規作成ファイルはMD5を取得できないのでファイル名が存在しているのでチェンジ
                if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Create)
                {
                    return CacheState.Change;
                }

                byte[] data = new byte[1024];
                // A failed hash read throws an untyped UpdateFileReflectionException, which every
                // caller of CheckCache turns into the M009_08 retry prompt or swallows.
                if (false == FileUtils.TryGetFileHashCode(updateFileInfo.FilePath, out data))
                {
                    throw new UpdateFileReflectionException();
                }
                // Both sides use BitConverter.ToString's hyphenated hex form, which is also how
                // UploadFile stores the MD5 after an upload. Equal hashes still give Change when a
                // rename is detected and the old-named file is gone, so the renamed file is
                // uploaded.
                if (BitConverter.ToString(data).Equals(updateFileInfo.MD5))
                {
                    if (IsNeedLockReleaseByRenamed(updateFileInfo))
                    {
                        return CacheState.Change;
                    }
                    else
                    {
                        return CacheState.NoChange;
                    }
                }

                return CacheState.Change;
            }

            /// <summary>
            /// 旧ファイル名のキャッシュの変更状態を確認します。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <param name="oldFileName">旧ファイル名</param>
            /// <returns>キャッシュの変更状態</returns>
            private CacheState CheckOldFileNameCache(UpdateFileInfo updateFileInfo, string oldFileName)
            {
                // The old name is looked for in the same local folder as the current path. The
                // only caller compares the result with NotExists.
                string path = Path.Combine(Path.GetDirectoryName(updateFileInfo.FilePath), oldFileName);
                if (!File.Exists(path))
                {
                    return CacheState.NotExists;
                }
                else
                {
                    return CacheState.Change;
                }
            }
            
            private void ShowChacheFileNotExitErrorDialog(UpdateFileInfo targetFile)
            {
                // Looks up the open-settings item for the file's extension to pick the message for
                // a missing cached file. Failing to load the settings, or finding no item, is
                // fatal.
                OpenExeSettings settings = new OpenExeSettings();
                if (settings.Initialize())
                {
                    OpenExeSettingsItem item = settings.IsTarget(FileUtils.GetFileExtension(targetFile.FileName), string.Empty);
                    if (item == null)
                    {
                        throw new FatalErrorException("「開く」ことが可能なファイルの設定が特定できませんでした。", null);
                    }
                    string targetFileNameWithoutExtention = Path.GetFileNameWithoutExtension(targetFile.FileName);

                    // KAIKEI items get M009_07. KYUYO items whose name ends with
                    // KYUYO_GETUDOKOUSIN_FILE_SUFFIX get no message at all. Every other item gets
                    // M009_10.
                    if (string.Equals(item.Name, KAIKEI, StringComparison.Ordinal))
                    {
                        ObtatoMessages.Instance.ShowM009_07(targetFile.FileName);
                    }
                    else if (
                        string.Equals(item.Name, KYUYO, StringComparison.Ordinal) &&
                        !string.IsNullOrEmpty(targetFileNameWithoutExtention) &&
                        targetFileNameWithoutExtention.EndsWith(KYUYO_GETUDOKOUSIN_FILE_SUFFIX, StringComparison.OrdinalIgnoreCase))
                    {
                    }
                    else
                    {
                        ObtatoMessages.Instance.ShowM009_10(targetFile.FileName);
                    }
                }
                else
                {
                    throw new FatalErrorException("「開く」ことが可能なファイルの設定情報が取得できませんでした。", null);
                }
            }

            /// <summary>
            /// ルートモデルを取得します。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>ルートモデル</returns>
            private RootInfoBaseModel GetRootModel(UpdateFileInfo updateFileInfo)
            {
                // The root is found through the first entity's FileId. Both exceptions end in
                // ShowErrorDialog, which shows M009_02 when that entity is a Root and M009_01
                // otherwise.
                RootInfoBaseModel root = AppModel.Instance.ObtatoDrive.FindRoot(updateFileInfo.Entities[0].FileId);
                if (root == null)
                {
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.RootNotFound);
                }
                else if (!root.IsValid || !root.HasAccessAuth)
                {
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidRoot);
                }
                return root;
            }

            /// <summary>
            /// アップロード対象のフォルダー情報を取得します。
            /// </summary>
            /// <param name="root">ルートモデル</param>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <param name="overLength">超過文字数</param>
            /// <returns>ファイルモデル</returns>
            public FileInfoBaseModel GetTargetFolder(RootInfoBaseModel root, UpdateFileInfo updateFileInfo, out int overLength)
            {
                // Builds the server path from the first entity down through nodes that have
                // exactly one child; the walk stops at a node with no children or several. File
                // nodes contribute the current local name, so a renamed file is measured by its
                // new name.
                overLength = 0;
                List<string> fileNameList = new List<string>();
                YDInfo.FileInfo currEntity = updateFileInfo.Entities[0];

                while (currEntity != null)
                {
                    if (currEntity.FileAttribute.ToFileAttributeType() == FileAttributeType.File)
                    {
                        fileNameList.Add(updateFileInfo.FileName);
                    }
                    else
                    {
                        fileNameList.Add(currEntity.FileName);
                    }
                    if (currEntity.Children != null && currEntity.Children.Count == 1)
                    {
                        currEntity = currEntity.Children[0];
                    }
                    else
                    {
                        currEntity = null;
                    }
                }
                // Example: the parts "Root", "Docs" and a 150-character file name join to
                // 4+1+4+1+150 = 160 characters. overLength is then 160-148 = 12, and
                // NameLengthError is thrown before any server call.
                string fileNames = string.Join("\\", fileNameList.ToArray());
                if (fileNames.Length > 148)
                {
                    overLength = (fileNames.Length - 148);
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.NameLengthError);
                }

                // Second walk over the same chain, this time on server models, starting at the
                // root's background model. Each step loads the current folder's listing and then
                // moves to the child. Reaching the File node returns the folder that holds it, and
                // a missing folder is created with ApiAddFolder. A same-named item that is not a
                // folder, or a duplicate-name error, gives InvalidFolder.
                FileInfoBaseModel folder = this.Manager.GetBackgroundModel(root);
                currEntity = updateFileInfo.Entities[0];
                while (currEntity.Children != null && currEntity.Children.Count == 1)
                {
                    // 子要素を取得
                    new ServerRequest(new ApiLoadFileList(ExecModeType.List, folder.ToList(), false, false)).Execute(null);

                    currEntity = currEntity.Children[0];
                    if (currEntity.FileAttribute.ToFileAttributeType() == FileAttributeType.File)
                    {
                        return folder;
                    }

                    var target = (from m in folder.Children
                                  where m.FileNameUpcase == currEntity.FileName.ToUpper()
                                  select m).SingleOrDefault();

                    if (target == null)
                    {
                        try
                        {
                            var apiAddFolder = new ApiAddFolder(folder, currEntity.FileName, false);
                            new ServerRequest(apiAddFolder).Execute(null);
                            folder = apiAddFolder.NewFolder;
                        }
                        catch (DuplicateNameException)
                        {
                            throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidFolder);
                        }
                    }
                    else if (target.FileAttribute == FileAttributeType.Folder)
                    {
                        folder = target;
                    }
                    else
                    {
                        throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidFolder);
                    }
                }

                // Reached when the chain ends without a File node, for example when the first
                // entity has no children or several.
                throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidFolder);
            }

            /// <summary>
            /// 実際のファイルのアップロードを行います。
            /// </summary>
            /// <param name="folder">フォルダ</param>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            private void UploadFile(FileInfoBaseModel folder, UpdateFileInfo updateFileInfo)
            {
                while (true) // リトライ用
                {
                    FileUpload upload;
                    // isForce is true unless the first entity is a Root.
                    bool isForce = FileAttributeTypeExtension.ToFileAttributeType(updateFileInfo.Entities[0].FileAttribute) != FileAttributeType.Root ? true : false;
                    upload = new FileUpload(folder, new List<string> { updateFileInfo.FilePath }, isForce, false, true);
                    upload.NotifyProgress += new EventHandler<NotifyProgressEventArgs>(Upload_NotifyProgress);

                    try
                    {
                        // The upload is skipped for a path already in UpdateList, but the YDStruct
                        // update below still runs for it.
                        if (!this.UpdateList.Contains(updateFileInfo.FilePath))
                        {
                            upload.Execute(null);

                            if (!upload.IsSucceeded)
                            {
                                throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.UploadError);
                            }

                            this.UpdateList.Add(updateFileInfo.FilePath);
                        }

                        if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
                        {
                            // ファイルの情報を更新する処理
                            var target = (from n in folder.Children
                                          where string.Equals(n.FileNameUpcase, updateFileInfo.FileName, StringComparison.OrdinalIgnoreCase)
                                          select n).SingleOrDefault();
                            if (target != null)
                            {
                                // MD5を更新し、YDStructのファイル情報を更新します。
                                byte[] data = new byte[1024];
                                // If the new hash cannot be read, the old MD5 stays. The server
                                // FileVersion is written to YDStruct either way.
                                if (FileUtils.TryGetFileHashCode(updateFileInfo.FilePath, out data))
                                {
                                    updateFileInfo.OpenFileInfo.MD5 = BitConverter.ToString(data);
                                }
                                this.SaveYDStructFileInfo(updateFileInfo.OpenFileInfo, target.FileVersion);
                            }
                        }
                        else if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Create)
                        {
                            var target = (from n in folder.Children
                                          where string.Equals(n.FileNameUpcase, updateFileInfo.FileName, StringComparison.OrdinalIgnoreCase)
                                          select n).SingleOrDefault();
                            if (target != null)
                            {
                                // For a create record, the server file found in the folder is
                                // written to YDStruct as a fresh file entry.
                                this.UpdateYDStrut_OpenFile(target);
                            }
                        }

                        break;
                    }
                    catch (IOException)
                    { // ファイルの移動・同期に失敗
                        // An IOException offers a retry of the whole attempt with a new
                        // FileUpload. On a decline, the entry is ignored and an untyped exception
                        // ends the upload without a further dialog.
                        if (this.ShowCustomizedMessage(CusomizedMessageType.M009_08, updateFileInfo.FilePath) == false)
                        {
                            AddIgnoreList(updateFileInfo);
                            throw new UpdateFileReflectionException();
                        }
                    }
                    finally
                    {
                        // Removing a new delegate for the same method and target detaches the
                        // handler added above, because delegates compare by target and method. It
                        // is removed on every pass, so retries do not stack handlers.
                        upload.NotifyProgress -= new EventHandler<NotifyProgressEventArgs>(Upload_NotifyProgress);
                    }
                }
            }

            /// <summary>
            /// アップロード実行中のイベントです。上位のイベントに渡します。
            /// </summary>
            /// <param name="sender">送信元</param>
            /// <param name="e">イベントＡｒｇｓ</param>
            private void Upload_NotifyProgress(object sender, NotifyProgressEventArgs e)
            {
                // Only ProgressStatus payloads are forwarded; other states are dropped.
                var status = e.State as ProgressStatus;
                if (status != null)
                {
                    this.OnNotifyProgress(status);
                }
            }


            /// <summary>
            /// ロックの確認・チェックアウトします。
            /// </summary>
            /// <param name="parentFolder">親フォルダモデル</param>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            public void CheckLock(FileInfoBaseModel parentFolder, UpdateFileInfo updateFileInfo)
            {
                // Looks for the server file with the same id and the same name, ignoring case.
                // When none is found there is nothing to check, and the upload goes ahead.
                var target = (from n in parentFolder.Children
                              where n.FileId == updateFileInfo.FileId
                                  && string.Equals(n.FileName, updateFileInfo.FileName, StringComparison.OrdinalIgnoreCase)
                              select n).SingleOrDefault<FileInfoBaseModel>();
                if (target == null)
                {
                    return;
                }

                if (target.FileAttribute != FileAttributeType.File)
                {
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidFile);
                }

                // An empty FileLockId on the server model is filled with the lock id stored in the
                // open record before the file is read with ApiLoadFile.
                if (target.FileId == updateFileInfo.FileId && target.FileLockId == Guid.Empty)
                {
                    // ファイルのロック情報を設定
                    target.FileLockId = updateFileInfo.LockInfo;
                }

                // アップロードファイル情報を取得
                new ServerRequest(new ApiLoadFile(ExecModeType.Read, target, false)).Execute(null);
            }

            /// <summary>
            /// 読み取り専用状態にします。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            private void SetReadonly(UpdateFileInfo updateFileInfo)
            {
                // Missing files are left alone. Inside the check the bit is known to be clear, so
                // XOR sets it: Archive becomes Archive|ReadOnly.
                if (File.Exists(updateFileInfo.FilePath))
                {
                    FileAttributes attribute = File.GetAttributes(updateFileInfo.FilePath);
                    if ((attribute & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        File.SetAttributes(updateFileInfo.FilePath, attribute ^ FileAttributes.ReadOnly);
                    }
                }
            }

            /// <summary>
            /// ロック解除
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <param name="cacheState">キャッシュ状態</param>
            /// <returns>成功</returns>
            /// <remarks>ロックが、ログインユーザー以外で取得されている状態でも成功とみなす</remarks>
            private bool ReleaseLock(UpdateFileInfo updateFileInfo, CacheState cacheState)
            {
                // Releases the server lock through a reverse-path lookup. The unknown-root or
                // invalid-root exceptions from GetRootModel, and any other exception, are
                // swallowed by the general catch, and the method returns true.
                // FileNotFoundException is handled below and also ends in true.
                try
                {               
                    var root = GetRootModel(updateFileInfo);
                    if (root == null)
                    {
                        return false;
                    }

                    this.Manager.GetBackgroundModel(root);

                    List<FileInfoBase> trackFiles = new List<FileInfoBase>();
                    trackFiles.Add(new FileFileInfo { FileId = updateFileInfo.FileId, FileAttribute = FileAttributeType.File });
                    // 逆引きの処理を呼出し
                    ApiGetReversePath revPath = new ApiGetReversePath(trackFiles, this.Manager, false, true);
                    new ServerRequest(revPath, true).Execute(null);

                    if (!revPath.IsSuccess)
                    {
                        return false;
                    }

                    // ルートを再取得
                    root = this.Manager.ObtatoDrive.FindRoot(updateFileInfo.Entities[0].FileId);
                    if (root == null)
                    {
                        return false;
                    }
                    // The file model must exist under the refreshed root and be a File. Its
                    // FileLockId is set from the open record's LockInfo, so ApiReleaseFile acts on
                    // that lock.
                    var model = root.FindModel(updateFileInfo.FileId);
                    if (model == null || model.FileAttribute != FileAttributeType.File)
                    {
                        return false;
                    }

                    model.FileLockId = updateFileInfo.LockInfo;
                    new ServerRequest(new ApiReleaseFile(ExecModeType.None, model, true)).Execute(null);
                }
                catch (Obtato.Drive.Bussiness.Entity.Ex.Exception.FileNotFoundException)
                {
                    // A missing server file is reported with FileRemoved only when the local cache
                    // still existed; for NotExists nothing is shown. HandleError's return value is
                    // not used here.
                    if (cacheState != CacheState.NotExists)
                    {
                        this.HandleError(updateFileInfo, UpdateFileReflectionErrorType.FileRemoved);
                    }
                }
                catch (Exception)
                {
                }
                return true;
            }

            /// <summary>
            /// ファイルのバックアップをとります
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>保存成功</returns>
            private bool MakeBackup(UpdateFileInfo updateFileInfo)
            {
                // Repeats the save dialog until a copy is written. A cancel returns false. An
                // exception shows M009_06; Yes tries again and any other answer returns false.
                bool saveResult = false;

                while (!saveResult)
                {
                    try
                    {
                        if (this.ShowFileSaveDialog(updateFileInfo))
                        {
                            saveResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        if (ObtatoMessages.Instance.ShowM009_06() == MessageBoxResult.Yes)
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return saveResult;
            }

            /// <summary>
            /// アップロードしないリストに追加します
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            private void AddIgnoreList(UpdateFileInfo updateFileInfo)
            {
                // Create records have FileId 0, so they are listed by path and open records by
                // file id. The ContainsFileId and ContainsPath checks elsewhere use the same
                // split.
                if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
                {
                    UploadIgnoreList.Instance.SetUploadList(updateFileInfo.FileId);
                }
                else
                {
                    UploadIgnoreList.Instance.SetAddList(updateFileInfo.FilePath);
                }
            }

            /// <summary>
            /// アップロードファイルの情報を取得します。
            /// </summary>
            /// <param name="createFileInfo">作成ファイルの情報</param>
            /// <param name="ydInfo">ydinfo</param>
            /// <returns>アップロードファイルの情報</returns>
            public UpdateFileInfo GetUpdateFileIfo(YDInfo.CreateFileInfo createFileInfo, YDInfo ydInfo)
            {
                // The parent open record is matched by RecordID. If none matches, OpenFileInfo is
                // null, and reading LockInfo, MD5 or Entities would then throw
                // NullReferenceException.
                var target = ydInfo.OpenFiles.FirstOrDefault(i => i.RecordID == createFileInfo.OpenFileRecordID);
                return new UpdateFileInfo(createFileInfo, target);
            }

            /// <summary>
            /// エラー用メッセージ表示を行います。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <param name="errorType">エラー種別</param>
            /// <param name="overLength">超過文字数</param>
            /// <returns>メッセージボックスでYsを選択したらTrue</returns>
            private bool ShowErrorDialog(UpdateFileInfo updateFileInfo, UpdateFileReflectionErrorType errorType, int overLength)
            {
                // InvalidFolder, InvalidFile, UploadError, Bussiness and None fall through to the
                // generic M009_04, which does not receive the file name.
                switch (errorType)
                {
                    case UpdateFileReflectionErrorType.RootNotFound:
                    case UpdateFileReflectionErrorType.InvalidRoot:
                        if (updateFileInfo.Entities[0].FileAttribute.ToFileAttributeType() == FileAttributeType.Root)
                        {
                            return this.ShowCustomizedMessage(CusomizedMessageType.M009_02, updateFileInfo.FileName);
                        }
                        else
                        {
                            return this.ShowCustomizedMessage(CusomizedMessageType.M009_01, updateFileInfo.FileName);
                        }

                    case UpdateFileReflectionErrorType.LockError:
                        return this.ShowCustomizedMessage(CusomizedMessageType.M009_03, updateFileInfo.FileName);
                    case UpdateFileReflectionErrorType.NameLengthError:
                        return this.ShowCustomizedMessage(CusomizedMessageType.M009_05, updateFileInfo.FileName, overLength);
                    case UpdateFileReflectionErrorType.FileRemoved:
                        return this.ShowCustomizedMessage(CusomizedMessageType.M009_09, updateFileInfo.FileName);
                    default:
                        return this.ShowCustomizedMessage(CusomizedMessageType.M009_04, updateFileInfo.FileName);
                }
            }

            /// <summary>
            /// ファイル保存のダイアログを表示します。
            /// </summary>
            /// <param name="updateFileInfo">更新しようとしたファイルの情報</param>
            /// <returns>成功</returns>
            private bool ShowFileSaveDialog(UpdateFileInfo updateFileInfo)
            {
                // The dialog runs on the application's dispatcher, and Invoke waits for the
                // lambda's bool, which it returns as object before the cast.
                return (bool)Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                    new Func<bool>(() =>
                    {
                        // The default folder under the user's Personal folder is created when
                        // missing, so the dialog opens in an existing directory.
                        string baseDirectory = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Obtato"), "YD"), "更新できなかったファイル");
                        SaveFileDialog sd = new SaveFileDialog();

                        if (!Directory.Exists(baseDirectory))
                        {
                            Directory.CreateDirectory(baseDirectory);
                        }

                        sd.InitialDirectory = baseDirectory;
                        string extensionWord = Path.GetExtension(updateFileInfo.FilePath);
                        if (!string.IsNullOrEmpty(extensionWord))
                        {
                            // Example: for a path ending in ".xlsx" the filter starts with "XLSX",
                            // then the label, then "(*.xlsx)|*.xlsx|", followed by the all-files
                            // entry. A file without an extension gets only the all-files entry.
                            extensionWord = extensionWord.Replace(".", "").ToUpper() + "ファイル" + "(*" + Path.GetExtension(updateFileInfo.FilePath) + ")|*" + Path.GetExtension(updateFileInfo.FilePath) + "|";
                        }
                        sd.Filter = extensionWord + "すべてのファイル" + "(*.*)|*.*";
                        sd.FilterIndex = 0;
                        sd.CheckFileExists = false;
                        sd.OverwritePrompt = true;
                        sd.InitialDirectory = baseDirectory;

                        bool? result = sd.ShowDialog();
                        // Only an explicit false counts as a cancel; a null result falls through
                        // to the copy. File.Copy overwrites the chosen target, after
                        // OverwritePrompt has let the user confirm.
                        if (result.HasValue && result == false)
                        {
                            return false;
                        }
                        File.Copy(updateFileInfo.FilePath, sd.FileName, true);
                        return true;
                    }));
            }

            /// <summary>
            /// メッセージを表示します。
            /// </summary>
            /// <param name="type">カスタマイズメッセージの種別</param>
            /// <param name="filePath">ファイル名</param>
            /// <param name="overLength">超過文字数</param>
            /// <returns>メッセージボックスでYsを選択したらTrue</returns>
            private bool ShowCustomizedMessage(CusomizedMessageType type, string filePath = null, int overLength = 0)
            {
                // Sets the button captions for the message type and registers MessageBoxCustomizer
                // on the UI dispatcher. It then shows the message and unregisters in finally, so
                // the captions are restored even if the message call throws. Returns true only for
                // MessageBoxResult.Yes; for M009_08 the Yes button is the retry.
                bool result = false;

                // メッセージボックスのCptionを要求再アップロードの仕様に合わせて変換します。
                bool isChangeCaption = true;

                switch (type)
                {
                    case CusomizedMessageType.M009_01:
                    case CusomizedMessageType.M009_02:
                    case CusomizedMessageType.M009_04:
                    case CusomizedMessageType.M009_03:

                        MessageBoxCustomizer.Yes = "コピーを作成";
                        MessageBoxCustomizer.No = "何もしない";

                        break;
                    case CusomizedMessageType.M009_05:

                        MessageBoxCustomizer.Yes = "コピーを作成";
                        MessageBoxCustomizer.No = "変更を破棄";

                        break;

                    case CusomizedMessageType.M009_08:

                        MessageBoxCustomizer.Yes = "リトライ";
                        MessageBoxCustomizer.No = "何もしない";

                        break;
                    case CusomizedMessageType.M009_09:
                        // M009_09 and unlisted types keep the standard captions and skip both
                        // Register and Unregister.
                        isChangeCaption = false;
                        break;
                    default:
                        isChangeCaption = false;
                        break;
                }

                try
                {
                    if (isChangeCaption)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(
                            () =>
                            {
                                MessageBoxCustomizer.Register();
                            }
                        ));
                    }
                    
                    switch (type)
                    {
                        case CusomizedMessageType.M009_01:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_01(filePath);
                            break;
                        case CusomizedMessageType.M009_02:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_02(filePath);
                            break;
                        case CusomizedMessageType.M009_03:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_03(filePath);
                            break;
                        case CusomizedMessageType.M009_04:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_04();
                            break;
                        case CusomizedMessageType.M009_05:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_05(overLength);
                            break;
                        case CusomizedMessageType.M009_08:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_08(filePath);
                            break;
                        case CusomizedMessageType.M009_09:
                            result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowM009_09();
                            break;
                        // An unlisted type shows nothing and returns false.
                        default:
                            break;
                    }
                }
                finally
                {
                    if (isChangeCaption)
                    {
                        // 文言を元に戻します。
                        Application.Current.Dispatcher.Invoke(new Action(
                            () =>
                            {
                                MessageBoxCustomizer.Unregister();
                            })
                        );
                    }
                }

                return result;
            }

            /// <summary>
            /// YDstructのファイルの情報を更新し、
            /// ローカルのファイルのタイムスタンプを保存します。
            /// </summary>
            /// <param name="openFile">アップロードファイル情報</param>
            /// <param name="version">バージョン</param>
            private void SaveYDStructFileInfo(YDInfo.OpenFileInfo openFile, int version)
            {
                // Writes the server version and the current time for the file found by root (first
                // entity id), cache folder (CacheFolderID) and file (OpenedFileID). If any of
                // these levels is missing, nothing is committed.
                if (openFile == null || openFile.Entities == null || openFile.Entities.Count == 0)
                {
                    return;
                }

                using (YDStruct ydStuct = new YDStruct())
                {
                    ydStuct.Begin();
                    ydStuct.ReadFile();

                    // 対象ルート配下にあるファイルを探します（見つからなければ更新しません。）
                    var root = ydStuct.Entries.FirstOrDefault(n => n.FileID == openFile.Entities[0].FileId);

                    if (root == null)
                    {
                        return;
                    }

                    var folder = root.Folders.FirstOrDefault(n => n.FileID == openFile.CacheFolderID);
                    if (folder == null)
                    {
                        return;
                    }

                    var file = folder.Files.FirstOrDefault(n => n.FileID == openFile.OpenedFileID);
                    if (file != null)
                    {
                        file.LastTimeStamp = DateTime.Now;
                        file.FileVersion = version.ToString();
                        ydStuct.Commit();
                    }

                    ydStuct.End();
                }
            }

            /// <summary>
            /// YDstructのファイルの情報を更新します。
            /// </summary>
            /// <param name="target">更新しようとしたファイルの情報</param>
            private void UpdateYDStrut_OpenFile(FileInfoBaseModel target)
            {
                // Makes sure YDStruct has an entry for the uploaded file. A missing root entry is
                // created and named "C_" plus the root name for Root-type roots, or "S_" plus the
                // root id otherwise.
                using (YDStruct ydStuct = new YDStruct())
                {
                    ydStuct.Begin();
                    ydStuct.ReadFile();

                    // ルートフォルダのＹＤを探す
                    var root = ydStuct.Entries.FirstOrDefault(t => t.FileID == target.Root.FileId);
                    if (root == null)
                    {
                        root = new YDStruct.RootInfo() { Name = (target.Root.FileAttribute == FileAttributeType.Root ? string.Format("C_{0}", target.Root.FileName) : string.Format("S_{0}", target.Root.FileId)), FileID = target.Root.FileId, };
                        ydStuct.Entries.Add(root);
                    }

                    // フォルダー　キャッシュにあるかを確認
                    YDStruct.FolderInfo folder = null;
                    try
                    {
                        // SingleOrDefault throws InvalidOperationException when several folders
                        // share the id. That exception is swallowed, folder stays null, and a new
                        // folder entry is added.
                        folder = root.Folders.SingleOrDefault(t => t.FileID == target.ParentId);
                    }
                    catch (System.InvalidOperationException)
                    { }
                    
                     if (folder == null)
                    {
                        folder = new YDStruct.FolderInfo() { Name = target.ParentId.ToString(), FileID = target.ParentId, };
                        root.Folders.Add(folder);
                    }
                    else
                    {
                        // An existing entry for the same file id is removed, so the new entry
                        // replaces it rather than duplicating it.
                        var existFile = folder.Files.FirstOrDefault(t => t.FileID == target.FileId);
                        if (existFile != null)
                        {
                            folder.Files.Remove(existFile);
                        }
                    }

                    var file = new YDStruct.FileInfo { FileID = target.FileId, FileVersion = target.FileVersion.ToString(), FileName = target.FileName, LastTimeStamp = DateTime.Now, };
                    folder.Files.Add(file);
                    ydStuct.Commit();
                    ydStuct.End();
                }
            }
        }

        /// <summary>
        /// アップロードファイルの情報
        /// </summary>
        public class UpdateFileInfo
        {
            /// <summary>
            /// Open wraps an open record. Create wraps a create record plus its parent open record,
            /// from which LockInfo, MD5 and Entities are read.
            /// </summary>
            public enum UpdateFileInfoType
            {
                /// <summary>
                /// 編集中からの情報
                /// </summary>
                Open,

                /// <summary>
                /// 追加分の情報
                /// </summary>
                Create
            }

            /// <summary>
            /// ラップタイブ
            /// </summary>
            public UpdateFileInfoType InfoType { get; private set; }

            /// <summary>
            /// 編集情報
            /// </summary>
            public YDInfo.OpenFileInfo OpenFileInfo { get; private set; }

            /// <summary>
            /// 追加情報
            /// </summary>
            public YDInfo.CreateFileInfo CreateFileInfo { get; private set; }

            /// <summary>
            /// Starts as None, the CacheState default, until CheckCache sets it.
            /// </summary>
            public CacheState State { get; set; }

            /// <summary>
            /// 編集情報でコンストラクタ
            /// </summary>
            /// <param name="openFileInfo">編集情報</param>
            public UpdateFileInfo(YDInfo.OpenFileInfo openFileInfo)
            {
                this.InfoType = UpdateFileInfoType.Open;
                this.OpenFileInfo = openFileInfo;
            }

            /// <summary>
            /// 追加分でコンストラクタ
            /// </summary>
            /// <param name="createFileInfo">追加情報</param>
            /// <param name="openFileInfo">編集情報</param>
            public UpdateFileInfo(YDInfo.CreateFileInfo createFileInfo, YDInfo.OpenFileInfo openFileInfo)
            {
                this.InfoType = UpdateFileInfoType.Create;
                this.CreateFileInfo = createFileInfo;
                this.OpenFileInfo = openFileInfo;
            }

            /// <summary>
            /// ロックの識別子
            /// </summary>
            public Guid LockInfo { get { return OpenFileInfo.LockInfo; } }

            /// <summary>
            /// MD5
            /// </summary>
            public string MD5 { get { return OpenFileInfo.MD5; } }

            /// <summary>
            /// ファイル名
            /// </summary>
            public string FileName
            {
                get
                {
                    if (this.InfoType == UpdateFileInfoType.Open)
                    {
                        return OpenFileInfo.OpenedFileName;
                    }
                    else
                    {
                        // A create record stores a full path, so the name is taken from it with
                        // Path.GetFileName.
                        return Path.GetFileName(CreateFileInfo.CreatedFileName);
                    }
                }
            }

            /// <summary>
            /// ファイルID
            /// </summary>
            public long FileId
            {
                get
                {
                    if (this.InfoType == UpdateFileInfoType.Open)
                    {
                        return OpenFileInfo.OpenedFileID;
                    }
                    else
                    {
                        // Create records carry no file id here, which is why the ignore list and
                        // its checks use their path instead.
                        return 0;
                    }
                }
            }

            /// <summary>
            /// ファイルのパス
            /// </summary>
            public string FilePath
            {
                get
                {
                    if (this.InfoType == UpdateFileInfoType.Open)
                    {
                        return this.OpenFileInfo.OpenedFilePath;
                    }
                    else
                    {
                        return CreateFileInfo.CreatedFileName;
                    }
                }
            }

            /// <summary>
            /// ファイルの情報
            /// </summary>
            public List<YDInfo.FileInfo> Entities
            {
                // For a create record this is the parent open record's entity tree.
                get { return OpenFileInfo.Entities; }
            }
        }
        
        ///<summary>
        /// 要求再アップロード時に呼び出すメッセージの種別バリエーション
        ///</summary>
        public enum CusomizedMessageType
        {
            ///<summary> 対象のルートが存在しない場合</summary>
            M009_01,
            ///<summary> 対象のルート配下のファイルが作成されていなかった場合 </summary>
            M009_02,
            ///<summary> ロックに失敗した場合 </summary>
            M009_03,
            ///<summary> それ以外の場合 </summary>
            M009_04,
            ///<summary> ファイル名ないのパスの長さが上限を超えていた場合 </summary>
            M009_05,
            ///<summary> 同期エラー時のリトライ確認 </summary>
            M009_08,
            ///<summary> FileNotFounException </summary>
            M009_09
        }
        
        #region エラー用の記述
        /// <summary>
        /// 種別
        /// </summary>
        public enum UpdateFileReflectionErrorType
        {
            /// <summary>
            /// 無
            /// </summary>
            None,

            /// <summary>
            /// 業務エラー
            /// </summary>
            Bussiness,

            /// <summary>
            /// ルートが見つからない
            /// </summary>
            RootNotFound,

            /// <summary>
            /// ルートが有効でない
            /// </summary>
            InvalidRoot,

            /// <summary>
            /// 無効のフォルダー
            /// </summary>
            InvalidFolder,

            /// <summary>
            /// 無効のファイル
            /// </summary>
            InvalidFile,

            /// <summary>
            /// ロックエラー
            /// </summary>
            LockError,

            /// <summary>
            /// アップロードエラー
            /// </summary>
            UploadError,

            ///<summary>
            /// ファイルパスが長すぎるエラー
            ///</summary>
            NameLengthError,

            /// <summary>
            /// ファイルがない
            /// </summary>
            FileRemoved,
        }

        /// <summary>
        /// UpdateFileReflection実行時に発生した例外情報を保持します。
        /// </summary>
        [Serializable()]
        public class UpdateFileReflectionException : Exception
        {
            /// <summary>
            /// エラー種別
            /// </summary>
            public UpdateFileReflectionErrorType ErrorType { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public UpdateFileReflectionException()
            { }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="errorType">エラー種別</param>
            public UpdateFileReflectionException(UpdateFileReflectionErrorType errorType)
            {
                // The parameterless constructor leaves ErrorType at None, which Upload treats as a
                // failure already dealt with and which IsNeedProgressDialog uses to mean nothing
                // to do.
                this.ErrorType = errorType;
            }
        }
        #endregion エラー用の記述
    }
}
