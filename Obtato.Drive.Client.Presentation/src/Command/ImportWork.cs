/*
 * Imports a ZIP archive into a drive root as one background job. The archive is extracted into a
 * random folder under the system temp path, and its entries are listed as relative paths and
 * length-checked. A folder named after the ZIP is then created under the root, the extracted
 * folder tree is rebuilt on the server, and each file is uploaded. ExtractZip fills _tempPath,
 * _folderList and _fileList. CreateFolder fills _dicFolder, which maps full server-side paths to
 * folder models and which UploadFile reads to find each file's parent, so the steps must run in
 * this order. Cancellation is checked between steps, and Execute's finally block removes the temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Microsoft.Win32;
using System.Windows;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// インポートコマンドクラス
    /// </summary>
    public class ImportWork : BackgroundWork
    {
        // メッセージ
        private const string Importing = "インポート中";
        /// <summary>
        /// Caption shown while extracting and checking names; Importing takes over once
        /// CreateBaseFolder starts server-side work.
        /// </summary>
        private const string PreviewImporting = "インポートの準備中";

        /// <summary>
        /// インポートするZIPファイルパス
        /// </summary>
        private string _zipPath = null;

        /// <summary>
        /// インポートするルートフォルダ
        /// </summary>
        private RootInfoBaseModel _root = null;

        /// <summary>
        /// インポートするフォルダ情報
        /// </summary>
        private List<string> _folderList = null;

        /// <summary>
        /// インポートするファイル情報
        /// </summary>
        private List<string> _fileList = null;

        /// <summary>
        /// ZIP展開後 一時フォルダパス(相対パス)
        /// </summary>
        private string _tempPath = null;

        /// <summary>
        /// 作成したフォルダ情報
        /// </summary>
        private Dictionary<string, FileInfoBaseModel> _dicFolder = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="root">インポート先ルートフォルダ</param>
        /// <param name="zipPath">インポートするZIPファイルパス</param>
        public ImportWork(RootInfoBaseModel root, string zipPath)
        {
            // Only stores its arguments; all file system and server work happens in Execute.
            _root = root;
            _zipPath = zipPath;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // 処理メッセージ表示
            OnNotifyProgress(new ProgressStatus()
            {
                OperationInfo = PreviewImporting
            });
            try
            {

                // 一時フォルダにファイルを解凍
                if (!ExtractZip())
                {
                    // zip解凍失敗
                    ObtatoMessages.Instance.ShowM1000();
                    // Returning here still runs the finally block below, so any temp folder
                    // already created is removed.
                    return;
                }
                // ExtractZip returns true without filling the lists when cancellation was already
                // pending, so this call must come before CheckNameLength reads them; it raises
                // BackgroundCancelledException in that case.
                CheckPending();

                // ファイル名チェック
                if (!CheckNameLength())
                {
                    // ファイル名桁数超過エラー
                    ObtatoMessages.Instance.ShowM1001();
                    return;
                }
                CheckPending();

                // zip情報よりフォルダのみを読み込み、フォルダを作成する
                CreateBaseFolder();
                // CreateBaseFolder returns true on every path, so its result is not checked.
                CheckPending();

                // Must follow CreateBaseFolder, because CreateFolder looks up the ZIP-named folder
                // among _root.Children to seed _dicFolder.
                CreateFolder();
                CheckPending();

                // 一時フォルダからファイルの読み込み、秘匿化してアップロードを行う(ファイルサイズの大きさにより時間かかる予定)
                // 実際にアップロードする際にロック状態/別ユーザーのアップロード失敗の可能性は、考慮する必要がある。
                UploadFile();
            }
            catch
            {
                throw;
            }
            finally
            {
                // 一時フォルダのファイルを削除
                if (_tempPath != null)
                {
                    // Runs after success, after either failure message, and on cancellation or any
                    // other exception, deleting the extracted tree recursively; _tempPath is still
                    // null only if ExtractZip never assigned it.
                    Directory.Delete(_tempPath, true);
                }
            }
            return;
        }

        /// <summary>
        /// キャンセルチェック
        /// </summary>
        private void CheckPending()
        {
            // Turns a pending cancellation request into BackgroundCancelledException, so Execute
            // unwinds through its finally block and the temp folder is deleted.
            if (IsCancellationPending)
            {
                throw new BackgroundCancelledException();
            }
        }

        /// <summary>
        /// zip展開
        /// </summary>
        /// <returns>false:zip展開失敗</returns>
        private bool ExtractZip()
        {
            // 処理メッセージ表示
            OnNotifyProgress(new ProgressStatus()
            {
                OperationInfo = PreviewImporting,
                ProgressInfo = "インポートファイルを展開しています。"
            });

            try
            {
                // 一時フォルダをつくる(yd\\[random{os}]の配下にフォルダ作成を行う)
                _tempPath = string.Format("{0}YD\\{1}", Path.GetTempPath(), Path.GetRandomFileName());
                // Path.GetTempPath ends with a separator, so the path is <temp>\YD\<random name>;
                // CreateDirectory also creates the YD folder when it is missing.
                Directory.CreateDirectory(_tempPath);
                // zpiファイル展開
                if (IsCancellationPending)
                {
                    // Returning true rather than false avoids the extraction-failure message;
                    // Execute's next CheckPending raises the cancellation instead.
                    return true;
                }
                ZipUtils.ExtractZip(_zipPath, _tempPath);

                // zipファイルの割り出し
                _fileList = new List<string>();
                // Both lists are created fresh before the walk so SeekItems can append; they hold
                // paths relative to _tempPath.
                _folderList = new List<string>();
                SeekItems(_tempPath);
            }
            catch (BackgroundCancelledException)
            {
                // Rethrown so that a cancellation is not turned into the false result that
                // triggers the extraction-failure message.
                throw;
            }
            catch(Exception e)
            {
                // Any other exception during directory creation, extraction or listing becomes
                // false, which Execute reports as an extraction failure.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルパスのセーブ/フォルダの再帰処理
        /// </summary>
        private void SeekItems(string absolutePath)
        {
            // ファイル格納
            foreach (var filePath in Directory.GetFiles(absolutePath))
            {
                // Files of each level are recorded before its subfolders are walked; file order
                // does not matter, since all folders are created before any upload.
                _fileList.Add(GetRelativePath(_tempPath, filePath));
            }
            // フォルダ格納(後にCreateする順序を担保するため、上記の順に実施する)
            foreach (var folderPath in Directory.GetDirectories(absolutePath))
            {
                // Each folder is recorded before recursing into it, so every folder appears in
                // _folderList after its parent, the order CreateFolder needs to find parents in
                // _dicFolder.
                _folderList.Add(GetRelativePath(_tempPath, folderPath));
                SeekItems(folderPath);
            }
        }

        /// <summary>
        /// 相対パスの作成
        /// </summary>
        private string GetRelativePath(string basePath, string targetPath)
        {
            // Strips the base path plus one backslash, e.g. base <temp>\YD\ab12cd34.xyz and target
            // <temp>\YD\ab12cd34.xyz\docs\a.txt give docs\a.txt.
            return targetPath.Replace(basePath + "\\", "");
        }

        /// <summary>
        /// 文字列チェック
        /// </summary>
        private bool CheckNameLength()
        {
            // Budget for a relative path so that root name, a separator, the ZIP base name,
            // another separator and the path fit in 148 characters, e.g. root Docs (4) and
            // archive.zip (archive, 7) give 148 - 4 - 1 - 7 - 1 = 135.
            var maxNameSize = 148                                                 // ファイル名長制限
                             - _root.FileName.Length - 1                                  // 格納先のフォルダ名分
                             - Path.GetFileNameWithoutExtension(_zipPath).Length - 1;     // ビラついてるZIPファイル名分

            // Relative paths include every nested folder name and separator, so a deep tree can
            // fail even with short names; the first over-long path ends the check.
            foreach (var folderPath in _folderList)
            {
                if (maxNameSize < folderPath.Length)
                {
                    return false;
                }
            }
            // Files get the same limit as folders.
            foreach (var filePath in _fileList)
            {
                if (maxNameSize < filePath.Length)
                {
                    return false;
                }
            }
            // Empty lists pass.
            return true;
        }

        /// <summary>
        /// 基底フォルダを作成
        /// </summary>
        /// <returns>false:処理失敗</returns>
        private bool CreateBaseFolder()
        {
            // 処理メッセージ表示
            OnNotifyProgress(new ProgressStatus()
            {
                OperationInfo = Importing,
                ProgressInfo = "インポート先のフォルダを準備しています。"
            });

            // The import goes into a folder named after the ZIP without its extension, e.g.
            // archive.zip becomes archive.
            String targetPath = Path.GetFileNameWithoutExtension(_zipPath);
            // SingleOrDefault gives null when no child has that name and throws
            // InvalidOperationException when more than one does.
            FileInfoBaseModel deleteFile = _root.Children.Where((child) => { return child.FileName == targetPath; }).SingleOrDefault();
            // An existing child with the same name, file or folder, is removed with
            // ExecModeType.Remove before the new folder is added in its place.
            if (deleteFile != null)
            {
                // 存在するファイルをゴミ箱へ
                new ServerRequest(new ApiDeleteFile(ExecModeType.Remove, deleteFile, true), true).Execute();
            }
            // フォルダを作成
            new ServerRequest(new ApiAddFolder(_root, targetPath, true), true).Execute();
            // Always true.
            return true;
        }

        /// <summary>
        /// フォルダを作成
        /// </summary>
        /// <returns>false:処理失敗</returns>
        private bool CreateFolder()
        {
            String targetPath = Path.GetFileNameWithoutExtension(_zipPath);
            // The child of _root named after the ZIP, the folder CreateBaseFolder requested,
            // becomes the parent of every top-level extracted folder.
            FileInfoBaseModel parent = _root.Children.Where((child) => { return child.FileName == targetPath; }).SingleOrDefault();

            _dicFolder = new Dictionary<string, FileInfoBaseModel>();
            // Keys are the root name, a backslash and the ZIP base name, then a backslash and the
            // relative path, e.g. Docs\archive for the base folder and Docs\archive\a for folder
            // a.
            _dicFolder.Add(string.Format("{0}\\{1}", _root.FileName, targetPath), parent);

            // フォルダ作成
            var cnt = 1;
            // Folders are walked in SeekItems order, so each parent key is already in the
            // dictionary when its child is created.
            foreach (var folderPath in _folderList)
            {
                // Cancellation is checked before each folder; folders already created stay on the
                // server.
                CheckPending();

                // 処理メッセージ表示
                OnNotifyProgress(new ProgressStatus()
                {
                    OperationInfo = Importing,
                    ProgressInfo = string.Format("インポート先にフォルダを作成しています。({0} 個中 {1} 個完了)", _folderList.Count, cnt)
                });

                // For relative path a\b: fullPath Docs\archive\a\b, parentPath Docs\archive\a,
                // folderName b; a top-level folder a gets parent Docs\archive, the seeded key.
                var fullPath = string.Format("{0}\\{1}\\{2}", _root.FileName, targetPath, folderPath);
                var parentPath = Path.GetDirectoryName(fullPath);
                String folderName = Path.GetFileName(fullPath);

                var apiAddFolder = new ApiAddFolder(_dicFolder[parentPath], folderName, true);
                new ServerRequest(apiAddFolder, true).Execute();
                // NewFolder is read after the request runs and stored under the full path, so
                // deeper folders and the files in UploadFile can use it as their parent.
                _dicFolder.Add(fullPath, apiAddFolder.NewFolder);
                // cnt starts at 1 and is shown before each request, so the text counts the folder
                // being created, e.g. 1 of 3 for the first.
                cnt++;
            }

            return true;
        }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        private void UploadFile()
        {
            String targetPath = Path.GetFileNameWithoutExtension(_zipPath);

            //　ファイルを作成
            var cnt = 1;
            // Files are uploaded one at a time in SeekItems order; every parent folder must
            // already be in _dicFolder from CreateFolder.
            foreach (var filePath in _fileList)
            {
                // 処理メッセージ表示
                OnNotifyProgress(new ProgressStatus()
                {
                    OperationInfo = Importing,
                    ProgressInfo = string.Format("ファイルをアップロードしています。({0}個中 {1}個完了)", _fileList.Count, cnt)
                });

                // File docs\a.txt gives fullPath Docs\archive\docs\a.txt, parent key
                // Docs\archive\docs and name a.txt; a top-level file uses the seeded Docs\archive
                // entry.
                var fullPath = string.Format("{0}\\{1}\\{2}", _root.FileName, targetPath, filePath);
                var parentPath = Path.GetDirectoryName(fullPath);
                String fileName = Path.GetFileName(fullPath);
                FileInfoBaseModel parent = _dicFolder[parentPath];

                Exception exception;
                // Each file gets its own temporary stream, which using disposes on every way out
                // of the block.
                using (FileStream stream = FileUtils.GetTempStream(out exception))
                {
                    if (stream == null)
                    {
                        ObtatoMessages.Instance.ShowM001();
                        // A missing temp stream is fatal: the message is shown, then
                        // FatalErrorException carries the exception GetTempStream reported.
                        throw new FatalErrorException("FileUtils.GetTempStreamで失敗しました。", exception);
                    }
                    // zip(秘匿化)解凍
                    if (!ZipUtils.CreateZip(string.Format("{0}\\{1}", _tempPath, filePath), stream))
                    {
                        // zip解凍失敗
                        ObtatoMessages.Instance.ShowM1000();
                        // The first packing failure stops the whole upload: files already sent
                        // stay, later ones are skipped, and Execute's finally still deletes the
                        // temp folder.
                        return;
                    }

                    // Sends the stream filled by ZipUtils.CreateZip, not the extracted file
                    // itself, under the file's own name into the parent folder model.
                    new ServerRequest(new ApiAddFile(parent, fileName, stream, false), true).Execute();

                }
                cnt++;
                // Cancellation is checked only after each file is sent, so the current upload
                // finishes before a cancellation takes effect.
                CheckPending();
            }
        }
    }
}
