/*
 * Uploads each given path to the drive as a zipped stream, either as a new file under a folder
 * target or as a re-send of an existing file target. Execute first loads the lock entries into a
 * YDLockInfo. Then, for each path, it zips the content into a temporary stream, rewinds it, and
 * sends _folderInfo with that stream through ObtatoDriveServerApi.ExecuteUpload. When the target
 * is an existing file, its lock entry is removed and the change is committed after the upload.
 * Business exceptions are reported through IsSucceeded and BusinessExceptionInfo rather than
 * thrown, and Result holds the server response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// ファイルアップロードラッパークラス
    /// </summary>
    class FileUpload
    {
        /// <summary>アップロード対象のフォルダ情報</summary>
        private FileInfoBase _folderInfo;
        /// <summary>ロック情報</summary>
        private ObtatoDriveUpload.UpdateFileInfo updateFileInfo;

        /// <summary>
        /// Set to true only after every path has been uploaded without an exception.
        /// </summary>
        public bool IsSucceeded;
        /// <summary>共有ドライブか否か</summary>
        private bool _isCommon;

        /// <summary>
        /// Holds the caught business exception when Execute stops early; null after a run that
        /// caught none.
        /// </summary>
        public BussinessExceptionBase BusinessExceptionInfo;

        // 処理結果
        public FileInfoBase Result { get; private set; }
        /// <summary> Get or Set アクセストークン </summary>
        protected string AccessToken { get; set; }
        // 1.ファイルパス一覧作成
        private List<string> _uploadFilePath = new List<string>();
        private FileInfoBase paretneFolder;
        /// <summary> C-Tor </summary>
        /// <param name="uploadFilePath">ファイル・フォルダパスのリスト</param>
        /// <param name="accessToken"></param>
        public FileUpload(
            FileInfoBase folderInfo,
            List<string> uploadFilePath,
            bool isCommon,
            ObtatoDriveUpload.UpdateFileInfo updateFileInfo,
            string accessToken = "")
        {
            _folderInfo = folderInfo;
            _uploadFilePath = uploadFilePath;
            _isCommon = isCommon;
            this.updateFileInfo = updateFileInfo;
            AccessToken = accessToken;
        }

        public void Execute(object param)
        {
            // The outputs are reset first, so a reused instance never reports the previous run's
            // outcome.
            IsSucceeded = false;
            BusinessExceptionInfo = null;

            Result = null;

            try
            {
                // 2.YDLockInfoのロック
                YDLockInfo ydLockInfo = new YDLockInfo();
                // Begin, ReadFile and End load the current lock entries before any upload, so
                // RemoveFromYDLockInfo can later find the entry for an uploaded file.
                ydLockInfo.Begin();
                ydLockInfo.ReadFile();
                ydLockInfo.End();

                lock (ydLockInfo)
                {
                    System.Exception streamExp;
                    foreach (var s in _uploadFilePath)
                    {
                        var name = Path.GetFileName(s);

                        // A fresh temporary stream is created for each path and disposed after its
                        // upload; streamExp carries the cause when creation fails.
                        using (var tempStream = FileUtility.GetTempStream(out streamExp))
                        {
                            if (tempStream == null)
                            {
                                // 共有フォルダは使用してないので基本失敗時は、処理を抜ける
                                throw new FatalErrorException("FileUtility.GetTempStreamで失敗しました。", streamExp);
                            }

                            // CreateZip writes the zipped content of path s into the temp stream;
                            // a false return aborts the rest of the batch, and paths handled in
                            // earlier passes stay uploaded.
                            if (!DTSmartCommon.CreateZip(s, tempStream))
                            {
                                // 共有フォルダは使用してないので基本失敗時は、処理を抜ける
                                throw new FatalErrorException("DTSmartCommon.CreateZipで失敗しました。", streamExp);
                            }

                            // The stream is rewound after the zip is written, so ExecuteUpload
                            // reads from the first byte instead of from the end.
                            tempStream.Seek(0, SeekOrigin.Begin);

                            // GetTerminalEntity resolves the entry the upload acts on from
                            // _folderInfo, and its FileAttribute decides between adding a new
                            // child file and re-sending that entry.
                            var folderInfo = DTYDCommon.GetTerminalEntity(_folderInfo);

                            if (folderInfo.FileAttribute != Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.File)
                            {
                                // The new child is named after the path's file name, takes the zip
                                // length as its size and uses Insert mode; it is attached to the
                                // terminal entry, and the whole _folderInfo tree is what gets
                                // sent.
                                FileFileInfo info = new FileFileInfo();
                                info.ParentId = folderInfo.FileId;
                                info.FileAttribute = Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.File;
                                info.FileName = name;
                                info.FileData = null;
                                info.FileSize = tempStream.Length;
                                info.ExecMode = Drive.Bussiness.Entity.Ex.EnumType.ExecModeType.Insert;

                                folderInfo.ChildInfo.Add(info);
                                // Result is overwritten on each pass, so after a run over several
                                // paths it holds the response for the last one.
                                Result = ObtatoDriveServerApi.ExecuteUpload(_folderInfo, tempStream, AccessToken);
                            }
                            else
                            {
                                // For a file target the entry itself is reused: its size is
                                // updated, its comment cleared and ReSend mode set.
                                folderInfo.FileSize = tempStream.Length;
                                folderInfo.Comment = null;
                                folderInfo.ExecMode = Drive.Bussiness.Entity.Ex.EnumType.ExecModeType.ReSend;

                                Result = ObtatoDriveServerApi.ExecuteUpload(_folderInfo, tempStream, AccessToken);
                                // The lock entry is dropped only after ExecuteUpload returns; if
                                // the upload throws, the entry stays in place.
                                RemoveFromYDLockInfo(ydLockInfo, folderInfo);
                            }
                        }
                    }
                }
                IsSucceeded = true;
            }
            catch (BussinessExceptionBase ex)
            {
                // Only BussinessExceptionBase is caught here; any other exception propagates to
                // the caller with IsSucceeded still false.
                BusinessExceptionInfo = ex;
            }
        }

        /// <summary>
        /// Looks up the lock entry by FileID and writes nothing when there is no match. On a match
        /// it removes the entry in memory and commits the shorter list inside a Begin/End pair.
        /// </summary>
        private void RemoveFromYDLockInfo(YDLockInfo ydLockInfo, FileInfoBase fileInfo)
        {
            if (ydLockInfo != null)
            {
                // FirstOrDefault means at most one entry is removed, even if several share the id.
                var lck = ydLockInfo.LockInfo.FirstOrDefault(i => i.FileID == fileInfo.FileId);
                if (lck != null)
                {
                    ydLockInfo.LockInfo.Remove(lck);
                    ydLockInfo.Begin();
                    ydLockInfo.Commit();
                    ydLockInfo.End();
                }
            }
        }

    }
}
