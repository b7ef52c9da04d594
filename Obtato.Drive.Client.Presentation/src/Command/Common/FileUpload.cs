/*
 * Uploads local files into a server folder as zipped streams, adding new files and overwriting
 * same-name ones, with optional pre-checks and with progress and cancellation reporting. Execute
 * loads the lock file into a YDLockInfo. It then either runs CanUpload to validate and collect the
 * files to overwrite, or, without checks, just collects same-name children. Each file is zipped to
 * a temp stream and sent through ApiAddFile or ApiSaveFile, and an overwrite also drops that
 * file's entry from the lock file. Callers read IsSucceeded and BusinessExceptionInfo afterwards,
 * since most failures surface through these fields and messages rather than through exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
    /// <summary>
    /// アップロード処理を行うクラス
    /// </summary>
    public class FileUpload : BackgroundWork
    {
        /// <summary>
        /// Target folder; its Children list is what every name match in this class searches.
        /// </summary>
        private FileInfoBaseModel _folderInfo;

        private bool _isCommon = false;

        private bool _isCheck;

        /// <summary>
        /// Full local paths; only the file-name part of each is compared with server names.
        /// </summary>
        private List<string> _uploadFilePath = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="folderInfo">アップロード先フォルダ情報</param>
        /// <param name="uploadFilePath">アップロード予定のファイルパス</param>
        /// <param name="isCommon">仮想ドライブモードかどうか</param>
        /// <param name="isCheck">ファイル/フォルダチェックを行うかどうか</param>
        /// <param name="isSkipMessage">メッセージ表示をスキップするかどうか</param>
        public FileUpload(FileInfoBaseModel folderInfo, List<string> uploadFilePath, bool isCommon, bool isCheck, bool isSkipMessage = false)
        {
            this._folderInfo = folderInfo;
            this._uploadFilePath = uploadFilePath;
            this._isCommon = isCommon;
            this._isCheck = isCheck;
            this._isSkipMessage = isSkipMessage;
        }

        /// <summary>
        /// アップロード処理可否フラグ
        /// </summary>
        public bool IsSucceeded = false;

        // サーバから返却された例外クラス
        public BussinessExceptionBase BusinessExceptionInfo = null;

        /// <summary>
        /// メッセージ表示制御をするかどうか
        /// </summary>
        private bool _isSkipMessage;

        /// <summary>
        /// 非同期処理を実行
        /// </summary>
        /// <param name="param">実行時の変数</param>
        public override void Execute(object param)
        {
            // Both result fields are reset so a reused instance never reports the outcome of an
            // earlier run.
            this.IsSucceeded = false;
            this.BusinessExceptionInfo = null;

            try
            {
                var ydLockInfo = new YDLockInfo();

                OnNotifyProgress(new ProgressStatus
                {
                    OperationInfo = String.Format("{0}の準備中", FileTransferType.Upload.DisplayString())
                });

                // Lock-file contents are loaded once here and are later consulted by GetIsLock
                // through CanUpload.
                ydLockInfo.Begin();
                ydLockInfo.ReadFile();
                ydLockInfo.End();

                lock (ydLockInfo)
                {
                    List<FileInfoBaseModel> alreadyExistsFiles = new List<FileInfoBaseModel>();

                    // With checks on, CanUpload both validates and fills alreadyExistsFiles. A
                    // false result has already shown its message or set BusinessExceptionInfo, so
                    // Execute just returns with IsSucceeded false.
                    if (_isCheck)
                    {
                        if (CanUpload(ydLockInfo, ref alreadyExistsFiles) == false)
                        {
                            // チェック失敗は、失敗で返しているのでここではreturn
                            return;
                        }
                    }
                    else
                    {
                        // Without checks, every upload whose name matches an existing child
                        // becomes an overwrite, with no confirmation, lock, authority or
                        // path-length check.
                        alreadyExistsFiles = this.GetFileAdd().ToList();
                    }

                    // ファイル送信
                    foreach (string uploadFile in _uploadFilePath)
                    {
                        // 作業ファイル名
                        string fileName = Path.GetFileName(uploadFile);

                        // The temp stream is disposed at the end of each iteration, so every file
                        // gets its own stream.
                        using (FileStream zipFileStream = FileUtils.GetTempStream(out Exception exc))
                        {
                            if (zipFileStream == null)
                            {
                                // A missing temp stream shows ShowM001 and throws
                                // FatalErrorException wrapping the exception reported by
                                // GetTempStream.
                                ObtatoMessages.Instance.ShowM001();
                                throw new FatalErrorException("FileUtils.GetTempStreamで失敗しました。", exc);
                            }

                            // 送受信中ダイアログ
                            OnNotifyProgress(new ProgressStatus
                            {
                                OperationInfo = String.Format("ファイルの{0}中", FileTransferType.Upload.DisplayString()),
                                ProgressInfo = String.Format("「{0}」を{1}中です。", fileName, "圧縮")
                            });

                            //ログ出力
                            Logger logger = new Logger();
                            logger.Info("ファイルの圧縮を開始しました。" +
                                        " ファイル " + uploadFile);

                            // アップロードファイル作成
                            if (ZipUtils.CreateZip(uploadFile, zipFileStream) == false)
                            {
                                // Zip作成
                                if (_isCheck)
                                {
                                    //Zip作成出来ないファイル表示
                                    ObtatoMessages.Instance.ShowM005_01(new List<string>() { uploadFile });
                                }

                                // A zip failure stops the whole batch: files already sent stay
                                // uploaded, the rest are skipped, and IsSucceeded stays false. The
                                // message is shown only in checked mode.
                                return;
                            }

                            //ログ出力
                            logger.Info("ファイルの圧縮を終了しました。");

                            // ファイルストリームを先頭に戻す
                            zipFileStream.Seek(0, SeekOrigin.Begin);

                            // 中断の場合はここで終了
                            if (IsCancellationPending)
                            {
                                // Cancellation is checked after zipping and before sending, so a
                                // cancelled file is zipped but never sent.
                                return;
                            }

                            // 送受信中ダイアログ
                            OnNotifyProgress(new ProgressStatus
                            {
                                OperationInfo = String.Format("ファイルの{0}中", FileTransferType.Upload.DisplayString()),
                                ProgressInfo = String.Format("「{0}」を{1}中です。", fileName, "送信")
                            });

                            // Names match case-insensitively through upper-invariant forms. For
                            // example, C:\work\Report.xlsx becomes REPORT.XLSX, and a child whose
                            // FileNameUpcase is REPORT.XLSX takes the save branch instead of add.
                            if (alreadyExistsFiles.Where(a => a.FileNameUpcase == fileName.ToUpperInvariant()).Count() == 0)
                            {
                                // ファイル追加処理
                                ServerRequest apiAddFile = new ServerRequest(new ApiAddFile(_folderInfo, fileName, zipFileStream), true);
                                apiAddFile.Execute();

                            }
                            else
                            {
                                // The child is looked up again in Children to get the model that
                                // ApiSaveFile needs.
                                var fileInfo = _folderInfo.Children.FirstOrDefault(a => a.FileNameUpcase == fileName.ToUpperInvariant());

                                // 上書きAP
                                ServerRequest apiSaveFile = new ServerRequest(new ApiSaveFile(fileInfo, zipFileStream), true);
                                apiSaveFile.Execute();

                                // 成功したらロック情報から削除
                                this.RemoveFromYDLockInfo(ydLockInfo, fileInfo);
                            }
                        }

                        // キャンセル時は残りのファイルを処理しない
                        if (this.IsCancellationPending)
                        {
                            // Checked again after the stream is disposed, so a cancellation raised
                            // during a send stops the batch before the next file.
                            return;
                        }
                    }
                }

                // Reached only when every file was zipped and sent without an early return.
                this.IsSucceeded = true;
                return;
            }
            catch (BussinessExceptionBase ex)
            {
                // Server business errors end the batch without a message here; the caller inspects
                // BusinessExceptionInfo, and IsSucceeded stays false.
                this.BusinessExceptionInfo = ex;

            }
            catch (MutexException)
            {
                // バックグラウンド処理のキャンセルでダイアログが閉じられたときはメッセージ表示なし、チェック有無に関係なく例外送出
                // ここでのメッセージ表示はスレッドが完了するまでブロックしてキャンセルしても処理が完了できなくなるため、ここでは表示しない
                // Executeの呼び出し元でチェック
                if (!IsCancellationPending)
                {
                    // Outside cancellation the error shows ShowM001 and is rethrown; during
                    // cancellation it is swallowed and Execute returns with IsSucceeded false.
                    ObtatoMessages.Instance.ShowM001();
                    throw;
                }
            }
        }

        /// <summary>
        /// アップロード可否チェック
        /// </summary>
        /// <param name="ydLockInfo">ydLockInfo</param>
        /// <param name="alreadyExistsFiles">上書きファイル一覧</param>
        /// <param name="isConfirmedOverwrite">上書き確認済み</param>
        /// <returns>可否</returns>
        private bool CanUpload(YDLockInfo ydLockInfo, ref List<FileInfoBaseModel> alreadyExistsFiles, bool isConfirmedOverwrite = false)
        {
            // Checks run in a fixed order and stop at the first failure, each showing its own
            // message: readability, lock state, same-name folder, overwrite confirmation, create
            // authority, then combined path length.
            if (!this.CanReadFile(_uploadFilePath))
            {
                ObtatoMessages.Instance.ShowM005_01(_uploadFilePath);
                return false;
            }

            // フォルダ情報を再取得、サーバの状態を最新にしてからチェック
            // 無いと他クライアントで上書きロック中であっても上書き出来てしまう
            var apiLoadFileList = new ApiLoadFileList(ExecModeType.List, _folderInfo.ToList(), false, false);
            var apiRequest = new ServerRequest(apiLoadFileList, true);
            apiRequest.Execute();

            try
            {
                // 既に編集中のファイルがないか確認する
                if (GetIsLock(ydLockInfo) == false)
                {
                    // ロック中ファイル表示
                    ObtatoMessages.Instance.ShowM005_03(_uploadFilePath);
                    return false;
                }
            }
            catch (BussinessExceptionBase ex)
            {
                // Business errors from the lock check are shown with their message and stored, so
                // Execute also sees them through BusinessExceptionInfo.
                ObtatoMessages.Instance.ShowM017(ex.ExceptionMessage);

                this.BusinessExceptionInfo = ex;    // エラー情報を保存
                return false;
            }

            // 同名フォルダあるかどうか
            string duplicateFileName;
            // A folder with the same name as any upload blocks the whole batch, and only the first
            // such name is shown.
            if (IsExistSameNameFolder(out duplicateFileName))
            {
                // 同じ名前のフォルダがあります
                ObtatoMessages.Instance.ShowM005_07(duplicateFileName);
                return false;
            }


            // The confirmed pass skips this block and keeps the list that the first pass built,
            // passed back in through the ref parameter.
            if (!isConfirmedOverwrite)
            {
                // 同じ名前のファイルがあるかどうか
                alreadyExistsFiles = GetFileAdd().ToList();
                // With _isSkipMessage set, existing files are overwritten without asking and no
                // second pass runs.
                if (alreadyExistsFiles.Count > 0 && !this._isSkipMessage)
                {
                    // 同じ名前のファイルがあります
                    if (ObtatoMessages.Instance.ShowM005_04() == MessageBoxResult.No)
                    {
                        return false;
                    }

                    // After the user agrees, every check above runs once more, including the
                    // server reload and the lock check, before the remaining checks.
                    return CanUpload(ydLockInfo, ref alreadyExistsFiles, true);
                }
            }

            // 新規ファイルがある場合、アップロード権限を必要とする
            if ((_uploadFilePath.Count - alreadyExistsFiles.Count) > 0)
            {
                // アップロード権限チェック
                if (CommonCheckUtils.CheckDirectoryHasAuthority(this._folderInfo.Root, AuthorityType.Create, false) == false)
                {

                    // Reached when at least one upload is new. For example, three uploads with one
                    // existing name give 3 - 1 = 2, so Create authority on _folderInfo.Root is
                    // required; when all three exist the difference is 0 and this check is
                    // skipped.
                    ObtatoMessages.Instance.ShowM005_02(_uploadFilePath);
                    return false;
                }
            }

            // Only the bare file names are checked, for combined length against the target folder.
            List<string> finalFileName = _uploadFilePath.Select(a => Path.GetFileName(a)).ToList();
            if (!CommonCheckUtils.CheckCombinedFilePathLength(finalFileName, this._folderInfo))
            {
                 ObtatoMessages.Instance.ShowM005_06();
                 return false;
            }

            return true;
        }

        /// <summary>
        /// ロックファイルから削除
        /// </summary>
        /// <param name="_ydLockInfo">ydLockInfo</param>
        /// <param name="fileInfo">ファイル情報</param>
        private void RemoveFromYDLockInfo(YDLockInfo _ydLockInfo, FileInfoBaseModel fileInfo)
        {
            // Opens its own YDLockInfo and rereads the lock file. It removes the entry whose
            // FileID matches the saved file and commits only when an entry was removed; the using
            // block disposes it after End.
            using (var ydLockInfo = new YDLockInfo())
            {
                ydLockInfo.Begin();

                // ロックファイル読み込み
                ydLockInfo.ReadFile();
                LockInfo lockInfo = ydLockInfo.LockInfo.FirstOrDefault(i => i.FileID == fileInfo.FileId);

                if (lockInfo != null)
                {
                    ydLockInfo.LockInfo.Remove(lockInfo);

                    ydLockInfo.Commit();
                }

                ydLockInfo.End();
            }
        }

        /// <summary>
        /// 追加ファイル一覧を取得
        /// </summary>
        /// <returns>追加ファイル一覧</returns>
        private IEnumerable<FileInfoBaseModel> GetFileAdd()
        {
            // Lazily yields, in upload order, each existing child whose upper-invariant name
            // equals an upload's file name. Uploads with no match yield nothing, so callers
            // materialise the result with ToList.
            foreach (var _uploadFile in _uploadFilePath)
            {
                var foundFile = _folderInfo.Children.FirstOrDefault(i => i.FileNameUpcase == System.IO.Path.GetFileName(_uploadFile).ToUpperInvariant());
                if (foundFile != null)
                {
                    yield return foundFile;
                }
            }
        }

        /// <summary>
        /// 他端末で編集中のファイルが無いか確認
        /// </summary>
        /// <param name="ydLockInfo">ydLockInfo</param>
        /// <returns>可否</returns>
        private bool GetIsLock(YDLockInfo ydLockInfo)
        {
            // Returns true unless a locked same-name child blocks the upload; names that are
            // absent or unlocked are ignored.
            foreach (var uploadFile in _uploadFilePath)
            {
                // 選択中フォルダにアップロードファイルが含まれている (ロック中の可能性)
                var lockFiles = _folderInfo.Children.FirstOrDefault(a => a.FileNameUpcase == System.IO.Path.GetFileName(uploadFile).ToUpperInvariant() && a.LockState == LockStateType.Locked);
                if (lockFiles != null)
                {
                    // Without lock-file data, any locked same-name file blocks the upload.
                    if (ydLockInfo == null)
                    {
                        return false;
                    }

                    // ロック中ファイルがYDLockInfoに存在するか
                    var lockedInfo = ydLockInfo.LockInfo.FirstOrDefault(i => i.FileID == lockFiles.FileId);
                    // A locked file with no entry in this lock file has no lock ID held here, so
                    // it blocks the upload.
                    if (lockedInfo == null)
                    {
                        return false;
                    }

                    // ロックが継続しているか
                    try
                    {
                        // The model is given the lock ID recorded in the lock file before the
                        // Lockonly request is sent. This changes the shared child object in
                        // _folderInfo.Children.
                        lockFiles.FileLockId = lockedInfo.LockID;

                        var apiLoadFileAssessmentWithLock = new ApiLoadFile(ExecModeType.Lockonly, lockFiles);
                        var apiRequest = new ServerRequest(apiLoadFileAssessmentWithLock);
                        apiRequest.Execute();
                    }
                    catch (FileLockException)
                    {
                        // ここで例外キャッチした場合は他クライアントの操作中
                        return false;
                    }
                    catch (BussinessExceptionBase)
                    {
                        // Other business errors propagate to CanUpload, which shows and stores
                        // them.
                        throw;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 同名のフォルダがあるか判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsExistSameNameFolder(out string duplicateFileName)
        {
            duplicateFileName = "";

            // With no folder there is nothing to collide with, so the check passes and
            // duplicateFileName stays empty.
            if (this._folderInfo == null)
            {
                return false;
            }

            string fileName = "";

            foreach (var _uploadFile in _uploadFilePath)
            {
                fileName = System.IO.Path.GetFileName(_uploadFile);

                // ファイルとフォルダで同じ名前が存在しないかチェック(ファイルの新規上書きのみ)
                if (this._folderInfo.Children.FirstOrDefault(n => string.Equals(n.FileName, fileName, StringComparison.OrdinalIgnoreCase)
                                                                                      && n.FileAttribute == FileAttributeType.Folder) != null)
                {
                    // The comparison is ordinal and case-insensitive, and only folder children
                    // count. For example, uploading Docs.txt next to a folder named DOCS.TXT
                    // returns true with duplicateFileName set to Docs.txt.
                    duplicateFileName = fileName;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 読み込み権限
        /// </summary>
        /// <param name="FilePath">ファイルパス</param>
        /// <returns>成否</returns>
        private bool CanReadFile(List<string> FilePath)
        {
            try
            {
                //アップロードするファイルの読み込みチェック
                foreach (var item in FilePath)
                {
                    // Each file is opened for reading and closed at once. Any exception, such as a
                    // missing, locked or denied file, fails the whole list, while an empty list
                    // passes.
                    using (File.OpenRead(item))
                    {
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
