/*
 * Finds the voucher image files for one deal and reports the outcome in Result, which the caller
 * reads after Execute. Execute looks up the deal in the shared view model's DealingInfoList and
 * turns a missing image ID into either an empty result or an error message. If the ImageIdLinkList
 * entry for that image points at a deal whose files are on disk, it reuses those cached files;
 * otherwise GetImageFile downloads the body. A plain image is saved straight to the cache, while
 * zip and pdf bodies go through ConvertToImage, which expands them in the work folder and moves
 * each page into the cache. On a 401 or 403 while ReloadAccessKey is true, RetryGetImage drops
 * every deal that shares the old key, gets a new key through GetAccessKeyBiz, clears
 * ReloadAccessKey and runs Execute once more. DealingId, JigyoshoToken, KaikeiFileVersion and
 * OperationLogging are read during the run, so they must be set before Execute.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using Obtato.VoucherViewer.Common;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Common.WebHttp;
using static Obtato.VoucherViewer.Files.TemporarySettings;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.OpeLog;
using Obtato.VoucherViewer.UI.ViewModel;

namespace Obtato.VoucherViewer.Biz
{
    /// <summary>
    /// 画像ファイル取得ビジネスロジック
    /// </summary>
    public class GetImageFileBiz
    {
        /// <summary>取引ID</summary>
        public Guid DealingId { get; set; } = Guid.Empty;
        /// <summary>事業所トークン</summary>
        public Guid JigyoshoToken { get; set; } = Guid.Empty;
        /// <summary>アクセスキー再取得するかどうかのプロパティ</summary>
        public bool ReloadAccessKey { get; set; }
        /// <summary>会計データファイルバージョン</summary>
        public string KaikeiFileVersion { get; set; }
        /// <summary>操作ログ記録</summary>
        public OpeLogging OperationLogging { get; set; } = null!;
        /// <summary>処理結果</summary>
        public GetImageFileResult Result { get; set; }
        /// <summary>タイムアウト秒</summary>
        private static readonly int TimeoutSec = CallJBoss.SmartTimeoutSec;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public GetImageFileBiz()
        {
            // Result starts out with no error and no paths, so if Execute returns early without
            // touching it, the caller sees no error and no images.
            Result = new GetImageFileResult();
        }

        /// <summary>
        /// ビジネスロジックを実行します。
        /// </summary>
        public void Execute()
        {
            // The debug codes 340,1 and 340,2 bracket the whole run, and the finally block logs
            // the closing one even when an exception was caught.
            Logger.Instance.Debug(new MaintenanceCode(340, 1), "画像ファイル取得処理を開始します。");

            // Failures are turned into Result fields rather than thrown to the caller. For
            // example, Single throws when DealingInfoList holds no entry or several entries with
            // this DealingId, and that ends in the general catch as HasError with M005.
            try
            {
                // アクセスキーなどの情報を取得
                DealingInfo info = MainWindowViewModel.SharedVM.DealingInfoList.Single(x => x.DealingId == DealingId);

                // No image ID: an empty error code or 142 counts as "nothing to show" and returns
                // with HasError false and no paths.
                if (string.IsNullOrEmpty(info.ImageId))
                {
                    //文書IDがない場合
                    if (string.IsNullOrEmpty(info.ResultErrorCode) || info.ResultErrorCode == VoucherViewerConstants.SmartE99999_142)
                    {
                        //エラーコードなしかWSの削除確認IF処理から文書IDが帰って来なかった場合は何も返さない
                        return;
                    }

                    //文書IDが飛んでこない場合エラーが起こっている場合
                    Result.HasError = true;
                    // 113 maps to M018; 111, 141, 143 and 144 map to M009; any other code is put
                    // into M017. For example, the code "150" gives M017 formatted with "150".
                    if (info.ResultErrorCode == VoucherViewerConstants.SmartE99999_113)
                    {
                        //許可無しの場合
                        Result.ErrorDetail = VoucherViewerConstants.M018;
                    }
                    else if (info.ResultErrorCode == VoucherViewerConstants.SmartE99999_111 ||
                             info.ResultErrorCode == VoucherViewerConstants.SmartE99999_141 ||
                             info.ResultErrorCode == VoucherViewerConstants.SmartE99999_143 ||
                             info.ResultErrorCode == VoucherViewerConstants.SmartE99999_144)
                    {
                        //取引が削除されている場合
                        Result.ErrorDetail = VoucherViewerConstants.M009;
                    }
                    else
                    {
                        //その他のエラーの場合
                        Result.ErrorDetail = string.Format(VoucherViewerConstants.M017, info.ResultErrorCode);
                    }
                    // HasError is set before the message branches, so every non-empty error code
                    // other than 142 gives an error result with no paths.
                    return;
                }

                //キャッシュ済みかどうかの判定
                var temp = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.Single(x => x.ImageId == info.ImageId);

                // Guid.Empty means this ImageId has never been cached. If the cached deal's files
                // are gone (count 0), it falls through and downloads again.
                if (temp.CacheDealingId != Guid.Empty)
                {
                    //キャッシュから証憑IDをもとにファイル一覧を取得
                    var list = FileUtil.GetCacheFile(temp.CacheDealingId);
                    // The link is keyed by ImageId and not by deal, so another deal sharing this
                    // image ID reuses files cached under the first deal's ID.
                    if (0 < list.Count)
                    {
                        // Source type 2 marks the image as external. The same flag is set after a
                        // download, so cached and freshly fetched results look the same to the
                        // caller.
                        if (info.ImageSourceType == 2)
                        {
                            //外部の場合
                            Result.IsExternalImage = true;
                        }
                        // The cached list replaces the empty list from the constructor. On this
                        // path nothing is downloaded and no stopwatch or image size is recorded.
                        Result.ImagePathList = list;
                        return;
                    }
                }

                //取得
                GetImageFile(info);

            }
            catch (CDWebException cdEx)
            {
                // A CDWebException reaches this catch only when GetImageFile rethrew it or when it
                // came from outside GetImageFile's own try.
                Result.HasError = true;
                Logger.Instance.Error(string.Format("画像ファイル取得処理中にエラーが発生しました。[ステータス:{0}]", cdEx.Status), cdEx);

                // Status here is a WebExceptionStatus, the transport-level result, not the HTTP
                // status code that GetImageFile inspects.
                if (cdEx.Status == WebExceptionStatus.Timeout)
                {
                    Result.ErrorDetail = VoucherViewerConstants.M003;
                }
                else
                {
                    Result.ErrorDetail = VoucherViewerConstants.M004;
                }
            }
            catch (Exception ex)
            {
                // Any other exception ends as M005, for example one from a Single lookup, from
                // file I/O or from ZIP or PDF conversion. Paths already added to ImagePathList
                // before the failure stay in Result.
                Logger.Instance.Error("画像ファイル取得処理中にエラーが発生しました。", ex);
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
            }
            finally
            {
                Logger.Instance.Debug(new MaintenanceCode(340, 2), "画像ファイル取得処理が完了しました。");
            }

        }

        /// <summary>
        /// 画像ファイルを取得
        /// </summary>
        private void GetImageFile(DealingInfo info)
        {

            //URL
            string url = UrlManager.GetImageFileUrl;
            // A null ImageSourceType gives an empty parameter value. For example, image ID "abc"
            // with type 2 gives "...?image_id=abc&image_source_type=2".
            url = string.Format("{0}?image_id={1}&image_source_type={2}", url, info.ImageId, info.ImageSourceType);

            // The request is a GET with no body, so no content type is sent.
            string contentType = "";
            string httpMethod = "Get";
            Dictionary<string, string> customHeader = new Dictionary<string, string>();

            // Three headers go with the call: the deal's own access key, the company token as a
            // Guid string, and the user ID from the shared view model. The view model's
            // AccessToken is passed as a separate argument.
            customHeader.Add("AccessKey", info.AccessKey);
            customHeader.Add("CompanyToken", JigyoshoToken.ToString());
            customHeader.Add("MyPageUserId", MainWindowViewModel.SharedVM.UserId);

            //JBoss呼び出し
            var jboss = new CallJBoss();
            Logger.Instance.Debug(new MaintenanceCode(340, 3), string.Format("画像ファイルの取得開始[取引ID：{0}]", info.DealingId));

            try
            {
                // Timing is split across two stopwatches. GetImageResponse covers the wait for the
                // response, and GetImageStream covers reading and saving the body. Both are reset
                // in finally, so an exception leaves neither of them running.
                OperationLogging.StartStopwatch(OpeLogging.StopwatchType.GetImageResponse);
                // TimeoutSec is taken from CallJBoss.SmartTimeoutSec once, when this type is first
                // initialised, and not on each call.
                using (var webRes = jboss.GetWebResponse(url, contentType, httpMethod, MainWindowViewModel.SharedVM.AccessToken, customHeader, null, TimeoutSec) as HttpWebResponse)
                {
                    OperationLogging.StopStopwatch(OpeLogging.StopwatchType.GetImageResponse);
                    OperationLogging.StartStopwatch(OpeLogging.StopwatchType.GetImageStream);
                    using (Stream strem = webRes.GetResponseStream())
                    {
                        Logger.Instance.Debug(new MaintenanceCode(340, 4), "画像ファイルの取得完了");
                        // Non-200 statuses that reach here, without being raised as
                        // CDWebException, are reported as M013 with the numeric code.
                        if (webRes.StatusCode != HttpStatusCode.OK)
                        {
                            Result.HasError = true;
                            Result.ErrorDetail = string.Format(VoucherViewerConstants.M013, (int)webRes.StatusCode);
                            Logger.Instance.Error(string.Format("画像ファイル取得に失敗しました。[ステータス:{0}]", webRes.StatusCode), null);

                        }
                        else
                        {
                            // The whole body is copied into memory before anything is written to
                            // disk, so its length is known. The using block disposes the copy
                            // after saving or conversion.
                            using (var memStream = ReadResponseStream(strem))
                            {
                                // An empty body produces no error and no files; the cache link is
                                // left unset, so the next call fetches again.
                                if (0 < memStream.Length)
                                {

                                    // The size recorded is that of the downloaded body, before any
                                    // unzip or PDF split.
                                    OperationLogging.SetImageSize(memStream.Length);

                                    if (info.ImageSourceType == 2)
                                    {
                                        //外部の場合
                                        Result.IsExternalImage = true;
                                    }
                                    // The content type is matched by substring, checking zip, then
                                    // pdf, then image types. "application/pdf" takes the PDF
                                    // branch, and "application/octet-stream" is saved with the jpg
                                    // extension because it does not contain "png".
                                    if (webRes.ContentType.Contains("zip"))
                                    {
                                        ConvertToImage(ExtensionType.zip, memStream, info.DealingId, info.ImageSourceType);
                                    }
                                    else if (webRes.ContentType.Contains("pdf"))
                                    {
                                        ConvertToImage(ExtensionType.pdf, memStream, info.DealingId, info.ImageSourceType);
                                    }
                                    else if (webRes.ContentType.Contains("jpeg") || webRes.ContentType.Contains("png") || webRes.ContentType.Contains("application/octet-stream"))
                                    {
                                        var contType = webRes.ContentType.Contains("png") ? ExtensionType.png : ExtensionType.jpg;

                                        // This uses the three-argument form of the cache file name
                                        // with no page number, unlike the numbered pages written
                                        // by ConvertToImage.
                                        string saveFilePath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, contType));
                                        SaveFileFromMemoryStream(memStream, saveFilePath);
                                        Result.ImagePathList.Add(saveFilePath);

                                        Logger.Instance.Debug(new MaintenanceCode(340, 6), string.Format("証憑画像を保存しました。\r\n{0}", saveFilePath));

                                    }
                                    else
                                    {
                                        // Unsupported content type: an empty cache file is still
                                        // written, so the failure is recorded under this deal
                                        // rather than leaving nothing.
                                        FileUtil.CreateEmptyCacheFile(CacheUtil.CreateCacheFileName(info.DealingId, info.ImageSourceType, ExtensionType.nff));
                                        // An unsupported type is flagged as external as well as an
                                        // error, with message M015.
                                        Result.IsExternalImage = true;
                                        Result.HasError = true;
                                        Result.ErrorDetail = VoucherViewerConstants.M015;
                                    }

                                    //キャッシュしたことをリストのプロパティに設定しておく
                                    var temp = MainWindowViewModel.SharedVM.TempSettings.ImageIdLinkList.Single(x => x.ImageId == info.ImageId);
                                    // The cache link is set after any non-empty body, including
                                    // the unsupported-type branch. The next Execute for this image
                                    // ID therefore checks the cache under this DealingId before
                                    // downloading again.
                                    temp.CacheDealingId = info.DealingId;

                                }
                            }
                        }
                    }
                    // This is reached for a 200 response and also for a non-200 response that was
                    // not thrown, but not when an exception leaves the using block.
                    OperationLogging.StopStopwatch(OpeLogging.StopwatchType.GetImageStream);
                }
            }
            catch (CDWebException cdEx)
            {
                // The retry needs both a 401 or 403 status and ReloadAccessKey set to true.
                // RetryGetImage clears the flag, so a second 401 or 403 from the nested run falls
                // through to the error mapping below.
                if (cdEx.StatusCode != null)
                {
                    //アクセスキーの期限切れかどうかのエラー、または共有時の認証エラーかどうかのエラーの場合
                    if ((cdEx.StatusCode == HttpStatusCode.Unauthorized || cdEx.StatusCode == HttpStatusCode.Forbidden)
                        && ReloadAccessKey)
                    {
                        //アクセスキーの再取得を行う
                        Logger.Instance.Debug(new MaintenanceCode(340, 5), "アクセスキーの再取得を行います。");
                        // Result is replaced by the retry's outcome. On a key failure that is a
                        // fresh error result; otherwise it is this same object, filled by the
                        // nested Execute.
                        Result = RetryGetImage(info);
                        return;
                    }
                }

                if (cdEx.StatusCode != null)
                {
                    // Only these six statuses are mapped here. 400 and 403 have no case of their
                    // own, so they take the default and give M013.
                    if (cdEx.StatusCode == HttpStatusCode.BadRequest || cdEx.StatusCode == HttpStatusCode.Unauthorized || cdEx.StatusCode == HttpStatusCode.Forbidden ||
                        cdEx.StatusCode == HttpStatusCode.NotFound || cdEx.StatusCode == HttpStatusCode.InternalServerError ||
                        cdEx.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {

                        //ビューワ表示に失敗した場合
                        Result.HasError = true;

                        Logger.Instance.Error(string.Format("画像ファイル取得に失敗しました。[ステータス:{0}]", cdEx.StatusCode), null);

                        switch ((int)cdEx.StatusCode)
                        {
                            // A 401 on a shared image (source type 2) gives M016 and sets
                            // IsUnauthorizedError so the caller can tell this case apart. Any
                            // other source type gives plain M013.
                            case (int)HttpStatusCode.Unauthorized:

                                //共有の場合
                                if (info.ImageSourceType == 2)
                                {
                                    Result.ErrorDetail = VoucherViewerConstants.M016;
                                    Result.IsUnauthorizedError = true;
                                }
                                else
                                {
                                    Result.ErrorDetail = VoucherViewerConstants.M013;
                                }

                                break;
                            case (int)HttpStatusCode.NotFound:
                                // A deal still in UploadDealingList is treated as not yet
                                // available rather than deleted, so the user gets M019 and a
                                // reload button instead of the deleted-deal message.
                                if (MainWindowViewModel.SharedVM.TempSettings.UploadDealingList.Any(x => x == DealingId))
                                {
                                    Result.ErrorDetail = VoucherViewerConstants.M019;
                                    Result.CanReloadFlag = true;
                                }
                                else
                                {

                                    // For a deal not in the upload list, a shared image gives M020
                                    // and any other image gives M009.
                                    if (info.ImageSourceType == 2)
                                    {
                                        //共有の場合
                                        Result.ErrorDetail = VoucherViewerConstants.M020;
                                    }
                                    else
                                    {
                                        Result.ErrorDetail = VoucherViewerConstants.M009;
                                    }
                                }

                                break;
                            // 500 uses the same upload-list check as 404, so a deal that is still
                            // uploading is offered a reload. Outside that list, the result is
                            // M013.
                            case (int)HttpStatusCode.InternalServerError:
                                if (MainWindowViewModel.SharedVM.TempSettings.UploadDealingList.Any(x => x == DealingId))
                                {
                                    Result.ErrorDetail = VoucherViewerConstants.M019;
                                    Result.CanReloadFlag = true;
                                }
                                else
                                {
                                    Result.ErrorDetail = VoucherViewerConstants.M013;
                                }
                                break;
                            // 503 gives M012 whatever the source type.
                            case (int)HttpStatusCode.ServiceUnavailable:
                                Result.ErrorDetail = VoucherViewerConstants.M012;
                                break;
                            default:
                                Result.ErrorDetail = VoucherViewerConstants.M013;
                                break;
                        }

                        // The method returns instead of rethrowing, so Execute's catch blocks do
                        // not overwrite the message chosen here.
                        return;

                    }
                }
                // Reached for statuses not listed above or when no HTTP status exists, for example
                // on a timeout. The outer Execute catch then maps it to M003 or M004.
                throw;
            }
            finally
            {
                // Both stopwatches are reset on every exit, so the next fetch starts from zero
                // even after a failure partway through.
                OperationLogging.ResetStopwatch(OpeLogging.StopwatchType.GetImageResponse);
                OperationLogging.ResetStopwatch(OpeLogging.StopwatchType.GetImageStream);
            }
        }

        /// <summary>
        /// MemoryStreamからファイルを保存する
        /// </summary>
        /// <param name="filePath"></param>
        private void SaveFileFromMemoryStream(MemoryStream stream, string filePath)
        {
            // FileMode.Create overwrites any file already at this path, so fetching the same deal
            // again replaces its cached image.
            using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                //HttpWebResponseから取得したストリームデータをバイト型配列に書き込む
                byte[] bytes = new byte[stream.Length];
                // The stream may have been read already, so it is rewound before copying. A length
                // above int.MaxValue would not fit the int cast used here.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);

                //バイト型配列をファイルに保存する
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// レスポンスの結果をstreamからMemyStreamに中身を読み替えてreturnする
        /// ※コンテンツの長さがわからないため、ヘッダでContent-Lengthを指定しない＝chunkedのようで、
        ///   そのままStreamにして返却するとWCFの送信サイズチェックに引っかかる
        /// </summary>
        private MemoryStream ReadResponseStream(Stream strem)
        {
            // Buffering the whole body gives a known Length for the size log and for saving; the
            // response has no Content-Length.
            MemoryStream memStream = new MemoryStream();
            // The body is read in chunks of at most 32768 bytes until Read returns 0 at end of
            // stream. For example, a 70,000-byte body takes at least three reads: 32768, 32768 and
            // 4464 bytes.
            byte[] buffer = new byte[32768];
            while (true)
            {
                int readLen = strem.Read(buffer, 0, buffer.Length);
                if (readLen == 0)
                {
                    break;
                }
                memStream.Write(buffer, 0, readLen);
            }
            // Rewound so callers can read from the start.
            memStream.Seek(0, SeekOrigin.Begin);
            // The caller owns the returned stream and must dispose it; GetImageFile wraps it in a
            // using block.
            return memStream;
        }

        /// <summary>
        /// プロキシ展開後の形式を画像に変換して保存する
        /// </summary>
        private void ConvertToImage(ExtensionType extType, MemoryStream memStream, Guid dealingId, int? imageSourceType)
        {
            //ストリームデータからファイルを保存する
            string workFilePath = FileUtil.CreateWorkFilePath(CacheUtil.CreateCacheFileName(dealingId, imageSourceType, extType));

            //作業フォルダの再作成
            FileUtil.DeleteDirectory(FileUtil.WorkFolderPath);
            // The work folder is emptied and recreated so that extraction or splitting sees only
            // this download. The finally block deletes it again, even on error.
            Directory.CreateDirectory(FileUtil.WorkFolderPath);

            try
            {
                // The archive or PDF is first written to the work folder because ZipUtil and
                // PdfUtil take file paths, not streams.
                SaveFileFromMemoryStream(memStream, workFilePath);

                List<string>? stack = null;
                // stack receives the produced file paths in the order the helper returns them, and
                // that order becomes the page order.
                if (extType == ExtensionType.zip)
                {
                    //解凍
                    stack = ZipUtil.ExtractAll(workFilePath, FileUtil.WorkFolderPath);
                }
                else if (extType == ExtensionType.pdf)
                {
                    //分割
                    stack = PdfUtil.ToJpeg(workFilePath, FileUtil.WorkFolderPath);
                }
                else
                {
                    // Any extension other than zip or pdf returns after writing the work file; the
                    // finally block removes it and nothing is added to ImagePathList.
                    return;
                }

                //一つ目に展開されたファイルのリネームパスで作り替えて現在の証憑IDのファイルに修正
                workFilePath = FileUtil.Rename(workFilePath, CacheUtil.CreateCacheFileName(dealingId, imageSourceType, extType, stack.Count));

                // Page numbers in cache names start at 1 and follow the order returned by the
                // extract or split helper.
                int i = 1;

                if (stack != null)
                {
                    string cacheImageFilePath;
                    // Each extracted file keeps its own extension, so a zip holding png and jpg
                    // pages keeps both. The second file, for example, is named with page number 2.
                    foreach (var temp in stack)
                    {
                        // 拡張子取得
                        var type = FileUtil.GetExtensionType(temp);

                        //キャッシュフォルダのパスを作成
                        cacheImageFilePath = FileUtil.CreateCacheImageFilePath(CacheUtil.CreateCacheFileName(dealingId, imageSourceType, type, i));

                        //キャッシュフォルダに移動して、保存先のファイル名に変更する
                        FileUtil.MoveRenameFile(temp, cacheImageFilePath);

                        // Paths are added in page order, after any paths already in Result.
                        Result.ImagePathList.Add(cacheImageFilePath);

                        i++;
                    }

                    //展開ファイルを一つ目に展開されたファイルに見立てて処理する
                    cacheImageFilePath = FileUtil.CreateCacheImageFilePath(Path.GetFileName(workFilePath));

                    //キャッシュフォルダに移動して、保存先のファイル名に変更する
                    FileUtil.MoveRenameFile(workFilePath, cacheImageFilePath);
                }

            }
            finally
            {
                //展開後のフォルダ削除
                FileUtil.DeleteDirectory(FileUtil.WorkFolderPath);
            }
        }

        /// <summary>
        /// 再取得処理
        /// </summary>
        /// <returns></returns>
        private GetImageFileResult RetryGetImage(DealingInfo info)
        {
            //アクセスキーが期限切れであるため、そのアクセスキーにひもづく取引情報をリストから一度削除する
            List<Guid> list = DeleteDealingInfoAccessKey(info.AccessKey);

            //アクセスキー再取得
            var result = GetAccessKey(info, list);
            // If fetching the key fails, its error result is returned and Execute is not re-run;
            // GetImageFile then replaces Result with that error.
            if (result.HasError)
            {
                return result;
            }

            //処理が再度呼ばれたときに再度アクセスキーの再取得がおこなわれないようにするための制御
            ReloadAccessKey = false;

            // Re-runs the whole lookup. The DealingInfo entries for the old key were removed from
            // the shared list, so Execute's Single lookup by DealingId succeeds only if
            // GetAccessKeyBiz added this deal back.
            Execute();

            // Result is still untouched when the retry starts, because the retry branch runs
            // before any error field is set, so the nested Execute fills a clean object and that
            // same object is returned.
            return Result;
        }

        /// <summary>
        /// アクセスキー取得
        /// </summary>
        /// <returns></returns>
        private GetImageFileResult GetAccessKey(DealingInfo info, List<Guid> idList)
        {
            // The new GetAccessKeyBiz gets this call's deal, company token, file version and
            // operation log, plus the IDs of every deal removed together with the old key.
            var biz = new GetAccessKeyBiz();
            biz.DealingId = info.DealingId;
            biz.DealingIdList = idList;
            biz.JigyoshoToken = JigyoshoToken;
            biz.KaikeiFileVersion = KaikeiFileVersion;
            biz.OperationLogging = OperationLogging;
            biz.Execute();

            if (biz.Result.HasError)
            {
                // Only the key error is carried over; image paths and flags start empty.
                return new GetImageFileResult { HasError = true, ErrorDetail = biz.Result.ErrorDetail };
            }

            // On success an empty result is returned. RetryGetImage checks only its HasError flag
            // and then discards it.
            return new GetImageFileResult { };
        }

        /// <summary>
        /// アクセスキーを保持している情報をリストから削除
        /// </summary>
        /// <returns>削除したアクセスキーを保持している情報の取引IDのリスト</returns>
        private List<Guid> DeleteDealingInfoAccessKey(string AccessKey)
        {
            // アクセスキーより該当情報取得
            List<DealingInfo> deleteList = MainWindowViewModel.SharedVM.DealingInfoList.Where(x => x.AccessKey == AccessKey).ToList();

            // 取引ID取得
            List<Guid> idList = deleteList.Select(x => x.DealingId).ToList();

            // アクセスキーに紐づく情報を削除
            deleteList.ForEach(x => MainWindowViewModel.SharedVM.DealingInfoList.Remove(x));

            // ToList copies the matches first, so removing items from DealingInfoList inside
            // ForEach does not alter the collection being enumerated. The returned IDs include the
            // current deal, because the key being searched is its own.
            return idList;
        }

        /// <summary>
        /// 処理結果
        /// </summary>
        public class GetImageFileResult
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GetImageFileResult()
            {
                // CanReloadFlag is not assigned here and keeps its default of false.
                HasError = false;
                ErrorDetail = string.Empty;
                // ImagePathList starts as an empty list, never null, so the Add calls in
                // GetImageFile and ConvertToImage need no null check.
                ImagePathList = new List<string>();
                IsExternalImage = false;
                IsUnauthorizedError = false;
            }

            /// <summary>
            /// エラー判定フラグ
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細メッセージ
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// 作成した画像ファイルのリスト
            /// </summary>
            public List<string> ImagePathList { get; set; }

            /// <summary>
            /// 外部の場合のフラグ
            /// </summary>
            public bool IsExternalImage { get; set; }

            /// <summary>
            /// 共有の場合の認証エラーフラグ
            /// </summary>
            public bool IsUnauthorizedError { get; set; }

            /// <summary>
            /// 画像再取得ボタン表示フラグ
            /// </summary>
            public bool CanReloadFlag { get; set; }
        }
    }
}
