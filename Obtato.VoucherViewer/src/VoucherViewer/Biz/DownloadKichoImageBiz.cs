/*
 * Downloads every JPEG page for one voucher from a list of presigned URLs, writes each page to the
 * local image cache, and reports the outcome through the nested result object. Execute first
 * clears the voucher's existing cache. DownloadImages then fetches the URLs in list order, buffers
 * each response in memory, checks that it is JPEG, and saves it under a page number. Each written
 * path is tracked in SavedCacheFilePaths, so any failure, whether flagged in Result or thrown,
 * removes the partial set and empties ImagePathList. On success a completion marker holding the
 * page count is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.Common.WebHttp;
using static Obtato.VoucherViewer.Common.Enumerated;
using Obtato.VoucherViewer.Log;
using Obtato.VoucherViewer.OpeLog;

namespace Obtato.VoucherViewer.Biz
{
    public class DownloadKichoImageBiz
    {
        /// <summary>
        /// Read once from a shared setting and passed as the timeout, in seconds, to every GET this
        /// class makes.
        /// </summary>
        private static readonly int TimeoutSec = CallJBoss.SmartTimeoutSec;

        public Guid VoucherGuid { get; set; }
        public List<string> PresignedUrlList { get; set; }

        public OpeLogging OperationLogging { get; set; }

        public DownloadKichoImageResult Result { get; set; }

        /// <summary>
        /// Every file written by this run, including the completion marker; DeleteSavedCacheFiles
        /// walks this list to roll back a failed run.
        /// </summary>
        private readonly List<string> SavedCacheFilePaths = new List<string>();

        public DownloadKichoImageBiz()
        {
            Result = new DownloadKichoImageResult();
        }

        public void Execute()
        {
            Logger.Instance.Debug(new MaintenanceCode(346, 1), "記帳代行の画像ダウンロード処理を開始します。");

            try
            {
                // An absent or empty URL list fails before the cache is touched, so any pages
                // already cached for the voucher remain.
                if (PresignedUrlList == null || PresignedUrlList.Count == 0)
                {
                    Result.HasError = true;
                    Result.ErrorDetail = VoucherViewerConstants.M005;
                    Logger.Instance.Error("記帳代行の画像ダウンロード処理中にエラーが発生しました。");
                    return;
                }

                // Passed unchanged into the cache file name of every page.
                const int imageSourceType = 3;
                // Old files are cleared before downloading so that pages from an earlier download,
                // which may have had a different page count, cannot mix with this one.
                FileUtil.DeleteKichoCacheFiles(VoucherGuid);

                DownloadImages(PresignedUrlList, imageSourceType);

                // DownloadImages reports ordinary failures through Result rather than by throwing,
                // so rollback is needed here as well as in the catch blocks.
                if (Result.HasError)
                {
                    DeleteSavedCacheFiles();
                }
                else
                {
                    // Written only after every page has been saved. It is tracked like a page, so
                    // a later rollback deletes it too.
                    var markerPath = FileUtil.CreateKichoCompleteMarker(VoucherGuid, PresignedUrlList.Count);
                    AddSavedFilePath(markerPath);
                }
            }
            catch (CDWebException ex)
            {
                Result.HasError = true;
                // The web status and HTTP code together choose the message and the reload flag;
                // for example, a timeout gives M003 and allows reload.
                Result.ErrorDetail = GetErrorMessage(ex.StatusCode, ex.Status);
                Result.CanReloadFlag = IsReloadable(ex.StatusCode, ex.Status);
                Logger.Instance.Error(string.Format("記帳代行の画像ダウンロード処理中にエラーが発生しました。[ステータス:{0}]", ex.Status), ex);
                DeleteSavedCacheFiles();
            }
            catch (Exception ex)
            {
                Result.HasError = true;
                Result.ErrorDetail = VoucherViewerConstants.M005;
                Result.CanReloadFlag = false;
                Logger.Instance.Error("記帳代行の画像ダウンロード処理中にエラーが発生しました。", ex);
                DeleteSavedCacheFiles();
            }
            finally
            {
                // Runs on every exit path, so a stopwatch started for a page that failed partway
                // through is not left running.
                OperationLogging?.ResetStopwatch(OpeLogging.StopwatchType.GetKichoImageStream);
                Logger.Instance.Debug(new MaintenanceCode(346, 2), "記帳代行の画像ダウンロード処理が完了しました。");
            }
        }

        /// <summary>
        /// Rolls back in three steps: the tracked files, then the paths reported to the caller,
        /// then a cache delete by voucher GUID.
        /// </summary>
        private void DeleteSavedCacheFiles()
        {
            foreach (var filePath in SavedCacheFilePaths)
            {
                FileUtil.DeleteFile(filePath);
            }
            SavedCacheFilePaths.Clear();
            // Emptied so that callers never receive paths to files that were just deleted.
            Result.ImagePathList.Clear();
            FileUtil.DeleteKichoCacheFiles(VoucherGuid);
        }

        private void AddSavedFilePath(string filePath)
        {
            // Null or empty paths are never tracked.
            if (!string.IsNullOrEmpty(filePath))
            {
                SavedCacheFilePaths.Add(filePath);
            }
        }

        /// <summary>
        /// Checks in priority order: timeout, then the connection-level statuses, then HTTP 500,
        /// and otherwise M005. A timeout wins even when a status code is present, while a 404 with
        /// no special web status falls through to M005.
        /// </summary>
        private static string GetErrorMessage(HttpStatusCode? statusCode, WebExceptionStatus webStatus)
        {
            if (webStatus == WebExceptionStatus.Timeout)
            {
                return VoucherViewerConstants.M003;
            }

            if (webStatus == WebExceptionStatus.ConnectFailure ||
                webStatus == WebExceptionStatus.NameResolutionFailure ||
                webStatus == WebExceptionStatus.ProxyNameResolutionFailure ||
                webStatus == WebExceptionStatus.SendFailure ||
                webStatus == WebExceptionStatus.ReceiveFailure ||
                webStatus == WebExceptionStatus.ConnectionClosed)
            {
                return VoucherViewerConstants.M004;
            }

            if (statusCode == HttpStatusCode.InternalServerError)
            {
                return VoucherViewerConstants.M013;
            }

            return VoucherViewerConstants.M005;
        }

        /// <summary>
        /// Reload is offered for a timeout and for 401, 403 and 500; connection failures and every
        /// other code return false. For example, ConnectFailure with no status gives false, and
        /// Timeout gives true.
        /// </summary>
        private static bool IsReloadable(HttpStatusCode? statusCode, WebExceptionStatus? webStatus)
        {
            if (webStatus == WebExceptionStatus.Timeout)
            {
                return true;
            }

            if (statusCode == HttpStatusCode.Unauthorized ||
                statusCode == HttpStatusCode.Forbidden ||
                statusCode == HttpStatusCode.InternalServerError)
            {
                return true;
            }

            return false;
        }

        private void DownloadImages(List<string> urlList, int imageSourceType)
        {
            // A single URL is saved as page 0. With several URLs the pages count 1, 2, 3 in list
            // order, so three URLs give pages 1 to 3.
            var pageNumber = urlList.Count == 1 ? 0 : 1;

            foreach (var url in urlList)
            {
                string contentType;
                // A using block accepts the null stream that DownloadFromUrl returns after a
                // non-200 response.
                using (var memStream = DownloadFromUrl(url, out contentType))
                {
                    if (memStream == null || memStream.Length <= 0)
                    {
                        // After a non-200 response, Result already holds that response's message
                        // and reload flag, and this check keeps them; only an empty body sets the
                        // generic M005 here.
                        if (!Result.HasError)
                        {
                            Result.HasError = true;
                            Result.ErrorDetail = VoucherViewerConstants.M005;
                            Logger.Instance.Error("記帳代行の画像ダウンロード処理中にエラーが発生しました。");
                        }
                        // Stops at the first bad page. Pages already saved stay on disk until
                        // Execute rolls them back.
                        return;
                    }

                    if (!IsJpegContent(url, memStream, contentType))
                    {
                        Result.HasError = true;
                        Result.ErrorDetail = VoucherViewerConstants.M015;
                        Result.CanReloadFlag = false;
                        Logger.Instance.Error("記帳代行の画像ダウンロード処理中にエラーが発生しました。");
                        return;
                    }

                    SaveImageStream(memStream, imageSourceType, pageNumber);

                    // Stays 0 throughout in the single-URL case.
                    if (pageNumber > 0)
                    {
                        pageNumber++;
                    }
                }
            }
        }

        /// <summary>
        /// Makes one GET with an empty content type, token and body, timed under the
        /// GetKichoImageStream stopwatch. It returns the body as a rewound MemoryStream plus its
        /// Content-Type, or null after recording the error in Result when the status is not 200.
        /// Failures raised as exceptions propagate to Execute.
        /// </summary>
        private MemoryStream DownloadFromUrl(string url, out string responseContentType)
        {
            // Set before any call so the out value is defined even when null is returned.
            responseContentType = string.Empty;

            Logger.Instance.Debug(new MaintenanceCode(346, 3), string.Format("記帳代行の画像ダウンロード開始[取引ID：{0}]", VoucherGuid));
            OperationLogging?.StartStopwatch(OpeLogging.StopwatchType.GetKichoImageStream);

            using (var callJBoss = new CallJBoss())
            using (var httpRes = callJBoss.GetWebResponse(url, string.Empty, "GET", string.Empty, new byte[0], TimeoutSec) as HttpWebResponse)
            using (var resStream = httpRes.GetResponseStream())
            {
                // 画像ダウンロードがHTTPステータス200（HttpStatusCode.OK）以外の場合はダウンロード失敗
                if (httpRes.StatusCode != HttpStatusCode.OK)
                {
                    OperationLogging?.ResetStopwatch(OpeLogging.StopwatchType.GetKichoImageStream);
                    Result.HasError = true;
                    Result.ErrorDetail = httpRes.StatusCode == HttpStatusCode.InternalServerError
                        ? VoucherViewerConstants.M013
                        : VoucherViewerConstants.M005;
                    // No web exception status applies here, so reload depends on the code alone:
                    // 401, 403 and 500 allow it.
                    Result.CanReloadFlag = IsReloadable(httpRes.StatusCode, (WebExceptionStatus?)null);
                    Logger.Instance.Error(string.Format("記帳代行の画像ダウンロードに失敗しました。[ステータス:{0}]", httpRes.StatusCode));
                    return null;
                }

                responseContentType = httpRes.ContentType ?? string.Empty;
                var memStream = ReadResponseStream(resStream);

                // Stopped only on success; the failure branch resets the stopwatch instead.
                OperationLogging?.StopStopwatch(OpeLogging.StopwatchType.GetKichoImageStream, 0);
                OperationLogging?.SetKichoImageSize(memStream.Length);

                Logger.Instance.Debug(new MaintenanceCode(346, 4), "記帳代行の画像ダウンロード完了。");
                return memStream;
            }
        }

        /// <summary>
        /// Builds the cache path from the voucher GUID, source type, jpg extension and page number,
        /// writes the bytes, then records the path both for the caller and for rollback.
        /// </summary>
        private void SaveImageStream(MemoryStream memStream, int imageSourceType, int pageNumber)
        {
            var cacheFileName = CacheUtil.CreateCacheFileName(
                VoucherGuid, imageSourceType, ExtensionType.jpg, pageNumber);

            var filePath = FileUtil.CreateCacheImageFilePath(cacheFileName);
            SaveFileFromMemoryStream(memStream, filePath);
            Result.ImagePathList.Add(filePath);
            AddSavedFilePath(filePath);
        }

        /// <summary>
        /// Accepts the content if any one of three checks passes, tried in order: the first three
        /// bytes are FF D8 FF (the JPEG start-of-image marker followed by a marker byte), the
        /// Content-Type contains "jpeg" or "jpg" in any case, or the URL path ends in .jpeg or
        /// .jpg. For example, a body with other leading bytes served as image/jpeg still passes.
        /// </summary>
        private static bool IsJpegContent(string url, MemoryStream stream, string responseContentType)
        {
            // マジックナンバー検証
            if (stream.Length >= 3)
            {
                byte[] header = new byte[3];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(header, 0, 3);
                // Rewinds so the stream is at position 0 whichever check decides the result.
                stream.Seek(0, SeekOrigin.Begin);
                if (header[0] == 0xFF && header[1] == 0xD8 && header[2] == 0xFF)
                {
                    return true;
                }
            }

            // Content-Type検証
            if (!string.IsNullOrEmpty(responseContentType))
            {
                string normalized = responseContentType.ToLowerInvariant();
                if (normalized.Contains("jpeg") || normalized.Contains("jpg"))
                {
                    return true;
                }
            }

            // URL拡張子検証
            try
            {
                // The Uri constructor throws on relative or malformed strings; the catch then
                // leaves false as the result.
                var uri = new Uri(url);
                // AbsolutePath excludes the query string, so parameters after '?' cannot hide the
                // extension.
                string path = uri.AbsolutePath.ToLowerInvariant();
                if (path.EndsWith(".jpeg") || path.EndsWith(".jpg"))
                {
                    return true;
                }
            }
            catch
            {
                // URL解析失敗時はここまでの検証で判定済み
            }

            return false;
        }

        /// <summary>
        /// Copies the whole response in 32 KiB chunks until Read returns 0, then rewinds so that
        /// readers start at the first byte.
        /// </summary>
        private static MemoryStream ReadResponseStream(Stream stream)
        {
            var memStream = new MemoryStream();
            byte[] buf = new byte[32768];
            while (true)
            {
                int n = stream.Read(buf, 0, buf.Length);
                if (n == 0)
                {
                    break;
                }
                memStream.Write(buf, 0, n);
            }
            memStream.Seek(0, SeekOrigin.Begin);
            return memStream;
        }

        private static void SaveFileFromMemoryStream(MemoryStream stream, string filePath)
        {
            // FileMode.Create overwrites any file already at the path.
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = new byte[stream.Length];
                // Reads from position 0 regardless of where earlier reads left the stream.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Outcome read by the caller. On success ImagePathList holds the saved page paths in page
        /// order; on failure it is emptied. CanReloadFlag stays false unless an error path sets it.
        /// </summary>
        public class DownloadKichoImageResult
        {
            public DownloadKichoImageResult()
            {
                ImagePathList = new List<string>();
            }

            public bool HasError { get; set; }
            public string ErrorDetail { get; set; }
            public List<string> ImagePathList { get; set; }
            public bool CanReloadFlag { get; set; }
        }
    }
}
