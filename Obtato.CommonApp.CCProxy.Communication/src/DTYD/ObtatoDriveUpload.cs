/*
 * Uploads locally cached drive files once the program that opened them is no longer running, then
 * releases their server locks and clears their records. It reads the opened-file records from
 * YDInfo and keeps those whose recorded process is absent from the current session's WMI process
 * list, or that are flagged for immediate upload. For each one it compares the cache file's hash
 * with the stored value to decide between uploading (GetRootModel, CheckLock, UploadFile), only
 * releasing the lock, or skipping. Failures go through HandleError, which logs, asks the user, may
 * add the file to the shared UploadIgnoreList and may offer a backup copy. Created files linked to
 * an opened record are handled after their parent and can keep the parent's record alive.
 * UpdateList and DeleteList hold per-run state, are reset by Execute(string), and DeleteList
 * drives the record removal that TargetAction commits in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;

using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UtilityFile;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// TargetAction is the override that does the work. Execute(string) stores a fresh token,
    /// resets the per-run lists and then calls the inherited parameterless Execute.
    /// </summary>
    public class ObtatoDriveUpload : ObtatoDriveCommandBase
    {
        /// <summary>
        /// Kaikei Zero実行ファイル名
        /// </summary>
        private static readonly string KAIKEI = "会計";

        /// <summary>
        /// PCKyuyo実行ファイル名
        /// </summary>
        private static readonly string KYUYO = "給与";

        /// <summary>
        /// 源泉徴収ファイル名サフィックス
        /// </summary>
        private static readonly string KYUYO_GETUDOKOUSIN_FILE_SUFFIX = "_OLD";

        /// <summary>
        /// maximum length
        /// </summary>
        public const int MAX_LENGTH = 148;

        /// <summary>
        /// get process list WMI
        /// </summary>
        public const string WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE = "SELECT * FROM WIN32_PROCESS WHERE SESSIONID = {0}";

        /// <summary>
        /// process key path WMI
        /// </summary>
        public const string WMI_PROCESS_KEY_PATH_NAME = "EXECUTABLEPATH";

        /// <summary>
        /// Set to false at the start of every TargetAction after the records are read. Becomes true
        /// only when an opened-file record was fully processed and queued for removal.
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// Cache paths that were uploaded successfully during the current run. UploadFile skips the
        /// network upload for any path already listed here, and TargetAction suppresses the
        /// missing-cache dialog for such a path.
        /// </summary>
        private List<string> UpdateList { get; set; }

        /// <summary>
        /// UpdateFileInfo entries whose YDInfo records are removed in TargetAction's finally block.
        /// A record that is not added here stays in YDInfo and is offered again on a later run.
        /// </summary>
        private List<UpdateFileInfo> DeleteList { get; set; }

        /// <summary>
        /// Only the constructor assigns this field. The dialogs in this class marshal through
        /// Application.Current.Dispatcher instead.
        /// </summary>
        protected System.Windows.Threading.Dispatcher dispatcher;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ObtatoDriveUpload(IntPtr parent, string accessToken, System.Windows.Threading.Dispatcher dispatcher)
            : base(parent, accessToken)
        {
            this.dispatcher = dispatcher;
            // Both lists are created here so they are non-null even if the parameterless base
            // Execute runs without going through Execute(string).
            this.DeleteList = new List<UpdateFileInfo>();
            this.UpdateList = new List<string>();
        }

        /// <summary>
        /// execute command
        /// </summary>
        /// <param name="accessToken">token id</param>
        public void Execute(string accessToken)
        {
            // Every server call in this class reads AccessToken: GetFileInfoBase, GetFileList,
            // Unlock and FileUpload. Replacing it first means each call in the run uses the
            // caller's current token.
            this.AccessToken = accessToken;
            // Fresh lists stop paths uploaded in an earlier run from being skipped now. They also
            // stop earlier deletions from being applied a second time.
            this.DeleteList = new List<UpdateFileInfo>();
            this.UpdateList = new List<string>();

            try
            {
                // basic execute call
                this.Execute();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// upload target execute
        /// </summary>
        protected override void TargetAction()
        {
            // Disposing YDInfo at the end of the using block covers the early returns as well as
            // the normal path.
            using (YDInfo ydInfo = new YDInfo())
            {
                // The records are read once here, inside a Begin/End bracket. The finally block
                // later reopens YDInfo with ReBegin and rereads it, so the removals are applied to
                // freshly read contents rather than to this snapshot.
                ydInfo.Begin();
                ydInfo.ReadFile();
                ydInfo.End();

                // IsUpdate is cleared before the empty check, so a run with no opened files
                // reports no update.
                this.IsUpdate = false;
                // 開いたファイルの情報がない場合は終了
                if (ydInfo.OpenFiles.Count == 0)
                {
                    return;
                }

                // The WMI query is limited to the caller's session. Only processes running in this
                // session can keep a file counted as still open.
                int sessionId = Process.GetCurrentProcess().SessionId;
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new WqlObjectQuery(string.Format(WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE, sessionId))))
                {
                    // Holds the ExecutablePath value of every process in the session. Contains
                    // uses object equality, so a record's ProcessName matches only a path string
                    // that is exactly equal, including case.
                    IList<object> executablePathList = (from o in searcher.Get().Cast<ManagementObject>()
                                                        select o[WMI_PROCESS_KEY_PATH_NAME]).ToList<object>();

                    // This early return happens before the try block, so the finally that rewrites
                    // YDInfo does not run. The records are left untouched when every candidate is
                    // already ignored.
                    if (!IsUploadTarget(ydInfo, executablePathList)) { return; }

                    try
                    {
                        // Same filter as IsUploadTarget. The process must be gone or
                        // ImmediateUpload must be set, OpenApp must equal 1, and the file must
                        // belong to the logged-in user. For example, a file whose opener
                        // C:\App\x.exe is still listed is skipped unless it is flagged for
                        // immediate upload.
                        foreach (YDInfo.OpenFileInfo openFile in ydInfo.OpenFiles.Where(n => !executablePathList.Contains(n.ProcessName) || n.ImmediateUpload).Where(n => n.OpenApp == 1 && n.IsLoginUserFile()).ToList<YDInfo.OpenFileInfo>())
                        {
                            // Wraps the record as an Open-type update. FilePath, FileName and
                            // FileId therefore come from the opened-file fields.
                            UpdateFileInfo updateFileInfo = new UpdateFileInfo(openFile);

                            // Ignored files are skipped without being queued for deletion, so
                            // their records survive this run.
                            if (UploadIgnoreList.Instance.ContainsFileId(updateFileInfo.FileId)) { continue; }

                            // CheckCache throws UpdateFileReflectionException when the file hash
                            // cannot be computed. Answering Yes to the retry message loops back
                            // and hashes again. Answering No ignores the file and leaves State at
                            // its default None.
                            while (true)
                            {
                                try
                                {
                                    updateFileInfo.State = CheckCache(updateFileInfo);
                                    break;
                                }
                                catch (UpdateFileReflectionException)
                                {
                                    if (!ShowCustomizedMessage(CusomizedMessageType.MSG1016, updateFileInfo.FilePath))
                                    {
                                        AddIgnoreList(updateFileInfo);
                                        break;
                                    }
                                }
                            }

                            // None means the user gave up on hashing the file. Such a file gets no
                            // upload, no lock release and no read-only flag.
                            if (updateFileInfo.State != CacheState.None)
                            {
                                bool isRelease = false;
                                // Change means the content or the name differs from the recorded
                                // state. Upload returns true on success, and also when the failure
                                // was settled by a backup or was a name-length error.
                                if (updateFileInfo.State == CacheState.Change)
                                {
                                    isRelease = Upload(updateFileInfo);

                                    //アップロードが成功してかつ旧キャッシュが残っていた（名前変更した）場合
                                    if (isRelease && IsNeedLockReleaseByRenamed(updateFileInfo))
                                    {
                                        // The return value is discarded, so isRelease keeps the
                                        // result of the upload itself.
                                        ReleaseLockNotExists(updateFileInfo);
                                    }
                                }
                                else
                                {
                                    // NotExists and NoChange both go straight to lock release. The
                                    // missing-file dialog appears only for NotExists, and only
                                    // when the path was not already uploaded in this run.
                                    if (updateFileInfo.State == CacheState.NotExists)
                                    {
                                        if (!UpdateList.Contains(updateFileInfo.FilePath))
                                        {
                                            this.ShowChacheFileNotExitErrorDialog(updateFileInfo);
                                        }
                                    }
                                    // Returns false only when the server folder has no file entry
                                    // with this ID. Any exception inside is swallowed and counts
                                    // as success.
                                    isRelease = ReleaseLockNotExists(updateFileInfo);
                                }

                                // The cache file is made read-only whatever the outcome, provided
                                // it still exists.
                                SetReadonly(updateFileInfo);

                                // 作成ファイル分のアップロード
                                foreach (YDInfo.CreateFileInfo child in ydInfo.CreateFiles.Where(n => n.OpenFileRecordID == updateFileInfo.OpenFileInfo.RecordID && n.IsLoginUserFile()).Where(n => !ydInfo.OpenFiles.Any(m => m.OpenedFilePath.Equals(n.CreatedFileName, StringComparison.OrdinalIgnoreCase))).ToList<YDInfo.CreateFileInfo>())
                                {
                                    // Children are created-file records linked through the
                                    // parent's RecordID and owned by the logged-in user. Created
                                    // files whose path also appears as an opened file (compared
                                    // ignoring case) are excluded because they are processed as
                                    // opened records in their own right.
                                    UpdateFileInfo updateChildFileInfo = GetUpdateFileIfo(child, ydInfo);

                                    // A result of null means the child was skipped, either because
                                    // its path is ignored or because its cache is missing. True
                                    // queues the child for deletion. False keeps the parent's
                                    // record as well, because the parent's isRelease is then
                                    // forced to false.
                                    bool? isReleaseChild = this.UploadChildFileProc(updateChildFileInfo);
                                    if (isReleaseChild != null)
                                    {
                                        if ((bool)isReleaseChild)
                                        {
                                            DeleteList.Add(updateChildFileInfo);
                                        }
                                        else
                                        {
                                            isRelease = false;
                                        }
                                        // Only children that were actually processed are made
                                        // read-only.
                                        SetReadonly(updateChildFileInfo);
                                    }
                                }

                                // A record is removed only if its own handling and every processed
                                // child succeeded. Otherwise the file ID goes onto the ignore list
                                // and the record stays in YDInfo.
                                if (isRelease)
                                {
                                    // 処理済みの情報を削除する
                                    DeleteList.Add(updateFileInfo);
                                    this.IsUpdate = true;
                                }
                                else
                                {
                                    AddIgnoreList(updateFileInfo);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The finally block runs even when a FatalErrorException or another
                        // propagating exception stops the loop. Records processed before the
                        // failure are still removed.
                        ydInfo.ReBegin();
                        ydInfo.ReadFile();
                        // Open entries are matched by RecordID. Create entries are matched by
                        // parent RecordID plus an exact, case-sensitive CreatedFileName. Entries
                        // no longer present in the reread data are skipped.
                        foreach (UpdateFileInfo del in this.DeleteList)
                        {
                            if (del.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
                            {
                                YDInfo.OpenFileInfo target = ydInfo.OpenFiles.FirstOrDefault(i => i.RecordID == del.OpenFileInfo.RecordID);
                                if (target != null)
                                {
                                    ydInfo.OpenFiles.Remove(target);
                                }
                            }
                            else
                            {
                                YDInfo.CreateFileInfo target = ydInfo.CreateFiles.FirstOrDefault(i => i.OpenFileRecordID == del.CreateFileInfo.OpenFileRecordID && i.CreatedFileName == del.CreateFileInfo.CreatedFileName);
                                if (target != null)
                                {
                                    ydInfo.CreateFiles.Remove(target);
                                }

                            }
                        }
                        // Created-file records whose parent opened-file record is gone are dropped
                        // too. This includes children that were skipped or that failed. For
                        // example, removing parent record 7 also removes every created record with
                        // OpenFileRecordID 7.
                        ydInfo.CreateFiles.RemoveAll(n => !ydInfo.OpenFiles.Any(m => m.RecordID == n.OpenFileRecordID));
                        // Commit writes the edited lists before End closes the bracket opened by
                        // ReBegin.
                        ydInfo.Commit();
                        ydInfo.End();
                    }
                }
            }
        }

        /// <summary>
        /// アップロード対象の存在チェック
        /// </summary>
        /// <param name="ydInfo">yd info</param>
        /// <param name="executablePathList">executable path list</param>
        /// <returns>true:存在する/false:存在しない</returns>
        private bool IsUploadTarget(YDInfo ydInfo, IList<object> executablePathList)
        {
            // False for an empty list and for a list in which every candidate is already ignored.
            // True once any candidate passing the TargetAction filter has an OpenedFileID not on
            // the ignore list.
            bool isUplaod = false;

            // These conditions must stay in step with the filter in TargetAction. Otherwise this
            // check and the upload loop would disagree about which files are candidates.
            foreach (YDInfo.OpenFileInfo n in from YDInfo.OpenFileInfo n in ydInfo.OpenFiles
                                              where (!executablePathList.Contains(n.ProcessName) || n.ImmediateUpload)
                                              && n.OpenApp == 1
                                              && n.IsLoginUserFile()
                                              select n)
            {
                if (!UploadIgnoreList.Instance.ContainsFileId(n.OpenedFileID))
                {
                    isUplaod = true;
                }
            }

            return isUplaod;
        }

        /// <summary>
        /// done message
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="filePath">file path</param>
        /// <param name="overLength">over length</param>
        /// <returns>MessageBoxResult.YesならTrue</returns>
        private bool ShowCustomizedMessage(CusomizedMessageType type, string filePath = null, int overLength = 0)
        {
            // Only a Yes answer yields true. No, Cancel and any other result yield false.
            bool result = false;

            bool isCustomized = false;

            // Messages 1009 to 1013 and 1016 relabel the Yes and No buttons. Message 1017 is shown
            // with the default button labels.
            switch (type)
            {
                case CusomizedMessageType.MSG1009:
                case CusomizedMessageType.MSG1010:
                case CusomizedMessageType.MSG1011:
                case CusomizedMessageType.MSG1012:
                    MessageBoxCustomizer.Yes = "コピーを作成";
                    MessageBoxCustomizer.No = "何もしない";
                    isCustomized = true;
                    break;

                case CusomizedMessageType.MSG1013:
                    MessageBoxCustomizer.Yes = "コピーを作成";
                    MessageBoxCustomizer.No = "変更を破棄";
                    isCustomized = true;
                    break;

                case CusomizedMessageType.MSG1016:
                    MessageBoxCustomizer.Yes = "リトライ";
                    MessageBoxCustomizer.No = "何もしない";
                    isCustomized = true;
                    break;
            }

            try
            {
                if (isCustomized)
                {
                    // The custom labels are registered on the UI thread before the box is shown.
                    // The finally block unregisters them even if showing the message throws, so
                    // later message boxes get normal labels.
                    Application.Current.Dispatcher.Invoke(() => MessageBoxCustomizer.Register());
                }

                // filePath is used only by messages 1009, 1010, 1011 and 1016, and overLength only
                // by 1013. The other messages ignore both arguments.
                switch (type)
                {
                    case CusomizedMessageType.MSG1009:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1009(filePath);
                        break;

                    case CusomizedMessageType.MSG1010:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1010(filePath);
                        break;

                    case CusomizedMessageType.MSG1011:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1011(filePath);
                        break;

                    case CusomizedMessageType.MSG1012:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1012();
                        break;

                    case CusomizedMessageType.MSG1013:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1013(overLength);
                        break;

                    case CusomizedMessageType.MSG1016:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1016(filePath);
                        break;

                    case CusomizedMessageType.MSG1017:
                        result = MessageBoxResult.Yes == ObtatoMessages.Instance.ShowMSG1017();
                        break;
                }
            }
            finally
            {
                if (isCustomized)
                {
                    Application.Current.Dispatcher.Invoke(() => MessageBoxCustomizer.Unregister());
                }
            }

            return result;
        }

        /// <summary>
        /// アップロード処理
        /// </summary>
        /// <param name="updateFileInfo">キャッシュ情報</param>
        /// <returns>アップロード成否</returns>
        private bool Upload(UpdateFileInfo updateFileInfo)
        {
            // Stays None only when an UpdateFileReflectionException is caught that itself carries
            // None. The final return false depends on that.
            UpdateFileReflectionErrorType errorType = UpdateFileReflectionErrorType.None;

            // Nothing in this method assigns a value, so HandleError always receives 0 from here.
            int overLength = 0;
            try
            {
                //ルートを作ってアップロード
                FileInfoBase root = this.GetRootModel(updateFileInfo);

                // Lock information is filled in only for opened files. Created files have FileId 0
                // and never held a lock of their own.
                if (UpdateFileInfo.UpdateFileInfoType.Open == updateFileInfo.InfoType)
                {
                    CheckLock(root, updateFileInfo);
                }

                // Reaching the return below means the upload finished and the local records were
                // updated.
                UploadFile(root, updateFileInfo);

                return true;
            }
            catch (FatalErrorException)
            {
                //--------------------------------------------------------
                // ダメな例外
                //--------------------------------------------------------
                throw;
            }
            catch (UpdateFileReflectionException e)
            {
                //--------------------------------------------------------
                // ダメな例外
                //--------------------------------------------------------
                errorType = e.ErrorType;
            }
            catch (NameLengthException)
            {
                //--------------------------------------------------------
                // 想定済み
                //--------------------------------------------------------
                errorType = UpdateFileReflectionErrorType.NameLengthError;
            }
            catch (FileLockException)
            {
                //--------------------------------------------------------
                // 想定済み
                //--------------------------------------------------------
                errorType = UpdateFileReflectionErrorType.LockError;
            }
            catch (MyPageException)
            {
                //--------------------------------------------------------
                // 想定済み
                //--------------------------------------------------------
                errorType = UpdateFileReflectionErrorType.InvalidRoot;
            }
            catch (CommonStatusException)
            {
                //--------------------------------------------------------
                // 想定済み
                //--------------------------------------------------------
                errorType = UpdateFileReflectionErrorType.InvalidRoot;
            }
            catch (Exception)
            {
                //--------------------------------------------------------
                // 想定外
                //--------------------------------------------------------
                errorType = UpdateFileReflectionErrorType.Bussiness;
            }

            // UploadFile throws with None after the user declines to retry an IO error, having
            // already ignored the file. That path returns false without logging or a dialog.
            if (errorType != UpdateFileReflectionErrorType.None)
            {
                // A name-length error is not put on the ignore list. HandleError still reports it
                // as handled, so its record is deleted.
                return this.HandleError(updateFileInfo, errorType, overLength, errorType != UpdateFileReflectionErrorType.NameLengthError);
            }

            return false;
        }

        /// <summary>
        /// error handling
        /// </summary>
        /// <param name="updateFileInfo">cache file data</param>
        /// <param name="errorType">error type</param>
        /// <param name="overLength">over length info</param>
        /// <param name="isAddIngoreList">add ignore list status</param>
        /// <returns>true(バックアップ行った)</returns>
        private bool HandleError(UpdateFileInfo updateFileInfo, UpdateFileReflectionErrorType errorType, int overLength = 0, bool isAddIngoreList = true)
        {
            // The message carries the file name and the enum name of the error, for example
            // "...FileName:a.txt errorType:UploadError".
            string message = "アップロードできませんでした。 FileName:" + updateFileInfo.FileName + " errorType:" + System.Enum.GetName(typeof(UpdateFileReflectionErrorType), errorType);
            MPLogger.Error(70400, 83602, message);

            //--------------------------------------------------------
            // エラーメッセージ出力
            //--------------------------------------------------------
            bool isBackup = this.ShowErrorDialog(updateFileInfo, errorType, overLength);
            //--------------------------------------------------------
            // アップロード除外リストに追加する
            //--------------------------------------------------------
            if (isAddIngoreList)
            {
                // The ignore list is updated before any backup is attempted, so the file stays
                // ignored even if the user then makes a backup.
                this.AddIgnoreList(updateFileInfo);
            }

            //--------------------------------------------------------
            // ファイルをバックアップする
            //--------------------------------------------------------
            if (isBackup && this.MakeBackup(updateFileInfo))
            {
                // A backup that was saved counts as handled. The caller then deletes the record,
                // and the cached changes survive only in the copy the user saved.
                return true;
            }

            //--------------------------------------------------------
            // ファイル名長エラーの場合は処理済みとする
            //--------------------------------------------------------
            if (errorType == UpdateFileReflectionErrorType.NameLengthError)
            {
                // Name-length errors count as handled even without a backup. That explains why
                // Upload does not ignore them.
                return true;
            }

            return false;
        }

        /// <summary>
        /// エラーダイアログを出力する
        /// </summary>
        /// <param name="updateFileInfo">info</param>
        /// <param name="errorType">error type</param>
        /// <param name="overLength">over length</param>
        /// <returns>show result</returns>
        private bool ShowErrorDialog(UpdateFileInfo updateFileInfo, UpdateFileReflectionErrorType errorType, int overLength)
        {
            // A Yes answer means the user asked for a copy, so the result feeds the backup step in
            // HandleError. overLength is not used here.
            if (errorType == UpdateFileReflectionErrorType.FileRemoved)
            {
                return this.ShowCustomizedMessage(CusomizedMessageType.MSG1017, updateFileInfo.FileName);
            }
            return this.ShowCustomizedMessage(CusomizedMessageType.MSG1012, updateFileInfo.FileName);
        }

        /// <summary>
        /// ルートフォルダモデルを生成する
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        /// <returns>ルートフォルダモデル</returns>
        private FileInfoBase GetRootModel(UpdateFileInfo updateFileInfo)
        {
            // Builds a chain of server folder models ending in the file entry. Any failure is
            // surfaced as RootNotFound.
            FileInfoBase root = null;
            try
            {
                //--------------------------------------------------------
                // ルートのフォルダを取得
                //--------------------------------------------------------
                root = ObtatoDriveServerApi.GetFileInfoBase(updateFileInfo.OpenRootId, updateFileInfo.OpenParentId, AccessToken);

                //--------------------------------------------------------
                // OpenRootの取得
                //--------------------------------------------------------
                if (!CheckRoot(root, updateFileInfo))
                {
                    // The server chain does not match the folders recorded for this file, so the
                    // upload target cannot be trusted.
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.RootNotFound);
                }

                // Lists the children of the chain's deepest folder and picks the entry with
                // exactly this file name. SingleOrDefault throws on duplicate names, and that
                // exception becomes RootNotFound below.
                FileInfoBase actual = ObtatoDriveServerApi.GetFileList(root, AccessToken)[0].ChildInfo.SingleOrDefault(n => n.FileName == updateFileInfo.FileName);
                if (actual != null)
                {
                    // Walks the first-child chain down to its deepest node and appends the
                    // existing server entry there. The resulting tree runs root, then folders,
                    // then file, which CheckLock and the upload expect.
                    FileInfoBase parentFileInfo = root;

                    while (parentFileInfo.ChildInfo.Count > 0)
                    {
                        parentFileInfo = parentFileInfo.ChildInfo[0];
                    }

                    parentFileInfo.ChildInfo.Add(actual);
                }
            }
            catch (UpdateFileReflectionException)
            {
                throw;
            }
            catch (Exception)
            {
                // Server or lookup errors of any other type are reported as RootNotFound, so
                // HandleError shows the generic failure message.
                throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.RootNotFound);
            }

            return root;
        }

        /// <summary>
        /// OpenFileを元ににアップロード先のルートを取得
        /// </summary>
        /// <param name="parent">ルートフォルダモデル</param>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        /// <returns>ルート有無</returns>
        private bool CheckRoot(FileInfoBase parent, UpdateFileInfo updateFileInfo)
        {
            // Walks the recorded chain (Entities[0] down through Children[0]) and the server chain
            // side by side. Each level must match on ID, name and attribute. Example: recorded
            // Root, A, file.txt against server Root, A. Root matches, A is not a file, so both
            // step down. A matches, its child is a file, so the walk stops. A has no server
            // children, so the result is true.
            FileInfoBase root = parent;
            YDInfo.FileInfo openParent = updateFileInfo.Entities[0];
            while (openParent.Children.Count > 0)
            {
                // Attributes are compared after the recorded value is converted to
                // FileAttributeType.
                if ((openParent.FileId != root.FileId) || (openParent.FileName != root.FileName) || (openParent.FileAttribute.ToFileAttributeType() != root.FileAttribute))
                {
                    return false;
                }

                if (openParent.Children[0].FileAttribute.ToFileAttributeType() == FileAttributeType.File)
                {
                    // Stops at the last folder. The file itself is not part of the chain that
                    // GetFileInfoBase returns.
                    break;
                }

                if (root.ChildInfo.Count > 0)
                {
                    root = root.ChildInfo[0];
                    openParent = openParent.Children[0];
                }
                else
                {
                    return false;
                }
            }

            // A server chain that goes deeper than the recorded one is rejected. With a recorded
            // single node that has no children the loop never runs, and the result is true only if
            // the server root has no children.
            if (root.ChildInfo.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ロック情報を追加
        /// </summary>
        /// <param name="root">ルートフォルダモデル</param>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        public void CheckLock(FileInfoBase root, UpdateFileInfo updateFileInfo)
        {
            // With no terminal parent there is nothing to annotate, and the upload proceeds
            // without lock information.
            FileInfoBase parent = DTYDCommon.GetTerminalParent(root);
            if (parent == null)
            {
                return;
            }

            // Matches on ID and on an exact, case-sensitive name. A renamed file therefore gets no
            // lock information here.
            FileInfoBase target = parent.ChildInfo.SingleOrDefault(n => n.FileId == updateFileInfo.FileId && string.Equals(n.FileName, updateFileInfo.FileName));

            if (target == null)
            {
                return;
            }

            // The server has a non-file entry with this ID and name, and Upload reports it as
            // InvalidFile.
            if (target.FileAttribute != FileAttributeType.File)
            {
                throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.InvalidFile);
            }

            // A lock ID already present on the server entry is kept. The recorded LockInfo is
            // filled in only when the entry has none.
            if (target.FileId == updateFileInfo.FileId && target.FileLockId == Guid.Empty)
            {
                target.FileLockId = updateFileInfo.LockInfo;
            }
        }

        /// <summary>
        /// アップロードする
        /// </summary>
        /// <param name="root">アップロード先のルート</param>
        /// <param name="updateFileInfo">アップロードするファイル(OpenData)</param>
        private void UploadFile(FileInfoBase root, UpdateFileInfo updateFileInfo)
        {
            // The attribute of the first recorded entity decides the third FileUpload argument. It
            // is true whenever that attribute converts to a non-zero value.
            uint registType = (uint)FileAttributeTypeExtension.ToFileAttributeType(updateFileInfo.Entities[0].FileAttribute);

            // Loops only when an IOException occurs and the user answers Yes to the retry message.
            // Any other outcome leaves the loop by break or by throwing.
            while (true)
            {
                // A new FileUpload is built on every attempt, so a retry starts from a fresh
                // object.
                FileUpload fileUpload = new FileUpload(root, new List<string> { updateFileInfo.FilePath }, registType != 0, updateFileInfo, this.AccessToken);
                try
                {
                    // PCKAIKEIはアップロードが複数回行われるケースがある
                    // 既にUPLOADしたファイルは２回目以降は飛ばす
                    if (!this.UpdateList.Contains(updateFileInfo.FilePath))
                    {
                        // Skipped when this path was already uploaded in the current run. The
                        // record updates below still run for the skipped case.
                        fileUpload.Execute(null);

                        if (!fileUpload.IsSucceeded)
                        {
                            throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.UploadError);
                        }

                        // The path is recorded only after a confirmed success, so a failed attempt
                        // is uploaded again on retry.
                        this.UpdateList.Add(updateFileInfo.FilePath);
                    }

                    if (UpdateFileInfo.UpdateFileInfoType.Open == updateFileInfo.InfoType)
                    {
                        FileInfoBase target = DTYDCommon.ReplaceTerminal(root, fileUpload.Result);
                        // The upper-cased server name is compared ignoring case, so the check
                        // passes whenever the names are equal apart from case.
                        if (target != null && string.Equals(target.FileName.ToUpperInvariant(), updateFileInfo.FileName, StringComparison.OrdinalIgnoreCase))
                        {
                            // The hash is refreshed after a successful upload, so an unchanged
                            // file compares as NoChange on the next run. If hashing fails, the old
                            // MD5 value is kept.
                            byte[] hash = new byte[1024];
                            if (Obtato.CommonApp.CCProxy.Communication.Util.FileUtility.TryGetFileHashCode(updateFileInfo.FilePath, out hash))
                            {
                                updateFileInfo.OpenFileInfo.MD5 = BitConverter.ToString(hash);
                            }

                            // Stores the server version and the current time against this file in
                            // YDStruct.
                            SaveYDStructFileInfo(updateFileInfo.OpenFileInfo, target.FileVersion);
                        }
                    }
                    else if (UpdateFileInfo.UpdateFileInfoType.Create == updateFileInfo.InfoType)
                    {
                        // Created files update the structure through the returned tree rather than
                        // through a single file entry.
                        DTYDCommon.ReplaceTerminal(root, fileUpload.Result);
                        DTYDCommon.UpdateYDStrut_OpenFile(root);
                    }
                }
                catch (IOException)
                {
                    // Declining the retry puts the file on the ignore list and throws with None.
                    // Upload then returns false without showing a second error.
                    if (!this.ShowCustomizedMessage(CusomizedMessageType.MSG1016, updateFileInfo.FilePath))
                    {
                        this.AddIgnoreList(updateFileInfo);
                        throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.None);
                    }
                    continue;
                }
                catch (Exception)
                {
                    // Errors other than IO go up to Upload, which maps them to error types.
                    throw;
                }
                break;
            }
        }

        /// <summary>
        /// DriveStructへ保存情報追加
        /// </summary>
        /// <param name="openFile">OpenFileInfo</param>
        /// <param name="version">version</param>
        private void SaveYDStructFileInfo(YDInfo.OpenFileInfo openFile, int version)
        {
            // A record without entities has no root ID to look up, so nothing is written.
            if (openFile == null || openFile.Entities == null || openFile.Entities.Count == 0)
            {
                return;
            }

            using (YDStruct ydStruct = new YDStruct())
            {
                ydStruct.Begin();
                ydStruct.ReadFile();
                // The lookup goes root by the first entity's ID, then folder by CacheFolderID,
                // then file by OpenedFileID. A miss at any level returns before anything is
                // committed.
                YDStruct.RootInfo root = ydStruct.Entries.FirstOrDefault(n => n.FileID == openFile.Entities[0].FileId);
                if (root == null)
                {
                    return;
                }

                YDStruct.FolderInfo folder = root.Folders.FirstOrDefault(n => n.FileID == openFile.CacheFolderID);
                if (folder == null)
                {
                    return;
                }

                YDStruct.FileInfo file = folder.Files.FirstOrDefault(n => n.FileID == openFile.OpenedFileID);
                if (file != null)
                {
                    // Local time of the record update. The version is stored as its decimal
                    // string, for example 12 becomes "12".
                    file.LastTimeStamp = DateTime.Now;
                    file.FileVersion = version.ToString();

                    // Commit runs only when the file entry was found and changed.
                    ydStruct.Commit();
                }

                ydStruct.End();
            }
        }

        /// <summary>
        /// バックアップを作成する
        /// </summary>
        /// <param name="updateFileInfo">UpdateFileInfo</param>
        /// <returns>true-バックアップを作成した場合</returns>
        private bool MakeBackup(UpdateFileInfo updateFileInfo)
        {
            // Returns false when the user cancels the dialog, or declines the retry message after
            // a failed copy.
            bool result = false;

            while (true)
            {
                try
                {
                    // An exception here comes from a failed copy of the cache file. Answering Yes
                    // to message 1014 shows the save dialog again.
                    result = this.ShowFileSaveDialog(updateFileInfo) ? true : false;
                }
                catch (Exception)
                {
                    if (ObtatoMessages.Instance.ShowMSG1014() != MessageBoxResult.Yes)
                    {
                        break;
                    }
                    continue;
                }
                break;
            }

            return result;
        }

        /// <summary>
        /// ファイル保存ダイアログへ表示する
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        private bool ShowFileSaveDialog(UpdateFileInfo updateFileInfo)
        {
            // Set inside the UI-thread lambda and checked after Invoke returns. A copy failure
            // therefore surfaces as an exception on the calling thread, where MakeBackup handles
            // it.
            bool isException = false;

            //--------------------------------------------------------
            // スレッド警告を外すためにメイン処理側で実行
            //--------------------------------------------------------
            bool result = (bool)Application.Current.Dispatcher.Invoke(new Func<bool>(() =>
            {
                // 保存先ダイアログを生成する
                string errorDir = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Obtato"), "YD"), "更新できなかったファイル");
                // The dialog starts in a fixed subfolder of the user's Documents folder, which is
                // created first if it is missing.
                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                if (!Directory.Exists(errorDir))
                {
                    Directory.CreateDirectory(errorDir);
                }
                save.InitialDirectory = errorDir;

                // 拡張子に対応した種類名をつける
                string ext = Path.GetExtension(updateFileInfo.FilePath);
                if (!string.IsNullOrEmpty(ext))
                {
                    // For ".xlsx" the filter becomes "XLSXファイル(*.xlsx)|*.xlsx|" followed by the
                    // all-files entry. A file without an extension gets only the all-files entry.
                    ext = ext.Replace(".", string.Empty).ToUpper() + "ファイル(*" + ext + ")|*" + ext + "|";
                }
                save.Filter = ext + "すべてのファイル(*.*)|*.*";
                save.FilterIndex = 0;
                save.CheckFileExists = false;
                // An existing target file triggers the dialog's overwrite prompt, and File.Copy
                // below then overwrites it.
                save.OverwritePrompt = true;
                save.InitialDirectory = errorDir;

                // Cancelが押されたら、falseを返して終了する
                if (save.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    // Cancel means no backup was made, and the file is still on the ignore list.
                    return false;
                }

                // キャッシュを保存先にコピーする
                try
                {
                    // Copies the cache file, not a server copy, so the user keeps the changes that
                    // failed to upload.
                    File.Copy(updateFileInfo.FilePath, save.FileName, true);
                }
                catch (Exception)
                {
                    isException = true;
                }

                // True is returned even when the copy failed. The flag turns that case into an
                // exception below.
                return true;
            }), System.Windows.Threading.DispatcherPriority.Normal, null);

            if (isException)
            {
                // A plain Exception is thrown so that MakeBackup's catch offers the retry message.
                throw new Exception();
            }

            return result;
        }

        /// <summary>
        /// 作成ファイル情報を更新ファイルへ移す
        /// </summary>
        /// <param name="createFileInfo">作成ファイル情報</param>
        /// <param name="ydInfo">YDInfo</param>
        /// <returns>更新ファイル情報</returns>
        public UpdateFileInfo GetUpdateFileIfo(YDInfo.CreateFileInfo createFileInfo, YDInfo ydInfo)
        {
            // The parent is looked up by RecordID. TargetAction selects children by that same ID,
            // so the lookup finds the parent during its loop.
            YDInfo.OpenFileInfo openFileInfo = ydInfo.OpenFiles.FirstOrDefault(i => i.RecordID == createFileInfo.OpenFileRecordID);
            return new UpdateFileInfo(createFileInfo, openFileInfo);
        }

        /// <summary>
        /// アップロードするファイルが存在しないエラーダイアログ表示
        /// </summary>
        /// <param name="targetFile">対象ファイル</param>
        private void ShowChacheFileNotExitErrorDialog(UpdateFileInfo targetFile)
        {
            // Settings that cannot be loaded, or an extension with no matching entry, raise
            // FatalErrorException. That exception passes through Upload and stops TargetAction
            // after its finally block has run.
            OpenExeSettings setting = new OpenExeSettings();

            if (setting.Initialize())
            {
                // The matching entry is found from the file's extension alone. The second argument
                // is passed as an empty string.
                OpenExeSettingsItem item = setting.IsTarget(Obtato.CommonApp.CCProxy.Communication.Util.FileUtility.GetFileExtension(targetFile.FileName), string.Empty);

                if (item == null)
                {
                    throw new FatalErrorException("「開く」ことが可能なファイルの設定が特定できませんでした。");

                }

                string fileNameWithoutExt = Path.GetFileNameWithoutExtension(targetFile.FileName);
                // Item names are compared ordinally. A match on KAIKEI shows message 1018.
                if (string.Equals(item.Name, KAIKEI, StringComparison.Ordinal))
                {
                    // A KYUYO file whose base name ends in "_OLD" in any case, such as
                    // "data_old.ext", gets no message at all. Every other file gets message 1019.
                    ObtatoMessages.Instance.ShowMSG1018(targetFile.FileName);
                }
                else if (string.Equals(item.Name, KYUYO, StringComparison.Ordinal) && !string.IsNullOrEmpty(fileNameWithoutExt) && fileNameWithoutExt.EndsWith(KYUYO_GETUDOKOUSIN_FILE_SUFFIX, StringComparison.OrdinalIgnoreCase))
                {
                    // do nothing
                }
                else
                {
                    ObtatoMessages.Instance.ShowMSG1019(targetFile.FileName);
                }
            }
            else
            {
                throw new FatalErrorException("「開く」ことが可能なファイルの設定情報が取得できませんでした。");
            }
        }

        /// <summary>
        /// アップロードが成功してかつ旧キャッシュが残っていた（名前変更した）場合()
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        /// <returns>ロック解除が必要な場合true</returns>
        private bool IsNeedLockReleaseByRenamed(UpdateFileInfo updateFileInfo)
        {
            // Returns true when the file was renamed and no cache file with the old name remains.
            // Example: recorded "a.txt", current "b.txt", and no a.txt in the cache folder gives
            // true.
            if (updateFileInfo.OpenFileInfo.Entities != null)
            {
                string oldFileName = string.Empty;
                foreach (YDInfo.FileInfo before in updateFileInfo.OpenFileInfo.Entities)
                {
                    // Each entity tree is searched for the node carrying this file's ID. The first
                    // node found supplies the name recorded earlier.
                    YDInfo.FileInfo after = this.ExistFileInfo(before, updateFileInfo.FileId);
                    if (after != null)
                    {
                        oldFileName = after.FileName;
                        break;
                    }
                }

                // Names differing only in case do not count as a rename.
                if (!string.IsNullOrEmpty(oldFileName) && !string.Equals(updateFileInfo.FileName, oldFileName, StringComparison.OrdinalIgnoreCase) && this.CheckOldFileNameCache(updateFileInfo, oldFileName) == CacheState.NotExists)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// YDInfo.FileInfoの存在チェック
        /// </summary>
        /// <param name="target">YDInfo.FileInfo</param>
        /// <param name="id">検索対象ファイルID</param>
        /// <returns>対象</returns>
        private YDInfo.FileInfo ExistFileInfo(YDInfo.FileInfo target, long id)
        {
            // Searches only the children of target, not target itself. Direct children are checked
            // before the search descends depth-first. Returns null when the ID is absent or the
            // tree is null.
            if (target != null && target.Children != null)
            {
                if (target.Children.Any(n => n.FileId == id))
                {
                    return target.Children.FirstOrDefault(n => n.FileId == id);
                }
                else
                {
                    foreach (YDInfo.FileInfo child in target.Children)
                    {
                        YDInfo.FileInfo actual = this.ExistFileInfo(child, id);
                        if (actual != null)
                        {
                            return actual;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// FileInfoBaseの存在チェック
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="id">検索対象ファイルID</param>
        /// <returns>ヒット情報</returns>
        private FileInfoBase ExistFileInfoBase(FileInfoBase target, long id)
        {
            // Same search as ExistFileInfo applied to server models. ReleaseLock uses it to find
            // the file anywhere under the root chain.
            if (target != null && target.ChildInfo != null)
            {
                if (target.ChildInfo.Any(n => n.FileId == id))
                {
                    return target.ChildInfo.FirstOrDefault(n => n.FileId == id);
                }
                else
                {
                    foreach (FileInfoBase child in target.ChildInfo)
                    {
                        FileInfoBase actual = this.ExistFileInfoBase(child, id);
                        if (actual != null)
                        {
                            return actual;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// ローカルキャッシュに古いファイル名が存在チェック
        /// </summary>
        /// <param name="updateFileInfo">UpdateFileInfo</param>
        /// <param name="oldFileName">旧ファイル名</param>
        /// <returns>Notexist</returns>
        private CacheState CheckOldFileNameCache(UpdateFileInfo updateFileInfo, string oldFileName)
        {
            // The old name is looked up in the same directory as the current cache path. Only
            // NotExists or Change is returned.
            string oldPath = Path.Combine(Path.GetDirectoryName(updateFileInfo.FilePath), oldFileName);
            if (!File.Exists(oldPath))
            {
                return CacheState.NotExists;
            }

            return CacheState.Change;
        }

        /// <summary>
        /// ファイルを読み取り専用にする
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        private void SetReadonly(UpdateFileInfo updateFileInfo)
        {
            // A missing cache file is left alone, with no error.
            if (File.Exists(updateFileInfo.FilePath))
            {
                FileAttributes attributes = File.GetAttributes(updateFileInfo.FilePath);
                if ((attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                {
                    // XOR sets the read-only bit here, because the check above ensures the bit is
                    // clear.
                    File.SetAttributes(updateFileInfo.FilePath, attributes ^ FileAttributes.ReadOnly);
                }
            }
        }

        /// <summary>
        /// ロックの解除
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        /// <param name="cacheState">キャッシュ状態</param>
        private bool ReleaseLock(UpdateFileInfo updateFileInfo, CacheState cacheState)
        {
            // Any failure except the domain FileNotFoundException is swallowed. The method then
            // still returns true.
            try
            {
                // GetRootModel throws instead of returning null when the root is invalid. That
                // exception is caught by the general handler below.
                FileInfoBase root = this.GetRootModel(updateFileInfo);
                if (root == null)
                {
                    return false;
                }

                FileInfoBase target = this.ExistFileInfoBase(root, updateFileInfo.FileId);

                //--------------------------------------------------------
                // ファイルサーバーにファイルが存在しない場合は無視
                //--------------------------------------------------------
                if (target == null || target.FileAttribute != FileAttributeType.File)
                {
                    // Returns false when the server tree has no file with this ID.
                    return false;
                }

                //--------------------------------------------------------
                // 存在する場合は、ロックを解除する
                //--------------------------------------------------------
                target.FileLockId = updateFileInfo.LockInfo;
                // ForceFree, together with the recorded lock ID, asks the server to drop the lock
                // when the tree is sent to Unlock.
                target.ExecMode = ExecModeType.ForceFree;
                ObtatoDriveServerApi.Unlock(root, this.AccessToken);
            }
            catch (Obtato.Drive.Bussiness.Entity.Ex.Exception.FileNotFoundException)
            {
                // This is the domain FileNotFoundException, not the System.IO one. The
                // removed-file message is skipped when the cache is already known to be missing,
                // and the method still returns true.
                if (cacheState != CacheState.NotExists)
                {
                    //--------------------------------------------------------
                    // メッセージを出す
                    //--------------------------------------------------------
                    this.HandleError(updateFileInfo, UpdateFileReflectionErrorType.FileRemoved);
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// 旧キャッシュ情報を取得してロック解除
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        private bool ReleaseLockNotExists(UpdateFileInfo updateFileInfo)
        {
            // Builds the same root chain as GetRootModel but finds the file by the ID of the
            // deepest recorded entity. It therefore still finds the file after a rename.
            FileInfoBase root = null;
            try
            {
                //--------------------------------------------------------
                // 取得した情報から、ローカルキャッシュにないロックを外して復元する
                //--------------------------------------------------------
                root = ObtatoDriveServerApi.GetFileInfoBase(updateFileInfo.OpenRootId, updateFileInfo.OpenParentId, AccessToken);

                // A mismatched chain is thrown into the catch below and ends up counted as
                // success.
                if (!this.CheckRoot(root, updateFileInfo))
                {
                    throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.RootNotFound);
                }

                //--------------------------------------------------------
                // ファイルリスト取得
                //--------------------------------------------------------
                List<FileInfoBase> fileList = ObtatoDriveServerApi.GetFileList(root, AccessToken);

                //--------------------------------------------------------
                // ロックをかけたファイルIDを指定
                //--------------------------------------------------------
                YDInfo.FileInfo updateFileInfoEnity = updateFileInfo.Entities[0];
                // Only the first-child chain is followed. The deepest node is taken to be the
                // locked file.
                while (updateFileInfoEnity.Children.Count > 0)
                {
                    updateFileInfoEnity = updateFileInfoEnity.Children[0];
                }

                // Searches only the direct children of the listed folder. Duplicate IDs would make
                // SingleOrDefault throw, which is also swallowed.
                FileInfoBase target = fileList[0].ChildInfo.SingleOrDefault(n => n.FileId == updateFileInfoEnity.FileId);

                //--------------------------------------------------------
                // ファイルサーバーにファイルが存在しない場合は無視
                //--------------------------------------------------------
                if (target == null || target.FileAttribute != FileAttributeType.File)
                {
                    // This is the only false result. It tells TargetAction to keep the record and
                    // ignore the file.
                    return false;
                }

                //--------------------------------------------------------
                // ルートフォルダに見つかったファイルを追加する
                //--------------------------------------------------------
                FileInfoBase parentFileInfo = root;
                // Appends the file under the deepest folder, giving the root, folders, file tree
                // that Unlock receives.
                while (parentFileInfo.ChildInfo.Count > 0)
                {
                    parentFileInfo = parentFileInfo.ChildInfo[0];
                }

                parentFileInfo.ChildInfo.Add(target);

                //--------------------------------------------------------
                // ロックを解除
                //--------------------------------------------------------
                target.FileLockId = updateFileInfo.LockInfo;
                // The recorded lock ID and ForceFree mark the file for unlocking in the request.
                target.ExecMode = ExecModeType.ForceFree;
                ObtatoDriveServerApi.Unlock(root, this.AccessToken);
            }
            catch
            {
                //--------------------------------------------------------
                // ないときは例外が起こるので、無視してOKにして良いかと思います
                //--------------------------------------------------------
            }

            // Reached both after a completed unlock and after any swallowed exception, so server
            // errors still let the record be deleted.
            return true;
        }

        /// <summary>
        /// 紐付く子キャッシュが存在したら子キャッシュのアップロード処理を行う
        /// </summary>
        /// <param name="updateChildFileInfo">子ファイルの更新データ</param>
        /// <returns>null-スキップ, true-アップロード実行済み, false-アップロード未実行</returns>
        private bool? UploadChildFileProc(UpdateFileInfo updateChildFileInfo)
        {
            //--------------------------------------------------------
            // アップロードリストに乗っているファイルなら生成しない
            //--------------------------------------------------------
            if (UploadIgnoreList.Instance.ContainsPath(updateChildFileInfo.FilePath))
            {
                // Children are ignored by path, because created files have no file ID.
                return null;
            }
            try
            {
                // For Create records, CheckCache returns NotExists or Change without hashing. The
                // catch only guards against any other outcome.
                updateChildFileInfo.State = this.CheckCache(updateChildFileInfo);
            }
            catch (UpdateFileReflectionException)
            {
                ;
            }
            if (updateChildFileInfo.State == CacheState.NotExists)
            {
                // A missing child cache is reported as skipped rather than as a failure, so it
                // does not block removal of the parent.
                return null;
            }
            // The child's lock is not checked, because Upload calls CheckLock only for opened
            // files.
            return this.Upload(updateChildFileInfo);
        }

        /// <summary>
        /// ローカルキャッシュ情報取得
        /// </summary>
        /// <param name="updateFileInfo">キャッシュの更新情報</param>
        /// <returns>キャッシュ状態</returns>
        private CacheState CheckCache(UpdateFileInfo updateFileInfo)
        {
            // A missing cache file is reported as NotExists before any hashing is attempted.
            if (!File.Exists(updateFileInfo.FilePath))
            {
                return CacheState.NotExists;
            }

            // Created files have no stored hash, so they always count as changed.
            if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Create)
            {
                return CacheState.Change;
            }

            byte[] hash = new byte[1024];

            // If the hash cannot be read, TargetAction asks the user to retry or give up. A child
            // upload just keeps its current State.
            if (!Obtato.CommonApp.CCProxy.Communication.Util.FileUtility.TryGetFileHashCode(updateFileInfo.FilePath, out hash))
            {
                throw new UpdateFileReflectionException(UpdateFileReflectionErrorType.None);
            }

            // The hyphenated hex string from BitConverter, such as "0A-1B-...", is compared
            // case-sensitively with the stored value. UploadFile writes that value in the same
            // format.
            if (BitConverter.ToString(hash).Equals(updateFileInfo.MD5))
            {
                // Identical content under a new name still counts as a change, so the upload sends
                // the new name.
                if (this.IsNeedLockReleaseByRenamed(updateFileInfo))
                {
                    return CacheState.Change;
                }

                return CacheState.NoChange;
            }

            return CacheState.Change;
        }

        /// <summary>
        /// UploadIgnoreListに追加
        /// </summary>
        /// <param name="updateFileInfo">追加対象</param>
        private void AddIgnoreList(UpdateFileInfo updateFileInfo)
        {
            //--------------------------------------------------------
            // IDがリストに登録されていると別のフォルダに存在するファイル
            // （アップロード済み等だと別のパスを使用する時があるため）
            //--------------------------------------------------------
            //--------------------------------------------------------
            // 更新の場合
            //--------------------------------------------------------
            if (updateFileInfo.InfoType == UpdateFileInfo.UpdateFileInfoType.Open)
            {
                // Opened files are ignored by file ID, which TargetAction and IsUploadTarget
                // check. Created files are ignored by path, which UploadChildFileProc checks.
                UploadIgnoreList.Instance.SetUploadList(updateFileInfo.FileId);
            }
            else
            {
                UploadIgnoreList.Instance.SetAddList(updateFileInfo.FilePath);
            }
        }

        /// <summary>
        /// whether upload file or nout type
        /// </summary>
        public enum CusomizedMessageType
        {
            /// <summary>
            /// message 1009
            /// </summary>
            MSG1009,
            /// <summary>
            /// message 1010
            /// </summary>
            MSG1010,
            /// <summary>
            /// message 1011
            /// </summary>
            MSG1011,
            /// <summary>
            /// message 1012
            /// </summary>
            MSG1012,
            /// <summary>
            /// message 1013
            /// </summary>
            MSG1013,
            /// <summary>
            /// message 1016
            /// </summary>
            MSG1016,
            /// <summary>
            /// message 1017
            /// </summary>
            MSG1017
        }

        /// <summary>
        /// 対象ファイルの状態
        /// </summary>
        public enum CacheState
        {
            /// <summary>
            /// None is 0, the default value of UpdateFileInfo.State. A record whose hash check was
            /// abandoned therefore stays None and is skipped.
            /// </summary>
            None,       //--- yd内のファイルが何らかの理由で有効でない
            NotExists,  //--- 実ファイルが存在しない
            Change,     //--- 実ファイルに変更あり
            /// <summary>
            /// NoChange is explicitly 4, so the defined values are 0, 1, 2 and 4.
            /// </summary>
            NoChange = 4,   //--- 実ファイルに変更がない
        }

        /// <summary>
        /// 更新ファイル情報
        /// </summary>
        public class UpdateFileInfo
        {
            /// <summary>
            /// ファイルの更新タイプ
            /// </summary>
            public enum UpdateFileInfoType
            {
                /// <summary>
                /// 開く
                /// </summary>
                Open,
                /// <summary>
                /// 作成
                /// </summary>
                Create
            }

            /// <summary>
            /// 操作タイプ情報
            /// </summary>
            public UpdateFileInfo.UpdateFileInfoType InfoType { get; private set; }

            /// <summary>
            /// 開く操作による更新情報
            /// </summary>
            public YDInfo.OpenFileInfo OpenFileInfo { get; private set; }

            /// <summary>
            /// 作成操作による更新情報
            /// </summary>
            public YDInfo.CreateFileInfo CreateFileInfo { get; private set; }

            /// <summary>
            /// アップロードするキャッシュの状態
            /// </summary>
            public CacheState State { get; set; }

            /// <summary>
            /// 開く操作で作成
            /// </summary>
            /// <param name="openFileInfo">更新情報</param>
            public UpdateFileInfo(YDInfo.OpenFileInfo openFileInfo)
            {
                // CreateFileInfo stays null for opened files. Members that read it are used only
                // for Create records.
                InfoType = UpdateFileInfoType.Open;
                OpenFileInfo = openFileInfo;
            }

            /// <summary>
            /// 作成操作で作成
            /// </summary>
            /// <param name="createFileInfo">作成ファイル情報</param>
            /// <param name="openFileInfo">開ファイル情報</param>
            public UpdateFileInfo(YDInfo.CreateFileInfo createFileInfo, YDInfo.OpenFileInfo openFileInfo)
            {
                // A created file keeps its parent's OpenFileInfo. Its lock, MD5, entities, root
                // and parent IDs all come from the parent record.
                InfoType = UpdateFileInfoType.Create;
                CreateFileInfo = createFileInfo;
                OpenFileInfo = openFileInfo;
            }

            /// <summary>
            /// ロック情報
            /// </summary>
            public Guid LockInfo
            {
                // Reads the lock of the parent record for created files.
                get { return OpenFileInfo.LockInfo; }
            }

            /// <summary>
            /// OpenFileInfoのMD5取得
            /// </summary>
            public string MD5
            {
                get { return OpenFileInfo.MD5; }
            }

            /// <summary>
            /// ファイル名
            /// </summary>
            public string FileName
            {
                get
                {
                    // A created file's name is taken from the file-name part of its stored path.
                    return InfoType == UpdateFileInfoType.Open ? OpenFileInfo.OpenedFileName : Path.GetFileName(CreateFileInfo.CreatedFileName);
                }
            }

            /// <summary>
            /// ファイルルート情報
            /// </summary>
            public long OpenRootId
            {
                // The root ID is the ID of the first recorded entity. Empty entities make this
                // property throw.
                get { return Entities[0].FileId; }
            }

            /// <summary>
            /// ファイル親ID情報 バグでちゃんと親のID取れてないので最下層のIDを取るように変更
            /// </summary>
            public long OpenParentId
            {
                get
                {
                    // Follows first children down to the deepest node and returns that node's
                    // ParentId.
                    YDInfo.FileInfo openParent = Entities[0];
                    while (openParent.Children.Count > 0)
                    {
                        openParent = openParent.Children[0];
                    }
                    return openParent.ParentId;
                }
            }

            /// <summary>
            /// ファイルID
            /// </summary>
            public long OpenFileId
            {
                // Always the opened record's ID, even for created files, unlike FileId.
                get { return OpenFileInfo.OpenedFileID; }
            }

            /// <summary>
            /// Zero for created files, so ID-based lookups and the ID ignore list never match them.
            /// </summary>
            public long FileId
            {
                get
                {
                    return InfoType == UpdateFileInfoType.Open ? OpenFileInfo.OpenedFileID : 0;
                }
            }

            /// <summary>
            /// PATH
            /// </summary>
            public string FilePath
            {
                get
                {

                    // For created files, CreatedFileName holds the full cache path. FileName above
                    // strips it to the name.
                    return InfoType == UpdateFileInfoType.Open ? OpenFileInfo.OpenedFilePath : CreateFileInfo.CreatedFileName;
                }
            }

            /// <summary>
            /// The recorded chain of server entities from the root downward. CheckRoot and the ID
            /// properties walk it through first children.
            /// </summary>
            public List<YDInfo.FileInfo> Entities
            {
                get { return OpenFileInfo.Entities; }
            }
        }

        /// <summary>
        /// 対象ファイル状態
        /// </summary>
        public enum UpdateFileReflectionErrorType
        {
            /// <summary>
            /// no error
            /// </summary>
            None,
            /// <summary>
            /// business
            /// </summary>
            Bussiness,
            /// <summary>
            /// root not found
            /// </summary>
            RootNotFound,
            /// <summary>
            /// invalid root
            /// </summary>
            InvalidRoot,
            /// <summary>
            /// folder invalid
            /// </summary>
            InvalidFolder,
            /// <summary>
            /// file invalid
            /// </summary>
            InvalidFile,
            /// <summary>
            /// lock error
            /// </summary>
            LockError,
            /// <summary>
            /// upload error
            /// </summary>
            UploadError,
            /// <summary>
            /// name length error
            /// </summary>
            NameLengthError,
            /// <summary>
            /// no file error
            /// </summary>
            FileRemoved
        }

        /// <summary>
        /// エラーを通知するための専用例外クラス
        /// </summary>
        [System.Serializable]
        public class UpdateFileReflectionException : System.Exception
        {
            /// <summary>
            /// エラー種類
            /// </summary>
            public UpdateFileReflectionErrorType ErrorType { get; set; }

            /// <summary>
            /// constructor
            /// </summary>
            public UpdateFileReflectionException() { }

            /// <summary>
            /// constructor arg UpdateFileReflectionErrorType
            /// </summary>
            /// <param name="errorType">error type</param>
            public UpdateFileReflectionException(UpdateFileReflectionErrorType errorType)
            {
                // The parameterless constructor leaves ErrorType at None. Upload treats None as a
                // failure it must not report again.
                this.ErrorType = errorType;
            }
        }
    }
}
