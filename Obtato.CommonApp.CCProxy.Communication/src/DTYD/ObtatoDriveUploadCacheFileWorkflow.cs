/*
 * Flags a file saved from a cached file for immediate upload, then starts the portal. Execute runs
 * Main through MainAsync with the base class's Args. Main unpacks the old path, new path and
 * split-file list, runs the nested command and only logs any failure. The command checks that the
 * saved files exist and finds the open-file record for the old path in YDInfo. It adds
 * created-file records for the new path, when it differs, and for each split file, then flags the
 * open record and commits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// 弥生ドライブキャッシュファイル反映ワークフロー
    /// </summary>
    public class ObtatoDriveUploadCacheFileWorkflow : DTYDWorkflowBase
    {
        /// <summary>
        /// 機能名を設定する
        /// </summary>
        protected override String FuncName
        {
            get { return "キャッシュ反映"; }
        }

        /// <summary>
        /// 結果情報
        /// </summary>
        public ObtatoDriveUploadCacheFileResult Result { get; set; }

        /// <summary>
        /// 弥生ドライブキャッシュファイル更新ワークフロー
        /// </summary>
        public ObtatoDriveUploadCacheFileWorkflow(IntPtr parent,
            String oldDataPath, String newDataPath, string[] separationDataList)
            : base(false, parent, oldDataPath, newDataPath, separationDataList)
        {
            // 結果情報
            Result = new ObtatoDriveUploadCacheFileResult();
        }

        /// <summary>
        /// 弥生ドライブキャッシュファイル反映処理
        /// </summary>
        /// <param name="parent">親ウインドウのハンドル</param>
        public override void Execute(IntPtr parent)
        {
            // The parent argument is not passed on; Main reads everything from Args, casting it to
            // [parent, oldDataPath, newDataPath, separationDataList].
            MainAsync(Args);
        }

        /// <summary>
        /// Executeから非同期に処理を行う
        /// </summary>
        /// <param name="args">Execute引数</param>
        protected override void Main(Object args)
        {
            try
            {
                Object[] param = (Object[])args;
                IntPtr parent = (IntPtr)param[0];
                String oldDataPath = (String)param[1];
                String newDataPath = (String)param[2];
                string[] separationDataList = (string[])param[3];

                // 弥生ドライブキャッシュファイル更新
                ObtatoDriveUploadCacheFile file =
                    new ObtatoDriveUploadCacheFile(parent,
                        oldDataPath, newDataPath, separationDataList);
                file.Execute();
            }
            catch (SeldeNoException ex)
            {
                // Failures are only logged; Result is not changed in Main, so a caller sees
                // whatever it held after construction.
                base.ResultLog(ex.ResultCode, ex);
            }
            catch (Exception ex)
            {
                base.ResultLog(SeldeNoException.ExceptionCode.UnkownError, ex);
            }
        }
        
        private class ObtatoDriveUploadCacheFile
        {
            /// <summary>
            /// 開く前のローカルのファイルパス（キャッシュフォルダのパス相当）
            /// </summary>
            string oldDataPath;

            /// <summary>
            /// 保存するローカルのファイルパス（ユーザーが選択したファイルパス相当）
            /// </summary>
            string newDataPath;

            /// <summary>
            /// 分割保存されたローカルのファイルパス一覧
            /// </summary>
            List<String> separationDataList;

            /// <summary>
            /// 弥生ドライブキャッシュファイル更新
            /// </summary>
            public ObtatoDriveUploadCacheFile(IntPtr parent,
                String oldDataPath, String newDataPath, string[] separationDataList)
            {
                this.oldDataPath = oldDataPath;
                this.newDataPath = newDataPath;

                // The array is copied into a new list, and a null array gives an empty list, so
                // the later loops need no null test.
                this.separationDataList = new List<String>();
                if (separationDataList != null)
                {
                    foreach (String path in separationDataList)
                    {
                        this.separationDataList.Add(path);
                    }
                }
            }

            /// <summary>
            /// キャッシュファイル更新
            /// </summary>
            public void Execute()
            {
                // Every file must exist before YDInfo is opened: the new path and each split file.
                // A missing one throws the unknown-error code, and nothing is recorded.
                if (File.Exists(newDataPath) == false)
                {
                    // ユーザーエラーではなく、システムエラー
                    throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
                }
                foreach (String name in separationDataList)
                {
                    if (File.Exists(name) == false)
                    {
                        // ユーザーエラーではなく、システムエラー
                        throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
                    }
                }

                // Begin, ReadFile, the edits, Commit and End run in that order. An exception in
                // between skips Commit and End, leaving only the disposal done by using.
                using (YDInfo ydInfo = new YDInfo())
                {
                    ydInfo.Begin(null);
                    ydInfo.ReadFile();

                    // SingleOrDefault gives null when no record has this path, which leads to the
                    // unknown-error throw below. It throws InvalidOperationException when more
                    // than one record matches, and Main logs that as an unknown error too.
                    YDInfo.OpenFileInfo openedFileInfo = ydInfo.OpenFiles.
                        SingleOrDefault(t => t.OpenedFilePath == oldDataPath);

                    // 開いたファイルからデータ取得できなかった場合
                    if (openedFileInfo == null)
                    {
                        // ユーザーエラーではなく、システムエラー
                        throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError);
                    }

                    // When the file was saved under its original path, no created-file record is
                    // added for it; only split files are recorded.
                    if (oldDataPath != newDataPath)
                    {
                        // A record matches on name, open-record ID, cache folder and cache folder
                        // ID. Saving again to the same path therefore reuses the record instead of
                        // adding a duplicate.
                        YDInfo.CreateFileInfo createdFileInfo =
                            ydInfo.CreateFiles.SingleOrDefault(t =>
                                t.CreatedFileName == newDataPath &&
                                t.OpenFileRecordID == openedFileInfo.RecordID &&
                                t.CacheFolder == openedFileInfo.CacheFolder &&
                                t.CacheFolderID ==
                                    openedFileInfo.CacheFolderID);

                        if (createdFileInfo == null)
                        {
                            createdFileInfo =
                                new YDInfo.CreateFileInfo();
                            createdFileInfo.UserInfo =
                                openedFileInfo.UserInfo;
                            createdFileInfo.CreatedFileName = newDataPath;
                            createdFileInfo.OpenFileRecordID =
                                openedFileInfo.RecordID;
                            createdFileInfo.CacheFolder =
                                openedFileInfo.CacheFolder;
                            createdFileInfo.CacheFolderID =
                                openedFileInfo.CacheFolderID;
                            ydInfo.CreateFiles.Add(createdFileInfo);
                        }
                    }
                    
                    // Split files follow the same rule. Each new record is added to CreateFiles
                    // before the next lookup, so a path listed twice matches the record from its
                    // first pass.
                    foreach (string separationData in separationDataList)
                    {
                        YDInfo.CreateFileInfo createdFileInfo =
                            ydInfo.CreateFiles.SingleOrDefault(t =>
                                t.CreatedFileName == separationData &&
                                t.OpenFileRecordID == openedFileInfo.RecordID &&
                                t.CacheFolder == openedFileInfo.CacheFolder &&
                                t.CacheFolderID ==
                                    openedFileInfo.CacheFolderID);

                        if (createdFileInfo == null)
                        {
                            createdFileInfo =
                                new YDInfo.CreateFileInfo();
                            createdFileInfo.UserInfo =
                                openedFileInfo.UserInfo;
                            createdFileInfo.CreatedFileName = separationData;
                            createdFileInfo.OpenFileRecordID =
                                openedFileInfo.RecordID;
                            createdFileInfo.CacheFolder =
                                openedFileInfo.CacheFolder;
                            createdFileInfo.CacheFolderID =
                                openedFileInfo.CacheFolderID;
                            ydInfo.CreateFiles.Add(createdFileInfo);
                        }
                    }
                    
                    // Set on the open record before Commit, so the flag is saved together with the
                    // created-file records.
                    openedFileInfo.ImmediateUpload = true;

                    ydInfo.Commit();
                    ydInfo.End();
                }

                // Runs only after YDInfo has been committed and disposed, and is skipped when
                // anything above throws.
                DTYDCommon.StartMyportal();
            }
        }
    }
}
