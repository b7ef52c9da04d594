/*
 * Opens one server file in its associated desktop application by way of the local cache. The
 * constructor only stores the root and file IDs. The TargetAction override then queries the
 * server, rejects bad data, looks up the file association and the product to start, and checks
 * whether another instance may start. Next it prepares the cache record and either downloads the
 * file or takes a server lock, then hashes and launches the file. Whatever the launch outcome, the
 * finally block records the opened file and updates the cache structure.
 */
using System;
using System.IO;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// 弥生ドライブファイルを開く
    /// </summary>
    public class ObtatoDriveOpen : ObtatoDriveCommandBase
    {
        /// <summary>
        /// [YDINFO.TXT]ファイルのデータ構造体
        /// [YDINFO]-[RootID]に設定する値
        /// </summary>
        private long rootid;

        /// <summary>
        /// [YDINFO.TXT]ファイルのデータ構造体
        /// [YDINFO]-[File]-[FileID]に設定する値
        /// </summary>
        private long fileid;
        
        /// <summary>
        /// コンストラクタ
        /// 弥生ドライブWCF通信ヘッダ付処理コンストラクタ
        /// </summary>
        /// <param name="parent">親ウインドウのハンドル</param>
        /// <param name="accessToken">MyPageアクセストークン</param>
        /// <param name="rootId">ルートID</param>
        /// <param name="fileId">ファイルID</param>
        public ObtatoDriveOpen(IntPtr parent, string accessToken, 
            long rootId, long fileId)
            : base(parent, accessToken)
        {
            rootid = rootId;
            fileid = fileId;
        }

        /// <summary>
        /// サーバ上の対象ファイルをキャッシュに取得し、関連付けられたアプリで開く
        /// </summary>
        protected override void TargetAction()
        {
            // If this check throws, nothing has been sent to the server yet and the cache is
            // untouched.
            DTYDCommon.CheckIsWMIEnable();

            // 弥生ドライブ情報取得APIを使用して、サーバー上のファイル情報を取得する
            FileInfoBase targetFileInfoBase =
                Communicate.WCF.ObtatoDriveServerApi.GetFileInfoBase(
                    rootid, fileid, string.Empty);

            // ターミナル情報を取得する
            FileInfoBase tfb = DTYDCommon.GetTerminalEntity(targetFileInfoBase);
            // The check is made on the raw server info, not on the terminal entry from the line
            // above; rejected data ends the run with code 72021.
            if (DTYDCommon.IsIllegalData(targetFileInfoBase))
            {
                throw new SeldeNoException(72021);
            }

            // 開きたいファイルの関連付け情報を取得する
            OpenExeSettingsItem fileSetting =
                DTYDCommon.GetFileSetting(tfb.FileName);
            // A missing association (73011), a missing product or executable path (73012) and a
            // refused extra start (73020, carrying the product name) all stop the run before
            // InitializeTargetCache is called.
            if (fileSetting == null)
            {
                // 関連付け情報が見つからない
                throw new SeldeNoException(73011);
            }

            // 関連付けファイルのパスを取得する
            string assocFilePath = DTYDCommon.GetAssocFilePath(tfb.FileName);

            // 起動する製品の情報を取得する
            ProductInfoModel productInfo = DTYDCommon.GetProductInfo(
                targetFileInfoBase, fileSetting, assocFilePath);
            if (productInfo == null ||
                string.IsNullOrEmpty(productInfo.OpenExePath))
            {
                throw new SeldeNoException(73012);
            }

            // 多重起動できるか確認する
            if (DTYDCommon.CanMultipleStarts(productInfo) == false)
            {
                throw new SeldeNoException(73020, productInfo.ProductName);
            }

            // キャッシュ構造体情報を初期化する
            Utility.YDStruct.FileInfo ydStructFileInfo =
                DTYDCommon.GetYdStruct_FileInfo(targetFileInfoBase, null);
            // The record is built with a null second argument; the download test below allows this
            // record to be null.
            DTYDCommon.InitializeTargetCache(targetFileInfoBase, ydStructFileInfo);

            // キャッシュフォルダ上のファイルパス
            string targetPath = DTYDCommon.
                GetCacheFolderPath(targetFileInfoBase) + tfb.FileName;

            FileInfoBase newfb = null;
            byte[] openedFileHash;
            // ローカルにファイルが存在しない、またはバージョンが異なる場合、新たにダウンロードする
            if (File.Exists(targetPath) == false ||
                ydStructFileInfo != null &&
                ydStructFileInfo.FileVersion != tfb.FileVersion.ToString())
            {
                // Reached when the cached file is missing, or when a cache record exists and its
                // version string differs from the server's. Because && binds tighter than ||, an
                // existing file with a null record takes the lock branch. Example: a cached "3"
                // against server version 4 means a fresh download.
                Stream localStream = null;
                try
                {
                    newfb =
                        Communicate.WCF.ObtatoDriveServerApi.Open(
                            targetFileInfoBase, out localStream, string.Empty);

                    DTYDCommon.StreamToFile(localStream, targetPath);
                }
                finally
                {
                    // localStream stays null if Open throws before setting it; otherwise the
                    // stream is closed even when writing it to disk fails.
                    if (localStream != null)
                    {
                        localStream.Close();
                    }
                }
            }
            else
            {
                // ローカルのファイルを使用する場合、ロック取得API実行
                newfb =
                    Communicate.WCF.ObtatoDriveServerApi.Lock(targetFileInfoBase, string.Empty);
            }

            // newfb comes from whichever branch ran, Open or Lock, and replaces the terminal entry
            // before the result data is built.
            tfb = DTYDCommon.ReplaceTerminal(targetFileInfoBase, newfb);

            // 結果情報を作成する
            ResultData = DTYDCommon.CreateResultData(targetFileInfoBase);

            // 開いたファイルのハッシュ値
            openedFileHash = DTYDCommon.GetMD5(targetPath);

            // The hash above is taken before the application starts, so it reflects the file as
            // delivered. ExecuteShell may change assocFilePath through ref, and that updated path
            // is what the process check and the later record use.
            try
            {
                // 関連付けられたアプリでファイルを開く
                DTYDCommon.ExecuteShell(targetPath, productInfo, ref assocFilePath);
                if (DTYDCommon.IsProcessStarted(assocFilePath, true) == false)
                {
                    throw new SeldeNoException(73021, tfb.FileName);
                }
            }
            finally
            {
                // This block runs even when the launch fails with 73021, so the open-file record
                // is still written. A failure here is rethrown as 73032 with the original as its
                // inner exception. That replaces any exception from the launch and skips the
                // cache-structure update.
                try
                {
                    // 開いたファイル情報を更新する
                    DTYDCommon.UpdateYDInfo_OpenFile(targetFileInfoBase,
                        openedFileHash, assocFilePath, null);
                }
                catch (Exception ex)
                {
                    throw new SeldeNoException(73032, ex, tfb.FileName);
                }

                // キャッシュ構成情報を更新する
                DTYDCommon.UpdateYDStrut_OpenFile(targetFileInfoBase);
            }
        }
    }
}
