/*
 * Refreshes the cached copy of a file from the server inside a cancellable progress dialog and
 * reports the outcome in Result. The constructor prepares the dialog. Main unpacks the data path,
 * creates the wait dialog, reads the root record for that path and runs the nested command. The
 * command re-reads the server info and checks that the file name still matches. It then downloads
 * a missing or stale copy or else takes a lock, and records the hash and the cache structure. Main
 * turns the outcome, or the SeldeNoException code, into Result fields and a dialog state.
 */
using System;
using System.IO;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Library;
using static Obtato.CommonApp.CCProxy.Communication.DTYD.Utility.YDStruct;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// 弥生ドライブキャッシュファイル更新ワークフロー
    /// </summary>
    public class ObtatoDriveRefreshCacheFileWorkflow : DTYDWorkflowBase
    {
        /// <summary>
        /// 機能名を設定する
        /// </summary>
        protected override String FuncName
        {
            get { return "キャッシュ更新"; }
        }
        
        /// <summary>
        /// 結果情報
        /// </summary>
        public ObtatoDriveRefreshCacheFileResult Result { get; set; }

        /// <summary>
        /// 弥生ドライブキャッシュファイル更新ワークフロー
        /// </summary>
        public ObtatoDriveRefreshCacheFileWorkflow(
            IntPtr parent, String dataPath)
            : base(true, parent, dataPath)
        {
            // 結果情報
            Result = new ObtatoDriveRefreshCacheFileResult();

            // ダイアログ情報設定
            DialogManager.SetCaption(
                StaticString.Dialog_Caption);
            DialogManager.SetMessage(
                StaticString.G700_ContentMessage1);
            // The dialog starts with progress shown and an enabled Cancel button; the nested
            // command disables that button once saving begins.
            DialogManager.ShowProgress();
            DialogManager.ButtonType_Cancel();
            DialogManager.EnableButton();
            DialogManager.EnableDialog();
        }

        /// <summary>
        /// Executeから非同期に処理を行う
        /// </summary>
        /// <param name="args">Execute引数</param>
        protected override void Main(Object args)
        {
            try
            {
                // args must be an object array holding the parent handle and then the data path. A
                // different shape throws a cast exception, which the last catch reports as 999.
                Object[] param = (Object[])args;
                IntPtr parent = (IntPtr)param[0];
                String dataPath = (String)param[1];
                WaitDialogCreate();

                // キャッシュファイルのパスを取得する
                RootInfo rootInfo = DTYDCommon.GetYdStruct_RootInfo(
                   dataPath, DialogManager.DelegateCancelCheck);

                // This check sits between reading the root record and starting the command, which
                // makes the first server request.
                DialogManager.CancelCheck();
                ObtatoDriveRefreshCacheFile file = 
                    new ObtatoDriveRefreshCacheFile(
                        base.DialogManager, rootInfo);
                file.Execute();
                
                // Success is logged with code 0. Result.DataPath takes the cache path the command
                // computed, which is set only after the server name check has passed.
                base.ResultLog(0, null);
                Result.ResultType = ResultType.Success;
                Result.ResultCode = null;
                Result.ResultMessage = null;
                Result.DataPath = file.DataPath;
                DialogManager.CloseDialog();
            }
            catch (SeldeNoException ex)
            {
                // The code is logged first and then mapped to Result. Only -1 becomes Abort. Every
                // other code becomes Error with a string result code: 997 for 72030, 993 for
                // 72050, 999 for 72000 and unlisted codes, and 998 for all the rest.
                base.ResultLog(ex.ResultCode, ex);
                switch (ex.ResultCode)
                {
                    // ファイル更新中にキャンセルされた
                    case -1:
                        Result.ResultType = ResultType.Abort;
                        Result.ResultCode = null;
                        Result.ResultMessage = null;
                        break;

                    // ダウンロードに失敗した
                    case 72000:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 999.ToString();
                        Result.ResultMessage =
                            string.Format(Properties.Resources.MSG1029, ex.ResultCode);
                        break;

                    // 弥生ドライブの管理対象ファイルではない（更新時）
                    case 72020:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 998.ToString();
                        // This case expects at least one string in ResultString and uses the first
                        // as the message. The code is filled in only when that message contains a
                        // {0} placeholder. Example: "Failed ({0})" becomes "Failed (72020)".
                        string errorMessage = ex.ResultString[0];
                        Result.ResultMessage =
                            errorMessage.Contains("{0}")
                            ? string.Format(errorMessage, ex.ResultCode)
                            : errorMessage;
                        break;

                    // ファイルが見つからない
                    case 72021:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 998.ToString();
                        Result.ResultMessage =
                            string.Format(Properties.Resources.MSG1021, ex.ResultCode);
                        break;

                    // 弥生ドライブの管理対象ファイルではない
                    case 72030:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 997.ToString();
                        Result.ResultMessage =
                            Properties.Resources.MSG1002;
                        break;

                    // ユーザーに処置を委ねるエラー
                    case 72050:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 993.ToString();
                        // Unlike 72020, an absent or empty ResultString leaves the message null
                        // here.
                        Result.ResultMessage =
                            ex.ResultString != null && ex.ResultString.Length != 0
                            ? ex.ResultString[0]
                            : null;
                        break;

                    case 73030:
                    case 73031:
                    case 73040:
                    case 73041:
                    case 73050:
                    case 73051:
                        // These six codes share one message, formatted with the actual code, which
                        // keeps them distinguishable in the text.
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 998.ToString();
                        Result.ResultMessage =
                            string.Format(Properties.Resources.MSG1031, ex.ResultCode);
                        break;

                    // 弥生提供アプリを起動できない場合
                    case 73061:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 998.ToString();
                        Result.ResultMessage =
                            string.Format(Properties.Resources.MSG1030, ex.ResultCode);
                        break;

                    // その他のエラー
                    default:
                        Result.ResultType = ResultType.Error;
                        Result.ResultCode = 999.ToString();
                        Result.ResultMessage =
                            string.Format(Properties.Resources.MSG1032, ex.ResultCode);
                        break;
                }
                // The second switch sets the dialog state. -1 and 72030 close it with no message,
                // and 72050 also shows a help link. Every other code does not close the dialog
                // here but sets Result.ResultMessage as its error text.
                switch (ex.ResultCode)
                {
                    // ファイル更新中にキャンセルされた
                    case -1:
                    // 弥生ドライブの管理対象ファイルではない
                    case 72030:
                        // 強制的に閉じる
                        DialogManager.CloseDialog();
                        break;

                    // ユーザーに処置を委ねるエラー
                    case 72050:
                        // The help link is made visible and given its target before the error text
                        // is set.
                        DialogManager.SetIsHelpUrlVisible(true);
                        DialogManager.SetHelpLinkUrl(
                            "https://support.example/ydt/common/j8i4uDG7");
                        DialogManager.SetErrorMessage(Result.ResultMessage);
                        break;

                    // 弥生ドライブの管理対象ファイルではない（更新時）
                    case 72020:
                    // ファイルが見つからない
                    case 72021:
                    // 弥生提供アプリを起動できない場合
                    case 73061:
                        // 画面設定
                        DialogManager.SetErrorMessage(Result.ResultMessage);
                        break;

                    // その他のエラー
                    default:
                        DialogManager.SetErrorMessage(Result.ResultMessage);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any non-SeldeNo exception is logged as 73900 but reported as 999 with no result
                // message.
                base.ResultLog(SeldeNoException.ExceptionCode.UnkownError, ex);
                Result.ResultType = ResultType.Error;
                Result.ResultCode = 999.ToString();
                Result.ResultMessage = null;
                // The dialog text is still built from MSG1032 and the unknown-error code, even
                // though Result.ResultMessage stays null.
                DialogManager.SetErrorMessage(
                    string.Format(Properties.Resources.MSG1032, SeldeNoException.ExceptionCode.UnkownError));
            }
        }

        /// <summary>
        /// 弥生ドライブキャッシュファイル更新コマンド
        /// </summary>
        private class ObtatoDriveRefreshCacheFile : ObtatoDriveCommandBase
        {
            /// <summary>
            /// 弥生ドライブキャッシュファイル更新用構造体
            /// ルート情報
            /// </summary>
            private RootInfo ydStructRootInfo;

            /// <summary>
            /// 弥生ドライブキャッシュファイル更新用構造体
            /// ファイル情報
            /// </summary>
            private Utility.YDStruct.FileInfo ydStructFileInfo;

            /// <summary>
            /// データパス
            /// </summary>
            public string DataPath { get; private set; }

            /// <summary>
            /// 弥生ドライブキャッシュファイル更新
            /// </summary>
            public ObtatoDriveRefreshCacheFile(
                DTYDCommonDialogManager dialogManager,
                RootInfo rootInfo)
                : base(dialogManager)
            {
                // The command refreshes only the first file of the first folder, so rootInfo must
                // hold at least one folder that has at least one file.
                ydStructRootInfo = rootInfo;
                ydStructFileInfo = rootInfo.Folders[0].Files[0];
            }

            /// <summary>
            /// キャッシュファイル更新
            /// </summary>
            protected override void TargetAction()
            {

                // キャッシュファイルのダウンロード開始
                DialogManager.SetMessage(
                    StaticString.G700_ContentMessage1);
                // キャンセルボタンを使用可に変更
                DialogManager.EnableButton();
                // The Cancel button is enabled just before this check and stays enabled through
                // the info request below.
                DialogManager.CancelCheck();

                // 弥生ドライブ情報取得API
                FileInfoBase beforeFileInfo =
                    Communicate.WCF.ObtatoDriveServerApi.GetFileInfoBase(
                        ydStructRootInfo.FileID, ydStructFileInfo.FileID, 
                        string.Empty);

                // ターミナル情報を取得する
                FileInfoBase fileInfo = DTYDCommon.GetTerminalEntity(beforeFileInfo);
                // Either rejection gives 72021: bad server data, or a terminal file name that
                // differs from the cached one. Example: a cached "a.txt" against a server name
                // "b.txt" fails. Unlike the open command, the existing record taken from rootInfo
                // is passed to InitializeTargetCache next.
                if (DTYDCommon.IsIllegalData(beforeFileInfo) ||
                    fileInfo.FileName != ydStructFileInfo.FileName)
                {
                    throw new SeldeNoException(72021);
                }

                // キャッシュ構造体情報を更新する
                DTYDCommon.InitializeTargetCache(
                    beforeFileInfo, ydStructFileInfo);

                // 有効なキャッシュフォルダパスをもたせる
                DataPath = DTYDCommon.GetCacheFolderPath(beforeFileInfo) +
                    fileInfo.FileName;
                
                // キャッシュファイルの保存処理開始
                DialogManager.DisableButton();
                // From here the Cancel button is disabled, so the CancelCheck that follows is the
                // last check in the command.
                DialogManager.SetMessage(
                    StaticString.G700_ContentMessage2);
                DialogManager.CancelCheck();

                // ローカルにファイルが存在しない場合、新たにダウンロードする
                FileInfoBase lockedFileInfo = null;
                // Downloads when the cache file is missing or its recorded version differs from
                // the server's; the record comes from rootInfo and is compared directly. Example:
                // a recorded "5" against server version 6 means a download.
                if (File.Exists(DataPath) == false ||
                    ydStructFileInfo.FileVersion != fileInfo.FileVersion.ToString())
                {
                    Stream localStream = null;
                    try
                    {
                        lockedFileInfo =
                            Communicate.WCF.ObtatoDriveServerApi.Open(
                                beforeFileInfo, out localStream,
                                string.Empty);

                        // StreamToFile writes to DataPath, which was built above from the server's
                        // cache folder and the terminal file name.
                        DTYDCommon.StreamToFile(localStream, DataPath);
                    }
                    finally
                    {
                        // Closes the stream whether or not writing succeeded; it is null only when
                        // Open threw before returning it.
                        if (localStream != null)
                        {
                            localStream.Close();
                        }
                    }
                    // 貰ったファイルを少しだけ保持しておく
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    lockedFileInfo =
                        Communicate.WCF.ObtatoDriveServerApi.Lock(beforeFileInfo, string.Empty);
                }
                // After the terminal entry is replaced, the file's MD5 is recorded together with
                // the current process name. The name goes in the slot where the open command
                // stores the associated file path, and then the cache structure is updated. None
                // of this runs if the download or the lock threw.
                fileInfo = DTYDCommon.ReplaceTerminal(beforeFileInfo, lockedFileInfo);

                // オープンしたファイルのハッシュ値
                byte[] OpenedFilePath = DTYDCommon.GetMD5(DataPath);

                // プロダクト名
                String productName = DTYDCommon.GetCurrentProcessName();

                // キャッシュ更新情報を更新する
                DTYDCommon.UpdateYDInfo_OpenFile(beforeFileInfo,
                    OpenedFilePath, productName, null);

                // キャッシュ構成情報を更新する
                DTYDCommon.UpdateYDStrut_OpenFile(beforeFileInfo);
            }
        }
    }
}
