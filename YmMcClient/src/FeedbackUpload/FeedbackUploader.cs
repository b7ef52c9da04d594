/*
 * Uploads inference feedback entries recorded by SmartFeedback for the logged-in user, then writes
 * the remaining list back. Execute loads the list, checks login and token, prunes expired or
 * undated entries, and checks network availability. It then passes the list to UploadFeedbackData,
 * which sends each entry in three steps: an initial accounting setting, the feedback file, and the
 * rule file. Each file goes through Upload, which zips it and hands it to a per-API delegate. The
 * errorFlg passed by reference lets at most one error message box appear per run. GetMainHandle
 * brings up the main window through the ShowMainWindow delegate so the message box has an owner.
 */
namespace Obtato.MessageCenter.Client.FeedbackUpload
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Threading;
    using Ionic.Zip;
    using Obtato.CommonApp.CCProxy.Communication.Communicate;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
    using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
    using Obtato.CommonApp.CCProxy.Communication.Util;
    using Obtato.MessageCenter.Client.Log;
    using Obtato.MessageCenter.Client.Ymc.OpeLog;
    using Communicate = Obtato.CommonApp.CCProxy.Communication.Communicate;
    using RDRes = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    /// <summary>
    /// 推論フィードバッククラス
    /// </summary>
    public class FeedbackUploader
    {
        /// <summary>
        /// 推論フィードバックデータ保持期間
        /// </summary>
        public static int DataCacheDate = 3;

        /// <summary>
        /// アップロードファイル名称
        /// </summary>
        public static string UploadFileName = "input.json";

        /// <summary>
        /// メインウィンドウ表示デリゲート定義
        /// </summary>
        public delegate void DelegateShowMainWindow();

        /// <summary>
        /// メインウィンドウ表示デリゲート
        /// </summary>
        public DelegateShowMainWindow ShowMainWindow { get; set; }

        /// <summary>
        /// ルールファイルアップロードフラグ
        /// </summary>
        public bool IsRuleFileUpload { get; set; }

        /// <summary>
        /// 操作ログ見出し単位表
        /// </summary>
        public ResoningFeedbackLog Log { get; set; }

        /// <summary>
        /// 操作ログユーザーコード
        /// </summary>
        private readonly string OperationLogName = "SMT010-010";

        /// <summary>
        /// 操作ログAPI名称
        /// </summary>
        private readonly string OperationLogAPIName = "推論フィードバック";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FeedbackUploader()
        {
        }

        /// <summary>
        /// 推論フィードバック
        /// </summary>
        /// <param name="dispErrorFlg">エラー表示フラグ</param>
        /// <returns>処理結果</returns>
        public bool Execute(bool dispErrorFlg)
        {
            // The return value is !dispErrorFlg on every path except network loss, which returns
            // false. Because UploadFeedbackData can set the flag by reference, a run called with
            // false returns false once an error message has been shown.
            Logger.Instance.Info("推論フィードバックのアップロードを開始します。");

            try
            {
                DateTime StartDate = DateTime.Now;

                // The flag is cleared at the start of each run, because it is recomputed below
                // from the current user's pending rule files.
                this.IsRuleFileUpload = false;

                // アップロード対象情報を取得
                Logger.Instance.Info("推論フィードバックの設定ファイルを読み込みます。");
                SmartFeedbackData UploadData = SmartFeedback.Load();
                // An empty list ends the run without saving, so the stored data is left as loaded.
                if (UploadData.UploadItem.Count == 0)
                {
                    Logger.Instance.Info("アップロード対象不在のため、アップロードを終了します。");
                    return !dispErrorFlg;
                }

                // ログイン情報、ネットワーク接続状態取得
                Logger.Instance.Info("ログイン情報を取得します。");
                // The AppModel login state and the user ID from OLRenkei are both checked, and
                // either one missing ends the run.
                if (!Communicate.AppModel.Singleton.IsLoggedIn)
                {
                    Logger.Instance.Info("未ログインのため、アップロードを終了します。");
                    return !dispErrorFlg;
                }

                Logger.Instance.Info("アクセストークンを取得します。");
                string AccessToken = Communicate.AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
                if (AccessToken == null)
                {
                    Logger.Instance.Warn("アクセストークンが取得できなかったため、アップロードを終了します。");
                    return !dispErrorFlg;
                }

                string UserId = OLRenkei.Common.GetLoginInfo().UserId;
                if (string.IsNullOrEmpty(UserId))
                {
                    Logger.Instance.Info("未ログインのため、アップロードを終了します。");
                    return !dispErrorFlg;
                }

                // 保管期間超過データの削除
                Logger.Instance.Info("保管期間を超過したアップロードデータを削除します。");
                // This initial value is always overwritten by a successful parse before it is
                // compared.
                DateTime CheckDate = DateTime.Now;
                int DeleteCount = 0;
                // ToArray takes a snapshot, so entries can be removed from UploadItem while the
                // loop runs.
                foreach (UploadData TempUploadData in UploadData.UploadItem.ToArray())
                {
                    try
                    {
                        CheckDate = DateTime.Parse(TempUploadData.Date, CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        // An unparsable date drops the entry and its three files, but it is not
                        // counted in DeleteCount, which counts only expired entries.
                        Logger.Instance.Info("作成日の形式が不正のため、データを削除します。(Date：" + TempUploadData.Date + ")", ex);
                        UploadData.UploadItem.Remove(TempUploadData);

                        if (File.Exists(TempUploadData.JsonDataPath))
                        {
                            File.Delete(TempUploadData.JsonDataPath);
                        }

                        if (File.Exists(TempUploadData.FeedbackPath))
                        {
                            File.Delete(TempUploadData.FeedbackPath);
                        }

                        if (File.Exists(TempUploadData.RulePath))
                        {
                            File.Delete(TempUploadData.RulePath);
                        }

                        continue;
                    }

                    // With DataCacheDate = 3, an entry created 72 hours or more before now is
                    // deleted, while one created 71 hours ago is kept.
                    if (CheckDate.AddDays(DataCacheDate) <= DateTime.Now)
                    {
                        UploadData.UploadItem.Remove(TempUploadData);
                        DeleteCount++;

                        if (File.Exists(TempUploadData.JsonDataPath))
                        {
                            File.Delete(TempUploadData.JsonDataPath);
                        }

                        if (File.Exists(TempUploadData.FeedbackPath))
                        {
                            File.Delete(TempUploadData.FeedbackPath);
                        }

                        if (File.Exists(TempUploadData.RulePath))
                        {
                            File.Delete(TempUploadData.RulePath);
                        }
                    }
                }

                Logger.Instance.Info(DeleteCount.ToString() + "件の超過データを削除しました。");

                bool isExistsUpload = false;
                // Only entries whose UserId matches the logged-in user make the upload go ahead.
                // IsRuleFileUpload turns on when one of them has a rule path that is not yet
                // uploaded, and only then can error messages be shown.
                foreach (UploadData TempUploadData in UploadData.UploadItem)
                {
                    if (UserId == TempUploadData.UserId)
                    {
                        isExistsUpload = true;
                        if (!string.IsNullOrEmpty(TempUploadData.RulePath) && !TempUploadData.RuleUploadFlg)
                        {
                            this.IsRuleFileUpload = true;
                            break;
                        }
                    }
                }

                // The pruned list is saved before returning, so deletions made above are kept even
                // though nothing is uploaded.
                if (!isExistsUpload)
                {
                    Logger.Instance.Info("推論フィードバックの設定ファイルを保存します。");
                    SmartFeedback.Save(UploadData);

                    Logger.Instance.Info("ログイン中ユーザーのアップロード対象が存在しないため、アップロードを終了します。");
                    return !dispErrorFlg;
                }

                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    Logger.Instance.Info("推論フィードバックの設定ファイルを保存します。");
                    SmartFeedback.Save(UploadData);

                    Logger.Instance.Info("ネットワーク未接続のため、アップロードを終了します。");

                    // The message appears only when the caller did not ask to suppress it
                    // (dispErrorFlg false) and a rule file is pending.
                    if (!dispErrorFlg && this.IsRuleFileUpload)
                    {
                        IMessageManager MessageManager = new MessageManager();
                        IntPtr MainHandle = this.GetMainHandle();
                        MessageManager.Show(MainHandle, MessageType.ErrorOK, RDRes.MSG1053);
                    }

                    // The pruned list was already saved above, so entries stay for a later run.
                    return false;
                }

                // アップロード
                UploadData.UploadItem = this.UploadFeedbackData(AccessToken, UserId, UploadData.UploadItem, ref dispErrorFlg);

                // 最新情報の再確認
                Logger.Instance.Info("推論フィードバックの設定ファイルを再度読み込みます。");
                // The file is read again after the upload. Entries dated after StartDate, created
                // while this run was in progress, are appended so that the save below does not
                // drop them. Entries with unparsable dates are skipped here, not deleted.
                SmartFeedbackData NewUploadData = SmartFeedback.Load();
                foreach (UploadData NewTempUploadData in NewUploadData.UploadItem.ToArray())
                {
                    try
                    {
                        CheckDate = DateTime.Parse(NewTempUploadData.Date, CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Info("作成日の形式が不正のため、アップロード対象から除外します。(Date：" + NewTempUploadData.Date + ")", ex);
                        continue;
                    }

                    if (CheckDate > StartDate)
                    {
                        UploadData.UploadItem.Add(NewTempUploadData);
                    }
                }

                // 最新情報の保存
                try
                {
                    Logger.Instance.Info("推論フィードバックの設定ファイルを保存します。");
                    // A failed save is only logged and does not change the return value.
                    SmartFeedback.Save(UploadData);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Info("推論フィードバックの設定ファイルの保存に失敗しました。", ex);
                }

                Logger.Instance.Info("推論フィードバックを完了しました。");
            }
            catch
            {
            }

            // Any exception not caught inside the try also reaches this return.
            return !dispErrorFlg;
        }

        /// <summary>
        /// 推論フィードバックデータのアップロード
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="userId">ユーザーID</param>
        /// <param name="uploadItem">アップロードデータ情報</param>
        /// <param name="errorFlg">エラー表示済フラグ</param>
        /// <returns>再試行不可能なエラーを含んだアップロードデータ情報</returns>
        private UItem UploadFeedbackData(string accessToken, string userId, UItem uploadItem, ref bool errorFlg)
        {
            // Both counts are used only for the log lines at the end.
            int uploadCount = uploadItem.Count;
            Logger.Instance.Info(uploadCount.ToString() + "件のアップロードを開始します。");

            int successCount = 0;
            int retryErrorCount = 0;
            UItem newUploadItem = new UItem();

            // newUploadItem refers to the same list object as uploadItem, so removals through
            // either name change the list that is returned.
            newUploadItem = uploadItem;
            this.Log = new ResoningFeedbackLog();
            foreach (UploadData TempUploadData in uploadItem.ToArray())
            {
                // 推論フィードバック
                try
                {
                    // The operation-log record is shared across entries, and its token is set
                    // before the user check.
                    this.Log.JigyoshoToken = TempUploadData.JigyoshoToken.ToString();
                    if (TempUploadData.UserId != userId)
                    {
                        continue;
                    }

                    // The initial accounting setting runs for every entry whose JSON file still
                    // exists, including entries whose feedback flag is already set.
                    if (File.Exists(TempUploadData.JsonDataPath))
                    {
                        ConnectSmartServer connectSmartServer = new ConnectSmartServer();
                        InitialAccountingSettingResponse InitialAccountingSettingResult = connectSmartServer.InitialAccountingSetting(accessToken, RDRes.SmartServerURL, TempUploadData.JsonDataPath, true);

                        if (InitialAccountingSettingResult.HasError)
                        {
                            this.Log.SetAPIExecuteResult(this.OperationLogAPIName, InitialAccountingSettingResult.HasError, InitialAccountingSettingResult.StatusCode, ConnectSmartServer.APINameInitialAccountingSetting, InitialAccountingSettingResult.InternalErrorMessage);
                            OpeLogger18.Instance.WriteOperationLog(this.OperationLogName, this.Log);

                            // A WebResError result counts as retryable. The entry stays in the
                            // list for the next run, and the message box is shown at most once
                            // because errorFlg is set to true.
                            if (InitialAccountingSettingResult.ErrorDetail == StaticString.WebResError)
                            {
                                if (!errorFlg && this.IsRuleFileUpload)
                                {
                                    IMessageManager MessageManager = new MessageManager();
                                    IntPtr MainHandle = this.GetMainHandle();
                                    MessageManager.Show(MainHandle, MessageType.ErrorOK, RDRes.MSG1053);
                                    errorFlg = true;
                                }

                                continue;
                            }
                            else
                            {
                                // Any other error is treated as permanent, and the catch below
                                // deletes the entry's files and removes it from the list.
                                throw new FeedbackUploadException(TempUploadData.JsonDataPath + "のアップロード中に再試行不能エラーが発生しました。", InitialAccountingSettingResult.ErrorDetail);
                            }
                        }
                    }
                    else
                    {
                        // A missing JSON file also goes to the permanent-failure catch, which
                        // removes the entry.
                        throw new FeedbackUploadException("アップロード対象ファイル：" + TempUploadData.JsonDataPath + "が存在しません。");
                    }

                    Func<string, FileStream, SmartResponse> feedbackUpload = new Func<string, FileStream, SmartResponse>(this.ResoningFeedbackWrapper);
                    // The || short-circuits, so a file already marked as uploaded in an earlier
                    // run is not sent again, and the flag is saved with the entry.
                    TempUploadData.FeedbackUploadFlg = TempUploadData.FeedbackUploadFlg || this.Upload(accessToken, TempUploadData.FeedbackPath, feedbackUpload);

                    if (!TempUploadData.FeedbackUploadFlg)
                    {
                        if (!errorFlg && this.IsRuleFileUpload)
                        {
                            IMessageManager MessageManager = new MessageManager();
                            IntPtr MainHandle = this.GetMainHandle();
                            MessageManager.Show(MainHandle, MessageType.ErrorOK, RDRes.MSG1053);
                            errorFlg = true;
                        }

                        continue;
                    }

                    // ルールデータ
                    UploadRuleData ruleUpload = new UploadRuleData();
                    Func<string, FileStream, SmartResponse> ruleDataUpload = new Func<string, FileStream, SmartResponse>(ruleUpload.Execute);
                    // The rule step is reached only after the feedback step succeeds. A retryable
                    // failure here leaves FeedbackUploadFlg true, so the next run sends only the
                    // rule file.
                    TempUploadData.RuleUploadFlg = TempUploadData.RuleUploadFlg || this.Upload(accessToken, TempUploadData.RulePath, ruleDataUpload);
                    if (!TempUploadData.RuleUploadFlg)
                    {
                        if (!errorFlg && this.IsRuleFileUpload)
                        {
                            IMessageManager MessageManager = new MessageManager();
                            IntPtr MainHandle = this.GetMainHandle();
                            MessageManager.Show(MainHandle, MessageType.ErrorOK, RDRes.MSG1053);
                            errorFlg = true;
                        }

                        continue;
                    }
 
                    // アップロードが成功した場合は、リストから削除してファイルを消す
                    if (TempUploadData.FeedbackUploadFlg && TempUploadData.RuleUploadFlg)
                    {
                        // The entry is removed and its files deleted only when both flags are
                        // true. An entry with no rule path counts as done, because Upload returns
                        // true for an empty path.
                        newUploadItem.Remove(TempUploadData);
                        if (File.Exists(TempUploadData.JsonDataPath))
                        {
                            File.Delete(TempUploadData.JsonDataPath);
                        }

                        if (File.Exists(TempUploadData.FeedbackPath))
                        {
                            File.Delete(TempUploadData.FeedbackPath);
                        }

                        if (File.Exists(TempUploadData.RulePath))
                        {
                            File.Delete(TempUploadData.RulePath);
                        }

                        successCount++;
                    } 
                }
                catch (FeedbackUploadException ex)
                {
                    // The message is logged with the error detail appended when there is one.
                    if (string.IsNullOrEmpty(ex.Exception))
                    {
                        Logger.Instance.Warn(ex.ErrorMessage);
                    }
                    else
                    {
                        Logger.Instance.Warn(ex.ErrorMessage + ex.Exception);
                    }

                    if (File.Exists(TempUploadData.JsonDataPath))
                    {
                        File.Delete(TempUploadData.JsonDataPath);
                    }

                    if (File.Exists(TempUploadData.FeedbackPath))
                    {
                        File.Delete(TempUploadData.FeedbackPath);
                    }

                    if (File.Exists(TempUploadData.RulePath))
                    {
                        File.Delete(TempUploadData.RulePath);
                    }

                    // Removed entries are not retried. Their files are deleted even if one part
                    // was already uploaded.
                    uploadItem.Remove(TempUploadData);
                    retryErrorCount++;
                }
                catch (Exception ex)
                {
                    // An unexpected exception stops the whole loop, and entries not yet visited
                    // stay unchanged in the returned list.
                    Logger.Instance.Warn("想定外のエラーが発生しました。", ex);
                    break;
                }
            }

            Logger.Instance.Info(successCount.ToString() + "件のアップロードを完了しました。");
            Logger.Instance.Info(retryErrorCount.ToString() + "件は再試行不能エラーが発生したため削除しました。");

            // The returned list keeps retryable entries, entries belonging to other users, and
            // unvisited entries.
            return uploadItem;
        }

        /// <summary>
        /// 推論フィードバックデータのアップロード
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="filePath">アップロードファイルパス（ZIP圧縮前）</param>
        /// <returns>アップロード結果</returns>
        /// <exception cref="FeedbackUploadException">FeedbackUploadException</exception>
        private bool Upload(string accessToken, string filePath, Func<string, FileStream, SmartResponse> uploadMethod)
        {
            // An empty path means there is nothing to send for this part, and it is reported as
            // success.
            if (string.IsNullOrEmpty(filePath)) 
            {
                return true;
            }

            // 対象ファイルのチェック
            if (!File.Exists(filePath))
            {
                // This exception is not caught in Upload, so the caller removes the entry as
                // permanently failed.
                throw new FeedbackUploadException("アップロード対象ファイル：" + filePath + "が存在しません。");
            }

            // アップロード用一時ディレクトリの作成
            string uploadPath = Path.GetTempPath() + "CC" + "\\";
            // GetRandomFileName gives each upload its own file name inside the shared CC folder
            // under the temp directory, and FileMode.CreateNew below fails instead of overwriting
            // if the name already exists.
            string temporaryFile = uploadPath + Path.GetRandomFileName();
            if (!Directory.Exists(uploadPath))
            {
                Directory.CreateDirectory(uploadPath);
            }

            // 一時ディレクトリにZIPを作成
            using (Stream fs = new FileStream(temporaryFile, FileMode.CreateNew))
            {
                // Zip creation sits outside the try/finally below, so an exception here propagates
                // to the caller's general catch and the temporary file is not deleted by this
                // method.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    // A threshold of -1 turns off parallel deflate in DotNetZip, so compression
                    // runs on the calling thread.
                    zip.ParallelDeflateThreshold = -1;

                    // The file is placed at the archive root under UploadFileName, whatever its
                    // name on disk.
                    zip.AddFile(filePath, "").FileName = UploadFileName;
                    zip.Save(fs);
                }
            }

            try
            {
                using (FileStream zip = new FileStream(temporaryFile, FileMode.Open, FileAccess.Read))
                {
                    // The delegate is ResoningFeedbackWrapper or UploadRuleData.Execute, and it
                    // receives the zip opened read-only.
                    SmartResponse response = uploadMethod.Invoke(accessToken, zip);
                    if (response.HasError)
                    {
                        switch (response.ErrorCode)
                        {
                            // Only these two codes return false, which the caller treats as
                            // retryable and keeps the entry.
                            case "E99999-005":
                            case "MAINTENANCE_SERVICE":
                                return false;
                            case "E99999-000":
                            case "E99999-001":
                            case "E99999-002":
                            case "E99999-003":
                            case "E99999-004":
                            case "E99999-006":
                            case "E99999-007":
                            case "E99999-008":
                            case "E99999-009":
                            case "E99999-010":
                            case "E99999-011":
                            case "E99999-110":
                            case "E99999-111":
                            case "E99999-112":
                            case "E99999-113":
                            case "E99999-114":
                            case "E99999-115":
                            case "E99999-116":
                            case "E99999-117":
                            case "E99999-210":
                            case "E99999-999":
                                // This listed code and the default branch both throw the same
                                // permanent error.
                                throw new FeedbackUploadException(filePath + "のアップロード中に再試行不能エラーが発生しました。", response.ErrorDetail);

                            default: 
                                throw new FeedbackUploadException(filePath + "のアップロード中に再試行不能エラーが発生しました。", response.ErrorDetail);
                        }
                    }
                    else
                    {
                        // 正常の場合はtrue
                        return true;
                    }
                }
            }
            catch (FeedbackUploadException)
            {
                // The permanent error is rethrown so that the catch-all below does not turn it
                // into a retryable false.
                throw;
            }
            catch
            {
                // Any other failure, such as a web exception from the delegate, returns false so
                // the entry is kept for retry.
                return false;
            }
            finally
            {
                // 一時ファイルの削除
                try
                {
                    // Failure to delete the temporary zip is ignored so that it cannot hide the
                    // upload result.
                    File.Delete(temporaryFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 推論フィードバックデータの最終更新日時取得
        /// </summary>
        /// <returns>最終更新日時</returns>
        public DateTime GetUpdateDatetime()
        {
            return SmartFeedback.GetUpdateDatetime();
        }

        /// <summary>
        /// メインウィンドウのウィンドウハンドルの取得
        /// </summary>
        /// <returns>ウィンドウハンドル</returns>
        private IntPtr GetMainHandle()
        {
            Action action = new Action(() =>
            {
                // ShowMainWindow must be assigned before any message path is reached, because it
                // is called here without a null check.
                this.ShowMainWindow();
            });
            // Dispatcher.Invoke runs the delegate on the UI thread and waits for it to finish.
            System.Windows.Application.Current.Dispatcher.Invoke(action);
            //Windowがハンドルを起動するまで待機
            Thread.Sleep(500);
            // The handle is read from the process after a fixed 500 ms wait and becomes the owner
            // of the message box.
            return Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>
        /// 推論フィードバックデータのアップロードと操作ログ出力
        /// </summary>
        /// <param name="accesstoken">アクセストークン</param>
        /// <param name="fs">アップロードファイルstream</param>
        /// <returns>結果</returns>
        private SmartResponse ResoningFeedbackWrapper(string accesstoken, FileStream fs)
        {
            // The defaults record an error with empty status and detail if an exception other than
            // CDWebException escapes.
            bool isError = true;
            string statusCode = string.Empty;
            string errorDetail = string.Empty;

            try
            {
                SmartResponse result = new UploadFeedbackData().Execute(accesstoken, fs);

                isError = result.HasError;
                // The status code is set to the OK constant whenever Execute returns without
                // throwing, even when result.HasError is true.
                statusCode = Communicate.UploadFeedbackData.StatusCode_OK;
                errorDetail = result.ErrorDetail;

                return result;
            }
            catch (Communicate.WebHttp.CDWebException ex)
            {
                isError = true;
                // A web exception without an HTTP status is logged as "-".
                statusCode = ex.StatusCode.HasValue ? ((int)ex.StatusCode.Value).ToString() : "-";
                errorDetail = ex.Message;

                throw;
            }
            finally
            {
                // The finally block writes one operation-log record per feedback attempt, whether
                // it succeeded or failed.
                this.Log.SetAPIExecuteResult(this.OperationLogAPIName, isError, statusCode, Communicate.UploadFeedbackData.APIName, errorDetail);
                OpeLogger18.Instance.WriteOperationLog(this.OperationLogName, this.Log);
            }
        }
    }
}
